// Stand-in for the game's server (not rebuilt): the ships, planes and world-map objects it hands out, from the game's data tables.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using PBCommon;
using PBMap;

namespace LocalServer
{
    public class WorldObject
    {
        public uint Id;
        public object_type Type;
        public vector2 Pos;
        public string Key;   // island_point id (islands and ports)
        public uint CfgId;   // island_point_base id, or sea_point id for resources
        public home_info Home;   // its ships (an island's garrison, a port's defence), from the first lookup
    }

    public class Tables
    {
        public uint AirshipId = 101, CarryNum = 2, PlaneId, PlaneSkill;
        public List<uint> StartItems = new List<uint> { 7, 8 };
        public List<uint> StartShips = new List<uint> { 201, 301, 401 };
        public readonly List<WorldObject> World = new List<WorldObject>();
        public readonly vector2 Spawn = new vector2 { x = 42, y = 42 };
        readonly HashSet<uint> shipLevels, planeLevels;
        readonly Dictionary<uint, uint> cards = new Dictionary<uint, uint>();
        int npcUuid = 10000;

        public Tables(string content)
        {
            var ships = Load<battleship.tb>(content, "battleship");
            if (ships != null && ships.model_levelup.Count > 0)
            {
                var baseType = new Dictionary<uint, uint>();
                ships.ship_base.ForEach(b => baseType[b.id] = b.type);
                shipLevels = new HashSet<uint>(ships.model_levelup.Select(r => r.id));
                // The lowest level of each ship model; type 1 (ShipType.AircraftCarrier) is the airship. The hero skill's
                // ship (ConstTable.SKillShipLevelID) is no player's.
                var firsts = ships.model_levelup.Where(r => r.id != ConstTable.SKillShipLevelID).GroupBy(r => r.shipid).Select(g => g.OrderBy(r => r.level).ThenBy(r => r.id).First()).OrderBy(r => r.id).ToList();
                var carrier = firsts.FirstOrDefault(r => baseType.TryGetValue(r.shipid, out uint t) && t == 1) ?? firsts[0];
                AirshipId = carrier.id;
                CarryNum = carrier.carry_num;
                StartShips = firsts.Where(r => r != carrier).Take(4).Select(r => r.id).ToList();
            }
            var planes = Load<plane.tb>(content, "plane");
            if (planes != null && planes.levelup.Count > 0)
            {
                planeLevels = new HashSet<uint>(planes.levelup.Select(r => r.id));
                PlaneId = planeLevels.Min();
                // The plane's normal attack (its base's normal_skill, at level 1), as the unlocked plane carries it.
                uint skill = planes.@base.Find(b => b.id == PlaneId / 100)?.normal_skill ?? 0;
                PlaneSkill = skill == 0 ? 0 : skill * 100 + 1;
            }
            // Ids 1-6 are the resources of user_info (MainCharacter.GetItemNum); items are the rows after them, but for the
            // cards (items with a compound_id), which the recruit chests give.
            var items = Load<item.tb>(content, "item");
            if (items != null)
            {
                StartItems = items.@base.Where(b => b.id > 6 && b.compound_id == 0).Select(b => b.id).Take(3).ToList();
                items.@base.Where(b => b.compound_id != 0).ToList().ForEach(b => cards[b.id] = b.compound_id);
            }
            var map = Load<worldmap.tb>(content, "worldmap");
            if (map != null)
            {
                var ports = new HashSet<uint>(map.island_point_base.Where(b => b.port_id != 0).Select(b => b.id));
                foreach (var ip in map.island_point)
                    Add(ports.Contains(ip.index) ? object_type.ot_port : object_type.ot_island, ip.id, ip.index);
                foreach (var sp in map.sea_point)
                    Add(object_type.ot_seares, null, sp.id);
            }
            else
            {
                Add(object_type.ot_island, "1", 1);
                Add(object_type.ot_island, "2", 2);
                Add(object_type.ot_seares, null, 1001);
                Add(object_type.ot_seares, null, 1002);
            }
        }

        static T Load<T>(string content, string name) where T : class
        {
            string path = content == null ? null : Path.Combine(content, "data/datatable.xab");
            if (path == null || !File.Exists(path))
            {
                GameServer.Log("table " + name + ": " + (path == null ? "no content folder" : path + " not found") + ", using the built-in choice");
                return null;
            }
            using (var zip = new ZipArchive(File.OpenRead(path)))
            using (var stream = zip.GetEntry("assets/standaloneresources/data/datatable/" + name + ".bytes").Open())
                return (T)ProtoBuf.Meta.RuntimeTypeModel.Default.Deserialize(stream, null, typeof(T));
        }

        // Objects sit on a lattice around the spawn point (the tables hold no positions); its rows miss the spawn row.
        void Add(object_type type, string key, uint cfgId)
        {
            int k = World.Count;
            var pos = new vector2 { x = Spawn.x - 20 + k % 9 * 5, y = Spawn.y - 12 + k / 9 * 5 };
            World.Add(new WorldObject { Id = (uint)(100 + k), Type = type, Pos = pos, Key = key ?? "", CfgId = cfgId });
        }

        public bool ShipExists(uint id) => shipLevels?.Contains(id) ?? id % 100 <= 10;
        public bool PlaneExists(uint id) => planeLevels?.Contains(id) ?? false;

        // The cards of a unit: items whose compound_id is a level of the same plane or ship model (level id / 100).
        public IEnumerable<uint> Cards(uint level) => cards.Where(c => c.Value / 100 == level / 100).Select(c => c.Key);

        // A new player's (or an NPC target's) fleet: the airship with its hangars, and one ship of each other model.
        public home_info NewHome()
        {
            var home = new home_info { airship = new airship_info { shipInfo = new ship_info { uuid = 1, id = AirshipId } } };
            for (uint i = 1; i <= CarryNum; i++)
                home.airship.hangars.Add(new hangar_info { uuid = i, planeId = PlaneId, num = PlaneId == 0 ? 0u : 2u });
            if (PlaneId != 0)
            {
                home.airship.unlockPlanes.Add(new unlockPlaneInfo { planeId = PlaneId, isUse = true });
                if (PlaneSkill != 0)
                    home.airship.unlockPlanes[0].skillInfos.Add(new skill_info { id = PlaneSkill });
            }
            for (int i = 0; i < StartShips.Count; i++)
                home.ships.Add(new ship_info { uuid = (uint)(i + 2), id = StartShips[i] });
            return home;
        }

        // An NPC fleet, placed as a fight shows it (ship_info.pos): the airship in the middle, the others at FleetPlace.
        // Its ships get uuids of their own, above any player's (a player's fleet is numbered from 1).
        public home_info NpcHome()
        {
            home_info home = NewHome();
            home.airship.shipInfo.uuid = (uint)Interlocked.Increment(ref npcUuid);
            home.airship.shipInfo.pos = new vector3();
            for (int i = 0; i < home.ships.Count; i++)
            {
                home.ships[i].uuid = (uint)Interlocked.Increment(ref npcUuid);
                home.ships[i].pos = FleetPlace(i);
            }
            return home;
        }

        // The place of a fleet's i-th ship beside its airship (at the origin): on either side, 60 apart (clear of each
        // other's cells).
        public static vector3 FleetPlace(int i) => new vector3 { x = (i % 2 == 0 ? -60 : 60) * (i / 2 + 1) };
    }
}
