/*
 * Exposes StandaloneInputModule to Lua. Register lists ShouldActivateModule, Process, a New that
 * always errors, GetClassType and an __eq metamethod, plus a read-write forceModuleActive field.
 * These are registered with PointerInputModule as the base type. Method callbacks check their
 * argument count and fetch the module as self from slot 1. The field accessors instead fetch slot
 * 1 directly and raise a Lua error naming the member when it does not resolve to an object.
 */
using System;
using LuaInterface;

public class UnityEngine_EventSystems_StandaloneInputModuleWrap
{
	static Type classType = typeof(UnityEngine.EventSystems.StandaloneInputModule);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("ShouldActivateModule", ShouldActivateModule),
			new LuaMethod("Process", Process),
			new LuaMethod("New", _CreateUnityEngine_EventSystems_StandaloneInputModule),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("forceModuleActive", get_forceModuleActive, set_forceModuleActive),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.EventSystems.StandaloneInputModule", typeof(UnityEngine.EventSystems.StandaloneInputModule), regs, fields, typeof(UnityEngine.EventSystems.PointerInputModule));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_EventSystems_StandaloneInputModule(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UnityEngine.EventSystems.StandaloneInputModule class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_forceModuleActive(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.EventSystems.StandaloneInputModule obj = (UnityEngine.EventSystems.StandaloneInputModule)o;

		// A null object means slot 1 is either a Lua table without this member or some other
		// non-object value, and each case gets its own message. luaL_error does not return, so obj
		// is not dereferenced while null.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name forceModuleActive");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index forceModuleActive on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.forceModuleActive);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_forceModuleActive(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.EventSystems.StandaloneInputModule obj = (UnityEngine.EventSystems.StandaloneInputModule)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name forceModuleActive");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index forceModuleActive on a nil value");
			}
		}

		// Slot 3 holds the assigned value, after the object at slot 1 and the key at slot 2 as in
		// a __newindex call. GetBoolean converts it to a C# bool.
		obj.forceModuleActive = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShouldActivateModule(IntPtr L)
	{
		// Exactly one argument, the module itself, is required. The bool from ShouldActivateModule
		// is the single value returned to Lua.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.EventSystems.StandaloneInputModule obj = (UnityEngine.EventSystems.StandaloneInputModule)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.EventSystems.StandaloneInputModule");
		bool o = obj.ShouldActivateModule();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Process(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.EventSystems.StandaloneInputModule obj = (UnityEngine.EventSystems.StandaloneInputModule)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.EventSystems.StandaloneInputModule");
		obj.Process();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
