/*
 * Exposes DataManager's configuration tables and helper methods to Lua scripts as LuaInterface
 * callbacks. Register builds two name tables, one of callable methods and one of fields with
 * paired getter and setter callbacks, and passes both to LuaScriptMgr.RegisterLib under the Lua
 * name DataManager. Each callback follows the Lua C-function convention: it reads its arguments
 * from the Lua stack, calls the matching static or instance member of DataManager, pushes any
 * result and returns how many values it pushed. The fields are static collections on DataManager,
 * so a read or assignment from Lua acts on state shared with any C# code that uses those same
 * static fields.
 */
using System;
using UnityEngine;
using LuaInterface;
using GalvaTra;

/// <summary>
/// Holds only static callbacks and one cached Type, with no per-instance state. Each callback
/// carries MonoPInvokeCallback so it can be handed to the native Lua runtime as a LuaCSFunction,
/// which ahead-of-time compiled Unity platforms need for native-to-managed calls.
/// </summary>
public class DataManagerWrap
{
	/// <summary>
	/// Cached Type of the wrapped class; GetClassType pushes this same object on each call instead
	/// of looking the type up again.
	/// </summary>
	static Type classType = typeof(DataManager);

	/// <summary>
	/// Scripts in the Lua state L can reach the names below only after this has run for that state.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// The string is the name Lua scripts use, so renaming a string here breaks the scripts
		// even if the C# callback keeps its name. New is bound to a callback that only raises an
		// error, and __eq supplies Lua's equality metamethod for values of this type.
		LuaMethod[] methodList = new LuaMethod[]
		{
			new LuaMethod("LevelID2BaseID", LevelID2BaseID),
			new LuaMethod("LevelID2Level", LevelID2Level),
			new LuaMethod("BaseID2LevelID", BaseID2LevelID),
			new LuaMethod("PlanePrefabPath", PlanePrefabPath),
			new LuaMethod("GetIslandMapID", GetIslandMapID),
			new LuaMethod("GetSeaPointMapID", GetSeaPointMapID),
			new LuaMethod("GetPortMapID", GetPortMapID),
			new LuaMethod("LoadLoadingNotice", LoadLoadingNotice),
			new LuaMethod("LoadTranslate", LoadTranslate),
			new LuaMethod("GetSkillBaseByLevelID", GetSkillBaseByLevelID),
			new LuaMethod("Load", Load),
			new LuaMethod("OnTerminate", OnTerminate),
			new LuaMethod("New", _CreateDataManager),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a getter and a setter for one static collection on DataManager. Most
		// are Dictionary<uint, ...>. The setters show that camera_scene, island_point and
		// xls_translate use string keys and that loading_notice_base is a List. A new table on
		// DataManager needs an entry here plus both callbacks before Lua can read or assign it.
		LuaField[] fieldList = new LuaField[]
		{
			new LuaField("battleship_ship_base", get_battleship_ship_base, set_battleship_ship_base),
			new LuaField("battleship_ship_model", get_battleship_ship_model, set_battleship_ship_model),
			new LuaField("battleship_model_levelup", get_battleship_model_levelup, set_battleship_model_levelup),
			new LuaField("battleship_battery", get_battleship_battery, set_battleship_battery),
			new LuaField("battleship_stand_levelup", get_battleship_stand_levelup, set_battleship_stand_levelup),
			new LuaField("battleship_stand_info", get_battleship_stand_info, set_battleship_stand_info),
			new LuaField("artillery_base", get_artillery_base, set_artillery_base),
			new LuaField("artillery_model", get_artillery_model, set_artillery_model),
			new LuaField("artillery_levelup", get_artillery_levelup, set_artillery_levelup),
			new LuaField("plane_base", get_plane_base, set_plane_base),
			new LuaField("plane_levelup", get_plane_levelup, set_plane_levelup),
			new LuaField("skill_base", get_skill_base, set_skill_base),
			new LuaField("skill_buffer", get_skill_buffer, set_skill_buffer),
			new LuaField("skill_levelup", get_skill_levelup, set_skill_levelup),
			new LuaField("skill_buffer_effect", get_skill_buffer_effect, set_skill_buffer_effect),
			new LuaField("magic_ring", get_magic_ring, set_magic_ring),
			new LuaField("skill_magic", get_skill_magic, set_skill_magic),
			new LuaField("camera_base", get_camera_base, set_camera_base),
			new LuaField("camera_plane", get_camera_plane, set_camera_plane),
			new LuaField("camera_ship", get_camera_ship, set_camera_ship),
			new LuaField("camera_scene", get_camera_scene, set_camera_scene),
			new LuaField("torpedo_base", get_torpedo_base, set_torpedo_base),
			new LuaField("torpedo_levelup", get_torpedo_levelup, set_torpedo_levelup),
			new LuaField("sea_point_base", get_sea_point_base, set_sea_point_base),
			new LuaField("sea_point", get_sea_point, set_sea_point),
			new LuaField("island_point", get_island_point, set_island_point),
			new LuaField("island_point_base", get_island_point_base, set_island_point_base),
			new LuaField("map", get_map, set_map),
			new LuaField("npc_home", get_npc_home, set_npc_home),
			new LuaField("xls_translate", get_xls_translate, set_xls_translate),
			new LuaField("item_base", get_item_base, set_item_base),
			new LuaField("task_base", get_task_base, set_task_base),
			new LuaField("loading_notice_base", get_loading_notice_base, set_loading_notice_base),
			new LuaField("param_base", get_param_base, set_param_base),
			new LuaField("factory_base", get_factory_base, set_factory_base),
			new LuaField("factory_levelup", get_factory_levelup, set_factory_levelup),
			new LuaField("factory_makeitem", get_factory_makeitem, set_factory_makeitem),
			new LuaField("achieve_base", get_achieve_base, set_achieve_base),
			new LuaField("guild_portitems", get_guild_portitems, set_guild_portitems),
			new LuaField("guild_shipitems", get_guild_shipitems, set_guild_shipitems),
			new LuaField("guildtech_items", get_guildtech_items, set_guildtech_items),
			new LuaField("guildtech_levelup_items", get_guildtech_levelup_items, set_guildtech_levelup_items),
		};

		// Registers the method and field tables under the Lua name DataManager and passes
		// UnityAllSceneSingleton<DataManager> as the base type alongside them.
		LuaScriptMgr.RegisterLib(L, "DataManager", typeof(DataManager), methodList, fieldList, typeof(UnityAllSceneSingleton<DataManager>));
	}

