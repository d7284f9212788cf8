using System;
using GalvaTra;
using LocalServer;
using LuaInterface;
using UnityEngine;
using Xunit;

// The game's packet code against the server stand-in, started in-process on loopback ports.
public class ServerTests : IDisposable
{
    const string Main = "function PayAndroidSuccess(receipt) paid = receipt end\nfunction Paid() return paid end";

    class PayAcks : CommandHandlerBase
    {
        public PBUser.gpa_verify_ack Last;
        protected override void RegisterMessage() { Register("PBUser.gpa_verify_ack", p => Last = p.UnSerialize<PBUser.gpa_verify_ack>()); }
    }

    const string Account = "tester";
    GameServer server;
    Player player;

    public void Dispose()
    {
        GameServer.PurchasesPaid = false;
        PlayerLoop.SceneBuilders.Remove("Initialize");
        if (GameManager.Instance != null) GameManager.Instance.NetConnector.Close();
        server?.Stop();
    }

    // The game started as Initialize does, connected by its NetConnector; after the account's HTTP login,
    // a validation request with the account name (field 1) gets the login batch.
    void Login(string content = null)
    {
        StartServer(content);
        player = server.Players.Login(Account);
        Assert.True(GameHost.Login(server, Account), "no validation_end");
    }

    // The game started as Initialize does, and the server stand-in (on the tables of the given content, if any).
    void StartServer(string content = null)
    {
        GameHost.Start(Main);
        server = new GameServer(GameHost.FreePort(), 0, content, ConstTable.CurrentVersion);
        server.Start();
    }

    // Job: a login over 127.0.0.1 ends with the game's data ready, and the time sync sent after
    // validation_end is answered.
    [Fact]
    public void LoginOverLoopbackEndsWithGameDataReady()
    {
        Login();
        MainCharacter me = MainCharacter.Instance;
        Assert.False(string.IsNullOrEmpty(me.userInfo.userName));
        Assert.NotNull(me.homeInfo.airship.shipInfo);
        Assert.NotEmpty(me.homeInfo.ships);
        uint now = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        Assert.True(GameHost.Until(10, () => Math.Abs((long)GameManager.Instance.SystemTime - now) < 60), "no sync_time_ack");
    }

    // Entering the world map (enter_req, as WorldMapScene sends it) brings the vision with the player's own ship.
    [Fact]
    public void EnteringTheMapBringsTheOwnShipIntoVision()
    {
        Login();
        GameManager.Instance.NetConnector.Send(new PBMap.enter_req(), false);
        Assert.True(GameHost.Until(10, () => GameManager.Instance.MapHandler.ship_infos != null), "no update_vision");
        PBMap.object_player self = GameManager.Instance.MapHandler.ship_infos.Find(p => p.@base.type == PBMap.object_type.ot_self);
        Assert.Equal((uint)MainCharacter.Instance.userInfo.userId, self.@base.objectId);
    }

    // The login batch leaves the active formation and the fleet it sails (MainCharacter.MyHomeInfo) ready.
    [Fact]
    public void LoginStoresTheActiveFormation()
    {
        Login();
        MainCharacter me = MainCharacter.Instance;
        Assert.NotEmpty(me.GetActiveFormationInfo().setInfos);
        Assert.Equal(me.GetActiveFormationInfo().setInfos.Count, me.MyHomeInfo.ships.Count);
    }

    // Purchase verification answers unpaid (ret not ok, Lua's PayAndroidSuccess not called) unless the
    // test's switch is set; the receipt comes from the native callback GPAUnityHelper receives.
    [Fact]
    public void PurchaseIsUnpaidUnlessSwitchedOn()
    {
        Login();
        PayAcks acks = ProtoCommandDispatcher.Instance.AddCommandHandle<PayAcks>();
        GameObject helper = GPAUnityHelper.Create().gameObject;

        helper.SendMessage("VerifyProductReceiptData", "p#1#order-1");
        Assert.True(GameHost.Until(10, () => acks.Last != null), "no gpa_verify_ack");
        Assert.NotEqual(PBRetCode.ret_code.ok, acks.Last.ret);
        Assert.Null(LuaScriptMgr.Instance.CallLuaFunction("Paid")[0]);

        GameServer.PurchasesPaid = true;
        helper.SendMessage("VerifyProductReceiptData", "p#1#order-2");
        Assert.True(GameHost.Until(10, () => "p#1#order-2".Equals(LuaScriptMgr.Instance.CallLuaFunction("Paid")[0])), "not paid");
        Assert.Equal("order-2", MainCharacter.Instance.orderId);
    }

