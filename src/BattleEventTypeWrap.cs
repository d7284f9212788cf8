/*
 * Exposes the BattleEventType enum to Lua as a table named BattleEventType. Each entry in the
 * enums array pairs the name Lua code writes with a getter that pushes one enum value, and
 * IntToEnum turns a plain number back into the enum. Register must run against a Lua state before
 * scripts can read BattleEventType.kFire or call IntToEnum.
 */
using System;
using LuaInterface;

public class BattleEventTypeWrap
{
	/// <summary>
	/// The string in each entry, not the C# member, is what scripts see, so changing a string
	/// renames that member for every Lua caller. KPFLeave keeps its capital K here, unlike the
	/// other entries.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("kPlaneLaunch", GetkPlaneLaunch),
		new LuaMethod("kFire", GetkFire),
		new LuaMethod("kDamage", GetkDamage),
		new LuaMethod("kSkillBuffer", GetkSkillBuffer),
		new LuaMethod("kUnitTrigger", GetkUnitTrigger),
		new LuaMethod("kUseSkill", GetkUseSkill),
		new LuaMethod("KPFLeave", GetKPFLeave),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "BattleEventType", typeof(BattleEventType), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetkPlaneLaunch(IntPtr L)
	{
		LuaScriptMgr.Push(L, BattleEventType.kPlaneLaunch);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetkFire(IntPtr L)
	{
		LuaScriptMgr.Push(L, BattleEventType.kFire);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetkDamage(IntPtr L)
	{
		LuaScriptMgr.Push(L, BattleEventType.kDamage);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetkSkillBuffer(IntPtr L)
	{
		LuaScriptMgr.Push(L, BattleEventType.kSkillBuffer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetkUnitTrigger(IntPtr L)
	{
		LuaScriptMgr.Push(L, BattleEventType.kUnitTrigger);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetkUseSkill(IntPtr L)
	{
		LuaScriptMgr.Push(L, BattleEventType.kUseSkill);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKPFLeave(IntPtr L)
	{
		LuaScriptMgr.Push(L, BattleEventType.KPFLeave);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields 0 for a value that is neither a number nor a numeric string, and the
		// int cast drops any fraction, so IntToEnum(2.9) gives the member with underlying value 2.
		// There is no range check, so an unlisted number still becomes a BattleEventType.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		BattleEventType o = (BattleEventType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
