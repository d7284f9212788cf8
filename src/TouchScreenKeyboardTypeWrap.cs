/*
 * Follows the TouchPhaseWrap pattern for UnityEngine.TouchScreenKeyboardType. Register publishes a
 * table whose entries each push one keyboard kind, and IntToEnum converts a Lua number into the
 * enum. These kinds are what TouchScreenKeyboardWrap.Open reads as its second argument.
 */
using System;
using LuaInterface;

public class TouchScreenKeyboardTypeWrap
{
	/// <summary>
	/// The table holds eight members plus IntToEnum. Adding a member to the Lua side needs both an
	/// entry here and a matching getter below.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Default", GetDefault),
		new LuaMethod("ASCIICapable", GetASCIICapable),
		new LuaMethod("NumbersAndPunctuation", GetNumbersAndPunctuation),
		new LuaMethod("URL", GetURL),
		new LuaMethod("NumberPad", GetNumberPad),
		new LuaMethod("PhonePad", GetPhonePad),
		new LuaMethod("NamePhonePad", GetNamePhonePad),
		new LuaMethod("EmailAddress", GetEmailAddress),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		// The library name carries the UnityEngine prefix, which matches the C# full type name.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.TouchScreenKeyboardType", typeof(UnityEngine.TouchScreenKeyboardType), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDefault(IntPtr L)
	{
		// Each getter takes no arguments and pushes one value, its fixed member.
		LuaScriptMgr.Push(L, UnityEngine.TouchScreenKeyboardType.Default);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASCIICapable(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TouchScreenKeyboardType.ASCIICapable);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNumbersAndPunctuation(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TouchScreenKeyboardType.NumbersAndPunctuation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetURL(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TouchScreenKeyboardType.URL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNumberPad(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TouchScreenKeyboardType.NumberPad);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPhonePad(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TouchScreenKeyboardType.PhonePad);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNamePhonePad(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TouchScreenKeyboardType.NamePhonePad);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEmailAddress(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TouchScreenKeyboardType.EmailAddress);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// A non-number reads as 0, and a fractional number is truncated toward zero, so 3.9
		// selects the same value as 3.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast is unchecked, so any integer is accepted even if no keyboard kind has that
		// value.
		UnityEngine.TouchScreenKeyboardType o = (UnityEngine.TouchScreenKeyboardType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
