/*
 * Exposes UnityEngine.Screen to Lua, with width, height, dpi and sleepTimeout as read-write fields
 * and object as the final type argument to RegisterLib. The accessors work on Unity's static
 * Screen properties, so none of them reads an object from slot 1.
 */
using System;
using LuaInterface;

public class ScreenWrap
{
	static Type classType = typeof(UnityEngine.Screen);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUnityEngine_Screen),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("width", get_width, set_width),
			new LuaField("height", get_height, set_height),
			new LuaField("dpi", get_dpi, set_dpi),
			new LuaField("sleepTimeout", get_sleepTimeout, set_sleepTimeout),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Screen", typeof(UnityEngine.Screen), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_Screen(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// New takes no arguments; any other argument count raises a Lua error, and the function
		// then returns 0.
		if (count == 0)
		{
			UnityEngine.Screen obj = new UnityEngine.Screen();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Screen.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type of Screen, not an instance.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_width(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Screen.width);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_height(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Screen.height);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dpi(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Screen.dpi);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sleepTimeout(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Screen.sleepTimeout);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_width(IntPtr L)
	{
		// The value comes from slot 3 as a double, and the (int) cast drops the fraction toward
		// zero, so 1080.9 becomes 1080.
		UnityEngine.Screen.width = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_height(IntPtr L)
	{
		UnityEngine.Screen.height = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dpi(IntPtr L)
	{
		// dpi keeps its fraction because it is cast to float rather than int.
		UnityEngine.Screen.dpi = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sleepTimeout(IntPtr L)
	{
		UnityEngine.Screen.sleepTimeout = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
