/*
 * Publishes Image.OriginHorizontal to Lua. Register hands the two getters and IntToEnum to
 * LuaScriptMgr.RegisterLib, and each then pushes one OriginHorizontal value.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;

public class UnityEngine_UI_Image_OriginHorizontalWrap
{
	public UnityEngine_UI_Image_OriginHorizontalWrap()
	{
	}

	private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Left", GetLeft),
		new LuaMethod("Right", GetRight),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Image.OriginHorizontal", typeof(UnityEngine.UI.Image.OriginHorizontal), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLeft(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.OriginHorizontal.Left);
		// 1 is the number of results left on the Lua stack.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRight(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.OriginHorizontal.Right);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Non-numbers read as 0, and 1.8 truncates to 1 before the cast, which checks no range.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.Image.OriginHorizontal o = (UnityEngine.UI.Image.OriginHorizontal)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
