/*
 * Publishes Image.Origin90 to Lua. Register passes the enums table to LuaScriptMgr.RegisterLib,
 * and each listed callback then pushes one Origin90 value and reports a single result.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;

public class UnityEngine_UI_Image_Origin90Wrap
{
	public UnityEngine_UI_Image_Origin90Wrap()
	{
	}

	/// <summary>
	/// Pairs each Lua-facing name with its static callback; a method missing from this array is
	/// never handed to RegisterLib.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("BottomLeft", GetBottomLeft),
		new LuaMethod("TopLeft", GetTopLeft),
		new LuaMethod("TopRight", GetTopRight),
		new LuaMethod("BottomRight", GetBottomRight),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Image.Origin90", typeof(UnityEngine.UI.Image.Origin90), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBottomLeft(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.Origin90.BottomLeft);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTopLeft(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.Origin90.TopLeft);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTopRight(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.Origin90.TopRight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBottomRight(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.Origin90.BottomRight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Argument 1 is read with lua_tonumber, which yields 0 for a non-number. The int cast
		// drops fractions, so 1.5 becomes 1, and the enum cast accepts out-of-range integers
		// unchanged.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.Image.Origin90 o = (UnityEngine.UI.Image.Origin90)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
