/*
 * Exposes BufferValueType's Value, Percent and Bool members to Lua under the table name
 * BufferValueType, with IntToEnum to map a number back onto the enum.
 */
using System;
using LuaInterface;

public class BufferValueTypeWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Value", GetValue),
		new LuaMethod("Percent", GetPercent),
		new LuaMethod("Bool", GetBool),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "BufferValueType", typeof(BufferValueType), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetValue(IntPtr L)
	{
		LuaScriptMgr.Push(L, BufferValueType.Value);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPercent(IntPtr L)
	{
		LuaScriptMgr.Push(L, BufferValueType.Percent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBool(IntPtr L)
	{
		LuaScriptMgr.Push(L, BufferValueType.Bool);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The number is truncated to int and cast without a range check, so a fractional or
		// unlisted value still yields a BufferValueType.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		BufferValueType o = (BufferValueType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
