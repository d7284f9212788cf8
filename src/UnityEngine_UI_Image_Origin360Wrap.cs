/*
 * Publishes Image.Origin360 to Lua. Register passes the enums table to LuaScriptMgr.RegisterLib,
 * and afterwards each listed callback pushes one Origin360 value onto the Lua stack and returns 1.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;

public class UnityEngine_UI_Image_Origin360Wrap
{
	public UnityEngine_UI_Image_Origin360Wrap()
	{
	}

	/// <summary>
	/// Only callbacks listed here are registered; the string is the name each is listed under.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Bottom", GetBottom),
		new LuaMethod("Right", GetRight),
		new LuaMethod("Top", GetTop),
		new LuaMethod("Left", GetLeft),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Image.Origin360", typeof(UnityEngine.UI.Image.Origin360), enums);
	}

	/// <summary>
	/// The attribute lets the static method serve as a native Lua callback under ahead-of-time
	/// compilation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBottom(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.Origin360.Bottom);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRight(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.Origin360.Right);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTop(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.Origin360.Top);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLeft(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.Origin360.Left);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// A fractional number truncates toward zero, so -0.5 gives 0.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.Image.Origin360 o = (UnityEngine.UI.Image.Origin360)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