	/// <summary>
	/// Bound to Lua's New. It raises a Lua error with this message instead of building an object,
	/// so scripts cannot construct a DataManager through this binding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDataManager(IntPtr L)
	{
		LuaDLL.luaL_error(L, "DataManager class does not have a constructor function");
		// Present only to satisfy the LuaCSFunction signature, which requires an int count of
		// results.
		return 0;
	}

	/// <summary>
	/// Pushes the cached classType and reports one result to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Pattern shared by every get_ callback that follows. It reads the static field at call time,
	/// pushes it with PushObject and returns 1, the number of values left for Lua. Because the
	/// field is read on each call, a table replaced through the matching set_ callback is what the
	/// next read returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_battleship_ship_base(IntPtr L)
	{
		// No Lua arguments are read: the value comes straight from the static field, not from any
		// object on the stack.
		LuaScriptMgr.PushObject(L, DataManager.battleship_ship_base);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_battleship_ship_model(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.battleship_ship_model);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_battleship_model_levelup(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.battleship_model_levelup);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_battleship_battery(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.battleship_battery);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_battleship_stand_levelup(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.battleship_stand_levelup);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_battleship_stand_info(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.battleship_stand_info);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_artillery_base(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.artillery_base);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_artillery_model(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.artillery_model);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_artillery_levelup(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.artillery_levelup);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_plane_base(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.plane_base);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_plane_levelup(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.plane_levelup);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skill_base(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.skill_base);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skill_buffer(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.skill_buffer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skill_levelup(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.skill_levelup);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skill_buffer_effect(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.skill_buffer_effect);
		return 1;
	}

	/// <summary>
	/// magic_ring is typed with skill.magic_ring_item values, so it belongs with the skill tables
	/// despite its name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_magic_ring(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.magic_ring);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skill_magic(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.skill_magic);
		return 1;
	}

