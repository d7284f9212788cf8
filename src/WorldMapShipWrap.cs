/*
 * Exposes the WorldMapShip component to Lua, with WorldMapUnit as its base type. Instance methods
 * require their argument count or choose an overload by count. They unwrap the ship from index 1
 * through GetUnityObjectSelf and forward to the component. Property getters and setters take the
 * ship from index 1 and share one error path for a missing object. Setters read the new value from
 * index 3. ShipData is read-only. __eq lets Lua compare ships by UnityEngine.Object equality.
 */
using System;
using LuaInterface;

public class WorldMapShipWrap
{
	static Type classType = typeof(WorldMapShip);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("LoadUnit", LoadUnit),
			new LuaMethod("ReMove", ReMove),
			new LuaMethod("CalcCurrentPathLength", CalcCurrentPathLength),
			new LuaMethod("GetCurrentMoveRemainTime", GetCurrentMoveRemainTime),
			new LuaMethod("OnMoveFinish", OnMoveFinish),
			new LuaMethod("StopMove", StopMove),
			new LuaMethod("FinishMove", FinishMove),
			new LuaMethod("OnDestroy", OnDestroy),
			new LuaMethod("CreatePath", CreatePath),
			new LuaMethod("New", _CreateWorldMapShip),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// ShipData has a null setter, so Lua cannot assign it; the other four fields can be read
		// and written.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("CurrentPathMoveTime", get_CurrentPathMoveTime, set_CurrentPathMoveTime),
			new LuaField("Path", get_Path, set_Path),
			new LuaField("State", get_State, set_State),
			new LuaField("ShipData", get_ShipData, null),
			new LuaField("IsShowPath", get_IsShowPath, set_IsShowPath),
		};

		// The ship has no Lua constructor; New raises an error instead of creating a component.
		LuaScriptMgr.RegisterLib(L, "WorldMapShip", typeof(WorldMapShip), regs, fields, typeof(WorldMapUnit));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateWorldMapShip(IntPtr L)
	{
		LuaDLL.luaL_error(L, "WorldMapShip class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrentPathMoveTime(IntPtr L)
	{
		// When index 1 is not a ship, obj is null and one of the two errors below is raised before
		// any property is read.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapShip obj = (WorldMapShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table at index 1 gets "unknown member name"; nil or any other value gets "attempt
			// to index ... on a nil value".
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurrentPathMoveTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurrentPathMoveTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CurrentPathMoveTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Path(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapShip obj = (WorldMapShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Path");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Path on a nil value");
			}
		}

		// Path is pushed as a wrapped object, so Lua holds a reference to the List<Vector2>
		// itself.
		LuaScriptMgr.PushObject(L, obj.Path);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_State(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapShip obj = (WorldMapShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name State");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index State on a nil value");
			}
		}

		// State is passed to Push as a WorldMapShip.ActionState.
		LuaScriptMgr.Push(L, obj.State);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShipData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapShip obj = (WorldMapShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ShipData");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ShipData on a nil value");
			}
		}

		// ShipData is pushed as a wrapped object and has no matching setter.
		LuaScriptMgr.PushObject(L, obj.ShipData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsShowPath(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapShip obj = (WorldMapShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsShowPath");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsShowPath on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsShowPath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurrentPathMoveTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapShip obj = (WorldMapShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurrentPathMoveTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurrentPathMoveTime on a nil value");
			}
		}

		// Index 3 holds the new value. The double is cast to uint, so 12.7 becomes 12; a negative
		// value gives an unspecified result under unchecked conversion.
		obj.CurrentPathMoveTime = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Path(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapShip obj = (WorldMapShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Path");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Path on a nil value");
			}
		}

		// Index 3 must be a wrapped List<Vector2>, which replaces the ship's Path.
		obj.Path = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_State(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapShip obj = (WorldMapShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name State");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index State on a nil value");
			}
		}

		// State is read as a wrapped object and cast to ActionState, not read as a plain Lua
		// number.
		obj.State = (WorldMapShip.ActionState)LuaScriptMgr.GetNetObject(L, 3, typeof(WorldMapShip.ActionState));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsShowPath(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapShip obj = (WorldMapShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsShowPath");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsShowPath on a nil value");
			}
		}

		// GetBoolean reads index 3 as the new IsShowPath flag.
		obj.IsShowPath = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadUnit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetUnityObjectSelf is used instead of GetNetObjectSelf because WorldMapShip is a Unity
		// object.
		WorldMapShip obj = (WorldMapShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapShip");
		// GetVarObject passes index 2 through as a plain object, so LoadUnit receives whatever
		// type the script supplied.
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.LoadUnit(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReMove(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapShip obj = (WorldMapShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapShip");
		// Index 2 must be a wrapped PBMap.move_info.
		PBMap.move_info arg0 = (PBMap.move_info)LuaScriptMgr.GetNetObject(L, 2, typeof(PBMap.move_info));
		obj.ReMove(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalcCurrentPathLength(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WorldMapShip obj = (WorldMapShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapShip");
		// The float returned by CalcCurrentPathLength is pushed back as the single return value.
		float o = obj.CalcCurrentPathLength();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentMoveRemainTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WorldMapShip obj = (WorldMapShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapShip");
		// The remaining time is a uint and is pushed back as a Lua number.
		uint o = obj.GetCurrentMoveRemainTime();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnMoveFinish(IntPtr L)
	{
		// One argument calls the parameterless OnMoveFinish; two arguments read index 2 as a bool
		// and call the other overload; any other count raises an error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			WorldMapShip obj = (WorldMapShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapShip");
			obj.OnMoveFinish();
			return 0;
		}
		else if (count == 2)
		{
			WorldMapShip obj = (WorldMapShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapShip");
			bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
			obj.OnMoveFinish(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: WorldMapShip.OnMoveFinish");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopMove(IntPtr L)
	{
		// Takes only the ship; StopMove, FinishMove, OnDestroy and CreatePath each follow this
		// one-argument pattern.
		LuaScriptMgr.CheckArgsCount(L, 1);
		WorldMapShip obj = (WorldMapShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapShip");
		obj.StopMove();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FinishMove(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WorldMapShip obj = (WorldMapShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapShip");
		obj.FinishMove();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDestroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WorldMapShip obj = (WorldMapShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapShip");
		obj.OnDestroy();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreatePath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WorldMapShip obj = (WorldMapShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapShip");
		obj.CreatePath();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The "as" cast turns any value that is not a UnityEngine.Object, including nil, into
		// null. Two such values therefore compare equal.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This == is UnityEngine.Object's overloaded operator, so a destroyed ship also compares
		// equal to null.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