    // Job: a validation request of an account that no HTTP login gave is refused, and LoginCommonHandler restarts
    // the game (ReInit loads Initialize again).
    [Fact]
    public void UnknownAccountsLoginRestartsTheGame()
    {
        StartServer();
        bool reloaded = false;
        PlayerLoop.SceneBuilders["Initialize"] = () => reloaded = true;
        GameHost.Connect(GameManager.Instance.NetConnector, server, "stranger");
        Assert.True(GameHost.Until(10, () => reloaded), "no restart");
        Assert.Null(GameManager.Instance);
    }

    // Job: the account logging in on a second connection kicks the first client; CommandCommandHandler keeps
    // the kick code as the login state (OnLoginOut's kicked state) and turns reconnecting off.
    [Fact]
    public void SecondLoginKicksTheFirstClient()
    {
        Login();
        CacheInstance.Create();
        NetConnector second = new NetConnector(1024);
        GameHost.Connect(second, server, Account);
        Assert.True(GameHost.Until(10, () => { second.DispactchMessage(); return CacheInstance.Instance.loginState == 1; }), "no server_kick");
        Assert.True(GameManager.Instance.IsReConnect);
        second.Close();
    }

    // Job: a fight's end as Replay.SaveToServer reports it brings that fight's replay back as the fight
    // report, which FightCommonHandler keeps for ReplayScene.
    [Fact]
    public void FightEndBringsItsReplayBack()
    {
        Login();
        GameManager.Instance.MapHandler.attack_info = new PBMap.lookup_ack();
        GameManager.Instance.MapHandler.fight = new PBFight.fight_ack { fightId = 5 };
        Replay replay = new Replay();
        replay.FightMessage.header.frame_count = 321;
        replay.SaveToServer();
        Assert.True(GameHost.Until(10, () => GameManager.Instance.FightHandler.FightMessage != null), "no replay_info");
        Assert.Equal(321u, GameManager.Instance.FightHandler.FightMessage.header.frame_count);
    }

    // Job: the login batch's item list fills MainCharacter's items, which GetItemNum counts for the ids
    // after the six resources.
    [Fact]
    public void LoginBringsThePlayersItems()
    {
        Login();
        PBItem.itemInfo item = player.Items[0];
        Assert.True(item.itemId > 6);
        Assert.Equal(item.itemCount, MainCharacter.Instance.GetItemNum(item.itemId));
    }

    // Job: the player's own ship set into an island's garrison and a port's defence (the requests IsLandManageScene and
    // PortScene send on a save) comes back from the later lookups at its place: one of the island's ships, an allied
    // ship of the port until a port set leaves it out; the NPC fleets it joins have uuids that none of the player's
    // ships has.
    [Fact]
    public void PlayersShipJoinsAGarrisonAndAPortDefence()
    {
        Login(System.IO.Path.Combine(GameHost.PlayerContent(), "assets"));
        uint island = server.Tables.World.Find(o => o.Type == PBMap.object_type.ot_island).Id;
        uint port = server.Tables.World.Find(o => o.Type == PBMap.object_type.ot_port).Id;
        PBCommon.ship_info mine = MainCharacter.Instance.homeInfo.ships[0];
        PBCommon.home_info npc = GameHost.LookUp(server, island).target;
        Assert.DoesNotContain(npc.airship.shipInfo.uuid, MainCharacter.Instance.homeInfo.ships.ConvertAll(s => s.uuid));
        Assert.DoesNotContain(mine.uuid, npc.ships.ConvertAll(s => s.uuid));
        PBCommon.vector3 place = new PBCommon.vector3 { x = -105, z = 100 };

        PBMap.island_fmt_set_req set = new PBMap.island_fmt_set_req { objectId = island, sets = new PBMap.island_fmt_infos() };
        set.sets.mysets.Add(new PBMap.island_set_info { uuid = mine.uuid, pos = place, playerId = (uint)MainCharacter.Instance.userInfo.userId });
        GameManager.Instance.NetConnector.Send(set, false);
        PBCommon.ship_info garrison = Assert.Single(GameHost.LookUp(server, island).target.ships);
        Assert.Equal(new[] { mine.uuid, mine.id }, new[] { garrison.uuid, garrison.id });
        Assert.Equal(place.x, garrison.pos.x);

        PBPort.port_fmt_set_req portSet = new PBPort.port_fmt_set_req { objectId = port, teamId = 1 };
        portSet.sets.Add(new PBPort.port_set_info { uuid = mine.uuid, pos = place, playerId = (uint)MainCharacter.Instance.userInfo.userId });
        GameManager.Instance.NetConnector.Send(portSet, false);
        PBCommon.ship_other_info ally = Assert.Single(GameHost.LookUp(server, port).target.oships);
        Assert.True(ally.fmt);
        Assert.Equal(new[] { mine.uuid, mine.id }, new[] { ally.ship.uuid, ally.ship.id });
        Assert.Equal(place.z, ally.ship.pos.z);

        portSet.sets.Clear();
        GameManager.Instance.NetConnector.Send(portSet, false);
        Assert.Empty(GameHost.LookUp(server, port).target.oships);
    }
}
