/*
 * Exposes a subset of UnityEngine.KeyCode to Lua under that name. Ten members can be read by name,
 * each pushing its enum value, and IntToEnum converts a number for any other key.
 */
using System;
using LuaInterface;

public class KeyCodeWrap
{
	/// <summary>
	/// Lookups go through this static table, so a KeyCode member missing from it can be reached
	/// from Lua only through IntToEnum with its numeric value.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("None", GetNone),
		new LuaMethod("Backspace", GetBackspace),
		new LuaMethod("Tab", GetTab),
		new LuaMethod("Return", GetReturn),
		new LuaMethod("Escape", GetEscape),
		new LuaMethod("Space", GetSpace),
		new LuaMethod("Menu", GetMenu),
		new LuaMethod("Mouse0", GetMouse0),
		new LuaMethod("Mouse1", GetMouse1),
		new LuaMethod("Mouse2", GetMouse2),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		// The enum overload of RegisterLib takes only the name, the type and this table, with no
		// fields or base type.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.KeyCode", typeof(UnityEngine.KeyCode), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNone(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBackspace(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Backspace);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTab(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Tab);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetReturn(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Return);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEscape(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Escape);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSpace(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Space);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMenu(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Menu);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMouse0(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Mouse0);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMouse1(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Mouse1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMouse2(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Mouse2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Non-numbers read as 0 and fractions are truncated, so 32.5 yields the same key as 32.
		// Values that name no member are still cast through without a check.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.KeyCode o = (UnityEngine.KeyCode)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
