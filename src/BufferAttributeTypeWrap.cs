/*
 * Exposes the BufferAttributeType enum to Lua as a table named BufferAttributeType. The enums
 * array lists twenty named getters, each pushing one member, and an IntToEnum entry that converts
 * a number back into the enum. None of these functions reads or changes any state; they only push
 * constants.
 */
using System;
using LuaInterface;

public class BufferAttributeTypeWrap
{
	/// <summary>
	/// Each string is the exact name Lua code writes, including the casing of Maxhp and InnerCD, so
	/// a script's BufferAttributeType.Maxhp resolves through this entry. Editing a string renames
	/// the member for every script, while renaming the C# member requires updating the getter as
	/// well.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("HP", GetHP),
		new LuaMethod("Maxhp", GetMaxhp),
		new LuaMethod("Attack", GetAttack),
		new LuaMethod("Defense", GetDefense),
		new LuaMethod("Dodge", GetDodge),
		new LuaMethod("Hit", GetHit),
		new LuaMethod("Penetrating", GetPenetrating),
		new LuaMethod("Speed", GetSpeed),
		new LuaMethod("CD", GetCD),
		new LuaMethod("InnerCD", GetInnerCD),
		new LuaMethod("DamageReduction", GetDamageReduction),
		new LuaMethod("Silence", GetSilence),
		new LuaMethod("BulletSpeed", GetBulletSpeed),
		new LuaMethod("MinAttackDistance", GetMinAttackDistance),
		new LuaMethod("MaxAttackDistance", GetMaxAttackDistance),
		new LuaMethod("EnergyAdd", GetEnergyAdd),
		new LuaMethod("DamageDrain", GetDamageDrain),
		new LuaMethod("Damage", GetDamage),
		new LuaMethod("Skill", GetSkill),
		new LuaMethod("ChangeNormalSkill", GetChangeNormalSkill),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		// The enum type is passed to RegisterLib together with the table, in the same way as every
		// other enum wrapper in this document.
		LuaScriptMgr.RegisterLib(L, "BufferAttributeType", typeof(BufferAttributeType), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHP(IntPtr L)
	{
		// Each getter pushes one value and returns 1, the number of results Lua receives.
		LuaScriptMgr.Push(L, BufferAttributeType.HP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMaxhp(IntPtr L)
	{
		LuaScriptMgr.Push(L, BufferAttributeType.Maxhp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAttack(IntPtr L)
	{
		LuaScriptMgr.Push(L, BufferAttributeType.Attack);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDefense(IntPtr L)
	{
		LuaScriptMgr.Push(L, BufferAttributeType.Defense);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDodge(IntPtr L)
	{
		LuaScriptMgr.Push(L, BufferAttributeType.Dodge);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHit(IntPtr L)
	{
		LuaScriptMgr.Push(L, BufferAttributeType.Hit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPenetrating(IntPtr L)
	{
		LuaScriptMgr.Push(L, BufferAttributeType.Penetrating);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSpeed(IntPtr L)
	{
		LuaScriptMgr.Push(L, BufferAttributeType.Speed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCD(IntPtr L)
	{
		LuaScriptMgr.Push(L, BufferAttributeType.CD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInnerCD(IntPtr L)
	{
		LuaScriptMgr.Push(L, BufferAttributeType.InnerCD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDamageReduction(IntPtr L)
	{
		LuaScriptMgr.Push(L, BufferAttributeType.DamageReduction);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSilence(IntPtr L)
	{
		LuaScriptMgr.Push(L, BufferAttributeType.Silence);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBulletSpeed(IntPtr L)
	{
		LuaScriptMgr.Push(L, BufferAttributeType.BulletSpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMinAttackDistance(IntPtr L)
	{
		LuaScriptMgr.Push(L, BufferAttributeType.MinAttackDistance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMaxAttackDistance(IntPtr L)
	{
		LuaScriptMgr.Push(L, BufferAttributeType.MaxAttackDistance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnergyAdd(IntPtr L)
	{
		LuaScriptMgr.Push(L, BufferAttributeType.EnergyAdd);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDamageDrain(IntPtr L)
	{
		LuaScriptMgr.Push(L, BufferAttributeType.DamageDrain);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDamage(IntPtr L)
	{
		LuaScriptMgr.Push(L, BufferAttributeType.Damage);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkill(IntPtr L)
	{
		LuaScriptMgr.Push(L, BufferAttributeType.Skill);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChangeNormalSkill(IntPtr L)
	{
		LuaScriptMgr.Push(L, BufferAttributeType.ChangeNormalSkill);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// IntToEnum reads argument 1 with lua_tonumber, which gives 0 for values that are neither
		// numbers nor numeric strings, and then truncates the result. IntToEnum(4.6) therefore
		// yields the member whose underlying value is 4, and an integer that matches no member
		// still produces a BufferAttributeType without any error.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		BufferAttributeType o = (BufferAttributeType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
