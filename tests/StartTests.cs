using System;
using System.IO;
using LocalServer;
using UnityEngine;
using Xunit;

public class StartTests : IDisposable
{
    GameServer server;

    public void Dispose()
    {
        WWW.Redirects.Clear();
        server?.Stop();
    }

    // Job: a first run of the start, as the player does it with the shipped content and the server
    // stand-in, copies the app's bundles, loads data and Lua, shows the licence and, once agreed,
    // reaches the Login scene.
    [Fact]
    public void FirstRunReachesLoginAfterTheLicence()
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
        Assert.Equal(SceneID.Login, SceneManager.Instance.CurrSceneID);
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, ConstTable.VersionFile)));
    }
}
