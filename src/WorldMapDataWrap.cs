/*
 * Exposes WorldMapData to Lua. Register builds a method table and a field table and passes both to
 * LuaScriptMgr.RegisterLib under the Lua name WorldMapData, with System.Object as the parent type.
 * Every callback follows the Lua C-function contract: it reads its arguments from the stack of L,
 * with the receiver at index 1, and returns the number of results it pushed. Field accessors
 * resolve the receiver with GetLuaObject and raise a Lua error when it is null. The instance
 * methods check the stack size, fetch the receiver with GetNetObjectSelf, convert the remaining
 * arguments, call into WorldMapData and push the result back.
 */
using System;
using LuaInterface;

public class WorldMapDataWrap
{
	/// <summary>
	/// Each LuaMethod pairs the name Lua scripts call with a callback in this class. New maps to
	/// the constructor wrapper, and GetClassType returns the wrapped System.Type.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("WorldGridCood_To_Grid", WorldGridCood_To_Grid),
			new LuaMethod("WorldGridCood_To_BlockbIndex", WorldGridCood_To_BlockbIndex),
			new LuaMethod("WorldPosition_To_Grid", WorldPosition_To_Grid),
			new LuaMethod("WorldGrid_To_WorldPositionCenter", WorldGrid_To_WorldPositionCenter),
			new LuaMethod("WorldPosition_To_WorldGrid", WorldPosition_To_WorldGrid),
			new LuaMethod("New", _CreateWorldMapData),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each LuaField pairs a member name with its getter and setter callbacks. All six here
		// have both, so Lua can read and assign every one of them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("GridCount", get_GridCount, set_GridCount),
			new LuaField("BlockCount", get_BlockCount, set_BlockCount),
			new LuaField("ZoneCount", get_ZoneCount, set_ZoneCount),
			new LuaField("WorldGridCount", get_WorldGridCount, set_WorldGridCount),
			new LuaField("AllZones", get_AllZones, set_AllZones),
			new LuaField("WorldZones", get_WorldZones, set_WorldZones),
		};

		// The class is registered under the Lua name WorldMapData, with System.Object as its
		// parent type.
		LuaScriptMgr.RegisterLib(L, "WorldMapData", typeof(WorldMapData), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateWorldMapData(IntPtr L)
	{
		// The stack size is the number of arguments the Lua caller passed to New.
		int count = LuaDLL.lua_gettop(L);

		// Only a call with no arguments builds an object. An explicit nil still counts as an
		// argument, so New(nil) and New(5) both take the error branch.
		if (count == 0)
		{
			// The fresh instance is the single result returned to Lua.
			WorldMapData obj = new WorldMapData();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: WorldMapData.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// The cached Type is pushed as a single result, so Lua code can reach the System.Type of
		// WorldMapData.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
    /// <summary>
    /// This is set once by the static initializer and shared by every GetClassType call.
    /// </summary>
    private static System.Type classType = typeof(WorldMapData);

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_GridCount(IntPtr L)
    {
        // Getters find the receiver at stack index 1 and push the member value as their single
        // result.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        WorldMapData obj = (WorldMapData)o;

        // A null receiver produces one of two messages. If index 1 is a Lua table, the member name
        // is reported as unknown on it; for any other value, the receiver is reported as nil.
        // Either way the script sees which case it hit.
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name GridCount");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index GridCount on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.GridCount);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_BlockCount(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        WorldMapData obj = (WorldMapData)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name BlockCount");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index BlockCount on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.BlockCount);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ZoneCount(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        WorldMapData obj = (WorldMapData)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name ZoneCount");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index ZoneCount on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.ZoneCount);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_WorldGridCount(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        WorldMapData obj = (WorldMapData)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name WorldGridCount");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index WorldGridCount on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.WorldGridCount);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_AllZones(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        WorldMapData obj = (WorldMapData)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name AllZones");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index AllZones on a nil value");
            }
        }

        // The zone collections are pushed with PushObject, while the count fields above use Push.
        LuaScriptMgr.PushObject(L, obj.AllZones);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_WorldZones(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        WorldMapData obj = (WorldMapData)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name WorldZones");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index WorldZones on a nil value");
            }
        }

        LuaScriptMgr.PushObject(L, obj.WorldZones);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_GridCount(IntPtr L)
    {
        // Setters read the receiver at index 1 and the assigned value at index 3, skipping index
        // 2. They push nothing and return 0.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        WorldMapData obj = (WorldMapData)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name GridCount");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index GridCount on a nil value");
            }
        }

        // Each count field is assigned from a Vector2 read from Lua, so a script assigns a
        // two-component vector rather than a single number.
        obj.GridCount = LuaScriptMgr.GetVector2(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_BlockCount(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        WorldMapData obj = (WorldMapData)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name BlockCount");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index BlockCount on a nil value");
            }
        }

        obj.BlockCount = LuaScriptMgr.GetVector2(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_ZoneCount(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        WorldMapData obj = (WorldMapData)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name ZoneCount");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index ZoneCount on a nil value");
            }
        }

        obj.ZoneCount = LuaScriptMgr.GetVector2(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_WorldGridCount(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        WorldMapData obj = (WorldMapData)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name WorldGridCount");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index WorldGridCount on a nil value");
            }
        }

        obj.WorldGridCount = LuaScriptMgr.GetVector2(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_AllZones(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        WorldMapData obj = (WorldMapData)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name AllZones");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index AllZones on a nil value");
            }
        }

        // GetNetObject fetches index 3 as a Dictionary<int, WorldMapData.Zone>. The cast result
        // replaces the AllZones reference as a whole, not entry by entry.
        obj.AllZones = (System.Collections.Generic.Dictionary<System.Int32,WorldMapData.Zone>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<System.Int32,WorldMapData.Zone>));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_WorldZones(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        WorldMapData obj = (WorldMapData)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name WorldZones");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index WorldZones on a nil value");
            }
        }

        // In the same way, the WorldZones reference is replaced by the List<int> read from index
        // 3.
        obj.WorldZones = (System.Collections.Generic.List<System.Int32>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<System.Int32>));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int WorldGridCood_To_Grid(IntPtr L)
    {
        // The overload is chosen by stack size, and that count includes the receiver. A count of 2
        // means the receiver plus one Vector2, and 3 means the receiver plus two numbers. Any
        // other count raises an error.
        int count = LuaDLL.lua_gettop(L);

        if (count == 2)
        {
            WorldMapData obj = (WorldMapData)LuaScriptMgr.GetNetObjectSelf(L, 1, "WorldMapData");
            UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
            WorldMapData.Grid o = obj.WorldGridCood_To_Grid(arg0);
            LuaScriptMgr.PushObject(L, o);
            return 1;
        }
        else if (count == 3)
        {
            WorldMapData obj = (WorldMapData)LuaScriptMgr.GetNetObjectSelf(L, 1, "WorldMapData");
            // Lua numbers arrive as double, and the int cast truncates toward zero. For example,
            // arguments 4.9 and -2.5 query coordinates 4 and -2.
            System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
            System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
            WorldMapData.Grid o = obj.WorldGridCood_To_Grid(arg0, arg1);
            LuaScriptMgr.PushObject(L, o);
            return 1;
        }
        else
        {
            LuaDLL.luaL_error(L, "invalid arguments to method: WorldMapData.WorldGridCood_To_Grid");
        }

        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int WorldGridCood_To_BlockbIndex(IntPtr L)
    {
        // Four stack slots are required: the receiver, the Vector2, and two arguments in the
        // positions of the two out parameters. Only slots 1 and 2 are read.
        LuaScriptMgr.CheckArgsCount(L, 4);
        WorldMapData obj = (WorldMapData)LuaScriptMgr.GetNetObjectSelf(L, 1, "WorldMapData");
        UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
        System.Int32 arg1;
        System.Int32 arg2;
        // The two out values return to Lua as two results, in parameter order, instead of being
        // written into the arguments.
        obj.WorldGridCood_To_BlockbIndex(arg0, out arg1, out arg2);
        LuaScriptMgr.Push(L, arg1);
        LuaScriptMgr.Push(L, arg2);
        return 2;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int WorldPosition_To_Grid(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        WorldMapData obj = (WorldMapData)LuaScriptMgr.GetNetObjectSelf(L, 1, "WorldMapData");
        // A Vector3 position is read and passed to WorldPosition_To_Grid. The returned
        // WorldMapData.Grid is pushed as one object result.
        UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
        WorldMapData.Grid o = obj.WorldPosition_To_Grid(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int WorldGrid_To_WorldPositionCenter(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        WorldMapData obj = (WorldMapData)LuaScriptMgr.GetNetObjectSelf(L, 1, "WorldMapData");
        UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
        // A Vector2 grid coordinate goes in, and the Vector3 that WorldGrid_To_WorldPositionCenter
        // returns is pushed as the single result.
        UnityEngine.Vector3 o = obj.WorldGrid_To_WorldPositionCenter(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int WorldPosition_To_WorldGrid(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        WorldMapData obj = (WorldMapData)LuaScriptMgr.GetNetObjectSelf(L, 1, "WorldMapData");
        UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
        // The Vector3 argument is converted by WorldPosition_To_WorldGrid, and the resulting
        // Vector2 is the single result.
        UnityEngine.Vector2 o = obj.WorldPosition_To_WorldGrid(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
