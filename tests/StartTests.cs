using System;
using System.IO;
using System.Linq;
using GalvaTra;
using LocalServer;
using LuaInterface;
using UnityEngine;
using Xunit;

public class StartTests : IDisposable
{
    GameServer server;

    public void Dispose()
    {
        WWW.Redirects.Clear();
        GameManager.Instance?.NetConnector.Close();
        server?.Stop();
    }

    // Job: a first run of the start, as the player does it with the shipped content and the server
    // stand-in, copies the app's bundles, loads data and Lua, shows the licence and, once agreed,
    // reaches the Login scene.
    [Fact]
    public void FirstRunReachesLoginAfterTheLicence()
    {
        FirstRunToLogin();
        Assert.Equal(SceneID.Login, SceneManager.Instance.CurrSceneID);
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, ConstTable.VersionFile)));
    }

    // Job: with the shipped content, a logged-in player's SetNextScene(WorldMap) loads the world map through SceneRoot
    // (camera rig, sea, the own ship from the vision) and a move, made as the game's Lua makes it (AddEditMyShip,
    // MoveMyShip), sends the way and sails the ship to that grid.
    [Fact]
    public void WorldMapLoadsAndTheOwnShipMoves()
    {
        FirstRunToLogin();
        Assert.True(GameHost.Login(server), "no validation_end");

        SceneManager.Instance.SetNextScene(SceneID.WorldMap);
        WorldMapScene map = null;
        Assert.True(GameHost.Until(30, () => (map = SceneManager.Instance.CurrentScene as WorldMapScene) != null && map.AllSceneDataLoaded
            && map.MyShip != null && map.MyShip.EntityObject != null), "world map or own ship not loaded");
        Assert.Equal(map.MyShip.GridPos, map.CameraLookGrid);

        Vector2 target = map.MyShip.GridPos + new Vector2(3, -2);
        map.AddEditMyShip(target, map.MyShip);
        map.MoveMyShip(map.MyShip);
        Assert.True(GameHost.Until(20, () => map.MyShip.State == WorldMapShip.ActionState.Idle && map.MyShip.GridPos == target
            && server.Players.ById(map.MyShip.ThisID).Pos.x == target.x), "no arrival");
        Assert.Equal(map.MapData.WorldGrid_To_WorldPositionCenter(target), map.MyShip.transform.position);

        // Lua's look-at with a world position (a Vector3, not a grid) moves the camera's look point there.
        ((LuaFunction)LuaScriptMgr.Instance.CallLuaFunction("loadstring", "g_SceneManager.CurrentScene:CameraLookAt(Vector3.New(100, 0, 200), true)")[0]).Call();
        Assert.True(Vector3.Distance(new Vector3(100, 0, 200), map.CameraLookPos) < 0.01f);
    }

    // Job: the tutorial's guided attack, as the game's Lua plays it with the guide on: on the guide map, the lookup
    // WorldMapGuideScene makes for its second NPC (sea point 1002 of the shipped tables, echoed by the server stand-in)
    // and its fight load the Attack scene against the guided fight file's fleet, with no enter sent.
    [Fact]
    public void GuidedAttackLoadsTheAttackSceneAgainstTheGuideFleet()
    {
        server = GameHost.StartShipped();
        GuideObject.EnableGuide = true;
        try
        {
            WorldMapGuideScene map = GameHost.Visit<WorldMapGuideScene>(SceneID.WorldMapGuide);
            map.AttackShip_2();
            map.FightShip_2();
            Assert.True(GameHost.Until(10, () => GameManager.Instance.MapHandler.fight != null), "no fight_ack");
            AttackScene attack = GameHost.Visit<AttackScene>(SceneID.Attack);
            Assert.Equal(101u, attack.HomeInfo.airship.shipInfo.id);
            Assert.Equal(new uint[] { 201 }, attack.HomeInfo.ships.Select(s => s.id));
            Assert.False(server.Players.ById((uint)MainCharacter.Instance.userInfo.userId).InMap);
        }
        finally { GuideObject.EnableGuide = false; }
    }

    // A first run of the start with the shipped content and the server stand-in, past the licence to the Login scene.
    void FirstRunToLogin()
    {
        GameHost.Reset();
        string content = GameHost.PlayerContent();
        int http = GameHost.FreePort();
        server = new GameServer(http, 0, Path.Combine(content, "assets"), ConstTable.CurrentVersion);
        server.Start();
        Program.Start(content, Path.Combine(GameHost.Root, "persistent"), "http://127.0.0.1:" + http + "/");

        Assert.True(GameHost.Until(30, () => GameObject.Find("btnAgree") != null), "no licence page");
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "data/datatable.xab")));
        Vector2 agree = Program.ScreenPoint("btnAgree").Value;
        Input.SetMouse(agree, true);
        PlayerLoop.RunFrame();
        Input.SetMouse(agree, false);

        Assert.True(GameHost.Until(30, () => SceneManager.Instance.CurrentScene is LoginScene), "no Login scene");
    }
}
