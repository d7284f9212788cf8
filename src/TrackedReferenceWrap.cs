/*
 * Gives Lua two instance methods of UnityEngine.TrackedReference, Equals and GetHashCode, plus the
 * New stub and GetClassType. No fields and no __eq entry are registered.
 */
using System;
using LuaInterface;

public class TrackedReferenceWrap
{
	static Type classType = typeof(UnityEngine.TrackedReference);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Equals", Equals),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("New", _CreateUnityEngine_TrackedReference),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.TrackedReference", typeof(UnityEngine.TrackedReference), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_TrackedReference(IntPtr L)
	{
		// Scripts cannot construct a TrackedReference, so New raises a Lua error.
		LuaDLL.luaL_error(L, "UnityEngine.TrackedReference class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The receiver is fetched with GetNetObjectSelf, not the Unity-object variant the
		// Transform and TouchListener wrappers use.
		UnityEngine.TrackedReference obj = (UnityEngine.TrackedReference)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.TrackedReference");
		// GetVarObject accepts any Lua value as the comparand, which matches the object parameter
		// of Equals.
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		bool o = obj.Equals(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.TrackedReference obj = (UnityEngine.TrackedReference)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.TrackedReference");
		// The hash code goes back to Lua as a number.
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
