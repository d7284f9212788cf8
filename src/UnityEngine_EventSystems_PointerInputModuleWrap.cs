/*
 * Exposes UnityEngine.EventSystems.PointerInputModule to Lua through LuaInterface. Register builds
 * a table of method callbacks and a read-only field table. It hands both to
 * LuaScriptMgr.RegisterLib under the full type name, with BaseInputModule as the base type. Each
 * callback reads its arguments from the Lua stack, calls the matching member on the module and
 * pushes any result back. It returns how many values it pushed. Lua scripts cannot construct the
 * type, because New only raises an error.
 */
using System;
using LuaInterface;

public class UnityEngine_EventSystems_PointerInputModuleWrap
{
	static Type classType = typeof(UnityEngine.EventSystems.PointerInputModule);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("IsPointerOverGameObject", IsPointerOverGameObject),
			new LuaMethod("DeactivateModule", DeactivateModule),
			new LuaMethod("UpdateModule", UpdateModule),
			new LuaMethod("New", _CreateUnityEngine_EventSystems_PointerInputModule),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// kMouseLeftId gets a getter and a null setter, so Lua can read the constant but has no
		// setter to assign it through.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("kMouseLeftId", get_kMouseLeftId, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.EventSystems.PointerInputModule", typeof(UnityEngine.EventSystems.PointerInputModule), regs, fields, typeof(UnityEngine.EventSystems.BaseInputModule));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_EventSystems_PointerInputModule(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so the return 0 after it is
		// not reached in practice.
		LuaDLL.luaL_error(L, "UnityEngine.EventSystems.PointerInputModule class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_kMouseLeftId(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.EventSystems.PointerInputModule.kMouseLeftId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsPointerOverGameObject(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.EventSystems.PointerInputModule obj = (UnityEngine.EventSystems.PointerInputModule)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.EventSystems.PointerInputModule");
		// GetNumber yields a Lua number, and the int cast truncates toward zero, so 1.9 becomes
		// pointer id 1 and -1.5 becomes -1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.IsPointerOverGameObject(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeactivateModule(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.EventSystems.PointerInputModule obj = (UnityEngine.EventSystems.PointerInputModule)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.EventSystems.PointerInputModule");
		obj.DeactivateModule();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateModule(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.EventSystems.PointerInputModule obj = (UnityEngine.EventSystems.PointerInputModule)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.EventSystems.PointerInputModule");
		obj.UpdateModule();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// UnityEngine.Object's overloaded == is used, so a destroyed object compares equal to nil.
		// Values that are not a UnityEngine.Object become null through the as cast and compare
		// equal to each other.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
