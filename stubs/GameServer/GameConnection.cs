// Stand-in for the game's server (not rebuilt): one client's TCP connection, framed and answered with the game's own packet and message classes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using GalvaTra;
using PBCommon;
using PBMap;
using Ret = PBRetCode.ret_code;
using ProtoBuf;
using ProtoBuf.Meta;

namespace LocalServer
{
    public class GameConnection
    {
        static readonly Assembly Game = typeof(PBLogin.validation_ack).Assembly;
        readonly GameServer server;
        readonly TcpClient client;
        readonly NetworkStream stream;
        Player player;
        // Compressed replies use the compression of the client's last compressed packet (the client itself sends zlib).
        byte compress = (byte)PackCompressType.ZLIB;

        public GameConnection(GameServer server, TcpClient client)
        {
            this.server = server;
            this.client = client;
            stream = client.GetStream();
        }

        public Player Player => player;

        public void Close() => client.Close();

        // The player logged in on another connection: this one gets the kick (code 1, the client's kicked state) and closes.
        public void Kick()
        {
            Send(new server_kick { code = 1 });
            player = null;
            client.Close();
        }

        public void Run()
        {
            GameServer.Log("tcp connect " + client.Client.RemoteEndPoint);
            try
            {
                byte[] frame;
                while ((frame = ReadFrame()) != null)
                {
                    try { Receive(frame); }
                    catch (Exception e) { GameServer.Log("error on a packet of " + frame.Length + " bytes: " + e.GetType().Name + ": " + e.Message); }
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException) { GameServer.Log("tcp " + e.Message); }
            player?.MoveEnd?.Dispose();
            player?.GuildShipMoveEnd?.Dispose();
            if (player != null)
                player.InMap = false;
            GameServer.Log("tcp closed " + (player?.Info.userName ?? ""));
            client.Close();
        }

        void Receive(byte[] frame)
        {
            NetworkPacket packet = NetworkPacket.UnSerialize(frame);
            if (packet.RawData.Length < NetworkPacket.C_ClassNameSize)
                throw new InvalidDataException("no 32-byte name");
            packet.UnSerialize();
            if (frame[4] != 0)
                compress = frame[4];
            Handle(packet.ProtoClassName, packet.RawData.Skip(NetworkPacket.C_ClassNameSize).ToArray(), frame[4]);
        }

        byte[] ReadFrame()
        {
            byte[] size = Read(4);
            if (size == null)
                return null;
            uint length = BigEndianUIntHelper.ParseToUInt32(size, 0);
            if (length < NetworkPacket.PackHeaderLength || length > 64 << 20)
                throw new IOException("bad packet size " + length);
            byte[] rest = Read((int)length - 4);
            return rest == null ? null : size.Concat(rest).ToArray();
        }

        byte[] Read(int count)
        {
            byte[] buffer = new byte[count];
            for (int n = 0, r; n < count; n += r)
                if ((r = stream.Read(buffer, n, count - n)) <= 0)
                    return null;
            return buffer;
        }

        void Send(object msg)
        {
            var ms = new MemoryStream();
            RuntimeTypeModel.Default.Serialize(ms, msg);
            Send(msg.GetType().ToString(), ms.ToArray(), Describe(msg));
        }

        void Send(string name, byte[] body, string info)
        {
            byte[] frame = new NetworkPacket(name, body).Serialize();
            if (frame[4] == (byte)PackCompressType.ZLIB && compress == (byte)PackCompressType.LZMA)
            {
                byte[] lzma = LZMAUtility.CompressToStream(ZlibUtility.deCompressBytes(frame, frame.Length, NetworkPacket.PackHeaderLength));
                frame = BigEndianUIntHelper.ToBytes((uint)(NetworkPacket.PackHeaderLength + lzma.Length)).Concat(new byte[] { (byte)PackCompressType.LZMA, 0 }).Concat(lzma).ToArray();
            }
            try
            {
                lock (stream)
                    stream.Write(frame, 0, frame.Length);
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException) { return; }
            GameServer.Log("send " + name + " " + body.Length + "b" + Compression(frame[4]) + info);
        }

        static string Compression(byte flag) => flag == 0 ? "" : " " + ((PackCompressType)flag).ToString().ToLower();

        // One line per message: the scalar fields that are set and the sizes of the lists.
        static string Describe(object msg)
        {
            var sb = new StringBuilder();
            foreach (PropertyInfo p in msg.GetType().GetProperties())
            {
                object v = p.GetValue(msg);
                if (v is ICollection c && c.Count > 0)
                    sb.Append(' ').Append(p.Name).Append('[').Append(c.Count).Append(']');
                else if (v is string s && s.Length > 0 || v != null && (v.GetType().IsEnum || v.GetType().IsPrimitive && !v.Equals(Activator.CreateInstance(v.GetType()))))
                    sb.Append(' ').Append(p.Name).Append('=').Append(v);
            }
            return sb.ToString();
        }

        // Raw protobuf fields of a body: varints as ulong, length-delimited fields as byte[].
        static List<KeyValuePair<int, object>> Fields(byte[] body)
        {
            var fields = new List<KeyValuePair<int, object>>();
            try
            {
                for (int i = 0; i < body.Length;)
                {
                    ulong tag = Varint(body, ref i);
                    switch (tag & 7)
                    {
                        case 0: fields.Add(new KeyValuePair<int, object>((int)(tag >> 3), Varint(body, ref i))); break;
                        case 1: i += 8; break;
                        case 2: int n = (int)Varint(body, ref i); fields.Add(new KeyValuePair<int, object>((int)(tag >> 3), body.Skip(i).Take(n).ToArray())); i += n; break;
                        case 5: i += 4; break;
                        default: return fields;
                    }
                }
            }
            catch (IndexOutOfRangeException) { }
            return fields;
        }

        static ulong Varint(byte[] data, ref int i)
        {
            ulong value = 0;
            for (int shift = 0; ; shift += 7)
            {
                byte b = data[i++];
                value |= (ulong)(b & 0x7F) << shift;
                if (b < 0x80)
                    return value;
            }
        }

        static uint Field(List<KeyValuePair<int, object>> fields, int number) => fields.Where(f => f.Key == number && f.Value is ulong).Select(f => (uint)(ulong)f.Value).FirstOrDefault();

        void Handle(string name, byte[] body, byte flag)
        {
            Type type = Game.GetType(name);
            object req = type == null ? null : RuntimeTypeModel.Default.Deserialize(new MemoryStream(body), null, type);
            var fields = Fields(body);
            GameServer.Log("recv " + name + " " + body.Length + "b" + Compression(flag) + (req == null ? " (no class)" : Describe(req)) + (player == null ? "" : " from " + player.Info.userName));
            if (player == null)
            {
                Login(name, fields);
                return;
            }
            lock (player)
            {
                if (!Answer(name, req, fields))
                    GameServer.Log("unknown request " + name + " (" + body.Length + " bytes), no reply");
            }
        }

        // The login batch, on the first packet whatever its name.
        void Login(string name, List<KeyValuePair<int, object>> fields)
        {
            if (!name.StartsWith("PBLogin."))
                GameServer.Log("first packet " + name + " is not PBLogin.*; answering it with the login batch");
            player = server.Players.Identify(fields);
            if (player == null)
            {
                Send(new PBLogin.validation_ack { ret = Ret.er_token });
                return;
            }
            server.Kick(this);
            lock (player)
            {
                Send(new PBLogin.validation_ack { ret = Ret.ok });
                Send(player.Info);
                // The formations go before the home: the game looks the used formation up in the home it has.
                var formations = new PBShip.fmt_infos_ack { usedFmtId = player.UsedFmtId };
                formations.setInfos.AddRange(player.Formations);
                Send(formations);
                Send(player.Home);
                Send(new PBFrameFlag.frame_flags_ack());
                var items = new PBItem.itemInfo_bc_ack();
                items.itemInfos.AddRange(player.Items);
                Send(items);
                Send(new PBLogin.validation_end());
            }
        }

        bool Answer(string name, object req, List<KeyValuePair<int, object>> fields)
        {
            switch (req)
            {
                case PBPing.sync_time_req _:
                    Send(new PBPing.sync_time_ack { tick = GameServer.Now });
                    return true;
                case PBPing.ping_req _:
                case PBGuildShip.fmt_set_req _:
                case PBFight.fight_end_upload _:
                case PBFight.fight_end_excpt _:
                    return true;
                case enter_req _:
                    player.InMap = true;
                    Send(new enter_ack { ret = Ret.ok, objectId = player.ObjectId });
                    Send(Vision(player.Pos));
                    return true;
                case leave_req _:
                    player.InMap = false;
                    return true;
                case refresh_vision r:
                    Send(Vision(r.pos ?? player.Pos));
                    return true;
                case move_req r:
                    Move(r);
                    return true;
                case move_guildship_req r:
                    MoveGuildShip(r);
                    return true;
                case island_fmt_set_req r:
                    WorldObject island = FindObject(r.objectId, object_type.ot_island);
                    if (island != null)
                    {
                        Station(Ships(island), r.sets.mysets.Concat(r.sets.osets).Select(s => (s.uuid, s.pos, s.playerId)), false);
                        Send(new object_island { @base = Base(island), islandId = island.Key });
                    }
                    return true;
                case PBPort.port_lookup_req r:
                    PortLookup(r);
                    return true;
                case PBPort.port_fmt_set_req r:
                    PortFormation(r);
                    return true;
                case PBFight.fight_end_req r:
                    Send(new PBFight.fight_end_ack { ret = Ret.ok, result = FightResult(r.result) });
                    Report(r.result);
                    return true;
                case PBFight.port_fight_end_req r:
                    Send(new PBFight.port_fight_end_ack { ret = Ret.ok, result = FightResult(r.result) });
                    Report(r.result);
                    return true;
                case PBUser.gpa_verify_req r:
                    Send(new PBUser.gpa_verify_ack { ret = GameServer.PurchasesPaid ? Ret.ok : Ret.er_system, receipt = r.receipt });
                    return true;
                case PBUser.ipa_verify_req r:
                    Send(new PBUser.ipa_verify_ack { ret = GameServer.PurchasesPaid ? Ret.ok : Ret.er_system, receipt = r.receipt });
                    return true;
            }
            // The tutorial sends acks to the server (WorldMapGuideScene); they come back so the client's handlers see them.
            if (name.EndsWith("_ack") && req != null)
            {
                Send(req);
                return true;
            }
            object ack = Ack(name, req, fields);
            if (ack == null)
                return false;
            object next = Fill(ack, req, fields);
            Send(ack);
            if (next != null)
                Send(next);
            return true;
        }

        // X_req is answered with X_ack (ret ok), echoing the request's fields of the same name. A request without a
        // class has its field 1 echoed as the ack's field 2, the field after ret, as the classed pairs do.
        static object Ack(string name, object req, List<KeyValuePair<int, object>> fields)
        {
            Type type = name.EndsWith("_req") ? Game.GetType(name.Substring(0, name.Length - 4) + "_ack") : null;
            if (type == null)
                return null;
            object ack = Activator.CreateInstance(type);
            foreach (PropertyInfo p in type.GetProperties().Where(p => p.CanWrite))
            {
                PropertyInfo q = req?.GetType().GetProperty(p.Name);
                if (q != null && q.PropertyType == p.PropertyType)
                    p.SetValue(ack, q.GetValue(req));
                else if (req == null && p.PropertyType == typeof(uint) && p.GetCustomAttribute<ProtoMemberAttribute>()?.Tag == 2)
                    p.SetValue(ack, Field(fields, 1));
            }
            PropertyInfo ret = type.GetProperty("ret");
            if (ret != null && ret.PropertyType.IsEnum)
                ret.SetValue(ack, Enum.Parse(ret.PropertyType, Enum.IsDefined(ret.PropertyType, "rc_ok") ? "rc_ok" : "ok"));
            return ack;
        }

        // Fills in what the generic ack lacks and updates the player; returns a message to send after the ack.
        // Upgrades and production finish at once.
        object Fill(object ack, object req, List<KeyValuePair<int, object>> fields)
        {
            user_info info = player.Info;
            switch (ack)
            {
                case PBShip.fmt_set_ack a:
                    var set = (PBShip.fmt_set_req)req;
                    player.Formations.RemoveAll(f => f.fmtId == set.fmtId);
                    player.Formations.Add(new PBShip.fmt_infos { fmtId = set.fmtId });
                    player.Formations.Last().setInfos.AddRange(set.sets);
                    if (set.isUseFight)
                        player.UsedFmtId = set.fmtId;
                    a.nowFightFmtId = player.UsedFmtId;
                    return null;
                case PBShip.shipup_ack a:
                    ship_info ship = player.Ship(a.uuid);
                    if (ship == null || !server.Tables.ShipExists(ship.id + 1))
                    {
                        a.ret = ship == null ? Ret.er_shipnoexit : Ret.er_upmaxlevel;
                        return null;
                    }
                    ship.id++;
                    a.cd = GameServer.Now;
                    return new PBShip.shipUpFinish_ack { uuid = a.uuid, newShipId = (int)ship.id };
                case PBPlane.planeup_ack a:
                    unlockPlaneInfo plane = player.Home.airship.unlockPlanes.Find(p => p.planeId == a.planeId);
                    if (plane == null || !server.Tables.PlaneExists(a.planeId + 1))
                    {
                        a.ret = plane == null ? Ret.er_plane_no_exits : Ret.er_upmaxlevel;
                        return null;
                    }
                    plane.planeId++;
                    player.Home.airship.hangars.Where(h => h.planeId == a.planeId).ToList().ForEach(h => h.planeId++);
                    a.cd = GameServer.Now;
                    return new PBPlane.planeUpFinish_ack { planeId = a.planeId, newPlaneId = plane.planeId };
                case PBPlane.producePlane_ack a:
                    // Request fields taken as 1 hangarUuid, 2 planeId (0: keep), 3 count (0: one).
                    hangar_info hangar = player.Home.airship.hangars.Find(h => h.uuid == Field(fields, 1));
                    if (hangar == null)
                    {
                        a.ret = Ret.er_hangar_no_exist;
                        return null;
                    }
                    hangar.planeId = Field(fields, 2) != 0 ? Field(fields, 2) : hangar.planeId;
                    hangar.num += Math.Max(1u, Field(fields, 3));
                    a.producePlaneInfos.Add(new PBPlane.producePlaneInfo { hangarUuid = hangar.uuid, planeId = hangar.planeId, cd = GameServer.Now });
                    return new PBPlane.finishProducePlane_ack { hangarUuid = hangar.uuid, pCount = hangar.num };
                case PBUser.lottery_ack a:
                    // The chosen chest (index 1-3) holds a card of one of the player's planes (type 1, the plane chests of
                    // RecruitScene.ShowScene) or ships (type 2); the player's items gain it.
                    var units = a.type == 1 ? player.Home.airship.unlockPlanes.Select(p => p.planeId) : player.Home.ships.Select(s => s.id);
                    List<uint> cards = units.SelectMany(server.Tables.Cards).Distinct().ToList();
                    if (cards.Count == 0)
                    {
                        a.ret = Ret.er_item;
                        return null;
                    }
                    var card = new PBUser.lottery_info { itemId = cards[(int)(a.index % cards.Count)], count = 1 };
                    a.rewards.Add(card);
                    PBItem.itemInfo item = player.Items.Find(i => i.itemId == card.itemId);
                    if (item == null)
                        player.Items.Add(item = new PBItem.itemInfo { itemId = card.itemId });
                    item.itemCount++;
                    return new PBItem.modifyItemInfo_bc_ack { itemInfo = item };
                case PBFight.fight_ack a:
                    a.fightId = server.NextId();
                    return null;
                case lookup_ack a:
                    a.objectId = Field(fields, 1);
                    Player target = server.Players.ById(a.objectId);
                    WorldObject o = server.Tables.World.Find(w => w.Id == a.objectId);
                    a.objType = target != null ? object_type.ot_player : o?.Type ?? object_type.ot_island;
                    a.cfgId = o?.CfgId ?? 0;
                    a.target = target?.Home ?? Ships(o);
                    return null;
                case PBGuild.port_ships_ack a:
                    // The ships a port's defence can take (PortScene.OtherShips): the player's own, as allied ships, on one page.
                    a.ships.AddRange(player.Home.ships.Select(s => new ship_other_info { ship = s, name = info.userName, playerId = player.ObjectId }));
                    a.totalPage = 1;
                    return null;
                case PBGuild.guild_home_ack a:
                    a.hasGuild = info.guildId != 0;
                    a.guildId = (uint)info.guildId;
                    return null;
                case PBGuild.create_ack _:
                    return Guild(server.NextId() + 1000, guild_title.gp_leader);
                case PBGuild.join_ack a:
                    a.GuildId = a.GuildId == 0 ? 1 : a.GuildId;
                    return Guild(a.GuildId, guild_title.gp_member);
                case PBGuild.guild_unjoin_ack _:
                    return Guild(0, guild_title.gp_member);
                case PBGuild.guild_member_ack a:
                    if (info.guildId != 0)
                        a.minfos.Add(new PBGuild.member_info { title = (uint)info.title });
                    return null;
            }
            return null;
        }

        // A port lookup answers for a port only; anything else is no target.
        void PortLookup(PBPort.port_lookup_req r)
        {
            WorldObject port = FindObject(r.objectId, object_type.ot_port);
            if (port == null)
                Send(new PBPort.port_lookup_ack { ret = Ret.er_notarget, objectId = r.objectId, teamId = r.teamId });
            else
                Send(new PBPort.port_lookup_ack { ret = Ret.ok, objectId = r.objectId, teamId = r.teamId, cfgId = port.CfgId, target = Ships(port) });
        }

        // A port's defence takes the places the request carries.
        void PortFormation(PBPort.port_fmt_set_req r)
        {
            WorldObject port = FindObject(r.objectId, object_type.ot_port);
            if (port != null)
                Station(Ships(port), r.sets.Select(s => (s.uuid, s.pos, s.playerId)), true);
            Send(new PBPort.port_fmt_set_ack { ret = port == null ? Ret.er_notarget : Ret.ok });
        }

        // The table object of that id and type, or null.
        WorldObject FindObject(uint id, object_type type) => server.Tables.World.Find(o => o.Id == id && o.Type == type);

        // A table object's ships, an NPC fleet until they are set.
        home_info Ships(WorldObject o) => o == null ? server.Tables.NpcHome() : o.Home ?? (o.Home = server.Tables.NpcHome());

        // The object's ships stand at the places the request carries; ships left out of it leave. A ship of the sending
        // player (playerId 0 or its own) that the object lacks joins it: as one of its ships, or as an allied ship.
        void Station(home_info home, IEnumerable<(uint uuid, vector3 pos, uint playerId)> sets, bool allied)
        {
            var places = sets.ToList();
            home.ships.RemoveAll(s => !places.Any(p => p.uuid == s.uuid));
            home.oships.RemoveAll(s => !places.Any(p => p.uuid == s.ship.uuid));
            foreach (var place in places)
            {
                ship_info ship = Player.Ship(home, place.uuid) ?? home.oships.Find(s => s.ship.uuid == place.uuid)?.ship;
                ship_info mine = ship == null && (place.playerId == 0 || place.playerId == player.ObjectId) ? player.Ship(place.uuid) : null;
                if (mine != null)
                {
                    ship = Serializer.DeepClone(mine);
                    if (allied)
                        home.oships.Add(new ship_other_info { ship = ship, name = player.Info.userName, playerId = player.ObjectId, fmt = true });
                    else
                        home.ships.Add(ship);
                }
                if (ship != null)
                    ship.pos = place.pos;
            }
        }

        PBGuild.user_guild_notify Guild(uint id, guild_title title)
        {
            player.Info.guildId = (int)id;
            player.Info.title = title;
            return new PBGuild.user_guild_notify { guildId = id, title = title };
        }

        // The result the client reports; lost planes leave the player's hangars as they do on the client.
        PBFight.message_result FightResult(PBFight.replay_info replay)
        {
            var result = replay?.result ?? new PBFight.message_result();
            result.attacker_loss = result.attacker_loss ?? new PBFight.message_attacker_loss();
            foreach (var loss in result.attacker_loss.planes)
                player.Home.airship.hangars.Where(h => h.planeId == loss.planeid).ToList().ForEach(h => h.num -= Math.Min(h.num, loss.num));
            return result;
        }

        // The fight's replay goes back as the player's fight report (FightCommonHandler.FightMessage).
        void Report(PBFight.replay_info replay)
        {
            if (replay != null)
                Send(replay);
        }

        object_player ObjectPlayer(object_type type, Player p) => new object_player
        {
            @base = new object_base { objectId = p.ObjectId, type = type, pos = p.Pos },
            info = new move_info { speed = p.Info.speed, tick = GameServer.Now },
            dir = p.Dir,
            attack_dis = 5 * 16,
            userName = p.Info.userName,
            level = (uint)p.Info.level,
            guildId = (uint)p.Info.guildId,
            airshipId = p.Home.airship.shipInfo.id,
        };

        static object_base Base(WorldObject o) => new object_base { objectId = o.Id, type = o.Type, pos = o.Pos };

        static bool Near(vector2 a, vector2 b) => Math.Abs(a.x - b.x) <= 24 && Math.Abs(a.y - b.y) <= 16;

        // The player's own ship, other players in the map and the table objects around the given grid position.
        update_vision Vision(vector2 center)
        {
            var vision = new update_vision();
            vision.players.Add(ObjectPlayer(object_type.ot_self, player));
            vision.players.AddRange(server.Players.InMap().Where(p => p != player && Near(p.Pos, center)).Select(p => ObjectPlayer(object_type.ot_player, p)));
            foreach (WorldObject o in server.Tables.World.Where(o => Near(o.Pos, center)))
            {
                if (o.Type == object_type.ot_seares)
                    vision.ress.Add(new object_resource { @base = Base(o), seapointId = o.CfgId });
                else if (o.Type == object_type.ot_port)
                    vision.ports.Add(new object_port { @base = Base(o), portId = o.Key });
                else
                    vision.islands.Add(new object_island { @base = Base(o), islandId = o.Key });
            }
            // A player in a guild owns one guild ship of the airship's model, put to sea next to the spawn point
            // (object ids between the table objects' and the players').
            if (player.Info.guildId != 0)
            {
                player.GuildShip = player.GuildShip ?? new object_guildship
                {
                    @base = new object_base { objectId = 5000 + server.NextId(), type = object_type.ot_guildship, pos = new vector2 { x = server.Tables.Spawn.x + 3, y = server.Tables.Spawn.y + 3 } },
                    ownerName = player.Info.userName,
                    airshipId = server.Tables.AirshipId,
                };
                player.GuildShip.guildId = (uint)player.Info.guildId;
                player.GuildShip.info = new move_info { speed = player.Info.speed, tick = GameServer.Now };
                if (Near(player.GuildShip.@base.pos, center))
                    vision.guildships.Add(player.GuildShip);
            }
            return vision;
        }

        // The ship sails the requested way at the player's speed (world units, 16 per grid) and arrives after that time.
        void Move(move_req r)
        {
            if (r.way.Count < 2)
            {
                Send(new move_ack { ret = Ret.er_data });
                return;
            }
            player.MoveEnd?.Dispose();
            player.Dir = r.dir;
            Player p = player;
            p.MoveEnd = Sail(p.ObjectId, r.way, () =>
            {
                p.Pos = r.way[r.way.Count - 1];
                Send(new move_end_notify { player = ObjectPlayer(object_type.ot_self, p) });
            });
        }

        // The player's guild ship sails as the ship does and ends with move_gs_end_notify.
        void MoveGuildShip(move_guildship_req r)
        {
            object_guildship ship = player.GuildShip;
            if (r.way.Count < 2 || ship == null || ship.@base.objectId != r.objectId)
            {
                Send(new move_ack { ret = Ret.er_data });
                return;
            }
            player.GuildShipMoveEnd?.Dispose();
            ship.dir = r.dir;
            player.GuildShipMoveEnd = Sail(r.objectId, r.way, () =>
            {
                ship.@base.pos = r.way[r.way.Count - 1];
                Send(new move_gs_end_notify { player = ship });
            });
        }

        // Acks the move and sends its move_notify; arrive runs (under the player's lock) when the way is sailed.
        Timer Sail(uint objectId, List<vector2> way, Action arrive)
        {
            Send(new move_ack { ret = Ret.ok });
            var move = new move_info { speed = player.Info.speed, tick = GameServer.Now };
            move.way.AddRange(way);
            Send(new move_notify { objectId = objectId, info = move });
            double length = 0;
            for (int i = 1; i < way.Count; i++)
                length += Math.Sqrt(Math.Pow(way[i].x - way[i - 1].x, 2) + Math.Pow(way[i].y - way[i - 1].y, 2)) * ConstTable.WorldMap_GridSize.x;
            Player p = player;
            return new Timer(_ =>
            {
                lock (p)
                    arrive();
            }, null, (int)(1000 * length / Math.Max(1f, p.Info.speed)), Timeout.Infinite);
        }
    }
}
