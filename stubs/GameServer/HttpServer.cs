// Stand-in for the game's server (not rebuilt): the HTTP side (server list, config.xml, version file, patch files, login, payment notice).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using GalvaTra;

namespace LocalServer
{
    public class HttpServer
    {
        readonly GameServer server;
        readonly HttpListener listener = new HttpListener();
        readonly string root;
        readonly Dictionary<string, AbFileVersionData> files = new Dictionary<string, AbFileVersionData>();
        readonly byte[] versionFile;

        public HttpServer(GameServer server)
        {
            this.server = server;
            root = "http://127.0.0.1:" + server.HttpPort + "/";
            listener.Prefixes.Add(root);
            string content = server.ContentFolder == null ? null : Path.GetFullPath(server.ContentFolder).TrimEnd('/', '\\');
            if (content != null && Directory.Exists(content))
                files = VersionGenerator.Instance.GetFileMD5InFolder(content);
            else
                GameServer.Log("content folder " + (content ?? "(none)") + " missing: the version file lists no bundles");
            files.Remove(ConstTable.VersionFile);
            versionFile = VersionFile();
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    ThreadPool.QueueUserWorkItem(_ =>
                    {
                        try { Serve(context); }
                        catch (Exception e) { GameServer.Log("http error: " + e.Message); context.Response.Abort(); }
                    });
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop() => listener.Close();

        void Serve(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = Uri.UnescapeDataString(request.Url.AbsolutePath).TrimStart('/'), note = "";
            string version = server.ResourceVersion + "/";
            byte[] data = null;
            if (path == "serverlist/serverlist.json")
                data = Encoding.UTF8.GetBytes(ServerList());
            else if (path == "serverlist/config.xml")
                data = Encoding.UTF8.GetBytes("<root><DownloadAndroid BaseUrl=\"" + root + "\" ServerVersionFileURL=\"" + root + "\" chargeURL=\"" + root + "pay\">"
                    + "<platform AppID=\"0\" Name=\"common\"/></DownloadAndroid><DownloadIOS/><Gateway ip=\"127.0.0.1\" port=\"" + server.TcpPort + "\"/></root>");
            else if (path == "platforms/common/xgame.bytes")
                data = versionFile;
            else if (path.StartsWith(version) && files.ContainsKey(path.Substring(version.Length)))
                data = LZMAUtility.CompressToStream(File.ReadAllBytes(Path.Combine(server.ContentFolder, path.Substring(version.Length))));
            else if (path == "login" && !string.IsNullOrEmpty(request.QueryString["account"]))
            {
                Player p = server.Players.Login(request.QueryString["account"]);
                data = Encoding.UTF8.GetBytes("{\"userid\":" + p.Info.userId + ",\"token\":\"" + p.Token + "\",\"areaids\":\"[1]\"}");
                note = " account '" + p.Info.userName + "' -> userid " + p.Info.userId;
            }
            else if (path == "pay")
            {
                string form = new StreamReader(request.InputStream).ReadToEnd();
                data = Encoding.UTF8.GetBytes("{\"ret\":1,\"msg\":\"unpaid\"}");
                note = " form '" + form + "' -> unpaid";
            }
            var response = context.Response;
            response.StatusCode = data == null ? 404 : 200;
            GameServer.Log("http " + request.HttpMethod + " /" + path + " -> " + response.StatusCode + (data == null ? " (unknown path, or login without account)" : " " + data.Length + " bytes") + note);
            if (data != null)
            {
                response.ContentLength64 = data.Length;
                response.OutputStream.Write(data, 0, data.Length);
            }
            response.Close();
        }

        // One server whose login URL is this server and one zone (id 1, State 1) whose game port is the TCP port.
        string ServerList()
        {
            var zone = new ZoneInfo { ZoneId = 1, State = 1, ZoneName = "z1", ZoneConnectIP = new ZoneIPStr { ip = "127.0.0.1", port = server.TcpPort }, PayURL = root + "pay" };
            var data = new ServerData { ServerId = 1, ServerName = "s1", HttpConnectIP = root + "login", Zones = new List<ZoneInfo> { zone } };
            var info = new ServerInfo { servers = new List<ServerData> { data }, whitelist = new WhilteList { Ips = new List<string>(), AccountNames = new List<string>() } };
            return LitJson.JsonMapper.ToJson(info);
        }

        // The game's version file (AbVersion.Flush), LZMA-compressed as the server copy is.
        byte[] VersionFile()
        {
            var version = new AbVersion { ResourceVersion = server.ResourceVersion, CodeVersion = server.CodeVersion };
            foreach (var f in files)
                version.UpdateFileVersion(f.Key, f.Value);
            string temp = Path.GetTempFileName();
            version.Flush(temp);
            byte[] data = File.ReadAllBytes(temp);
            File.Delete(temp);
            GameServer.Log("version file: resource " + version.ResourceVersion + ", code " + version.CodeVersion + ", " + files.Count + " bundles");
            return LZMAUtility.CompressToStream(data);
        }
    }
}
