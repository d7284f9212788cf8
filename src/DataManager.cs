/*
 * Loads protobuf-serialized configuration tables from ".bytes" files into static dictionaries,
 * mostly keyed by a uint row id, and offers id arithmetic and cross-table map lookups built on
 * them. Load is a coroutine that calls one Load* method per table, yields a frame after each and
 * reports progress to ResourcesManager. Every Load* gets its typed table from LoadTable and copies
 * each row list into its dictionary. The dictionaries are static, so every caller shares one copy,
 * and OnTerminate empties them. The lookup helpers index the dictionaries directly, so Load must
 * have finished before they are called.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using battleship;
using System.Reflection;
using artillery;
using plane;
using skill;
using torpedo;
using worldmap;
using translate;
using item;
using task;
using GalvaTra;
using notice;
using ProtoBuf;
using System.IO;
using param;
using factory;
using achieve;
using guild;
using scenecamera;
using skill;
using artillery;
using plane;
using battleship;

/// <summary>
/// Every table lives in a static field, so the data is reachable through DataManager without going
/// through Instance.
/// </summary>
public class DataManager : UnityAllSceneSingleton<DataManager>
{

    /// <summary>
    /// Each dictionary below is filled by the Load* method for its table and emptied in
    /// OnTerminate.
    /// </summary>
    public static Dictionary<uint, battleship.ship_base_item> battleship_ship_base = new Dictionary<uint, battleship.ship_base_item>();
    public static Dictionary<uint, battleship.ship_model_item> battleship_ship_model = new Dictionary<uint, battleship.ship_model_item>();
    public static Dictionary<uint, battleship.model_levelup_item> battleship_model_levelup = new Dictionary<uint, battleship.model_levelup_item>();
    public static Dictionary<uint, battleship.battery_item> battleship_battery = new Dictionary<uint, battleship.battery_item>();
    public static Dictionary<uint, battleship.stand_levelup_item> battleship_stand_levelup = new Dictionary<uint, battleship.stand_levelup_item>();
    public static Dictionary<uint, battleship.stand_info_item> battleship_stand_info = new Dictionary<uint, battleship.stand_info_item>();

    public static Dictionary<uint, artillery.base_item> artillery_base = new Dictionary<uint, artillery.base_item>();
    public static Dictionary<uint, artillery.model_item> artillery_model = new Dictionary<uint, artillery.model_item>();
    public static Dictionary<uint, artillery.model_levelup_item> artillery_levelup = new Dictionary<uint, artillery.model_levelup_item>();

    public static Dictionary<uint, plane.base_item> plane_base = new Dictionary<uint, plane.base_item>();
    public static Dictionary<uint, plane.levelup_item> plane_levelup = new Dictionary<uint, plane.levelup_item>();

    public static Dictionary<uint, skill.base_item> skill_base = new Dictionary<uint, skill.base_item>();
    public static Dictionary<uint, skill.buffer_item> skill_buffer = new Dictionary<uint, skill.buffer_item>();
    public static Dictionary<uint, skill.levelup_item> skill_levelup = new Dictionary<uint, skill.levelup_item>();
    public static Dictionary<uint, skill.buffer_effect_item> skill_buffer_effect = new Dictionary<uint, skill.buffer_effect_item>();
    public static Dictionary<uint, skill.magic_ring_item> magic_ring = new Dictionary<uint, skill.magic_ring_item>();
    public static Dictionary<uint, skill.magic_item> skill_magic = new Dictionary<uint, skill.magic_item>();

    public static Dictionary<uint, scenecamera.base_item> camera_base = new Dictionary<uint, scenecamera.base_item>();
    public static Dictionary<uint, scenecamera.plane_item> camera_plane = new Dictionary<uint, scenecamera.plane_item>();
    public static Dictionary<uint, scenecamera.ship_item> camera_ship = new Dictionary<uint, scenecamera.ship_item>();
    /// <summary>
    /// Scene camera rows are keyed by their name string, not by a numeric id.
    /// </summary>
    public static Dictionary<string, scenecamera.scene_item> camera_scene = new Dictionary<string, scenecamera.scene_item>();

    public static Dictionary<uint, torpedo.base_item> torpedo_base = new Dictionary<uint, torpedo.base_item>();
    public static Dictionary<uint, torpedo.levelup_item> torpedo_levelup = new Dictionary<uint, torpedo.levelup_item>();

    public static Dictionary<uint, worldmap.sea_point_base_item> sea_point_base = new Dictionary<uint, worldmap.sea_point_base_item>();
    public static Dictionary<uint, worldmap.sea_point_item> sea_point = new Dictionary<uint, worldmap.sea_point_item>();
    /// <summary>
    /// island_point is keyed by the row's string id, while island_point_base uses a uint id.
    /// </summary>
    public static Dictionary<string, worldmap.island_point_item> island_point = new Dictionary<string, worldmap.island_point_item>();
    public static Dictionary<uint, worldmap.island_point_base_item> island_point_base = new Dictionary<uint, worldmap.island_point_base_item>();
    public static Dictionary<uint, worldmap.map_item> map = new Dictionary<uint, worldmap.map_item>();
    public static Dictionary<uint, worldmap.npc_home_item> npc_home = new Dictionary<uint, worldmap.npc_home_item>();

    /// <summary>
    /// Translation rows are keyed by their simplified Chinese text, so a lookup takes the source
    /// text itself.
    /// </summary>
    public static Dictionary<string, translate.xls_item> xls_translate = new Dictionary<string, translate.xls_item>();

    public static Dictionary<uint, item.base_item> item_base = new Dictionary<uint, item.base_item>();


    public static Dictionary<uint, task.base_item> task_base = new Dictionary<uint, task.base_item>();

    /// <summary>
    /// Unlike the other tables, this is a list, and LoadLoadingNotice replaces it with a new list
    /// rather than filling it.
    /// </summary>
    public static List<notice.loading_notice_item> loading_notice_base = new List<notice.loading_notice_item>();
    public static Dictionary<uint, param.base_item> param_base = new Dictionary<uint, param.base_item>();

    public static Dictionary<uint, factory.base_item> factory_base = new Dictionary<uint, factory.base_item>();
    public static Dictionary<uint, factory.levelUp_item> factory_levelup = new Dictionary<uint, factory.levelUp_item>();
    public static Dictionary<uint, factory.item_make_item> factory_makeitem = new Dictionary<uint, factory.item_make_item>();

    public static Dictionary<uint, achieve.base_item> achieve_base = new Dictionary<uint, achieve.base_item>();



    public static Dictionary<uint, guild.port_item> guild_portitems = new Dictionary<uint, guild.port_item>();
    public static Dictionary<uint, guild.guildship_item> guild_shipitems = new Dictionary<uint, guild.guildship_item>();
    public static Dictionary<uint, guild.guildtech_item> guildtech_items = new Dictionary<uint, guild.guildtech_item>();
    public static Dictionary<uint, guild.guildtech_levelup_item> guildtech_levelup_items = new Dictionary<uint, guild.guildtech_levelup_item>();

    //reference from LevelID(idKey) to baseID. realID = baseID * 10^intTimes(intTimes=2 now)+level.
    public static uint LevelID2BaseID(uint levelid)
    {
        // Integer division drops the two level digits, e.g. level id 123405 gives base id 1234.
        return levelid / 100;
    }
    public static uint LevelID2Level(uint levelid)
    {
        // The remainder keeps the last two digits, e.g. 123405 gives level 5.
        return levelid % 100;
    }
    public static uint BaseID2LevelID(uint baseid, uint level)
    {
        // With base 1234 and level 5 the result is 123405. A level of 100 or more spills into the
        // base digits: 1234 and 100 give 123500, which decodes as base 1235, level 0. A base above
        // 42949672 wraps around in the default unchecked context.
        return (uint)(baseid * 100 + level);
    }
    public static string PlanePrefabPath(string prefabName)
    {
        // Builds a resource path, e.g. "abc" gives "Prefabs/3D/plane/abc.prefab".
        return "Prefabs/3D/plane/" + prefabName + ".prefab";
    }

    /// <summary>
    /// Reads "Data/DataTable/&lt;tbxName&gt;.bytes" and deserializes it into the class named
    /// "&lt;tbxName&gt;.tb", i.e. class tb in a namespace with the table's name. It returns null if
    /// the file is missing, the type cannot be created or deserialization yields null. The Load*
    /// methods cast the result with "as" and dereference it straight away, so a null table ends in
    /// a NullReferenceException there.
    /// </summary>
    object LoadTable(string tbxName)
    {
        byte[] bytes = ResourcesManager.Instance.GetFileData("Data/DataTable/" + tbxName + ".bytes");
        if (bytes != null)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            // The instance exists only to obtain its Type for the deserializer. CreateInstance
            // searches only the executing assembly and returns null when no such type exists.
            object o = asm.CreateInstance(tbxName + ".tb");
            if (o != null)
            {
                // With null as the existing value, protobuf-net builds a new object of the given
                // type from the stream.
                object t = ProtoBuf.Meta.RuntimeTypeModel.Default.Deserialize(new MemoryStream(bytes), null, o.GetType());
                if (t != null)
                {
                    return t;
                }
            }
        }
        return null;
    }

    public static uint GetIslandMapID(uint islandid)
    {
        // Two hops: the island's battle field is an npc_home id, and that row's mapid is the
        // result. A missing id at either hop throws KeyNotFoundException.
        worldmap.island_point_base_item island = DataManager.island_point_base[islandid];
        return DataManager.npc_home[island.battle].mapid;
    }


    //////////////////////////////////////////////////////////////////////////////////
    //////////////////////////////////////////////////////////////////////////////////
    public static uint GetSeaPointMapID(uint id)
    {
        // Same two-hop lookup as GetIslandMapID, starting from a sea point row.
        worldmap.sea_point_item seapoint = DataManager.sea_point[id];
        return DataManager.npc_home[seapoint.battle].mapid;
    }


//////////////////////////////////////////////////////////////////////////////////
//////////////////////////////////////////////////////////////////////////////////
    public static uint GetPortMapID(uint portCfgID, uint teamID)
    {
        // Stays 0 when teamID is out of range, so 0 is the "no map" result.
        uint ret = 0;
        worldmap.island_point_base_item islandBase = DataManager.island_point_base[portCfgID];
        if (islandBase != null)
        {
            // The island row's port_id selects a guild port row, whose defalut_fmts holds npc_home
            // ids separated by ';'.
            guild.port_item portItem = DataManager.guild_portitems[islandBase.port_id];
            string[] ss = portItem.defalut_fmts.Split(';');
            // teamID is 1-based: with "301;302;303", teamID 2 selects "302" and returns
            // npc_home[302].mapid. teamID 0 or above the entry count returns 0.
            if (teamID > 0 && teamID <= ss.Length)
            {
                // An empty or non-numeric entry makes uint.Parse throw FormatException, e.g. the
                // empty last entry of "301;302;" when teamID is 3.
                uint fmtid = uint.Parse(ss[teamID - 1]);
                ret = DataManager.npc_home[fmtid].mapid;

            }
        }

        return ret;
    }

    /// <summary>
    /// Uses Add rather than the indexer, so a repeated item id, or a second call before OnTerminate
    /// clears item_base, throws ArgumentException.
    /// </summary>
    void LoadItem()
    {
        item.tb tb = LoadTable("item") as item.tb;
        for (int i = 0; i < tb.@base.Count; i++)
        {
            item.base_item bi = tb.@base[i];
            item_base.Add(bi.id, bi);
        }
    }

    //////////////////////////////////////////////////////////////////////////////////
    //////////////////////////////////////////////////////////////////////////////////
    public void LoadLoadingNotice()
    {
        // Clear empties the old list, and the next line swaps in the deserialized list itself.
        // Load does not call this method, so it must be called on its own.
        loading_notice_base.Clear();
        notice.tb tb = LoadTable("notice") as notice.tb;
        loading_notice_base = tb.loading_notice;
    }

    //////////////////////////////////////////////////////////////////////////////////
    //////////////////////////////////////////////////////////////////////////////////
    void LoadBattleShip()
    {
        battleship.tb tb = LoadTable("battleship") as battleship.tb;
        for (int i = 0; i < tb.ship_base.Count; i++)
        {
            ship_base_item temp = tb.ship_base[i];
            battleship_ship_base[temp.id] = temp;
        }
        for (int i = 0; i < tb.ship_model.Count; i++)
        {
            ship_model_item temp = tb.ship_model[i];
            battleship_ship_model[temp.id] = temp;
        }
        for (int i = 0; i < tb.model_levelup.Count; i++)
        {
            battleship.model_levelup_item temp = tb.model_levelup[i];
            battleship_model_levelup[temp.id] = temp;
        }
        for (int i = 0; i < tb.battery.Count; i++)
        {
            battery_item temp = tb.battery[i];
            battleship_battery[temp.id] = temp;
        }
        for (int i = 0; i < tb.stand_levelup.Count; i++)
        {
            stand_levelup_item temp = tb.stand_levelup[i];
            battleship_stand_levelup[temp.id] = temp;
        }
        for (int i = 0; i < tb.stand_info.Count; i++)
        {
            stand_info_item temp = tb.stand_info[i];
            battleship_stand_info[temp.id] = temp;
        }
        // Only drops the local reference; the dictionaries still hold the row objects.
        tb = null;
    }

    //////////////////////////////////////////////////////////////////////////////////
    //////////////////////////////////////////////////////////////////////////////////
    void LoadArtillery()
    {
        artillery.tb tb = LoadTable("artillery") as artillery.tb;
        for (int i = 0; i < tb.@base.Count; i++)
        {
            artillery.base_item temp = tb.@base[i];
            artillery_base[temp.id] = temp;
        }
        for (int i = 0; i < tb.model.Count; i++)
        {
            artillery.model_item temp = tb.model[i];
            artillery_model[temp.id] = temp;
        }
        for (int i = 0; i < tb.model_levelup.Count; i++)
        {
            artillery.model_levelup_item temp = tb.model_levelup[i];
            artillery_levelup[temp.id] = temp;
        }
    }

    //////////////////////////////////////////////////////////////////////////////////
    //////////////////////////////////////////////////////////////////////////////////
    void LoadPlane()
    {
        plane.tb tb = LoadTable("plane") as plane.tb;
        for (int i = 0; i < tb.@base.Count; i++)
        {
            plane.base_item temp = tb.@base[i];
            plane_base[temp.id] = temp;
        }
        for (int i = 0; i < tb.levelup.Count; i++)
        {
            plane.levelup_item temp = tb.levelup[i];
            plane_levelup[temp.id] = temp;
        }
    }

    //////////////////////////////////////////////////////////////////////////////////
    //////////////////////////////////////////////////////////////////////////////////
    void LoadSkill()
    {
        skill.tb tb = LoadTable("skill") as skill.tb;
        for (int i = 0; i < tb.@base.Count; i++)
        {
            skill.base_item temp = tb.@base[i];
            skill_base[temp.id] = temp;
        }
        for (int i = 0; i < tb.buffer.Count; i++)
        {
            skill.buffer_item temp = tb.buffer[i];
            skill_buffer[temp.id] = temp;
        }
        for (int i = 0; i < tb.buffer_effect.Count; i++)
        {
            skill.buffer_effect_item temp = tb.buffer_effect[i];
            skill_buffer_effect[temp.id] = temp;
        }
        for (int i = 0; i < tb.levelup.Count; i++)
        {
            skill.levelup_item temp = tb.levelup[i];
            skill_levelup[temp.id] = temp;
        }
        for (int i = 0; i < tb.magic_ring.Count; i++)
        {
            skill.magic_ring_item temp = tb.magic_ring[i];
            magic_ring[temp.id] = temp;
        }
        for (int i = 0; i < tb.magic.Count; i++)
        {
            skill.magic_item temp = tb.magic[i];
            skill_magic[temp.id] = temp;
        }
    }

    //////////////////////////////////////////////////////////////////////////////////
    //////////////////////////////////////////////////////////////////////////////////
    void LoadSceneCamera()
    {
        // The scene rows are stored under their name; the other three row kinds use their id.
        scenecamera.tb tb = LoadTable("scenecamera") as scenecamera.tb;
        for (int i = 0; i < tb.@base.Count; i++)
        {
            scenecamera.base_item temp = tb.@base[i];
            camera_base[temp.id] = temp;
        }
        for (int i = 0; i < tb.plane.Count; i++)
        {
            scenecamera.plane_item temp = tb.plane[i];
            camera_plane[temp.id] = temp;
        }
        for (int i = 0; i < tb.ship.Count; i++)
        {
            scenecamera.ship_item temp = tb.ship[i];
            camera_ship[temp.id] = temp;
        }
        for (int i = 0; i < tb.scene.Count; i++)
        {
            scenecamera.scene_item temp = tb.scene[i];
            camera_scene[temp.name] = temp;
        }
    }

    //////////////////////////////////////////////////////////////////////////////////
    //////////////////////////////////////////////////////////////////////////////////
    void LoadTorpedo()
    {
        torpedo.tb tb = LoadTable("torpedo") as torpedo.tb;
        for (int i = 0; i < tb.@base.Count; i++)
        {
            torpedo.base_item temp = tb.@base[i];
            torpedo_base[temp.id] = temp;
        }
        for (int i = 0; i < tb.levelup.Count; i++)
        {
            torpedo.levelup_item temp = tb.levelup[i];
            torpedo_levelup[temp.id] = temp;
        }
    }
    void LoadSeaPoint()
    {
        // The whole worldmap table fills six dictionaries, including npc_home, which
        // GetIslandMapID, GetSeaPointMapID and GetPortMapID all end in.
        worldmap.tb tb = LoadTable("worldmap") as worldmap.tb;
        for (int i = 0; i < tb.sea_point.Count; i++)
        {
            worldmap.sea_point_item temp = tb.sea_point[i];
            sea_point[temp.id] = temp;
        }
        for (int i = 0; i < tb.sea_point_base.Count; i++)
        {
            worldmap.sea_point_base_item temp = tb.sea_point_base[i];
            sea_point_base[temp.id] = temp;
        }
        for (int i = 0; i < tb.island_point.Count; i++)
        {
            worldmap.island_point_item temp = tb.island_point[i];
            island_point[temp.id] = temp;
        }
        for (int i = 0; i < tb.island_point_base.Count; i++)
        {
            worldmap.island_point_base_item temp = tb.island_point_base[i];
            island_point_base[temp.id] = temp;
        }
        for (int i = 0; i < tb.map.Count; i++)
        {
            worldmap.map_item temp = tb.map[i];
            map[temp.id] = temp;
        }
        for (int i = 0; i < tb.npc_home.Count; i++)
        {
            worldmap.npc_home_item temp = tb.npc_home[i];
            npc_home[temp.id] = temp;
        }
    }

    //////////////////////////////////////////////////////////////////////////////////
    //////////////////////////////////////////////////////////////////////////////////
    public void LoadTranslate()
    {
        // Clearing first lets this public method be re-run to reload translations without stale
        // entries.
        xls_translate.Clear();
        translate.tb tb = LoadTable("translate") as translate.tb;
        for (int i = 0; i < tb.xls.Count; i++)
        {
            xls_item item = tb.xls[i];
            // Rows that share the same simplified Chinese text collapse to the last one read.
            xls_translate[item.ChineseSimplified] = item;
        }
    }


    //////////////////////////////////////////////////////////////////////////////////
    //////////////////////////////////////////////////////////////////////////////////
    //////////////////////////////////////////////////////////////////////////////////
    
    public static skill.base_item GetSkillBaseByLevelID(uint skill_levelid)
    {
        // E.g. level id 500103 gives base 5001, then skill_base[5001]. A missing base id throws
        // KeyNotFoundException.
        uint baseid = LevelID2BaseID(skill_levelid);
        return DataManager.skill_base[baseid];
    }
    //////////////////////////////////////////////////////////////////////////////////
    //////////////////////////////////////////////////////////////////////////////////
    void LoadTask()
    {
        task.tb tb = LoadTable("task") as task.tb;
        for (int i = 0; i < tb.@base.Count; i++)
        {
            task.base_item bi = tb.@base[i];
            task_base[bi.id] = bi;
        }
    }

    //////////////////////////////////////////////////////////////////////////////////
    //////////////////////////////////////////////////////////////////////////////////
    void LoadParam()
    {
        param.tb tb = LoadTable("param") as param.tb;
        for (int i = 0; i < tb.@base.Count; i++)
        {
            param.base_item bi = tb.@base[i];
            param_base[bi.id] = bi;
        }
    }

    //////////////////////////////////////////////////////////////////////////////////
    //////////////////////////////////////////////////////////////////////////////////
    void LoadFactory()
    {
        factory.tb tb = LoadTable("factory") as factory.tb;
        for (int i = 0; i < tb.@base.Count; i++)
        {
            factory.base_item bi = tb.@base[i];
            factory_base[bi.id] = bi;
        }
        for (int i = 0; i < tb.levelUp.Count; i++)
        {
            factory.levelUp_item bi = tb.levelUp[i];
            factory_levelup[bi.id] = bi;
        }
        for (int i = 0; i < tb.item_make.Count; i++)
        {
            factory.item_make_item bi = tb.item_make[i];
            factory_makeitem[bi.id] = bi;
        }
    }

    //////////////////////////////////////////////////////////////////////////////////
    //////////////////////////////////////////////////////////////////////////////////
    void LoadAchieve()
    {
        achieve.tb tb = LoadTable("achieve") as achieve.tb;
        for (int i = 0; i < tb.@base.Count; i++)
        {
            achieve.base_item bi = tb.@base[i];
            achieve_base[bi.id] = bi;
        }
    }

    //////////////////////////////////////////////////////////////////////////////////
    //////////////////////////////////////////////////////////////////////////////////
    void LoadGuild()
    {

        guild.tb tb = LoadTable("guild") as guild.tb;
        for (int i = 0; i < tb.port.Count; i++)
        {
            guild.port_item item = tb.port[i];
            guild_portitems[item.id] = item;
        }
        for (int i = 0; i < tb.guildship.Count; i++)
        {
            guild.guildship_item item = tb.guildship[i];
            guild_shipitems[item.id] = item;
        }
        for (int i = 0; i < tb.guildtech.Count; i++)
        {
            guild.guildtech_item item = tb.guildtech[i];
            guildtech_items[item.id] = item;
        }
        for (int i = 0; i < tb.guildtech_levelup.Count; i++)
        {
            guild.guildtech_levelup_item item = tb.guildtech_levelup[i];
            guildtech_levelup_items[item.id] = item;
        }
    }

    /// <summary>
    /// Unity resumes the coroutine after each "yield return null" on the next frame, so each table
    /// is loaded in its own frame. Progress goes from 6 to 17 of 20, and later steps are reported
    /// by other code. LoadSceneCamera and LoadSeaPoint have no progress call, so the shown value
    /// holds through them. The order must keep LoadSeaPoint ahead of any map lookup, and LoadGuild
    /// ahead of GetPortMapID.
    /// </summary>
    public IEnumerator Load()
    {
        LoadBattleShip();

        // Step 6 of 20, after the battleship table, shown under the InitializingResource state.
        GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SetSystemLoadingState2(LoadingState.InitializingResource, string.Empty, 6, 20);
        yield return null;

        LoadItem();
        GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SetSystemLoadingState2(LoadingState.InitializingResource, string.Empty, 7, 20);
        yield return null;
        LoadArtillery();
        GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SetSystemLoadingState2(LoadingState.InitializingResource, string.Empty, 8, 20);
        yield return null;
        LoadPlane();
        GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SetSystemLoadingState2(LoadingState.InitializingResource, string.Empty, 9, 20);
        yield return null;
        LoadSkill();
        GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SetSystemLoadingState2(LoadingState.InitializingResource, string.Empty, 10, 20);
        yield return null;
        LoadSceneCamera();
        yield return null;
        LoadTorpedo();
        GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SetSystemLoadingState2(LoadingState.InitializingResource, string.Empty, 11, 20);
        yield return null;
        LoadSeaPoint();
        yield return null;
        LoadTranslate();
        GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SetSystemLoadingState2(LoadingState.InitializingResource, string.Empty, 12, 20);
        yield return null;
        LoadTask();
        GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SetSystemLoadingState2(LoadingState.InitializingResource, string.Empty, 13, 20);
        yield return null;
        LoadParam();
        GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SetSystemLoadingState2(LoadingState.InitializingResource, string.Empty, 14, 20);
        yield return null;
        LoadFactory();
        GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SetSystemLoadingState2(LoadingState.InitializingResource, string.Empty, 15, 20);
        yield return null;
        LoadAchieve();
        GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SetSystemLoadingState2(LoadingState.InitializingResource, string.Empty, 16, 20);
        yield return null;
        LoadGuild();
        GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SetSystemLoadingState2(LoadingState.InitializingResource, string.Empty, 17, 20);
        yield return null;
    }

    /// <summary>
    /// Empties every dictionary that Load fills. loading_notice_base is left as it is, and
    /// LoadLoadingNotice replaces it on its next call.
    /// </summary>
    public override void OnTerminate()
    {
        DataManager.battleship_ship_base.Clear();
        DataManager.battleship_ship_model.Clear();
        DataManager.battleship_model_levelup.Clear();
        DataManager.battleship_battery.Clear();
        DataManager.battleship_stand_levelup.Clear();
        DataManager.battleship_stand_info.Clear();

        DataManager.artillery_base.Clear();
        DataManager.artillery_model.Clear();
        DataManager.artillery_levelup.Clear();

        DataManager.plane_base.Clear();
        DataManager.plane_levelup.Clear();

        DataManager.skill_base.Clear();
        DataManager.skill_buffer.Clear();
        DataManager.skill_buffer_effect.Clear();
        DataManager.skill_levelup.Clear();
        DataManager.magic_ring.Clear();
        DataManager.skill_magic.Clear();

        DataManager.camera_base.Clear();
        DataManager.camera_plane.Clear();
        DataManager.camera_ship.Clear();
        DataManager.camera_scene.Clear();

        DataManager.torpedo_base.Clear();
        DataManager.torpedo_levelup.Clear();

        DataManager.sea_point_base.Clear();
        DataManager.sea_point.Clear();
        DataManager.island_point.Clear();
        DataManager.island_point_base.Clear();
        DataManager.map.Clear();
        DataManager.npc_home.Clear();
        DataManager.xls_translate.Clear();


        DataManager.item_base.Clear();
        DataManager.task_base.Clear();
        DataManager.param_base.Clear();


        // The factory, achieve and guild dictionaries are cleared only after the base OnTerminate
        // returns.
        base.OnTerminate();


        factory_base.Clear();
        factory_levelup.Clear();
        factory_makeitem.Clear();

        achieve_base.Clear();


        guild_portitems.Clear();
        guild_shipitems.Clear();
        guildtech_items.Clear();
        guildtech_levelup_items.Clear();
    }
}
