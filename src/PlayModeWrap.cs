/*
 * Exposes UnityEngine.PlayMode to Lua under UnityEngine.PlayMode, with one getter per member plus
 * IntToEnum for converting numbers.
 */
using System;
using LuaInterface;

public class PlayModeWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("StopSameLayer", GetStopSameLayer),
		new LuaMethod("StopAll", GetStopAll),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.PlayMode", typeof(UnityEngine.PlayMode), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStopSameLayer(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.PlayMode.StopSameLayer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStopAll(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.PlayMode.StopAll);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// A non-number reads as 0, and a fractional number is truncated before the unchecked enum
		// cast.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.PlayMode o = (UnityEngine.PlayMode)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
