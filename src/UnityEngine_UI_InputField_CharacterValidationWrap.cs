/*
 * Exposes the UnityEngine.UI.InputField.CharacterValidation enum to Lua as a library of callbacks,
 * one per member plus a number converter. Register hands the enums table to
 * LuaScriptMgr.RegisterLib under the enum's dotted name, and each callback then pushes one enum
 * value onto the Lua stack.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_InputField_CharacterValidationWrap {
	public UnityEngine_UI_InputField_CharacterValidationWrap() {}
	/// <summary>
	/// Pairs each Lua-visible name with its callback; IntToEnum is the only entry that reads an
	/// argument.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("None", GetNone),
		new LuaMethod("Integer", GetInteger),
		new LuaMethod("Decimal", GetDecimal),
		new LuaMethod("Alphanumeric", GetAlphanumeric),
		new LuaMethod("Name", GetName),
		new LuaMethod("EmailAddress", GetEmailAddress),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L) 
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.InputField.CharacterValidation", typeof(UnityEngine.UI.InputField.CharacterValidation), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNone(IntPtr L) {
		LuaScriptMgr.Push(L, UnityEngine.UI.InputField.CharacterValidation.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInteger(IntPtr L) {
		LuaScriptMgr.Push(L, UnityEngine.UI.InputField.CharacterValidation.Integer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDecimal(IntPtr L) {
		LuaScriptMgr.Push(L, UnityEngine.UI.InputField.CharacterValidation.Decimal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAlphanumeric(IntPtr L) {
		LuaScriptMgr.Push(L, UnityEngine.UI.InputField.CharacterValidation.Alphanumeric);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetName(IntPtr L) {
		LuaScriptMgr.Push(L, UnityEngine.UI.InputField.CharacterValidation.Name);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEmailAddress(IntPtr L) {
		LuaScriptMgr.Push(L, UnityEngine.UI.InputField.CharacterValidation.EmailAddress);
		return 1;
	}

	/// <summary>
	/// Truncates the first Lua argument and casts it without a range check, so 2.9 yields the
	/// member numbered 2; a number with no member still yields an unnamed value, and a non-number
	/// reads as 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L) {
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.InputField.CharacterValidation o = (UnityEngine.UI.InputField.CharacterValidation)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
