/*
 * Exposes the world map scene component to Lua scripts. Register builds a table of callable
 * methods and a table of properties, then hands both to LuaScriptMgr under the Lua name
 * WorldMapScene, with BattleScene given as the base type. Most callbacks read the scene from stack
 * slot 1 and convert the remaining slots to C# values. They then forward the call to the matching
 * WorldMapScene member, push any result, and return how many values they left for Lua. Property
 * accessors raise a Lua error when slot 1 holds no scene, and the two overloaded methods choose a
 * C# overload from the argument count or the Lua value types. The only shared state is the cached
 * classType; no callback keeps data between calls.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

/// <summary>
/// Static-only class whose functions are reached through the delegates recorded in Register, not by
/// direct calls from C# in this file.
/// </summary>
public class WorldMapSceneWrap
{
	/// <summary>
	/// Must run against a live Lua state before any script uses WorldMapScene. Scripts call the
	/// name strings in these tables, so renaming a string breaks those scripts, while renaming a C#
	/// callback only changes the delegate.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Maps each Lua-visible method name to its callback. New is bound to a callback that
		// always raises an error, and the __eq entry supplies Lua_Eq as the equality metamethod
		// for scene values.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetIsLandInfo", GetIsLandInfo),
			new LuaMethod("AddEditMyShip", AddEditMyShip),
			new LuaMethod("RemoveMyShipEdit", RemoveMyShipEdit),
			new LuaMethod("CancleMove", CancleMove),
			new LuaMethod("MoveMyShip", MoveMyShip),
			new LuaMethod("GetWorldMapShip", GetWorldMapShip),
			new LuaMethod("GetWorldMapGuildShip", GetWorldMapGuildShip),
			new LuaMethod("GetWorldMapRes", GetWorldMapRes),
			new LuaMethod("GetWorldMapIsland", GetWorldMapIsland),
			new LuaMethod("GetWorldMapPort", GetWorldMapPort),
			new LuaMethod("GetWorldMapFactory", GetWorldMapFactory),
			new LuaMethod("GetWorldMapUnit", GetWorldMapUnit),
			new LuaMethod("RemoveWorldMapIsLand", RemoveWorldMapIsLand),
			new LuaMethod("CameraLookAt", CameraLookAt),
			new LuaMethod("CameraLookAtMyShip", CameraLookAtMyShip),
			new LuaMethod("CameraLookAtGuildShip", CameraLookAtGuildShip),
			new LuaMethod("CameraLookAtPosition", CameraLookAtPosition),
			new LuaMethod("MyShipInScreen", MyShipInScreen),
			new LuaMethod("GetDistance", GetDistance),
			new LuaMethod("OnShipStopMove", OnShipStopMove),
			new LuaMethod("LoadShip", LoadShip),
			new LuaMethod("LoadRes", LoadRes),
			new LuaMethod("LoadIsland", LoadIsland),
			new LuaMethod("LoadPort", LoadPort),
			new LuaMethod("LoadFactory", LoadFactory),
			new LuaMethod("LoadGuildShip", LoadGuildShip),
			new LuaMethod("LoadMyShip", LoadMyShip),
			new LuaMethod("LoadShips", LoadShips),
			new LuaMethod("LoadRess", LoadRess),
			new LuaMethod("LoadIslands", LoadIslands),
			new LuaMethod("LoadPorts", LoadPorts),
			new LuaMethod("LoadFactorys", LoadFactorys),
			new LuaMethod("LoadGuildShips", LoadGuildShips),
			new LuaMethod("RemoveDynamicBlock", RemoveDynamicBlock),
			new LuaMethod("LoadDynamicBlock", LoadDynamicBlock),
			new LuaMethod("LoadDynamicBlocks", LoadDynamicBlocks),
			new LuaMethod("CloudAction", CloudAction),
			new LuaMethod("SetActive", SetActive),
			new LuaMethod("FixedRun", FixedRun),
			new LuaMethod("UseCamera", UseCamera),
			new LuaMethod("LoadWorldMapBlocksConfig", LoadWorldMapBlocksConfig),
			new LuaMethod("LoadWorldMapLayOut", LoadWorldMapLayOut),
			new LuaMethod("GetUnitAtGrid", GetUnitAtGrid),
			new LuaMethod("GotoUnit", GotoUnit),
			new LuaMethod("GetMyGuildShips", GetMyGuildShips),
			new LuaMethod("New", _CreateWorldMapScene),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Pairs each property name with a getter and a setter. Only the first five entries have a
		// setter. The last ten pass null, so Lua can read them through this table but has no
		// setter to assign them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("IsEnterMap", get_IsEnterMap, set_IsEnterMap),
			new LuaField("CurrentLookGrid", get_CurrentLookGrid, set_CurrentLookGrid),
			new LuaField("Blocks", get_Blocks, set_Blocks),
			new LuaField("MapData", get_MapData, set_MapData),
			new LuaField("MyShip", get_MyShip, set_MyShip),
			new LuaField("TouchEffect", get_TouchEffect, null),
			new LuaField("CameraLookPos", get_CameraLookPos, null),
			new LuaField("CameraLookGrid", get_CameraLookGrid, null),
			new LuaField("AllGridCount", get_AllGridCount, null),
			new LuaField("AllMapShips", get_AllMapShips, null),
			new LuaField("AllMapRess", get_AllMapRess, null),
			new LuaField("AllMapIsland", get_AllMapIsland, null),
			new LuaField("AllMapPort", get_AllMapPort, null),
			new LuaField("AllMapFactory", get_AllMapFactory, null),
			new LuaField("AllMapGuildShips", get_AllMapGuildShips, null),
		};

		// typeof(WorldMapScene) ties the two tables to the C# type, and typeof(BattleScene) is
		// passed as the base type of the registration.
		LuaScriptMgr.RegisterLib(L, "WorldMapScene", typeof(WorldMapScene), regs, fields, typeof(BattleScene));
	}

	/// <summary>
	/// Cached once, so GetClassType pushes the same Type object on every call.
	/// </summary>
	static Type classType = typeof(WorldMapScene);

	/// <summary>
	/// Bound to New. It always raises a Lua error, so scripts cannot construct a scene this way and
	/// must obtain an existing one.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateWorldMapScene(IntPtr L)
	{
		LuaDLL.luaL_error(L, "WorldMapScene class does not have a constructor function");
		// luaL_error raises a Lua error and does not return normally, so this return only
		// completes the method body.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type for WorldMapScene; returning 1 tells Lua that exactly one value
		// is on the stack as the result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter for IsEnterMap, invoked for property reads with the object in slot 1 and the key in
	/// slot 2. Every getter and setter below uses the same lookup-and-check steps.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsEnterMap(IntPtr L)
	{
		// Fetches the C# object behind slot 1 and casts it hard, so the check below only catches
		// the case where no object was found.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapScene obj = (WorldMapScene)o;

		// A null obj means slot 1 held no scene. If slot 1 is a Lua table, the error names an
		// unknown member; anything else, such as nil, gives the indexing-nil message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsEnterMap");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsEnterMap on a nil value");
			}
		}

		// Reached only with a non-null obj, because luaL_error does not return normally. The value
		// read here is pushed as the getter's single result.
		LuaScriptMgr.Push(L, obj.IsEnterMap);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrentLookGrid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapScene obj = (WorldMapScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurrentLookGrid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurrentLookGrid on a nil value");
			}
		}

		// Setting this property reads a Vector2 from Lua, so the value pushed here is that vector.
		LuaScriptMgr.Push(L, obj.CurrentLookGrid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Blocks(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapScene obj = (WorldMapScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Blocks");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Blocks on a nil value");
			}
		}

		// Collections and data objects (Blocks, MapData and the All* members) go through
		// PushObject, while plain values and Unity components use Push. The setter's cast shows
		// that Blocks is a Dictionary keyed by int.
		LuaScriptMgr.PushObject(L, obj.Blocks);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MapData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapScene obj = (WorldMapScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MapData");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MapData on a nil value");
			}
		}

		// MapData is a WorldMapData instance, as the matching setter's cast shows.
		LuaScriptMgr.PushObject(L, obj.MapData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MyShip(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapScene obj = (WorldMapScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MyShip");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MyShip on a nil value");
			}
		}

		// MyShip is a MyWorldMapShip component, as the matching setter shows, so it goes through
		// Push like the other Unity objects.
		LuaScriptMgr.Push(L, obj.MyShip);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TouchEffect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapScene obj = (WorldMapScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TouchEffect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TouchEffect on a nil value");
			}
		}

		// TouchEffect has no setter in the property table, so Lua can only read it.
		LuaScriptMgr.Push(L, obj.TouchEffect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CameraLookPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapScene obj = (WorldMapScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CameraLookPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CameraLookPos on a nil value");
			}
		}

		// Read-only from Lua, like every property from TouchEffect onward.
		LuaScriptMgr.Push(L, obj.CameraLookPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CameraLookGrid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapScene obj = (WorldMapScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CameraLookGrid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CameraLookGrid on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CameraLookGrid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AllGridCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapScene obj = (WorldMapScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AllGridCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AllGridCount on a nil value");
			}
		}

		// The count is pushed as a Lua number, after the same nil and table checks as the other
		// getters.
		LuaScriptMgr.Push(L, obj.AllGridCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AllMapShips(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapScene obj = (WorldMapScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AllMapShips");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AllMapShips on a nil value");
			}
		}

		// Each All* getter pushes the scene's collection through PushObject, the overload used for
		// every collection in this file.
		LuaScriptMgr.PushObject(L, obj.AllMapShips);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AllMapRess(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapScene obj = (WorldMapScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AllMapRess");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AllMapRess on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.AllMapRess);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AllMapIsland(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapScene obj = (WorldMapScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AllMapIsland");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AllMapIsland on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.AllMapIsland);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AllMapPort(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapScene obj = (WorldMapScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AllMapPort");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AllMapPort on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.AllMapPort);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AllMapFactory(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapScene obj = (WorldMapScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AllMapFactory");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AllMapFactory on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.AllMapFactory);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AllMapGuildShips(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapScene obj = (WorldMapScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AllMapGuildShips");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AllMapGuildShips on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.AllMapGuildShips);
		return 1;
	}

	/// <summary>
	/// Property writes pass (object, key, value), so the new value sits in slot 3 while slot 2
	/// holds the property name. Each setter below reads slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsEnterMap(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapScene obj = (WorldMapScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsEnterMap");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsEnterMap on a nil value");
			}
		}

		// Returns 0 because an assignment gives nothing back to Lua.
		obj.IsEnterMap = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurrentLookGrid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapScene obj = (WorldMapScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurrentLookGrid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurrentLookGrid on a nil value");
			}
		}

		// Converts slot 3 to a Vector2 with GetVector2 before assigning it.
		obj.CurrentLookGrid = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Blocks(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapScene obj = (WorldMapScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Blocks");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Blocks on a nil value");
			}
		}

		// Slot 3 is read with GetNetObject, given the expected Dictionary<int, Block> type, and
		// then cast; the dictionary replaces the scene's whole Blocks collection.
		obj.Blocks = (Dictionary<int, WorldMapScene.Block>)LuaScriptMgr.GetNetObject(L, 3, typeof(Dictionary<int, WorldMapScene.Block>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MapData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapScene obj = (WorldMapScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MapData");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MapData on a nil value");
			}
		}

		// Same as Blocks, but the expected type is WorldMapData.
		obj.MapData = (WorldMapData)LuaScriptMgr.GetNetObject(L, 3, typeof(WorldMapData));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MyShip(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapScene obj = (WorldMapScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MyShip");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MyShip on a nil value");
			}
		}

		// Uses GetUnityObject because MyShip is a Unity component, not a plain C# object.
		obj.MyShip = (MyWorldMapShip)LuaScriptMgr.GetUnityObject(L, 3, typeof(MyWorldMapShip));
		return 0;
	}

	/// <summary>
	/// CheckArgsCount counts self, so 2 means the scene plus one grid vector. The IsLandInfo result
	/// is a nested type of the scene and goes back through PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIsLandInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		WorldMapScene.IsLandInfo o = obj.GetIsLandInfo(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Takes three slots (scene, grid vector, ship) and pushes nothing, so the Lua call yields no
	/// value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddEditMyShip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		MyWorldMapShip arg1 = (MyWorldMapShip)LuaScriptMgr.GetUnityObject(L, 3, typeof(MyWorldMapShip));
		obj.AddEditMyShip(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Takes self only; the count of 1 rejects any extra argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveMyShipEdit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		obj.RemoveMyShipEdit();
		return 0;
	}

	/// <summary>
	/// The Lua name keeps the member's spelling CancleMove, so scripts must use that spelling.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CancleMove(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		MyWorldMapShip arg0 = (MyWorldMapShip)LuaScriptMgr.GetUnityObject(L, 2, typeof(MyWorldMapShip));
		obj.CancleMove(arg0);
		return 0;
	}

	/// <summary>
	/// The ship to move arrives in slot 2 as a MyWorldMapShip component.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveMyShip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		MyWorldMapShip arg0 = (MyWorldMapShip)LuaScriptMgr.GetUnityObject(L, 2, typeof(MyWorldMapShip));
		obj.MoveMyShip(arg0);
		return 0;
	}

	/// <summary>
	/// The id arrives as a Lua number and is cast to uint, which drops any fraction, so 42.9
	/// becomes 42. Every uint id in this file is converted the same way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWorldMapShip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		WorldMapShip o = obj.GetWorldMapShip(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same id lookup as GetWorldMapShip, returning a WorldMapGuildShip.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWorldMapGuildShip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		WorldMapGuildShip o = obj.GetWorldMapGuildShip(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same id lookup, returning a WorldMapRes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWorldMapRes(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		WorldMapRes o = obj.GetWorldMapRes(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The C# return type is spelled WorldMapIsLand, while the Lua name uses Island.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWorldMapIsland(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		WorldMapIsLand o = obj.GetWorldMapIsland(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWorldMapPort(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		WorldMapPort o = obj.GetWorldMapPort(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same id lookup, returning a WorldMapFactory.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWorldMapFactory(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		WorldMapFactory o = obj.GetWorldMapFactory(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Returns the WorldMapUnit type that CameraLookAt's first branch accepts in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWorldMapUnit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		WorldMapUnit o = obj.GetWorldMapUnit(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Removes by id and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveWorldMapIsLand(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		obj.RemoveWorldMapIsLand(arg0);
		return 0;
	}

	/// <summary>
	/// Chooses one of three C# overloads. Each needs exactly three slots and a bool in slot 3; the
	/// type of slot 2 decides the branch. The branches are tested in order and the first match
	/// wins.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CameraLookAt(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// A WorldMapUnit in slot 2 is tested first, so a unit object never reaches the vector
		// conversions.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(WorldMapScene), typeof(WorldMapUnit), typeof(bool)))
		{
			WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
			WorldMapUnit arg0 = (WorldMapUnit)LuaScriptMgr.GetLuaObject(L, 2);
			// lua_toboolean follows Lua truthiness, where only nil and false give false, so a 0 in
			// slot 3 counts as true.
			bool arg1 = LuaDLL.lua_toboolean(L, 3);
			obj.CameraLookAt(arg0,arg1);
			return 0;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(WorldMapScene), typeof(LuaInterface.LuaTable), typeof(bool)) && !HasZField(L, 2))
		{
			// A table with no z field is read as a Vector2, so {x = 3, y = 5} calls the Vector2
			// overload. The HasZField test must stay in this condition: without it, this branch
			// would also take tables that carry z, and the Vector3 branch would never run.
			WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
			Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
			bool arg1 = LuaDLL.lua_toboolean(L, 3);
			obj.CameraLookAt(arg0,arg1);
			return 0;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(WorldMapScene), typeof(LuaInterface.LuaTable), typeof(bool)))
		{
			// Has the same type check but no z test, so it only receives tables that do have z.
			// For example, {x = 3, y = 0, z = 5} calls the Vector3 overload.
			WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
			Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
			bool arg1 = LuaDLL.lua_toboolean(L, 3);
			obj.CameraLookAt(arg0,arg1);
			return 0;
		}
		
		// Reached when the count is not 3 or none of the type checks matched.
		LuaDLL.luaL_error(L, "invalid arguments to method: WorldMapScene.CameraLookAt");
		return 0;
	}

	/// <summary>
	/// Reports whether the table at pos has a non-nil z entry. A non-table returns false straight
	/// away. lua_getfield pushes the field's value, nil when absent, and may go through an __index
	/// metamethod. The single pop removes that value, so the stack is unchanged on return. A z of
	/// false counts as present, because only nil is treated as absent.
	/// </summary>
	static bool HasZField(IntPtr L, int pos)
	{
		if (LuaDLL.lua_type(L, pos) != LuaTypes.LUA_TTABLE) return false;
		LuaDLL.lua_getfield(L, pos, "z");
		bool hasZ = LuaDLL.lua_type(L, -1) != LuaTypes.LUA_TNIL;
		LuaDLL.lua_pop(L, 1);
		return hasZ;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CameraLookAtMyShip(IntPtr L)
	{
		// Takes one boolean flag after self; the meaning of the flag is decided inside the scene's
		// CameraLookAtMyShip.
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.CameraLookAtMyShip(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CameraLookAtGuildShip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		// The guild ship id goes through the usual truncating uint conversion.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		obj.CameraLookAtGuildShip(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CameraLookAtPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		// Both coordinates are Lua numbers narrowed to float, so precision beyond float is lost.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.CameraLookAtPosition(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MyShipInScreen(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		// The bool result is pushed as a Lua boolean.
		bool o = obj.MyShipInScreen();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Chooses the overload by argument count alone, with no type checks. One slot calls the
	/// parameterless form, two slots read a Vector2, and three slots add a WorldMapShip. For
	/// example, scene:GetDistance(v) fills two slots (self and v) and takes the second branch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDistance(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
			float o = obj.GetDistance();
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2)
		{
			WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
			Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
			float o = obj.GetDistance(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
			Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
			WorldMapShip arg1 = (WorldMapShip)LuaScriptMgr.GetUnityObject(L, 3, typeof(WorldMapShip));
			float o = obj.GetDistance(arg0,arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		
		// Any other count, such as 0 or 4, reaches this error.
		LuaDLL.luaL_error(L, "invalid arguments to method: WorldMapScene.GetDistance");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnShipStopMove(IntPtr L)
	{
		// Takes the ship that stopped in slot 2 and pushes nothing back.
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		WorldMapShip arg0 = (WorldMapShip)LuaScriptMgr.GetUnityObject(L, 2, typeof(WorldMapShip));
		obj.OnShipStopMove(arg0);
		return 0;
	}

	/// <summary>
	/// Slot 2 must hold a PBMap.object_player already known to Lua as a C# object. The created
	/// WorldMapShip is pushed back; LoadGuildShip is the only other single-item loader that returns
	/// its result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadShip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		global::PBMap.object_player arg0 = (global::PBMap.object_player)LuaScriptMgr.GetNetObject(L, 2, typeof(global::PBMap.object_player));
		WorldMapShip o = obj.LoadShip(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Forwards one PBMap.object_resource and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadRes(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		global::PBMap.object_resource arg0 = (global::PBMap.object_resource)LuaScriptMgr.GetNetObject(L, 2, typeof(global::PBMap.object_resource));
		obj.LoadRes(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards one PBMap.object_island and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadIsland(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		global::PBMap.object_island arg0 = (global::PBMap.object_island)LuaScriptMgr.GetNetObject(L, 2, typeof(global::PBMap.object_island));
		obj.LoadIsland(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadPort(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		global::PBMap.object_port arg0 = (global::PBMap.object_port)LuaScriptMgr.GetNetObject(L, 2, typeof(global::PBMap.object_port));
		obj.LoadPort(arg0);
		return 0;
	}

	/// <summary>
	/// The factory loaders take PBMap.my_factory_info rather than an object_* type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadFactory(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		global::PBMap.my_factory_info arg0 = (global::PBMap.my_factory_info)LuaScriptMgr.GetNetObject(L, 2, typeof(global::PBMap.my_factory_info));
		obj.LoadFactory(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes the WorldMapGuildShip created from the PBMap.object_guildship in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadGuildShip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		global::PBMap.object_guildship arg0 = (global::PBMap.object_guildship)LuaScriptMgr.GetNetObject(L, 2, typeof(global::PBMap.object_guildship));
		WorldMapGuildShip o = obj.LoadGuildShip(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes the same object_player type as LoadShip but hands back no ship.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadMyShip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		global::PBMap.object_player arg0 = (global::PBMap.object_player)LuaScriptMgr.GetNetObject(L, 2, typeof(global::PBMap.object_player));
		obj.LoadMyShip(arg0);
		return 0;
	}

	/// <summary>
	/// Each plural loader mirrors a singular one: it expects a C# List of the same PBMap type in
	/// slot 2 and pushes no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadShips(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		List<global::PBMap.object_player> arg0 = (List<global::PBMap.object_player>)LuaScriptMgr.GetNetObject(L, 2, typeof(List<global::PBMap.object_player>));
		obj.LoadShips(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadRess(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		List<global::PBMap.object_resource> arg0 = (List<global::PBMap.object_resource>)LuaScriptMgr.GetNetObject(L, 2, typeof(List<global::PBMap.object_resource>));
		obj.LoadRess(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadIslands(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		List<global::PBMap.object_island> arg0 = (List<global::PBMap.object_island>)LuaScriptMgr.GetNetObject(L, 2, typeof(List<global::PBMap.object_island>));
		obj.LoadIslands(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadPorts(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		List<global::PBMap.object_port> arg0 = (List<global::PBMap.object_port>)LuaScriptMgr.GetNetObject(L, 2, typeof(List<global::PBMap.object_port>));
		obj.LoadPorts(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadFactorys(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		List<global::PBMap.my_factory_info> arg0 = (List<global::PBMap.my_factory_info>)LuaScriptMgr.GetNetObject(L, 2, typeof(List<global::PBMap.my_factory_info>));
		obj.LoadFactorys(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadGuildShips(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		List<global::PBMap.object_guildship> arg0 = (List<global::PBMap.object_guildship>)LuaScriptMgr.GetNetObject(L, 2, typeof(List<global::PBMap.object_guildship>));
		obj.LoadGuildShips(arg0);
		return 0;
	}

	/// <summary>
	/// Removes the dynamic block at the given grid vector.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveDynamicBlock(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		obj.RemoveDynamicBlock(arg0);
		return 0;
	}

	/// <summary>
	/// Three slots: scene, grid vector and a bool forwarded as the second argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadDynamicBlock(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.LoadDynamicBlock(arg0,arg1);
		return 0;
	}

	/// <summary>
	/// Takes a List of PBMap.block_pos, the batch form of LoadDynamicBlock.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadDynamicBlocks(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		List<global::PBMap.block_pos> arg0 = (List<global::PBMap.block_pos>)LuaScriptMgr.GetNetObject(L, 2, typeof(List<global::PBMap.block_pos>));
		obj.LoadDynamicBlocks(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes the IEnumerator returned by CloudAction to Lua; this wrapper does not iterate it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloudAction(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		System.Collections.IEnumerator o = obj.CloudAction();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Calls the scene's own SetActive member with the bool from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActive(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetActive(arg0);
		return 0;
	}

	/// <summary>
	/// The following four calls take self only and return nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FixedRun(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		obj.FixedRun();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UseCamera(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		obj.UseCamera();
		return 0;
	}

	/// <summary>
	/// Forwards with self as the only argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadWorldMapBlocksConfig(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		obj.LoadWorldMapBlocksConfig();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadWorldMapLayOut(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		obj.LoadWorldMapLayOut();
		return 0;
	}

	/// <summary>
	/// Pushes the WorldMapUnit found at the given grid vector.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnitAtGrid(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		WorldMapUnit o = obj.GetUnitAtGrid(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Slot 2 is read with GetNetObject and cast to the WorldMapUnitType enum. The id in slot 3
	/// follows the usual truncating uint conversion.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GotoUnit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		WorldMapUnitType arg0 = (WorldMapUnitType)LuaScriptMgr.GetNetObject(L, 2, typeof(WorldMapUnitType));
		uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 3);
		obj.GotoUnit(arg0,arg1);
		return 0;
	}

	/// <summary>
	/// The list of guild ships goes back through PushObject, like the other collections.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMyGuildShips(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WorldMapScene obj = (WorldMapScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapScene");
		List<WorldMapGuildShip> o = obj.GetMyGuildShips();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Equality metamethod for scene values. Both sides are converted with as UnityEngine.Object,
	/// so a value that is not a Unity object becomes null before comparing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses Unity's overloaded ==. Two nulls compare equal, and a destroyed Unity object
		// compares equal to null, so two values that both end up null after the conversion give
		// true.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
