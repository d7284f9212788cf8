/*
 * Exposes two Unity UI CanvasScaler enums, ScaleMode and Unit, to Lua scripts. Each wrapper class
 * builds a table of named callbacks, with one callback per enum member plus an IntToEnum
 * converter. Its Register method passes that table to LuaScriptMgr.RegisterLib under a dotted
 * library name. Every callback pushes one value onto the Lua stack and returns 1 as its result
 * count.
 */
using LuaInterface;
using System;
using UnityEngine.UI;

public class UnityEngine_UI_CanvasScaler_ScaleModeWrap
{
	public UnityEngine_UI_CanvasScaler_ScaleModeWrap()
	{
	}

	/// <summary>
	/// Each entry pairs the name Lua scripts use with the callback that yields the value, and
	/// IntToEnum sits in the same table as the member getters.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("ConstantPixelSize", GetConstantPixelSize),
		new LuaMethod("ScaleWithScreenSize", GetScaleWithScreenSize),
		new LuaMethod("ConstantPhysicalSize", GetConstantPhysicalSize),
		new LuaMethod("IntToEnum", IntToEnum)
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.CanvasScaler.ScaleMode", typeof(CanvasScaler.ScaleMode), enums);
	}

	/// <summary>
	/// The attribute marks this static method as a native callback, which Mono's ahead-of-time
	/// builds need in order to call it from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetConstantPixelSize(IntPtr L)
	{
		LuaScriptMgr.Push(L, CanvasScaler.ScaleMode.ConstantPixelSize);
		// Returning 1 tells Lua that exactly one value was pushed.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetScaleWithScreenSize(IntPtr L)
	{
		LuaScriptMgr.Push(L, CanvasScaler.ScaleMode.ScaleWithScreenSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetConstantPhysicalSize(IntPtr L)
	{
		LuaScriptMgr.Push(L, CanvasScaler.ScaleMode.ConstantPhysicalSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The first Lua argument is read as a number and truncated toward zero, so 2.7 becomes 2.
		// The enum cast does no range check, so an integer with no matching member still comes
		// back typed as ScaleMode.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		CanvasScaler.ScaleMode o = (CanvasScaler.ScaleMode)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}

public class UnityEngine_UI_CanvasScaler_UnitWrap
{
	public UnityEngine_UI_CanvasScaler_UnitWrap()
	{
	}

	/// <summary>
	/// Same layout as the ScaleMode table: five unit getters plus IntToEnum.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Centimeters", GetCentimeters),
		new LuaMethod("Millimeters", GetMillimeters),
		new LuaMethod("Inches", GetInches),
		new LuaMethod("Points", GetPoints),
		new LuaMethod("Picas", GetPicas),
		new LuaMethod("IntToEnum", IntToEnum)
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.CanvasScaler.Unit", typeof(CanvasScaler.Unit), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCentimeters(IntPtr L)
	{
		LuaScriptMgr.Push(L, CanvasScaler.Unit.Centimeters);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMillimeters(IntPtr L)
	{
		LuaScriptMgr.Push(L, CanvasScaler.Unit.Millimeters);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInches(IntPtr L)
	{
		LuaScriptMgr.Push(L, CanvasScaler.Unit.Inches);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPoints(IntPtr L)
	{
		LuaScriptMgr.Push(L, CanvasScaler.Unit.Points);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPicas(IntPtr L)
	{
		LuaScriptMgr.Push(L, CanvasScaler.Unit.Picas);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Uses the same truncating conversion and unchecked cast as the ScaleMode IntToEnum.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		CanvasScaler.Unit o = (CanvasScaler.Unit)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
