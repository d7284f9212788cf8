/*
 * Exposes WorldMapUnit to Lua scripts through the LuaInterface binding layer. Register builds a
 * table of method callbacks and a table of field getter and setter pairs, then hands both to
 * LuaScriptMgr.RegisterLib with BattleUnit as the base type. Each callback reads its inputs from
 * the Lua stack by position: slot 1 holds the instance, later slots hold the arguments, and for
 * setters slot 3 holds the new value. It then calls the matching WorldMapUnit member and returns
 * how many results it pushed. Register must run against a Lua state before scripts can use any of
 * these names.
 */
using System;
using LuaInterface;

public class WorldMapUnitWrap
{
	/// <summary>
	/// Cached once per class so that GetClassType pushes the same Type object on every call instead
	/// of calling typeof each time.
	/// </summary>
	static Type classType = typeof(WorldMapUnit);

	static public void Register(IntPtr L)
	{
		// Lua scripts cannot construct a WorldMapUnit, because "New" maps to a function that only
		// raises an error. "__eq" is registered as a metamethod, so == between two wrapped units
		// in Lua runs Lua_Eq.
		LuaMethod[] members = new LuaMethod[]
		{
			new LuaMethod("PostionToDir", PostionToDir),
			new LuaMethod("LoadUnit", LoadUnit),
			new LuaMethod("UpdateGridPos", UpdateGridPos),
			new LuaMethod("AddOverheadInfo", AddOverheadInfo),
			new LuaMethod("OnDestroy", OnDestroy),
			new LuaMethod("UpdateState", UpdateState),
			new LuaMethod("hasState", hasState),
			new LuaMethod("GetStateLeftTime", GetStateLeftTime),
			new LuaMethod("New", _CreateWorldMapUnit),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a getter with a setter. Lua passes table, key and value to an
		// assignment, so getters read only slot 1 and setters take the value from slot 3.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("OutViewTime", get_OutViewTime, set_OutViewTime),
			new LuaField("UnitType", get_UnitType, set_UnitType),
			new LuaField("Scene", get_Scene, set_Scene),
			new LuaField("MapData", get_MapData, set_MapData),
			new LuaField("GridPos", get_GridPos, set_GridPos),
			new LuaField("Dir", get_Dir, set_Dir),
			new LuaField("OverheadInfo", get_OverheadInfo, set_OverheadInfo),
		};

		// Passing BattleUnit as the base type lets Lua resolve members that are not listed here
		// through the BattleUnit registration.
		LuaScriptMgr.RegisterLib(L, "WorldMapUnit", typeof(WorldMapUnit), members, fields, typeof(BattleUnit));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateWorldMapUnit(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so the return 0 after it is
		// never reached.
		LuaDLL.luaL_error(L, "WorldMapUnit class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes one value, so the callback returns 1 to tell Lua how many results are on the
		// stack.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OutViewTime(IntPtr L)
	{
		// Every getter and setter follows this pattern: fetch slot 1, cast it, and raise a Lua
		// error if the result is null. A non-null object of another type would make the cast throw
		// instead.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapUnit obj = (WorldMapUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// The message depends on the slot 1 type: a plain Lua table with no such member
			// reports an unknown member, and anything else, such as nil, reports indexing a nil
			// value.
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name OutViewTime");
			else
				LuaDLL.luaL_error(L, "attempt to index OutViewTime on a nil value");
		}

		// This line is only reached with a non-null obj, because luaL_error above does not return.
		LuaScriptMgr.Push(L, obj.OutViewTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UnitType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapUnit obj = (WorldMapUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name UnitType");
			else
				LuaDLL.luaL_error(L, "attempt to index UnitType on a nil value");
		}

		LuaScriptMgr.Push(L, obj.UnitType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Scene(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapUnit obj = (WorldMapUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Scene");
			else
				LuaDLL.luaL_error(L, "attempt to index Scene on a nil value");
		}

		LuaScriptMgr.Push(L, obj.Scene);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MapData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapUnit obj = (WorldMapUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MapData");
			else
				LuaDLL.luaL_error(L, "attempt to index MapData on a nil value");
		}

		// MapData is pushed through PushObject, while the other getters use the typed Push
		// overloads.
		LuaScriptMgr.PushObject(L, obj.MapData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GridPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapUnit obj = (WorldMapUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GridPos");
			else
				LuaDLL.luaL_error(L, "attempt to index GridPos on a nil value");
		}

		LuaScriptMgr.Push(L, obj.GridPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Dir(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapUnit obj = (WorldMapUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Dir");
			else
				LuaDLL.luaL_error(L, "attempt to index Dir on a nil value");
		}

		LuaScriptMgr.Push(L, obj.Dir);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OverheadInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapUnit obj = (WorldMapUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name OverheadInfo");
			else
				LuaDLL.luaL_error(L, "attempt to index OverheadInfo on a nil value");
		}

		LuaScriptMgr.Push(L, obj.OverheadInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OutViewTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapUnit obj = (WorldMapUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name OutViewTime");
			else
				LuaDLL.luaL_error(L, "attempt to index OutViewTime on a nil value");
		}

		// GetNumber yields a double, which is narrowed to float here, so precision beyond float
		// range is lost.
		obj.OutViewTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UnitType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapUnit obj = (WorldMapUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name UnitType");
			else
				LuaDLL.luaL_error(L, "attempt to index UnitType on a nil value");
		}

		// The enum value is fetched as a boxed .NET object from slot 3 and unboxed to
		// WorldMapUnitType.
		obj.UnitType = (WorldMapUnitType)LuaScriptMgr.GetNetObject(L, 3, typeof(WorldMapUnitType));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Scene(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapUnit obj = (WorldMapUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Scene");
			else
				LuaDLL.luaL_error(L, "attempt to index Scene on a nil value");
		}

		// Scene is read through GetUnityObject because WorldMapScene is fetched as a Unity object
		// rather than as a plain .NET object.
		obj.Scene = (WorldMapScene)LuaScriptMgr.GetUnityObject(L, 3, typeof(WorldMapScene));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MapData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapUnit obj = (WorldMapUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MapData");
			else
				LuaDLL.luaL_error(L, "attempt to index MapData on a nil value");
		}

		obj.MapData = (WorldMapData)LuaScriptMgr.GetNetObject(L, 3, typeof(WorldMapData));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GridPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapUnit obj = (WorldMapUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GridPos");
			else
				LuaDLL.luaL_error(L, "attempt to index GridPos on a nil value");
		}

		// The new grid position is read from slot 3 as a Vector2.
		obj.GridPos = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Dir(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapUnit obj = (WorldMapUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Dir");
			else
				LuaDLL.luaL_error(L, "attempt to index Dir on a nil value");
		}

		obj.Dir = (SpriteAnimation.DIR)LuaScriptMgr.GetNetObject(L, 3, typeof(SpriteAnimation.DIR));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OverheadInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapUnit obj = (WorldMapUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name OverheadInfo");
			else
				LuaDLL.luaL_error(L, "attempt to index OverheadInfo on a nil value");
		}

		obj.OverheadInfo = (UILuaBridge)LuaScriptMgr.GetUnityObject(L, 3, typeof(UILuaBridge));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PostionToDir(IntPtr L)
	{
		// The count of 3 includes the instance: self, then two Vector3 positions.
		LuaScriptMgr.CheckArgsCount(L, 3);
		// GetUnityObjectSelf reads the instance from slot 1, and the type name is given for its
		// error messages.
		WorldMapUnit obj = (WorldMapUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapUnit");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		SpriteAnimation.DIR o = obj.PostionToDir(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadUnit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapUnit obj = (WorldMapUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapUnit");
		// GetVarObject accepts any Lua value as an object, so whatever type checks LoadUnit needs
		// happen inside that method.
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.LoadUnit(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateGridPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapUnit obj = (WorldMapUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapUnit");
		UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		// The grid position passed in slot 2 goes to UpdateGridPos rather than being assigned
		// straight to the GridPos field as the setter does.
		obj.UpdateGridPos(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddOverheadInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WorldMapUnit obj = (WorldMapUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapUnit");
		// Takes only self, so a call with any extra argument fails the count check.
		obj.AddOverheadInfo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDestroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WorldMapUnit obj = (WorldMapUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapUnit");
		obj.OnDestroy();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateState(IntPtr L)
	{
		// Overloads are chosen by stack size alone. For example, unit:UpdateState(list) gives a
		// count of 2 and uses the list overload, while unit:UpdateState(5, 30) gives a count of 3
		// and uses the two-number overload.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			WorldMapUnit obj = (WorldMapUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapUnit");
			// The list must arrive as a .NET List<PBMap.state_info> object from slot 2; a Lua
			// table is not converted into one here.
			System.Collections.Generic.List<PBMap.state_info> arg0 = (System.Collections.Generic.List<PBMap.state_info>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.List<PBMap.state_info>));
			obj.UpdateState(arg0);
			return 0;
		}
		else if (count == 3)
		{
			WorldMapUnit obj = (WorldMapUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapUnit");
			// Casting the double to uint drops any fraction, so 2.7 becomes 2.
			uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
			uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 3);
			obj.UpdateState(arg0, arg1);
			return 0;
		}
		// Any other count, including a call with no arguments at all, ends in this error.
		LuaDLL.luaL_error(L, "invalid arguments to method: WorldMapUnit.UpdateState");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int hasState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapUnit obj = (WorldMapUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapUnit");
		// The state id gets the same double-to-uint cast as UpdateState, and the bool answer is
		// pushed as the single result.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.hasState(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStateLeftTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapUnit obj = (WorldMapUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapUnit");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		// The remaining time comes back as a uint and is pushed as a Lua number.
		uint o = obj.GetStateLeftTime(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as operator yields null for values that are not UnityEngine.Object, so two such
		// values compare equal.
		UnityEngine.Object lhs = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object rhs = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// UnityEngine.Object overloads ==, so a destroyed Unity object compares equal to null
		// rather than unequal by reference.
		bool o = lhs == rhs;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
