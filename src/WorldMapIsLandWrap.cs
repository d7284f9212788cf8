/*
 * Exposes WorldMapIsLand to Lua under the name WorldMapIsLand, with WorldMapUnit as its registered
 * parent type. Lua gets LoadUnit, the BaseData and IslandData fields, class-type lookup and an
 * equality metamethod. Field accessors resolve the receiver at stack index 1 with GetLuaObject and
 * raise a Lua error when it is null. New always raises an error, so scripts work only with
 * existing instances.
 */
using System;
using LuaInterface;

public class WorldMapIsLandWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("LoadUnit", LoadUnit),
			new LuaMethod("New", _CreateWorldMapIsLand),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// BaseData has both a getter and a setter. IslandData has a null setter, so Lua can read
		// it but not assign it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("BaseData", get_BaseData, set_BaseData),
			new LuaField("IslandData", get_IslandData, null),
		};

		LuaScriptMgr.RegisterLib(L, "WorldMapIsLand", typeof(WorldMapIsLand), regs, fields, typeof(WorldMapUnit));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateWorldMapIsLand(IntPtr L)
	{
		// Calling New raises this error unconditionally, whatever arguments are passed.
		LuaDLL.luaL_error(L, "WorldMapIsLand class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
    private static System.Type classType = typeof(WorldMapIsLand);

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_BaseData(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        WorldMapIsLand obj = (WorldMapIsLand)o;

        // If index 1 is a table, the member is reported as unknown; for any other value, the
        // receiver is reported as nil.
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name BaseData");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index BaseData on a nil value");
            }
        }

        LuaScriptMgr.PushObject(L, obj.BaseData);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_IslandData(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        WorldMapIsLand obj = (WorldMapIsLand)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name IslandData");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index IslandData on a nil value");
            }
        }

        LuaScriptMgr.PushObject(L, obj.IslandData);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_BaseData(IntPtr L)
    {
        // As in every setter, the receiver is at index 1 and the assigned value is read from index
        // 3.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        WorldMapIsLand obj = (WorldMapIsLand)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name BaseData");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index BaseData on a nil value");
            }
        }

        // The value is fetched as a worldmap.island_point_base_item and cast to that type before
        // it replaces BaseData.
        obj.BaseData = (worldmap.island_point_base_item)LuaScriptMgr.GetNetObject(L, 3, typeof(worldmap.island_point_base_item));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LoadUnit(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        WorldMapIsLand obj = (WorldMapIsLand)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapIsLand");
        // The receiver comes from GetUnityObjectSelf. The second argument reaches LoadUnit as an
        // untyped System.Object.
        System.Object arg0 = LuaScriptMgr.GetVarObject(L, 2);
        obj.LoadUnit(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Values that are not UnityEngine.Object become null through as, so two such values
        // compare equal under Unity's overloaded ==, and a destroyed object equals null.
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
