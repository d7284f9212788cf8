using System;
using System.IO;
using LocalServer;
using LuaInterface;
using UnityEngine;
using Xunit;

// The port defence, island garrison and NPC formation editor as the player reaches them: the shipped
// content, a login to the server stand-in, a lookup of a world object of the shipped tables, then
// SetNextScene loading the level, whose SceneRoot creates and loads the scene.
public class PortTests : IDisposable
{
    // Main.lua: a unit's head-up bar (Port and IsLandManage ask Lua for one) made as the game's Lua makes it,
    // the scenes that Lua saw loaded and the ships it was told of on an editor save.
    const string MainLua = GameHost.HeaderLua
        + "loaded, saved = '', 0\n"
        + "function afterSceneLoad(name) loaded = loaded .. name .. ' ' end\n"
        + "function SceneLuaBridgeCall(scene, name, unit) if name == 'OnSaveShip' then saved = saved + 1 end end\n"
        + "function Lua() return loaded, saved end";

    GameServer server;

    public void Dispose()
    {
        if (GameManager.Instance != null) GameManager.Instance.NetConnector.Close();
        server?.Stop();
    }

    // The shipped content and a login.
    void Start()
    {
        server = GameHost.StartShipped(MainLua);
    }

    // The stand-in's first world object of the type (from the shipped worldmap table), looked up by the
    // game's request for it.
    PBMap.lookup_ack LookUp(PBMap.object_type type)
    {
        return GameHost.LookUp(server, server.Tables.World.Find(o => o.Type == type).Id);
    }

    static T Visit<T>(SceneID id) where T : ShipFormationEditorScene
    {
        T scene = GameHost.Visit<T>(id);
        Assert.EndsWith(typeof(T).Name + " ", (string)LuaScriptMgr.Instance.CallLuaFunction("Lua")[0]);
        return scene;
    }

    // The target's carrier and ships stand in the scene at the places it gives (or found for them).
    static void AssertShown(BattleScene scene, PBCommon.home_info target)
    {
        Assert.Equal(1 + target.ships.Count, scene.SceneShips.Count);
        Assert.Equal(SceneUtility.ToVector3(target.airship.shipInfo.pos), scene.GetAirCraftCarrier().transform.parent.localPosition);
        foreach (PBCommon.ship_info ship in target.ships)
            Assert.Equal(SceneUtility.ToVector3(ship.pos), scene.GetShip<BattleShip>(ship.uuid).transform.parent.localPosition);
        Assert.Same(scene.SceneCameraControl.cameraT.GetComponent<Camera>(), Camera.main);
    }

    // Job: an island's lookup and SetNextScene(IsLandManage) show its garrison on the map its battle row
    // names, with Lua told of the load.
    [Fact]
    public void IsLandManageShowsTheGarrison()
    {
        Start();
        PBMap.lookup_ack island = LookUp(PBMap.object_type.ot_island);
        IsLandManageScene scene = Visit<IsLandManageScene>(SceneID.IsLandManage);

        Assert.Equal(DataManager.npc_home[DataManager.island_point_base[island.cfgId].battle].mapid, scene.sceneMapID);
        AssertShown(scene, island.target);
    }

    // Job: the shipped port's lookup and SetNextScene(Port) show its defence formation, on the map of the
    // port's default formation for the team (worldmap port row, guild port row, npc_home row).
    [Fact]
    public void PortShowsItsDefence()
    {
        Start();
        PBMap.lookup_ack port = LookUp(PBMap.object_type.ot_port);
        PortScene scene = Visit<PortScene>(SceneID.Port);

        Assert.Equal(PBMap.object_type.ot_port, port.objType);
        Assert.NotEqual(0u, scene.sceneMapID);
        AssertShown(scene, port.target);
    }

    // A home_info file of a carrier and two ships, loaded into the editor (SetNextScene(NpcHomeEditor)).
    NpcHomeEditorScene LoadFormation(string path, PBCommon.home_info formation)
    {
        Start();
        using (FileStream file = File.Create(path))
            ProtoBuf.Serializer.Serialize(file, formation);
        NpcHomeEditorScene scene = Visit<NpcHomeEditorScene>(SceneID.NpcHomeEditor);
        Assert.True(scene.LoadFormation(path));
        GameHost.Frames(0.1f);
        return scene;
    }

    static PBCommon.home_info Formation()
    {
        PBCommon.home_info formation = new PBCommon.home_info { airship = new PBCommon.airship_info { shipInfo = new PBCommon.ship_info { uuid = 7, id = 101, pos = new PBCommon.vector3() } } };
        formation.ships.Add(new PBCommon.ship_info { uuid = 9, id = 201, pos = new PBCommon.vector3 { x = -60 } });
        formation.ships.Add(new PBCommon.ship_info { uuid = 12, id = 301, pos = new PBCommon.vector3 { x = 60 } });
        return formation;
    }

    // Job: the NPC formation editor loads, and LoadFormation of a home_info file shows its carrier and ships
    // at their places.
    [Fact]
    public void NpcHomeEditorShowsAFormationFile()
    {
        PBCommon.home_info formation = Formation();
        NpcHomeEditorScene scene = LoadFormation(GameHost.Writable("formation.bytes"), formation);

        Assert.Equal(GameHost.Writable("formation.bytes"), scene.CurrentPath);
        AssertShown(scene, formation);
    }

    // Job: SaveFormation rewrites the loaded file with the ships at their places (a moved ship at its new
    // one), their uuids renumbered from 1, and Lua's OnSaveShip called once per ship.
    [Fact]
    public void NpcHomeEditorSavesTheFormationFile()
    {
        string path = GameHost.Writable("formation.bytes");
        NpcHomeEditorScene scene = LoadFormation(path, Formation());
        BattleShip ship = scene.GetShip<BattleShip>(9);
        scene.OnSelectShip(ship.ThisID);
        Assert.True(scene.OnDragUnit(ship, new Vector3(-105, 0, 100)));
        Assert.True(scene.onDragUnitEnd(ship));

        Assert.Equal(path, scene.SaveFormation());
        Assert.Equal(3.0, LuaScriptMgr.Instance.CallLuaFunction("Lua")[1]);
        PBCommon.home_info saved;
        using (FileStream file = File.OpenRead(path))
            saved = ProtoBuf.Serializer.Deserialize<PBCommon.home_info>(file);
        Assert.Equal(new uint[] { 101, 201, 301 }, new[] { saved.airship.shipInfo.id, saved.ships[0].id, saved.ships[1].id });
        Assert.Equal(new uint[] { 1, 2, 3 }, new[] { saved.airship.shipInfo.uuid, saved.ships[0].uuid, saved.ships[1].uuid });
        Assert.Equal(ship.transform.parent.localPosition, SceneUtility.ToVector3(saved.ships[0].pos));
        Assert.NotEqual(new Vector3(-60, 0, 0), ship.transform.parent.localPosition);
        Assert.Equal(new Vector3(60, 0, 0), SceneUtility.ToVector3(saved.ships[1].pos));
    }
}
