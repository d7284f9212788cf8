/*
 * Exposes the UnityEngine.UI.InputField.LineType enum to Lua: Register installs the getter table
 * under the enum's dotted name, each getter pushes one fixed member, and IntToEnum maps a Lua
 * number to the enum.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_InputField_LineTypeWrap {
	public UnityEngine_UI_InputField_LineTypeWrap() {}
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("SingleLine", GetSingleLine),
		new LuaMethod("MultiLineSubmit", GetMultiLineSubmit),
		new LuaMethod("MultiLineNewline", GetMultiLineNewline),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L) 
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.InputField.LineType", typeof(UnityEngine.UI.InputField.LineType), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSingleLine(IntPtr L) {
		LuaScriptMgr.Push(L, UnityEngine.UI.InputField.LineType.SingleLine);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMultiLineSubmit(IntPtr L) {
		LuaScriptMgr.Push(L, UnityEngine.UI.InputField.LineType.MultiLineSubmit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMultiLineNewline(IntPtr L) {
		LuaScriptMgr.Push(L, UnityEngine.UI.InputField.LineType.MultiLineNewline);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L) {
		// A value such as 1.8 is truncated to 1 before the cast; values outside the declared
		// members are passed through unchecked.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.InputField.LineType o = (UnityEngine.UI.InputField.LineType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
