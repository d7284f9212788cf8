/*
 * Makes the Toggle.ToggleTransition enum usable from Lua as a table of functions. None and Fade
 * push the matching enum value, and IntToEnum turns a number into the enum.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_Toggle_ToggleTransitionWrap
{
	/// <summary>
	/// Static function table that Register hands to RegisterLib.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("None", GetNone),
		new LuaMethod("Fade", GetFade),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Toggle.ToggleTransition", typeof(UnityEngine.UI.Toggle.ToggleTransition), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNone(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Toggle.ToggleTransition.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFade(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Toggle.ToggleTransition.Fade);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber reads slot 1, and the (int) cast truncates it. The enum cast does no range
		// check, so 7 yields a ToggleTransition value with no named member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.Toggle.ToggleTransition o = (UnityEngine.UI.Toggle.ToggleTransition)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
