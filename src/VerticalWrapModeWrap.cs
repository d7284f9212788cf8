/*
 * Exposes UnityEngine.VerticalWrapMode to Lua under its full name. There is one getter for each of
 * its two members, Truncate and Overflow. IntToEnum converts a Lua number to the enum.
 */
using System;
using LuaInterface;

public class VerticalWrapModeWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Truncate", GetTruncate),
		new LuaMethod("Overflow", GetOverflow),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.VerticalWrapMode", typeof(UnityEngine.VerticalWrapMode), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTruncate(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.VerticalWrapMode.Truncate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOverflow(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.VerticalWrapMode.Overflow);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The number is truncated to int and cast directly, so a value outside the two listed
		// members still produces an enum value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.VerticalWrapMode o = (UnityEngine.VerticalWrapMode)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
