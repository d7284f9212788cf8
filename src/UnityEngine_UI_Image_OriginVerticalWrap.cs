/*
 * Publishes Image.OriginVertical to Lua. Register passes the Bottom and Top getters plus IntToEnum
 * to LuaScriptMgr.RegisterLib, and each pushes one OriginVertical value when called.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;

public class UnityEngine_UI_Image_OriginVerticalWrap
{
	public UnityEngine_UI_Image_OriginVerticalWrap()
	{
	}

	/// <summary>
	/// Only entries in this array reach RegisterLib.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Bottom", GetBottom),
		new LuaMethod("Top", GetTop),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Image.OriginVertical", typeof(UnityEngine.UI.Image.OriginVertical), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBottom(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.OriginVertical.Bottom);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTop(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.OriginVertical.Top);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The number is truncated, so 0.9 gives 0; a non-number also reads as 0.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.Image.OriginVertical o = (UnityEngine.UI.Image.OriginVertical)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
