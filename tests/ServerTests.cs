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

    GameServer server;

    public void Dispose()
    {
        GameServer.PurchasesPaid = false;
        if (GameManager.Instance != null) GameManager.Instance.NetConnector.Close();
        server?.Stop();
    }

    // The game started as Initialize does, connected by its NetConnector; the first packet gets the login batch.
    void Login()
    {
        GameHost.Start(Main);
        server = new GameServer(GameHost.FreePort(), 0, null, ConstTable.CurrentVersion);
        server.Start();
        NetConnector net = GameManager.Instance.NetConnector;
        net.OnConnect += (sender, e) => { if (e.ErrorCode == 0) net.Send("PBLogin.validation_req", new LuaStringBuffer(new byte[0])); };
        net.Connect("127.0.0.1", server.TcpPort);
        Assert.True(GameHost.Until(10, () => GameManager.Instance.GameDataOk), "no validation_end");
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
}
