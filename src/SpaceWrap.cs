/*
 * Exposes UnityEngine.Space to Lua as a library holding World and Self, each pushed by its own
 * getter, plus IntToEnum for turning a number into the enum.
 */
using System;
using LuaInterface;

public class SpaceWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("World", GetWorld),
		new LuaMethod("Self", GetSelf),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Space", typeof(UnityEngine.Space), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWorld(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Space.World);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSelf(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Space.Self);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The double from Lua is truncated to int before the enum cast.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.Space o = (UnityEngine.Space)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
