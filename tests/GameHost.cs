using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.IO.Compression;
using GalvaTra;
using LuaInterface;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

// Starts the game's managers as Initialize.Awake does (SceneManager, then GameManager and its OnInit),
// on a fresh player loop, with empty writable and app folders; Main.lua, when given, is packed into the
// scripts bundle the game's loader reads and run as ResourcesManager does.
static class GameHost
{
    // Main.lua's part that gives each battle unit its head-up bar when the unit asks for one (AddUIHeader), as the
    // game's Lua does: a BattleHeader with its UILuaBridge.
    public const string HeaderLua = "import('GameObject'); import('BattleHeader'); import('UILuaBridge')\n"
        + "function SceneUnitLuaBridgeCall(unit, name)\n"
        + "  if name == 'AddUIHeader' then\n"
        + "    local go = UnityEngine.GameObject.New('Header')\n"
        + "    local h = go:AddComponent(BattleHeader.GetClassType())\n"
        + "    h.luaBridge = go:AddComponent(UILuaBridge.GetClassType())\n"
        + "    unit.BattleHeader = h\n"
        + "  end\n"
        + "end\n";

    public static readonly string Root = Path.Combine(Path.GetTempPath(), "game-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);

    public static void Start(string mainLua = null)
    {
        Reset();
        Application.dataPath = Path.Combine(Root, "app");
        Directory.CreateDirectory(Application.persistentDataPath);
        if (mainLua != null)
            Scripts(mainLua);
        SceneManager.Create();
        GameManager.Create();
        if (mainLua != null)
            LuaScriptMgr.Instance.DoFile("Main.lua");
    }

    // The shipped content as the app's folder (Main.lua from the writable folder when given) and the player's scenes;
    // the data loaded as Initialize loads it, the server stand-in on that content, and a login to it.
    public static LocalServer.GameServer StartShipped(string mainLua = null)
    {
        Reset();
        Application.dataPath = PlayerContent();
        if (mainLua != null)
            Scripts(mainLua);
        Program.AddScenes();
        SceneManager.Create();
        GameManager.Create();
        ResourcesManager.Instance.StartCoroutine(ResourcesManager.Instance.LoadSystemBaseDataAysn());
        Xunit.Assert.True(Until(30, () => ResourcesManager.Instance.SystemLoadingState.state == LoadingState.InitializingOK), "data not loaded");
        var server = new LocalServer.GameServer(FreePort(), 0, Path.Combine(Application.dataPath, "assets"), ConstTable.CurrentVersion);
        server.Start();
        Xunit.Assert.True(Login(server), "no validation_end");
        return server;
    }

    // SetNextScene(id) through the level's SceneRoot, until the scene's load is over; then the given seconds of frames.
    public static T Visit<T>(SceneID id, float seconds = 0.1f) where T : SceneBase
    {
        SceneManager.Instance.SetNextScene(id);
        Xunit.Assert.True(Until(30, () => SceneManager.Instance.CurrentScene is T && SceneManager.Instance.LoadingOver
            && SceneManager.Instance.CurrentScene.AllSceneDataLoaded), id + " not loaded");
        Frames(seconds);
        return (T)SceneManager.Instance.CurrentScene;
    }

    // The writable folder's scripts bundle with this Main.lua.
    static void Scripts(string mainLua)
    {
        Bundle("scripts.xab", "scripts.asset", "ScriptAsset\nscripts[0].path = Main.lua\nscripts[0].data = @main.lua", "main.lua", mainLua);
    }

    // Clears what an earlier test left and starts a fresh player loop over an empty writable folder.
    public static void Reset()
    {
        // What an earlier test left: terminated as ReInit does (heap singletons too, if only the scene was reset).
        if (GameManager.Instance != null) GameManager.Instance.Terminate();
        if (MainCharacter.Instance != null) MainCharacter.Instance.Terminate();
        if (ProtoCommandDispatcher.Instance != null) ProtoCommandDispatcher.Instance.Terminate();
        if (Singleton<SystemSettings>.Instance != null) Singleton<SystemSettings>.Instance.Terminate();
        PlayerLoop.Reset();
        if (Directory.Exists(Root))
            Directory.Delete(Root, true);
        Application.persistentDataPath = Path.Combine(Root, "persistent");
    }

    // A bundle in the writable folder: pairs of entry name and text.
    public static void Bundle(string name, params string[] entries)
    {
        string dir = Path.Combine(Root, "bundle-" + name);
        for (int i = 0; i < entries.Length; i += 2)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, entries[i])));
            File.WriteAllText(Path.Combine(dir, entries[i]), entries[i + 1]);
        }
        ZipFile.CreateFromDirectory(dir, Writable(name));
    }

    // A data table file as DataManager reads it: Data/DataTable/<name>.bytes, protobuf.
    public static void Table(string name, object tb)
    {
        using (FileStream fs = File.Create(Writable("Data/DataTable/" + name + ".bytes")))
            ProtoBuf.Serializer.NonGeneric.Serialize(fs, tb);
    }

    // The writable file the game reads before any bundle (ResourcesManager.GetFileData).
    public static string Writable(string path)
    {
        string full = Path.Combine(Application.persistentDataPath, path);
        Directory.CreateDirectory(Path.GetDirectoryName(full));
        return full;
    }

    // Runs frames for the given seconds of game time.
    public static void Frames(float seconds)
    {
        for (float t = 0; t < seconds; t += PlayerLoop.FrameDeltaTime)
            PlayerLoop.RunFrame();
    }

    // Runs frames (GameManager.FixedUpdate dispatches received messages, WWW answers arrive) until
    // done, for at most the given seconds of real time.
    public static bool Until(double seconds, Func<bool> done)
    {
        Stopwatch clock = Stopwatch.StartNew();
        while (!done() && clock.Elapsed.TotalSeconds < seconds)
        {
            PlayerLoop.RunFrame();
            Thread.Sleep(5);
        }
        return done();
    }

    // The content the player ships, as its build lays it out (player/bin/<configuration>/net48/Content).
    public static string PlayerContent()
    {
        DirectoryInfo bin = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        DirectoryInfo root = bin;
        while (!File.Exists(Path.Combine(root.FullName, "player", "player.csproj")))
            root = root.Parent;
        return Path.Combine(root.FullName, "player", "bin", bin.Parent.Name, "net48", "Content");
    }

    // Logs in to the server stand-in by the game's NetConnector, as the account's HTTP login and then its
    // validation request (the account name, field 1) do; validation_end leaves the game's data ready.
    public static bool Login(LocalServer.GameServer server, string account = "tester")
    {
        server.Players.Login(account);
        Connect(GameManager.Instance.NetConnector, server, account);
        return Until(10, () => GameManager.Instance.GameDataOk);
    }

    public static void Connect(NetConnector net, LocalServer.GameServer server, string account)
    {
        byte[] body = new byte[] { 10, (byte)account.Length }.Concat(System.Text.Encoding.UTF8.GetBytes(account)).ToArray();
        net.OnConnect += (sender, e) => { if (e.ErrorCode == 0) net.Send("PBLogin.validation_req", new LuaStringBuffer(body)); };
        net.Connect("127.0.0.1", server.TcpPort);
    }

    // A world object's lookup as the game requests it (a port's by port_lookup_req, team 1); its answer becomes
    // MapHandler.attack_info.
    public static PBMap.lookup_ack LookUp(LocalServer.GameServer server, uint id)
    {
        GameManager.Instance.MapHandler.attack_info = null;
        if (server.Tables.World.Find(o => o.Id == id).Type == PBMap.object_type.ot_port)
            GameManager.Instance.NetConnector.Send(new PBPort.port_lookup_req { objectId = id, teamId = 1 });
        else
            GameManager.Instance.NetConnector.Send("PBMap.lookup_req", new LuaStringBuffer(new byte[] { 8, (byte)(id | 0x80), (byte)(id >> 7) }));   // objectId, a two-byte varint
        Xunit.Assert.True(Until(10, () => GameManager.Instance.MapHandler.attack_info != null), "no lookup answer");
        return GameManager.Instance.MapHandler.attack_info;
    }

    // A loopback port nothing listens on, for the server stand-in.
    public static int FreePort()
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }
}
