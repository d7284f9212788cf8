// Stand-in for the game's server (not rebuilt): HTTP (server list, config, update files, login, payment notice) and TCP game protocol on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace LocalServer
{
    public class GameServer
    {
        // Purchase verification answers paid only while a test has set this; nothing else sets it.
        public static bool PurchasesPaid;

        public readonly int HttpPort;
        public int TcpPort { get; private set; }
        public readonly string ContentFolder;
        public readonly uint ResourceVersion;
        // The code version the version file carries (Initialize sends the player to the store when it is newer than the game's).
        public uint CodeVersion = ConstTable.CodeVersion;
        public readonly Tables Tables;
        public readonly Players Players;
        readonly List<GameConnection> connections = new List<GameConnection>();
        HttpServer http;
        TcpListener tcp;
        int ids;

        public GameServer(int httpPort, int tcpPort, string contentFolder, uint resourceVersion)
        {
            HttpPort = httpPort;
            TcpPort = tcpPort;
            ContentFolder = contentFolder;
            ResourceVersion = resourceVersion;
            Tables = new Tables(contentFolder);
            Players = new Players(Tables);
        }

        public static uint Now => (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        public uint NextId() => (uint)Interlocked.Increment(ref ids);

        public static void Log(string line)
        {
            lock (typeof(GameServer))
                Console.WriteLine("[server] " + line);
        }

        public void Start()
        {
            tcp = new TcpListener(IPAddress.Loopback, TcpPort);
            tcp.Start();
            TcpPort = ((IPEndPoint)tcp.LocalEndpoint).Port;
            http = new HttpServer(this);
            http.Start();
            new Thread(Accept) { IsBackground = true }.Start();
            Log("listening: http://127.0.0.1:" + HttpPort + "/  tcp 127.0.0.1:" + TcpPort + "  resource version " + ResourceVersion);
        }

        public void Stop()
        {
            http?.Stop();
            tcp?.Stop();
            lock (connections)
                connections.ForEach(c => c.Close());
            Log("stopped");
        }

        // A second login of a player kicks its other connections.
        public void Kick(GameConnection login)
        {
            lock (connections)
                connections.Where(c => c != login && c.Player == login.Player).ToList().ForEach(c => c.Kick());
        }

        void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = tcp.AcceptTcpClient(); }
                catch (Exception) { return; }
                var connection = new GameConnection(this, client);
                lock (connections)
                    connections.Add(connection);
                new Thread(() => { connection.Run(); lock (connections) connections.Remove(connection); }) { IsBackground = true }.Start();
            }
        }
    }
}
