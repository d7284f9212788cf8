/*
 * Exposes the UnityEngine.UI.InputField.ContentType enum to Lua in the same shape as the other
 * enum wrappers. Register passes the name-to-callback table to LuaScriptMgr.RegisterLib under the
 * enum's full dotted name. Each getter pushes one fixed member, and IntToEnum turns a Lua number
 * back into the enum.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_InputField_ContentTypeWrap {
	public UnityEngine_UI_InputField_ContentTypeWrap() {}
	/// <summary>
	/// The Lua-side names match the C# member names, so scripts spell them as in C#; adding a
	/// member here needs a matching getter below.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Standard", GetStandard),
		new LuaMethod("Autocorrected", GetAutocorrected),
		new LuaMethod("IntegerNumber", GetIntegerNumber),
		new LuaMethod("DecimalNumber", GetDecimalNumber),
		new LuaMethod("Alphanumeric", GetAlphanumeric),
		new LuaMethod("Name", GetName),
		new LuaMethod("EmailAddress", GetEmailAddress),
		new LuaMethod("Password", GetPassword),
		new LuaMethod("Pin", GetPin),
		new LuaMethod("Custom", GetCustom),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	/// <summary>
	/// Must run with a live Lua state before scripts can reach any of these names.
	/// </summary>
	public static void Register(IntPtr L) 
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.InputField.ContentType", typeof(UnityEngine.UI.InputField.ContentType), enums);
	}

	/// <summary>
	/// The attribute lets native Lua code call this static method back; returning 1 tells Lua that
	/// the single pushed value is the call's result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStandard(IntPtr L) {
		LuaScriptMgr.Push(L, UnityEngine.UI.InputField.ContentType.Standard);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAutocorrected(IntPtr L) {
		LuaScriptMgr.Push(L, UnityEngine.UI.InputField.ContentType.Autocorrected);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIntegerNumber(IntPtr L) {
		LuaScriptMgr.Push(L, UnityEngine.UI.InputField.ContentType.IntegerNumber);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDecimalNumber(IntPtr L) {
		LuaScriptMgr.Push(L, UnityEngine.UI.InputField.ContentType.DecimalNumber);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAlphanumeric(IntPtr L) {
		LuaScriptMgr.Push(L, UnityEngine.UI.InputField.ContentType.Alphanumeric);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetName(IntPtr L) {
		LuaScriptMgr.Push(L, UnityEngine.UI.InputField.ContentType.Name);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEmailAddress(IntPtr L) {
		LuaScriptMgr.Push(L, UnityEngine.UI.InputField.ContentType.EmailAddress);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPassword(IntPtr L) {
		LuaScriptMgr.Push(L, UnityEngine.UI.InputField.ContentType.Password);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPin(IntPtr L) {
		LuaScriptMgr.Push(L, UnityEngine.UI.InputField.ContentType.Pin);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCustom(IntPtr L) {
		LuaScriptMgr.Push(L, UnityEngine.UI.InputField.ContentType.Custom);
		return 1;
	}

	/// <summary>
	/// The double from lua_tonumber is cast to int, dropping any fraction (9.5 becomes 9), and the
	/// enum cast accepts any int, including ones outside the declared members.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L) {
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.InputField.ContentType o = (UnityEngine.UI.InputField.ContentType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
