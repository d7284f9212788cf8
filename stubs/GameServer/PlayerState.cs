// Stand-in for the game's server (not rebuilt): each player's state, kept in memory for one run.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using PBCommon;
using PBMap;
using PBShip;

namespace LocalServer
{
    public class Player
    {
        public user_info Info;
        public home_info Home;
        public readonly List<fmt_infos> Formations = new List<fmt_infos>();
        public uint UsedFmtId, Dir;
        public vector2 Pos;
        public readonly List<PBItem.itemInfo> Items = new List<PBItem.itemInfo>();
        public string Token;
        public bool InMap;
        public Timer MoveEnd;
        public object_guildship GuildShip;   // while in a guild (GameConnection.Vision)
        public Timer GuildShipMoveEnd;
        public uint ObjectId => (uint)Info.userId;

        public ship_info Ship(uint uuid) => Ship(Home, uuid);

        // A fleet's airship or ship of that uuid, or null.
        public static ship_info Ship(home_info home, uint uuid) => home.airship.shipInfo.uuid == uuid ? home.airship.shipInfo : home.ships.Find(s => s.uuid == uuid);
    }

    public class Players
    {
        readonly Dictionary<string, Player> byName = new Dictionary<string, Player>();
        readonly Tables tables;

        public Players(Tables tables) { this.tables = tables; }

        // The HTTP login: the same name always gets the same user id; each login gets a new token.
        public Player Login(string name)
        {
            lock (byName)
            {
                if (!byName.TryGetValue(name, out Player p))
                {
                    int id = 10000 + (BitConverter.ToInt32(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(name)), 0) & 0xFFFFFF);
                    while (byName.Values.Any(o => o.Info.userId == id))
                        id++;
                    p = byName[name] = New(id, name);
                }
                p.Token = Guid.NewGuid().ToString("N");
                return p;
            }
        }

        // The first packet's body is not known; a token, user id or account name in it picks a player of
        // the HTTP login, else none (the login is refused).
        public Player Identify(List<KeyValuePair<int, object>> fields)
        {
            lock (byName)
            {
                foreach (var f in fields)
                {
                    string s = f.Value is byte[] b ? Encoding.UTF8.GetString(b) : null;
                    Player p = byName.Values.FirstOrDefault(o => s != null ? (o.Token == s || o.Info.userName == s) : (ulong)f.Value == (ulong)o.Info.userId);
                    if (p != null)
                        return p;
                }
            }
            return null;
        }

        public Player ById(uint id) { lock (byName) return byName.Values.FirstOrDefault(p => p.ObjectId == id); }

        public List<Player> InMap() { lock (byName) return byName.Values.Where(p => p.InMap).ToList(); }

        Player New(int id, string name)
        {
            var p = new Player
            {
                Info = new user_info { userId = id, userName = name, level = 1, diamond = 100, iron = 5000, oil = 5000, fuel = 100, honor = "1,0,false", speed = 32, createTime = (int)GameServer.Now },
                Home = tables.NewHome(),
                Pos = new vector2 { x = tables.Spawn.x, y = tables.Spawn.y },
            };
            // The airship in the middle of the formation zone, the other ships at their fleet places.
            var fmt = new fmt_infos { fmtId = 0 };
            fmt.setInfos.Add(new set_info { uuid = p.Home.airship.shipInfo.uuid, pos = new vector3() });
            for (int i = 0; i < p.Home.ships.Count; i++)
                fmt.setInfos.Add(new set_info { uuid = p.Home.ships[i].uuid, pos = Tables.FleetPlace(i) });
            p.Formations.Add(fmt);
            p.Items.AddRange(tables.StartItems.Select(i => new PBItem.itemInfo { itemId = i, itemCount = 5 }));
            GameServer.Log("player " + id + " '" + name + "' created: airship " + p.Home.airship.shipInfo.id + ", ships " + string.Join(",", p.Home.ships.Select(s => s.id)) + ", items " + string.Join(",", tables.StartItems));
            return p;
        }
    }
}