	/// <summary>
	/// The four camera getters read separate static tables, and replacing one through its setter
	/// leaves the other three untouched.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_camera_base(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.camera_base);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_camera_plane(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.camera_plane);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_camera_ship(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.camera_ship);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_camera_scene(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.camera_scene);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_torpedo_base(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.torpedo_base);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_torpedo_levelup(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.torpedo_levelup);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sea_point_base(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.sea_point_base);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sea_point(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.sea_point);
		return 1;
	}

	/// <summary>
	/// island_point is string-keyed, while island_point_base just below is keyed by uint.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_island_point(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.island_point);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_island_point_base(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.island_point_base);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_map(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.map);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_npc_home(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.npc_home);
		return 1;
	}

	/// <summary>
	/// xls_translate is a string-keyed dictionary of translate.xls_item, per set_xls_translate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_xls_translate(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.xls_translate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_item_base(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.item_base);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_task_base(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.task_base);
		return 1;
	}

	/// <summary>
	/// loading_notice_base is a List, not a dictionary, so its entries are positional and have no
	/// keys.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_loading_notice_base(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.loading_notice_base);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_param_base(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.param_base);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_factory_base(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.factory_base);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_factory_levelup(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.factory_levelup);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_factory_makeitem(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.factory_makeitem);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_achieve_base(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.achieve_base);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_guild_portitems(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.guild_portitems);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_guild_shipitems(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.guild_shipitems);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_guildtech_items(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.guildtech_items);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_guildtech_levelup_items(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, DataManager.guildtech_levelup_items);
		return 1;
	}

	/// <summary>
	/// Pattern shared by every set_ callback. It reads the assigned value from stack index 3, asks
	/// GetNetObject for the exact collection type, casts it and stores it in the static field. This
	/// replaces the whole table reference rather than merging entries into the old one. It returns
	/// 0 because an assignment yields no values to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_battleship_ship_base(IntPtr L)
	{
		// The type passed to GetNetObject and the cast must name the same generic type as the
		// static field, or the assignment does not compile.
		DataManager.battleship_ship_base = (System.Collections.Generic.Dictionary<uint, battleship.ship_base_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, battleship.ship_base_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_battleship_ship_model(IntPtr L)
	{
		DataManager.battleship_ship_model = (System.Collections.Generic.Dictionary<uint, battleship.ship_model_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, battleship.ship_model_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_battleship_model_levelup(IntPtr L)
	{
		DataManager.battleship_model_levelup = (System.Collections.Generic.Dictionary<uint, battleship.model_levelup_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, battleship.model_levelup_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_battleship_battery(IntPtr L)
	{
		DataManager.battleship_battery = (System.Collections.Generic.Dictionary<uint, battleship.battery_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, battleship.battery_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_battleship_stand_levelup(IntPtr L)
	{
		DataManager.battleship_stand_levelup = (System.Collections.Generic.Dictionary<uint, battleship.stand_levelup_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, battleship.stand_levelup_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_battleship_stand_info(IntPtr L)
	{
		DataManager.battleship_stand_info = (System.Collections.Generic.Dictionary<uint, battleship.stand_info_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, battleship.stand_info_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_artillery_base(IntPtr L)
	{
		DataManager.artillery_base = (System.Collections.Generic.Dictionary<uint, artillery.base_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, artillery.base_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_artillery_model(IntPtr L)
	{
		DataManager.artillery_model = (System.Collections.Generic.Dictionary<uint, artillery.model_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, artillery.model_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_artillery_levelup(IntPtr L)
	{
		DataManager.artillery_levelup = (System.Collections.Generic.Dictionary<uint, artillery.model_levelup_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, artillery.model_levelup_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_plane_base(IntPtr L)
	{
		DataManager.plane_base = (System.Collections.Generic.Dictionary<uint, plane.base_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, plane.base_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_plane_levelup(IntPtr L)
	{
		DataManager.plane_levelup = (System.Collections.Generic.Dictionary<uint, plane.levelup_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, plane.levelup_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skill_base(IntPtr L)
	{
		DataManager.skill_base = (System.Collections.Generic.Dictionary<uint, skill.base_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, skill.base_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skill_buffer(IntPtr L)
	{
		DataManager.skill_buffer = (System.Collections.Generic.Dictionary<uint, skill.buffer_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, skill.buffer_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skill_levelup(IntPtr L)
	{
		DataManager.skill_levelup = (System.Collections.Generic.Dictionary<uint, skill.levelup_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, skill.levelup_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skill_buffer_effect(IntPtr L)
	{
		DataManager.skill_buffer_effect = (System.Collections.Generic.Dictionary<uint, skill.buffer_effect_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, skill.buffer_effect_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_magic_ring(IntPtr L)
	{
		DataManager.magic_ring = (System.Collections.Generic.Dictionary<uint, skill.magic_ring_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, skill.magic_ring_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skill_magic(IntPtr L)
	{
		DataManager.skill_magic = (System.Collections.Generic.Dictionary<uint, skill.magic_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, skill.magic_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_camera_base(IntPtr L)
	{
		DataManager.camera_base = (System.Collections.Generic.Dictionary<uint, scenecamera.base_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, scenecamera.base_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_camera_plane(IntPtr L)
	{
		DataManager.camera_plane = (System.Collections.Generic.Dictionary<uint, scenecamera.plane_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, scenecamera.plane_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_camera_ship(IntPtr L)
	{
		DataManager.camera_ship = (System.Collections.Generic.Dictionary<uint, scenecamera.ship_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, scenecamera.ship_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_camera_scene(IntPtr L)
	{
		// The only camera table keyed by string, so this setter requests Dictionary<string,
		// scenecamera.scene_item>.
		DataManager.camera_scene = (System.Collections.Generic.Dictionary<string, scenecamera.scene_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, scenecamera.scene_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_torpedo_base(IntPtr L)
	{
		DataManager.torpedo_base = (System.Collections.Generic.Dictionary<uint, torpedo.base_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, torpedo.base_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_torpedo_levelup(IntPtr L)
	{
		DataManager.torpedo_levelup = (System.Collections.Generic.Dictionary<uint, torpedo.levelup_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, torpedo.levelup_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sea_point_base(IntPtr L)
	{
		DataManager.sea_point_base = (System.Collections.Generic.Dictionary<uint, worldmap.sea_point_base_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, worldmap.sea_point_base_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sea_point(IntPtr L)
	{
		DataManager.sea_point = (System.Collections.Generic.Dictionary<uint, worldmap.sea_point_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, worldmap.sea_point_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_island_point(IntPtr L)
	{
		// String-keyed, unlike its neighbour island_point_base, which takes Dictionary<uint, ...>.
		DataManager.island_point = (System.Collections.Generic.Dictionary<string, worldmap.island_point_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, worldmap.island_point_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_island_point_base(IntPtr L)
	{
		DataManager.island_point_base = (System.Collections.Generic.Dictionary<uint, worldmap.island_point_base_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, worldmap.island_point_base_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_map(IntPtr L)
	{
		DataManager.map = (System.Collections.Generic.Dictionary<uint, worldmap.map_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, worldmap.map_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_npc_home(IntPtr L)
	{
		DataManager.npc_home = (System.Collections.Generic.Dictionary<uint, worldmap.npc_home_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, worldmap.npc_home_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_xls_translate(IntPtr L)
	{
		// Requests a Dictionary<string, translate.xls_item>, matching the string keys of
		// xls_translate.
		DataManager.xls_translate = (System.Collections.Generic.Dictionary<string, translate.xls_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, translate.xls_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_item_base(IntPtr L)
	{
		DataManager.item_base = (System.Collections.Generic.Dictionary<uint, item.base_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, item.base_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_task_base(IntPtr L)
	{
		DataManager.task_base = (System.Collections.Generic.Dictionary<uint, task.base_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, task.base_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_loading_notice_base(IntPtr L)
	{
		// The one setter that requests a List rather than a Dictionary, matching the type of
		// loading_notice_base.
		DataManager.loading_notice_base = (System.Collections.Generic.List<notice.loading_notice_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<notice.loading_notice_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_param_base(IntPtr L)
	{
		DataManager.param_base = (System.Collections.Generic.Dictionary<uint, param.base_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, param.base_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_factory_base(IntPtr L)
	{
		DataManager.factory_base = (System.Collections.Generic.Dictionary<uint, factory.base_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, factory.base_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_factory_levelup(IntPtr L)
	{
		DataManager.factory_levelup = (System.Collections.Generic.Dictionary<uint, factory.levelUp_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, factory.levelUp_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_factory_makeitem(IntPtr L)
	{
		DataManager.factory_makeitem = (System.Collections.Generic.Dictionary<uint, factory.item_make_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, factory.item_make_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_achieve_base(IntPtr L)
	{
		DataManager.achieve_base = (System.Collections.Generic.Dictionary<uint, achieve.base_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, achieve.base_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_guild_portitems(IntPtr L)
	{
		DataManager.guild_portitems = (System.Collections.Generic.Dictionary<uint, guild.port_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, guild.port_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_guild_shipitems(IntPtr L)
	{
		DataManager.guild_shipitems = (System.Collections.Generic.Dictionary<uint, guild.guildship_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, guild.guildship_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_guildtech_items(IntPtr L)
	{
		DataManager.guildtech_items = (System.Collections.Generic.Dictionary<uint, guild.guildtech_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, guild.guildtech_item>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_guildtech_levelup_items(IntPtr L)
	{
		DataManager.guildtech_levelup_items = (System.Collections.Generic.Dictionary<uint, guild.guildtech_levelup_item>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, guild.guildtech_levelup_item>));
		return 0;
	}

	/// <summary>
	/// Static helpers read their arguments from stack index 1 upward because there is no self
	/// argument, so Lua calls them with dot syntax. CheckArgsCount(L, 1) checks for one argument.
	/// For values within uint range, the cast from the Lua number drops any fraction: 12.9 becomes
	/// 12.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LevelID2BaseID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 1);
		uint o = DataManager.LevelID2BaseID(arg0);
		// Push is used for the plain uint result, which reaches Lua as a number, and the 1
		// returned below counts it.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same shape as LevelID2BaseID: one number in, truncated to uint, and one uint pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LevelID2Level(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 1);
		uint o = DataManager.LevelID2Level(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Slot 1 becomes the first argument of DataManager.BaseID2LevelID and slot 2 the second, so
	/// swapping the values in Lua swaps them here. CheckArgsCount expects two.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BaseID2LevelID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 1);
		uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 2);
		uint o = DataManager.BaseID2LevelID(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// GetLuaString reads slot 1 as a string, and the string returned by
	/// DataManager.PlanePrefabPath is pushed back with Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlanePrefabPath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string o = DataManager.PlanePrefabPath(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// One numeric argument, truncated to uint, forwarded to DataManager.GetIslandMapID. The uint
	/// result goes back as a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIslandMapID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 1);
		uint o = DataManager.GetIslandMapID(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same one-argument numeric shape as GetIslandMapID, forwarding to
	/// DataManager.GetSeaPointMapID.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSeaPointMapID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 1);
		uint o = DataManager.GetSeaPointMapID(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes two numeric arguments and passes them in stack order to DataManager.GetPortMapID. Both
	/// are truncated to uint the same way as in LevelID2BaseID.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPortMapID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 1);
		uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 2);
		uint o = DataManager.GetPortMapID(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Instance method: slot 1 must hold the DataManager object itself, which GetUnityObjectSelf
	/// fetches. Lua therefore calls it with colon syntax, as in obj:LoadLoadingNotice(), and the
	/// count of 1 covers only that self value. It returns 0 because the C# method returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadLoadingNotice(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		DataManager obj = (DataManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DataManager");
		obj.LoadLoadingNotice();
		return 0;
	}

	/// <summary>
	/// Same instance-call shape as LoadLoadingNotice: self in slot 1, no other arguments and no
	/// results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadTranslate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		DataManager obj = (DataManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DataManager");
		obj.LoadTranslate();
		return 0;
	}

	/// <summary>
	/// Static lookup whose result is an object, so it goes back through PushObject rather than
	/// Push. The numeric argument is truncated to uint, as in LevelID2BaseID.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkillBaseByLevelID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 1);
		skill.base_item o = DataManager.GetSkillBaseByLevelID(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Instance call that returns the IEnumerator from DataManager.Load to Lua as one value. This
	/// wrapper never calls MoveNext on it, so stepping the enumerator is left to whoever receives
	/// it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Load(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		DataManager obj = (DataManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DataManager");
		System.Collections.IEnumerator o = obj.Load();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Instance call with no result. Like the other instance methods, it needs the DataManager
	/// object in slot 1 and no further arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnTerminate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		DataManager obj = (DataManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DataManager");
		obj.OnTerminate();
		return 0;
	}

	/// <summary>
	/// Backs the __eq metamethod registered in Register, comparing the two operands Lua passes in
	/// slots 1 and 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as conversion turns any operand that is not a UnityEngine.Object into null rather
		// than throwing.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded == operator, under which a destroyed object
		// compares equal to null. Example: if both operands are non-Unity values, both become
		// null, and o is true.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
