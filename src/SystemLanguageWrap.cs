/*
 * Maps a subset of UnityEngine.SystemLanguage values into a Lua table. Each name in enums is bound
 * to a callback that pushes the matching enum constant, and IntToEnum converts a number back into
 * the enum. Only the eleven listed languages have named entries; any other language reaches Lua
 * only through IntToEnum.
 */
using System;
using LuaInterface;

public class SystemLanguageWrap
{
	/// <summary>
	/// The table is static, so it exists before Register runs. It is passed to the RegisterLib
	/// overload that takes no field table and no base type.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Chinese", GetChinese),
		new LuaMethod("English", GetEnglish),
		new LuaMethod("French", GetFrench),
		new LuaMethod("German", GetGerman),
		new LuaMethod("Japanese", GetJapanese),
		new LuaMethod("Korean", GetKorean),
		new LuaMethod("Russian", GetRussian),
		new LuaMethod("Spanish", GetSpanish),
		new LuaMethod("ChineseSimplified", GetChineseSimplified),
		new LuaMethod("ChineseTraditional", GetChineseTraditional),
		new LuaMethod("Unknown", GetUnknown),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.SystemLanguage", typeof(UnityEngine.SystemLanguage), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChinese(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SystemLanguage.Chinese);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnglish(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SystemLanguage.English);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFrench(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SystemLanguage.French);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGerman(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SystemLanguage.German);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJapanese(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SystemLanguage.Japanese);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKorean(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SystemLanguage.Korean);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRussian(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SystemLanguage.Russian);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSpanish(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SystemLanguage.Spanish);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChineseSimplified(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SystemLanguage.ChineseSimplified);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChineseTraditional(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SystemLanguage.ChineseTraditional);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnknown(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SystemLanguage.Unknown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields a double and the int cast truncates toward zero, so 3.9 becomes 3
		// and -1.5 becomes -1.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// Casting an int to an enum does not check that a named member exists. A number outside
		// the listed languages still produces a SystemLanguage value, and that value is pushed.
		UnityEngine.SystemLanguage o = (UnityEngine.SystemLanguage)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
