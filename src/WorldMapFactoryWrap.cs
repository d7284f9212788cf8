/*
 * Exposes WorldMapFactory to Lua under the name WorldMapFactory, with WorldMapIsLand as its
 * registered parent type. Lua gets LoadUnit, three read-only fields, class-type lookup and an
 * equality metamethod. New always raises an error, so scripts can only work with instances that
 * already exist.
 */
using System;
using LuaInterface;

public class WorldMapFactoryWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("LoadUnit", LoadUnit),
			new LuaMethod("New", _CreateWorldMapFactory),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each field is registered with a null setter, so Lua can read FactoryInfo, BaseItem and
		// LevelupItem but has no assignment callback for them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("FactoryInfo", get_FactoryInfo, null),
			new LuaField("BaseItem", get_BaseItem, null),
			new LuaField("LevelupItem", get_LevelupItem, null),
		};

		LuaScriptMgr.RegisterLib(L, "WorldMapFactory", typeof(WorldMapFactory), regs, fields, typeof(WorldMapIsLand));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateWorldMapFactory(IntPtr L)
	{
		// Calling New raises this error unconditionally, whatever arguments are passed.
		LuaDLL.luaL_error(L, "WorldMapFactory class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
    private static System.Type classType = typeof(WorldMapFactory);

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_FactoryInfo(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        WorldMapFactory obj = (WorldMapFactory)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name FactoryInfo");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index FactoryInfo on a nil value");
            }
        }

        LuaScriptMgr.PushObject(L, obj.FactoryInfo);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_BaseItem(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        WorldMapFactory obj = (WorldMapFactory)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name BaseItem");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index BaseItem on a nil value");
            }
        }

        LuaScriptMgr.PushObject(L, obj.BaseItem);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LevelupItem(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        WorldMapFactory obj = (WorldMapFactory)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name LevelupItem");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index LevelupItem on a nil value");
            }
        }

        LuaScriptMgr.PushObject(L, obj.LevelupItem);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LoadUnit(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The receiver is resolved with GetUnityObjectSelf. The second argument is handed to
        // LoadUnit as an untyped System.Object, whatever Lua value was given.
        WorldMapFactory obj = (WorldMapFactory)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapFactory");
        System.Object arg0 = LuaScriptMgr.GetVarObject(L, 2);
        obj.LoadUnit(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Both operands are cast with as, so any value that is not a UnityEngine.Object becomes
        // null before Unity's overloaded == compares them. Two such values therefore compare
        // equal, and a destroyed Unity object also equals null.
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
