/*
 * Publishes the two EditorStatus values to Lua as getter functions, plus IntToEnum for turning a
 * number back into the enum. The method array is static, so the same entries are passed to every
 * Lua state that calls Register.
 */
using System;
using LuaInterface;

public class EditorStatusWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Normal", GetNormal),
		new LuaMethod("Editor", GetEditor),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "EditorStatus", typeof(EditorStatus), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNormal(IntPtr L)
	{
		LuaScriptMgr.Push(L, EditorStatus.Normal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEditor(IntPtr L)
	{
		LuaScriptMgr.Push(L, EditorStatus.Editor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields 0 for a value that is not a number. The result is truncated, so 1.9
		// becomes 1.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// Casting an int to an enum does not check that a member with that value exists, so any
		// integer is accepted here.
		EditorStatus o = (EditorStatus)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
