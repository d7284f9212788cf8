/*
 * Makes the four Slider.Direction values available to Lua as a library named
 * "UnityEngine.UI.Slider.Direction", where each entry is a callback that pushes one enum value
 * onto the Lua stack, along with IntToEnum for converting a number. Register must be called on a
 * Lua state before scripts can read these entries.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_Slider_DirectionWrap
{
	public UnityEngine_UI_Slider_DirectionWrap()
	{
	}

	/// <summary>
	/// Each name here is the key Lua scripts use, and it is paired with the callback that
	/// RegisterLib binds to it.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("LeftToRight", GetLeftToRight),
		new LuaMethod("RightToLeft", GetRightToLeft),
		new LuaMethod("BottomToTop", GetBottomToTop),
		new LuaMethod("TopToBottom", GetTopToBottom),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Slider.Direction", typeof(UnityEngine.UI.Slider.Direction), enums);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLeftToRight(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Slider.Direction.LeftToRight);
		// Returning 1 tells Lua that exactly one result was pushed.
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetRightToLeft(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Slider.Direction.RightToLeft);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetBottomToTop(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Slider.Direction.BottomToTop);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetTopToBottom(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Slider.Direction.TopToBottom);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Reads argument 1 as a Lua number and truncates it toward zero, so 2.7 becomes 2 before
		// the enum cast.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.Slider.Direction o = (UnityEngine.UI.Slider.Direction)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
