/*
 * Exposes UnityEngine.QueueMode to Lua under UnityEngine.QueueMode, with one getter per member
 * plus IntToEnum.
 */
using System;
using LuaInterface;

public class QueueModeWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("CompleteOthers", GetCompleteOthers),
		new LuaMethod("PlayNow", GetPlayNow),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.QueueMode", typeof(UnityEngine.QueueMode), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCompleteOthers(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.QueueMode.CompleteOthers);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlayNow(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.QueueMode.PlayNow);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// A non-numeric argument gives 0, and a fraction such as 1.5 is cut to 1 before the
		// unchecked cast.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.QueueMode o = (UnityEngine.QueueMode)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
