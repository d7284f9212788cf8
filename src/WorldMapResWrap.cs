/*
 * Exposes WorldMapRes to Lua. Register builds tables of methods and fields and passes them to
 * LuaScriptMgr.RegisterLib, with WorldMapUnit as the base type. Each callback reads its receiver
 * from Lua stack slot 1 and returns how many values it pushed. Field accessors raise a Lua error
 * when the receiver is missing, while methods check the argument count first. Lua cannot create
 * instances, because New always raises an error.
 */
using System;
using LuaInterface;

public class WorldMapResWrap
{
    public WorldMapResWrap()
    {
    }

	private static Type classType = typeof(WorldMapRes);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("LoadUnit", LoadUnit),
			new LuaMethod("OnMagicRingTimeOut", OnMagicRingTimeOut),
			new LuaMethod("New", _CreateWorldMapRes),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};
		// ResData has a null setter, so Lua can read it but not assign it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("sea_point_data", get_sea_point_data, set_sea_point_data),
			new LuaField("sea_point_baseData", get_sea_point_baseData, set_sea_point_baseData),
			new LuaField("ResData", get_ResData, null),
		};

		LuaScriptMgr.RegisterLib(L, "WorldMapRes", classType, regs, fields, typeof(WorldMapUnit));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateWorldMapRes(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so the return below only
		// satisfies the C# signature.
		LuaDLL.luaL_error(L, "WorldMapRes class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sea_point_data(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapRes obj = (WorldMapRes)o;

		// A missing receiver gets one of two messages: a table in slot 1 means Lua looked up a key
		// the table lacks, and anything else is reported as indexing nil. The error stops
		// execution, so the dereference below is not reached.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sea_point_data");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sea_point_data on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.sea_point_data);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sea_point_baseData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapRes obj = (WorldMapRes)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sea_point_baseData");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sea_point_baseData on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.sea_point_baseData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ResData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapRes obj = (WorldMapRes)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ResData");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ResData on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.ResData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sea_point_data(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapRes obj = (WorldMapRes)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sea_point_data");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sea_point_data on a nil value");
			}
		}

		// Slot 2 holds the field name, so the new value is read from slot 3 and converted to the
		// field's declared type.
		obj.sea_point_data = (worldmap.sea_point_item)LuaScriptMgr.GetNetObject(L, 3, typeof(worldmap.sea_point_item));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sea_point_baseData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapRes obj = (WorldMapRes)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sea_point_baseData");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sea_point_baseData on a nil value");
			}
		}

		// Same layout as set_sea_point_data: the receiver is in slot 1 and the value in slot 3.
		obj.sea_point_baseData = (worldmap.sea_point_base_item)LuaScriptMgr.GetNetObject(L, 3, typeof(worldmap.sea_point_base_item));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadUnit(IntPtr L)
	{
		// Exactly two arguments are expected: the receiver and one argument of any type.
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapRes obj = (WorldMapRes)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapRes");
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.LoadUnit(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnMagicRingTimeOut(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapRes obj = (WorldMapRes)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapRes");
		// The Lua number is cast to uint, which truncates fractions. For example, 7.9 becomes 7.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		obj.OnMagicRingTimeOut(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Non-Unity values become null through "as". If both operands are non-Unity values, they
		// compare equal. The == used here is UnityEngine.Object's overload, which also treats a
		// destroyed object as equal to null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
