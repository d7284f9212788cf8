/*
 * Exposes UnityEngine.HorizontalWrapMode to Lua as a table. Its Wrap and Overflow entries push the
 * enum values, and IntToEnum turns a number into the enum.
 */
using System;
using LuaInterface;

public class HorizontalWrapModeWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Wrap", GetWrap),
		new LuaMethod("Overflow", GetOverflow),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.HorizontalWrapMode", typeof(UnityEngine.HorizontalWrapMode), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWrap(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.HorizontalWrapMode.Wrap);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOverflow(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.HorizontalWrapMode.Overflow);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives 0 for a non-number, and the int cast truncates, so 1.9 becomes 1. No
		// range check is made.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.HorizontalWrapMode o = (UnityEngine.HorizontalWrapMode)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
