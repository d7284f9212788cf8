/*
 * Exposes the UnityEngine.UI.InputField.InputType enum to Lua: Register installs the table of
 * named getters through LuaScriptMgr.RegisterLib, each getter pushes one member, and IntToEnum
 * converts a number argument back to the enum.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_InputField_InputTypeWrap {
	public UnityEngine_UI_InputField_InputTypeWrap() {}
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Standard", GetStandard),
		new LuaMethod("AutoCorrect", GetAutoCorrect),
		new LuaMethod("Password", GetPassword),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L) 
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.InputField.InputType", typeof(UnityEngine.UI.InputField.InputType), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStandard(IntPtr L) {
		LuaScriptMgr.Push(L, UnityEngine.UI.InputField.InputType.Standard);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAutoCorrect(IntPtr L) {
		LuaScriptMgr.Push(L, UnityEngine.UI.InputField.InputType.AutoCorrect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPassword(IntPtr L) {
		LuaScriptMgr.Push(L, UnityEngine.UI.InputField.InputType.Password);
		return 1;
	}

	/// <summary>
	/// Reads argument 1 as a number, truncates it to int and casts with no range check; a missing
	/// or non-number argument becomes 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L) {
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.InputField.InputType o = (UnityEngine.UI.InputField.InputType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
