/*
 * Exposes WorldMapGuideScene to Lua under the name WorldMapGuideScene, with WorldMapScene as its
 * registered parent type. Lua gets its seven instance methods but no fields. Each method wrapper
 * checks the exact argument count, fetches the receiver with GetUnityObjectSelf, calls the method
 * and returns nothing. Since New always raises an error, scripts use only existing instances.
 */
using System;
using LuaInterface;

public class WorldMapGuideSceneWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetActive", SetActive),
			new LuaMethod("Run", Run),
			new LuaMethod("AfterSceneLoad", AfterSceneLoad),
			new LuaMethod("LoadMoveTargetObject", LoadMoveTargetObject),
			new LuaMethod("FixedRun", FixedRun),
			new LuaMethod("AttackShip_2", AttackShip_2),
			new LuaMethod("FightShip_2", FightShip_2),
			new LuaMethod("New", _CreateWorldMapGuideScene),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// The field table is empty, so this class adds no readable or writable members of its own.
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "WorldMapGuideScene", typeof(WorldMapGuideScene), regs, fields, typeof(WorldMapScene));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateWorldMapGuideScene(IntPtr L)
	{
		// Calling New raises this error unconditionally, whatever arguments are passed.
		LuaDLL.luaL_error(L, "WorldMapGuideScene class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
    private static System.Type classType = typeof(WorldMapGuideScene);

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetActive(IntPtr L)
    {
        // Two stack slots are required: the receiver and a value read as a Boolean.
        LuaScriptMgr.CheckArgsCount(L, 2);
        WorldMapGuideScene obj = (WorldMapGuideScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapGuideScene");
        System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
        obj.SetActive(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Run(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        WorldMapGuideScene obj = (WorldMapGuideScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapGuideScene");
        // The Lua number arrives as double and is narrowed to float before Run receives it.
        System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
        obj.Run(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AfterSceneLoad(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        WorldMapGuideScene obj = (WorldMapGuideScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapGuideScene");
        obj.AfterSceneLoad();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LoadMoveTargetObject(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        WorldMapGuideScene obj = (WorldMapGuideScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapGuideScene");
        obj.LoadMoveTargetObject();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int FixedRun(IntPtr L)
    {
        // Methods without parameters require exactly one stack slot, the receiver. The same holds
        // for AfterSceneLoad, LoadMoveTargetObject, AttackShip_2 and FightShip_2.
        LuaScriptMgr.CheckArgsCount(L, 1);
        WorldMapGuideScene obj = (WorldMapGuideScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapGuideScene");
        obj.FixedRun();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AttackShip_2(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        WorldMapGuideScene obj = (WorldMapGuideScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapGuideScene");
        obj.AttackShip_2();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int FightShip_2(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        WorldMapGuideScene obj = (WorldMapGuideScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WorldMapGuideScene");
        obj.FightShip_2();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Each operand becomes null unless it is a UnityEngine.Object, and Unity's overloaded ==
        // then compares them. As a result, two values that are not Unity objects compare equal.
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
