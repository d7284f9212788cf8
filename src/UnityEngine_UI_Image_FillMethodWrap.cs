/*
 * Publishes Image.FillMethod to Lua. Register passes the static enums table to
 * LuaScriptMgr.RegisterLib. After that, each registered callback either pushes one constant or
 * converts a number, in both cases through LuaScriptMgr.Push.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;

public class UnityEngine_UI_Image_FillMethodWrap
{
	public UnityEngine_UI_Image_FillMethodWrap()
	{
	}

	/// <summary>
	/// The strings are the Lua-facing entry names, each paired with its static callback.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Horizontal", GetHorizontal),
		new LuaMethod("Vertical", GetVertical),
		new LuaMethod("Radial90", GetRadial90),
		new LuaMethod("Radial180", GetRadial180),
		new LuaMethod("Radial360", GetRadial360),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Image.FillMethod", typeof(UnityEngine.UI.Image.FillMethod), enums);
	}

	/// <summary>
	/// Each getter ignores its arguments and returns 1, the count of values it pushed on the Lua
	/// stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHorizontal(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.FillMethod.Horizontal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetVertical(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.FillMethod.Vertical);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRadial90(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.FillMethod.Radial90);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRadial180(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.FillMethod.Radial180);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRadial360(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.FillMethod.Radial360);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives 0 for a non-number and the int cast truncates, so 2.7 becomes 2; the
		// enum cast checks no range, so values with no named member pass through.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.Image.FillMethod o = (UnityEngine.UI.Image.FillMethod)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
