/*
 * Exposes the Selectable.Transition enum to Lua: Register publishes a table whose entries each
 * push one named enum value, plus IntToEnum, which turns a Lua number into a Transition.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_Selectable_TransitionWrap
{
	/// <summary>
	/// Built once during type initialization and reused by every Register call.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("None", GetNone),
		new LuaMethod("ColorTint", GetColorTint),
		new LuaMethod("SpriteSwap", GetSpriteSwap),
		new LuaMethod("Animation", GetAnimation),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Selectable.Transition", typeof(UnityEngine.UI.Selectable.Transition), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNone(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Selectable.Transition.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetColorTint(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Selectable.Transition.ColorTint);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSpriteSwap(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Selectable.Transition.SpriteSwap);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAnimation(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Selectable.Transition.Animation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields a double, and the cast truncates it toward zero, so 2.9 becomes 2.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The enum cast does no range check, so an integer outside the named members still
		// produces a Transition value.
		UnityEngine.UI.Selectable.Transition o = (UnityEngine.UI.Selectable.Transition)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
