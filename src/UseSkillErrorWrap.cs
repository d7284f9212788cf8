/*
 * Exposes the UseSkillError enum to Lua as the library UseSkillError. Each entry in enums pairs a
 * member name with a getter that pushes that enum value. IntToEnum turns a Lua number into the
 * enum type.
 */
using System;
using LuaInterface;

public class UseSkillErrorWrap
{
	/// <summary>
	/// The names here are the keys Lua uses, and each getter pushes the matching UseSkillError
	/// member.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("kSkillUseSuccess", GetkSkillUseSuccess),
		new LuaMethod("None", GetNone),
		new LuaMethod("Skill", GetSkill),
		new LuaMethod("CD", GetCD),
		new LuaMethod("Energy", GetEnergy),
		new LuaMethod("Unknown", GetUnknown),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UseSkillError", typeof(UseSkillError), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetkSkillUseSuccess(IntPtr L)
	{
		LuaScriptMgr.Push(L, UseSkillError.kSkillUseSuccess);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNone(IntPtr L)
	{
		LuaScriptMgr.Push(L, UseSkillError.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkill(IntPtr L)
	{
		LuaScriptMgr.Push(L, UseSkillError.Skill);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCD(IntPtr L)
	{
		LuaScriptMgr.Push(L, UseSkillError.CD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnergy(IntPtr L)
	{
		LuaScriptMgr.Push(L, UseSkillError.Energy);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnknown(IntPtr L)
	{
		LuaScriptMgr.Push(L, UseSkillError.Unknown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The number is truncated to int and cast with no check that it matches a declared member,
		// so 2.7 becomes 2 and an unlisted value stays unnamed.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UseSkillError o = (UseSkillError)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
