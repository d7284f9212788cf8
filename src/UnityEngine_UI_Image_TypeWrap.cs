/*
 * Publishes Image.Type to Lua. Register passes the enums table to LuaScriptMgr.RegisterLib. After
 * that, the four getters each push one Type constant, and IntToEnum turns a number into a Type.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;

public class UnityEngine_UI_Image_TypeWrap
{
	public UnityEngine_UI_Image_TypeWrap()
	{
	}

	private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Simple", GetSimple),
		new LuaMethod("Sliced", GetSliced),
		new LuaMethod("Tiled", GetTiled),
		new LuaMethod("Filled", GetFilled),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Image.Type", typeof(UnityEngine.UI.Image.Type), enums);
	}

	/// <summary>
	/// Like every callback here, it needs the native-callback attribute under ahead-of-time
	/// compilation and returns 1 for its single pushed value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSimple(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.Type.Simple);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSliced(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.Type.Sliced);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTiled(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.Type.Tiled);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFilled(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.Type.Filled);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Truncation maps 3.2 to 3; the cast keeps integers that have no named Type member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.Image.Type o = (UnityEngine.UI.Image.Type)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
