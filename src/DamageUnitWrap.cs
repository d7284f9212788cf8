/*
 * Exposes the DamageUnit component to Lua scripts through the LuaInterface binding layer. Register
 * builds a table of callable methods and a table of property accessors, then hands both to
 * LuaScriptMgr.RegisterLib under the Lua name DamageUnit, with BattleUnit named as the base type.
 * Every callback has the Lua C-function shape: it reads its arguments from the stack of the given
 * Lua state, forwards them to the DamageUnit instance, pushes any result and returns how many
 * values it pushed. The property getters and setters share one guard that raises a Lua error when
 * the target object cannot be resolved. Overloaded methods choose a C# overload by argument count,
 * and by argument types where two overloads share a count.
 */
using System;
using LuaInterface;

public class DamageUnitWrap
{
	/// <summary>
	/// Cached Type returned to Lua by GetClassType, so each call pushes this same Type object.
	/// </summary>
	private static Type classType = typeof(DamageUnit);
	
	/// <summary>
	/// Must run for a Lua state before its scripts can reach any member below. The strings in both
	/// tables are the names Lua code uses, so renaming one breaks scripts even when the C# member
	/// is unchanged.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs a Lua-visible name with its static callback. New is bound to a callback
		// that always raises an error, and __eq installs Lua_Eq as the equality metamethod, so
		// Lua's == on two wrapped values is decided there.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("TriggerHPPerEvent", TriggerHPPerEvent),
			new LuaMethod("GetHitTargetType", GetHitTargetType),
			new LuaMethod("CauseDamage", CauseDamage),
			new LuaMethod("CauseDamageIgnoreDefense", CauseDamageIgnoreDefense),
			new LuaMethod("CauseSkill", CauseSkill),
			new LuaMethod("SetBuffer", SetBuffer),
			new LuaMethod("SetBuffers", SetBuffers),
			new LuaMethod("ClearBufferByID", ClearBufferByID),
			new LuaMethod("HasBuffer", HasBuffer),
			new LuaMethod("ClearBuffer", ClearBuffer),
			new LuaMethod("ClearAllBuffer", ClearAllBuffer),
			new LuaMethod("FixedRun", FixedRun),
			new LuaMethod("LoadUnit", LoadUnit),
			new LuaMethod("DeleteThis", DeleteThis),
			new LuaMethod("GetEnegryReward", GetEnegryReward),
			new LuaMethod("Enenegy", Enenegy),
			new LuaMethod("GetDefence", GetDefence),
			new LuaMethod("GetBulletSpeedDT", GetBulletSpeedDT),
			new LuaMethod("GetAnimSpeed", GetAnimSpeed),
			new LuaMethod("HeaderOffsetInfo", HeaderOffsetInfo),
			new LuaMethod("HeaderIconInfo", HeaderIconInfo),
			new LuaMethod("Kill", Kill),
			new LuaMethod("SetBlinking", SetBlinking),
			new LuaMethod("SetTargetBlinking", SetTargetBlinking),
			new LuaMethod("Blink", Blink),
			new LuaMethod("GetAllDamagesOfLastTime", GetAllDamagesOfLastTime),
			new LuaMethod("TriggerSkillEffect", TriggerSkillEffect),
			new LuaMethod("GetRestraintCoefficient", GetRestraintCoefficient),
			new LuaMethod("OnHurtFinish", OnHurtFinish),
			new LuaMethod("Hurt", Hurt),
			new LuaMethod("CloseHeader", CloseHeader),
			new LuaMethod("OnDie", OnDie),
			new LuaMethod("OnHurt", OnHurt),
			new LuaMethod("PlayAnimation", PlayAnimation),
			new LuaMethod("AddUIHeader", AddUIHeader),
			new LuaMethod("PlayAttackSound", PlayAttackSound),
			new LuaMethod("PlayHitSound", PlayHitSound),
			new LuaMethod("PullUnitTrigger", PullUnitTrigger),
			new LuaMethod("New", _CreateDamageUnit),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Property table: each entry names the getter Lua calls on a read and the setter it calls
		// on an assignment. A null setter makes the property read-only from Lua, which applies to
		// BufferEffect, IsDie, HPPer, IsNeedNotifyHurt and EnergyAddPerByKiller.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("hasTriggerLowHP", get_hasTriggerLowHP, set_hasTriggerLowHP),
			new LuaField("BufferEffect", get_BufferEffect, null),
			new LuaField("UnitTrigger", get_UnitTrigger, set_UnitTrigger),
			new LuaField("IsDie", get_IsDie, null),
			new LuaField("HP", get_HP, set_HP),
			new LuaField("AddHPPer", get_AddHPPer, set_AddHPPer),
			new LuaField("MaxHP", get_MaxHP, set_MaxHP),
			new LuaField("AddMaxHPPer", get_AddMaxHPPer, set_AddMaxHPPer),
			new LuaField("HPPer", get_HPPer, null),
			new LuaField("Attack", get_Attack, set_Attack),
			new LuaField("AddAttackPer", get_AddAttackPer, set_AddAttackPer),
			new LuaField("Defense", get_Defense, set_Defense),
			new LuaField("AddDefensePer", get_AddDefensePer, set_AddDefensePer),
			new LuaField("Dodge", get_Dodge, set_Dodge),
			new LuaField("AddDodgePer", get_AddDodgePer, set_AddDodgePer),
			new LuaField("Hit", get_Hit, set_Hit),
			new LuaField("AddHitPer", get_AddHitPer, set_AddHitPer),
			new LuaField("Penetrating", get_Penetrating, set_Penetrating),
			new LuaField("AddPenetratingPer", get_AddPenetratingPer, set_AddPenetratingPer),
			new LuaField("Speed", get_Speed, set_Speed),
			new LuaField("AddSpeedPer", get_AddSpeedPer, set_AddSpeedPer),
			new LuaField("CD", get_CD, set_CD),
			new LuaField("AddCDPer", get_AddCDPer, set_AddCDPer),
			new LuaField("InnerCD", get_InnerCD, set_InnerCD),
			new LuaField("AddInnerCDPer", get_AddInnerCDPer, set_AddInnerCDPer),
			new LuaField("DamageReduction", get_DamageReduction, set_DamageReduction),
			new LuaField("DamageReductionPer", get_DamageReductionPer, set_DamageReductionPer),
			new LuaField("Silence", get_Silence, set_Silence),
			new LuaField("BulletSpeed", get_BulletSpeed, set_BulletSpeed),
			new LuaField("BulletSpeedPer", get_BulletSpeedPer, set_BulletSpeedPer),
			new LuaField("MinAttackDistance", get_MinAttackDistance, set_MinAttackDistance),
			new LuaField("MinAttackDistancePer", get_MinAttackDistancePer, set_MinAttackDistancePer),
			new LuaField("MaxAttackDistance", get_MaxAttackDistance, set_MaxAttackDistance),
			new LuaField("MaxAttackDistancePer", get_MaxAttackDistancePer, set_MaxAttackDistancePer),
			new LuaField("EnergyAddPer", get_EnergyAddPer, set_EnergyAddPer),
			new LuaField("DamageDrain", get_DamageDrain, set_DamageDrain),
			new LuaField("IsNeedNotifyHurt", get_IsNeedNotifyHurt, null),
			new LuaField("BattleHeader", get_BattleHeader, set_BattleHeader),
			new LuaField("Bubble", get_Bubble, set_Bubble),
			new LuaField("FlyBuffIcon", get_FlyBuffIcon, set_FlyBuffIcon),
			new LuaField("Killer", get_Killer, set_Killer),
			new LuaField("EnergyAddPerByKiller", get_EnergyAddPerByKiller, null),
		};

		// Registers the class under the global Lua name DamageUnit, attaching both tables and
		// linking it to the BattleUnit registration as its base type.
		LuaScriptMgr.RegisterLib(L, "DamageUnit", typeof(DamageUnit), regs, fields, typeof(BattleUnit));
	}

	/// <summary>
	/// MonoPInvokeCallback marks a static method that native Lua code calls back into;
	/// ahead-of-time compiled Mono builds need it to produce a native entry point. Every callback
	/// in this class carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDamageUnit(IntPtr L)
	{
		// Bound to DamageUnit.New, so a script cannot construct a DamageUnit; luaL_error raises a
		// Lua error carrying this message, and the return below only satisfies the C# signature.
		LuaDLL.luaL_error(L, "DamageUnit class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached System.Type and reports one result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter pattern shared by every get_ method: resolve slot 1, reject a missing object with a
	/// Lua error, then push one value and return 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hasTriggerLowHP(IntPtr L)
	{
		// Slot 1 holds the value being indexed, the obj in obj.hasTriggerLowHP. GetLuaObject maps
		// it back to its C# object, and a null result passes through the cast as null.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			// With no object found, the Lua type picks the message: a plain table means the name
			// was looked up on something that is not a bound object, and anything else is reported
			// like indexing nil.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				// luaL_error raises a Lua error and, in the standard Lua C API, does not return,
				// so the push below runs only with a non-null obj.
				LuaDLL.luaL_error(L, "unknown member name hasTriggerLowHP");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hasTriggerLowHP on a nil value");
			}
		}

		// The bool is pushed as a Lua boolean; the return value 1 tells Lua that one result sits
		// on the stack.
		LuaScriptMgr.Push(L, obj.hasTriggerLowHP);
		return 1;
	}

	/// <summary>
	/// Read-only from Lua, because the field table registers no setter for BufferEffect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BufferEffect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BufferEffect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BufferEffect on a nil value");
			}
		}

		// PushObject wraps the value as a generic object reference instead of going through a
		// typed Push overload.
		LuaScriptMgr.PushObject(L, obj.BufferEffect);
		return 1;
	}

	/// <summary>
	/// Paired with set_UnitTrigger, which assigns a whole trigger map from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UnitTrigger(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UnitTrigger");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UnitTrigger on a nil value");
			}
		}

		// The trigger dictionary also goes out through PushObject as an object reference, so Lua
		// scripts receive the map itself, not a converted Lua table.
		LuaScriptMgr.PushObject(L, obj.UnitTrigger);
		return 1;
	}

	/// <summary>
	/// Read-only from Lua: IsDie has no setter in the field table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsDie(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsDie");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsDie on a nil value");
			}
		}

		// Pushed as a Lua boolean.
		LuaScriptMgr.Push(L, obj.IsDie);
		return 1;
	}

	/// <summary>
	/// HP reads back whatever DamageUnit reports; writes go through set_HP, which converts to int
	/// first.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HP(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HP");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HP on a nil value");
			}
		}

		// Because set_HP truncates, a script that assigns 99.9 hands 99 to DamageUnit, so reads
		// never return the fractional part.
		LuaScriptMgr.Push(L, obj.HP);
		return 1;
	}

	/// <summary>
	/// Int-converted stat, like HP.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AddHPPer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AddHPPer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AddHPPer on a nil value");
			}
		}

		// set_AddHPPer converts to int, so a fractional percentage from Lua such as 12.5 arrives
		// as 12.
		LuaScriptMgr.Push(L, obj.AddHPPer);
		return 1;
	}

	/// <summary>
	/// MaxHP getter; its setter truncates to int in the same way as set_HP.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxHP(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MaxHP");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MaxHP on a nil value");
			}
		}

		// Pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.MaxHP);
		return 1;
	}

	/// <summary>
	/// Percentage bonus to MaxHP, written back through an int conversion.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AddMaxHPPer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AddMaxHPPer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AddMaxHPPer on a nil value");
			}
		}

		// Pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.AddMaxHPPer);
		return 1;
	}

	/// <summary>
	/// Read-only from Lua; HPPer has no setter in the field table, so its value comes only from
	/// DamageUnit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HPPer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HPPer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HPPer on a nil value");
			}
		}

		// Pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.HPPer);
		return 1;
	}

	/// <summary>
	/// Attack getter; writes go through set_Attack with an int conversion.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Attack(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Attack");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Attack on a nil value");
			}
		}

		// Pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.Attack);
		return 1;
	}

	/// <summary>
	/// Percentage bonus to Attack; its setter truncates to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AddAttackPer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AddAttackPer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AddAttackPer on a nil value");
			}
		}

		// Pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.AddAttackPer);
		return 1;
	}

	/// <summary>
	/// Defense getter, paired with the int-converting set_Defense.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Defense(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Defense");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Defense on a nil value");
			}
		}

		// Pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.Defense);
		return 1;
	}

	/// <summary>
	/// Percentage bonus to Defense, int on write.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AddDefensePer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AddDefensePer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AddDefensePer on a nil value");
			}
		}

		// Pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.AddDefensePer);
		return 1;
	}

	/// <summary>
	/// Dodge getter; set_Dodge truncates to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Dodge(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Dodge");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Dodge on a nil value");
			}
		}

		// Pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.Dodge);
		return 1;
	}

	/// <summary>
	/// Percentage bonus to Dodge, int on write.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AddDodgePer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AddDodgePer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AddDodgePer on a nil value");
			}
		}

		// Pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.AddDodgePer);
		return 1;
	}

	/// <summary>
	/// Hit getter; set_Hit truncates to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Hit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Hit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Hit on a nil value");
			}
		}

		// Pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.Hit);
		return 1;
	}

	/// <summary>
	/// Percentage bonus to Hit, int on write.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AddHitPer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AddHitPer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AddHitPer on a nil value");
			}
		}

		// Pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.AddHitPer);
		return 1;
	}

	/// <summary>
	/// Penetrating getter; its setter truncates to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Penetrating(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Penetrating");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Penetrating on a nil value");
			}
		}

		// Pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.Penetrating);
		return 1;
	}

	/// <summary>
	/// AddPenetratingPer is the last of the int-converted stats; the stats from Speed onward are
	/// written as float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AddPenetratingPer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AddPenetratingPer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AddPenetratingPer on a nil value");
			}
		}

		// Pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.AddPenetratingPer);
		return 1;
	}

	/// <summary>
	/// First of the float stats: set_Speed narrows the Lua double to float instead of truncating to
	/// an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Speed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Speed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Speed on a nil value");
			}
		}

		// Pushed as a Lua number; a value such as 1.25 written from Lua keeps its fraction.
		LuaScriptMgr.Push(L, obj.Speed);
		return 1;
	}

	/// <summary>
	/// Float percentage bonus to Speed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AddSpeedPer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AddSpeedPer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AddSpeedPer on a nil value");
			}
		}

		// Pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.AddSpeedPer);
		return 1;
	}

	/// <summary>
	/// CD getter; set_CD stores the value as float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CD(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CD");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CD on a nil value");
			}
		}

		// Pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.CD);
		return 1;
	}

	/// <summary>
	/// Float percentage bonus to CD.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AddCDPer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AddCDPer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AddCDPer on a nil value");
			}
		}

		// Pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.AddCDPer);
		return 1;
	}

	/// <summary>
	/// InnerCD getter, a float stat separate from CD.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_InnerCD(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name InnerCD");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index InnerCD on a nil value");
			}
		}

		// Pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.InnerCD);
		return 1;
	}

	/// <summary>
	/// Float percentage bonus to InnerCD.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AddInnerCDPer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AddInnerCDPer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AddInnerCDPer on a nil value");
			}
		}

		// Pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.AddInnerCDPer);
		return 1;
	}

	/// <summary>
	/// DamageReduction getter; its setter writes a float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DamageReduction(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DamageReduction");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DamageReduction on a nil value");
			}
		}

		// Pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.DamageReduction);
		return 1;
	}

	/// <summary>
	/// Float stat paired with DamageReduction.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DamageReductionPer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DamageReductionPer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DamageReductionPer on a nil value");
			}
		}

		// Pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.DamageReductionPer);
		return 1;
	}

	/// <summary>
	/// Silence is a flag; set_Silence reads the new value with GetBoolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Silence(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Silence");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Silence on a nil value");
			}
		}

		// Pushed as a Lua boolean.
		LuaScriptMgr.Push(L, obj.Silence);
		return 1;
	}

	/// <summary>
	/// BulletSpeed getter, a float stat.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BulletSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BulletSpeed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BulletSpeed on a nil value");
			}
		}

		// Pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.BulletSpeed);
		return 1;
	}

	/// <summary>
	/// Float percentage stat paired with BulletSpeed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BulletSpeedPer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BulletSpeedPer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BulletSpeedPer on a nil value");
			}
		}

		// Pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.BulletSpeedPer);
		return 1;
	}

	/// <summary>
	/// MinAttackDistance getter, a float stat.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MinAttackDistance(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MinAttackDistance");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MinAttackDistance on a nil value");
			}
		}

		// Pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.MinAttackDistance);
		return 1;
	}

	/// <summary>
	/// Float percentage paired with MinAttackDistance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MinAttackDistancePer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MinAttackDistancePer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MinAttackDistancePer on a nil value");
			}
		}

		// Pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.MinAttackDistancePer);
		return 1;
	}

	/// <summary>
	/// MaxAttackDistance getter, a float stat.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxAttackDistance(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MaxAttackDistance");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MaxAttackDistance on a nil value");
			}
		}

		// Pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.MaxAttackDistance);
		return 1;
	}

	/// <summary>
	/// Float percentage paired with MaxAttackDistance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxAttackDistancePer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MaxAttackDistancePer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MaxAttackDistancePer on a nil value");
			}
		}

		// Pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.MaxAttackDistancePer);
		return 1;
	}

	/// <summary>
	/// EnergyAddPer getter; the setter narrows to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EnergyAddPer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name EnergyAddPer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index EnergyAddPer on a nil value");
			}
		}

		// Pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.EnergyAddPer);
		return 1;
	}

	/// <summary>
	/// DamageDrain sits among the float stats but set_DamageDrain converts to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DamageDrain(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DamageDrain");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DamageDrain on a nil value");
			}
		}

		// Pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.DamageDrain);
		return 1;
	}

	/// <summary>
	/// Read-only from Lua: no setter is registered for IsNeedNotifyHurt.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsNeedNotifyHurt(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsNeedNotifyHurt");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsNeedNotifyHurt on a nil value");
			}
		}

		// Pushed as a Lua boolean.
		LuaScriptMgr.Push(L, obj.IsNeedNotifyHurt);
		return 1;
	}

	/// <summary>
	/// Unity component reference; set_BattleHeader fetches a replacement as a BattleHeader.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BattleHeader(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BattleHeader");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BattleHeader on a nil value");
			}
		}

		// The typed Push overload for the component is used here, unlike the PushObject calls for
		// BufferEffect and UnitTrigger.
		LuaScriptMgr.Push(L, obj.BattleHeader);
		return 1;
	}

	/// <summary>
	/// Bubble is typed as BattleHeader, the same type as the BattleHeader property.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Bubble(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Bubble");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Bubble on a nil value");
			}
		}

		// Pushed through the same overload as BattleHeader.
		LuaScriptMgr.Push(L, obj.Bubble);
		return 1;
	}

	/// <summary>
	/// FlyBuffIcon is also typed as BattleHeader.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FlyBuffIcon(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FlyBuffIcon");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FlyBuffIcon on a nil value");
			}
		}

		// Pushed through the same overload as BattleHeader.
		LuaScriptMgr.Push(L, obj.FlyBuffIcon);
		return 1;
	}

	/// <summary>
	/// Killer holds another DamageUnit and can be assigned from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Killer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Killer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Killer on a nil value");
			}
		}

		// Pushes the killing unit, which Lua sees as another DamageUnit.
		LuaScriptMgr.Push(L, obj.Killer);
		return 1;
	}

	/// <summary>
	/// Read-only from Lua; EnergyAddPerByKiller has no setter in the field table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EnergyAddPerByKiller(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name EnergyAddPerByKiller");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index EnergyAddPerByKiller on a nil value");
			}
		}

		// Pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.EnergyAddPerByKiller);
		return 1;
	}

	/// <summary>
	/// Setter pattern shared by every set_ method: the same slot 1 guard as the getters, then the
	/// new value is read from slot 3 and assigned, returning 0 because an assignment yields no Lua
	/// results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_hasTriggerLowHP(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			// Same guard as in the getters, so a failed assignment reports the same two messages
			// as a failed read.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hasTriggerLowHP");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hasTriggerLowHP on a nil value");
			}
		}

		// Slot 3 holds the assigned value, slot 2 the property name already matched by the
		// binding, which is why every setter reads index 3.
		obj.hasTriggerLowHP = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Replaces the trigger map of the unit from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UnitTrigger(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UnitTrigger");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UnitTrigger on a nil value");
			}
		}

		// GetNetObject fetches slot 3 as the exact Dictionary<TriggerItemType,
		// List<UnitTriggerItem>> type, and the whole map is assigned in one step rather than
		// entries being merged.
		obj.UnitTrigger = (System.Collections.Generic.Dictionary<TriggerItemType,System.Collections.Generic.List<UnitTriggerItem>>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<TriggerItemType, System.Collections.Generic.List<UnitTriggerItem>>));
		return 0;
	}

	/// <summary>
	/// Int setter; the same conversion is used by every int stat up to AddPenetratingPer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HP(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HP");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HP on a nil value");
			}
		}

		// The (int) cast truncates toward zero: 12.9 becomes 12 and -3.7 becomes -3.
		obj.HP = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Int setter for the HP percentage bonus.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AddHPPer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AddHPPer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AddHPPer on a nil value");
			}
		}

		// Truncated like HP: 7.9 becomes 7.
		obj.AddHPPer = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Int setter for MaxHP.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MaxHP(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MaxHP");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MaxHP on a nil value");
			}
		}

		// Fractions are dropped before DamageUnit sees the value.
		obj.MaxHP = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Int setter for the MaxHP percentage bonus.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AddMaxHPPer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AddMaxHPPer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AddMaxHPPer on a nil value");
			}
		}

		// Truncated toward zero.
		obj.AddMaxHPPer = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Int setter for Attack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Attack(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Attack");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Attack on a nil value");
			}
		}

		// Truncated toward zero.
		obj.Attack = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Int setter for the Attack percentage bonus.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AddAttackPer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AddAttackPer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AddAttackPer on a nil value");
			}
		}

		// Truncated toward zero.
		obj.AddAttackPer = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Int setter for Defense.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Defense(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Defense");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Defense on a nil value");
			}
		}

		// Truncated toward zero.
		obj.Defense = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Int setter for the Defense percentage bonus.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AddDefensePer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AddDefensePer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AddDefensePer on a nil value");
			}
		}

		// Truncated toward zero.
		obj.AddDefensePer = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Int setter for Dodge.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Dodge(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Dodge");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Dodge on a nil value");
			}
		}

		// Truncated toward zero.
		obj.Dodge = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Int setter for the Dodge percentage bonus.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AddDodgePer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AddDodgePer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AddDodgePer on a nil value");
			}
		}

		// Truncated toward zero.
		obj.AddDodgePer = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Int setter for Hit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Hit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Hit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Hit on a nil value");
			}
		}

		// Truncated toward zero.
		obj.Hit = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Int setter for the Hit percentage bonus.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AddHitPer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AddHitPer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AddHitPer on a nil value");
			}
		}

		// Truncated toward zero.
		obj.AddHitPer = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Int setter for Penetrating.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Penetrating(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Penetrating");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Penetrating on a nil value");
			}
		}

		// Truncated toward zero.
		obj.Penetrating = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Int setter for the Penetrating percentage bonus.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AddPenetratingPer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AddPenetratingPer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AddPenetratingPer on a nil value");
			}
		}

		// Truncated toward zero.
		obj.AddPenetratingPer = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// First float setter; the stats through EnergyAddPer use the same narrowing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Speed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Speed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Speed on a nil value");
			}
		}

		// The (float) cast narrows the Lua double, keeping fractions such as 0.75 but possibly
		// losing precision on very long decimals.
		obj.Speed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Float setter for the Speed percentage bonus.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AddSpeedPer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AddSpeedPer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AddSpeedPer on a nil value");
			}
		}

		// Narrowed from double to float.
		obj.AddSpeedPer = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Float setter for CD.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CD(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CD");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CD on a nil value");
			}
		}

		// Narrowed from double to float.
		obj.CD = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Float setter for the CD percentage bonus.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AddCDPer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AddCDPer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AddCDPer on a nil value");
			}
		}

		// Narrowed from double to float.
		obj.AddCDPer = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Float setter for InnerCD.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_InnerCD(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name InnerCD");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index InnerCD on a nil value");
			}
		}

		// Narrowed from double to float.
		obj.InnerCD = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Float setter for the InnerCD percentage bonus.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AddInnerCDPer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AddInnerCDPer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AddInnerCDPer on a nil value");
			}
		}

		// Narrowed from double to float.
		obj.AddInnerCDPer = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Float setter for DamageReduction.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DamageReduction(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DamageReduction");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DamageReduction on a nil value");
			}
		}

		// Narrowed from double to float.
		obj.DamageReduction = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Float setter for DamageReductionPer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DamageReductionPer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DamageReductionPer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DamageReductionPer on a nil value");
			}
		}

		// Narrowed from double to float.
		obj.DamageReductionPer = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Boolean setter for the Silence flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Silence(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Silence");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Silence on a nil value");
			}
		}

		// GetBoolean reads slot 3 as a Lua boolean.
		obj.Silence = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Float setter for BulletSpeed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BulletSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BulletSpeed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BulletSpeed on a nil value");
			}
		}

		// Narrowed from double to float.
		obj.BulletSpeed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Float setter for BulletSpeedPer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BulletSpeedPer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BulletSpeedPer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BulletSpeedPer on a nil value");
			}
		}

		// Narrowed from double to float.
		obj.BulletSpeedPer = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Float setter for MinAttackDistance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MinAttackDistance(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MinAttackDistance");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MinAttackDistance on a nil value");
			}
		}

		// Narrowed from double to float.
		obj.MinAttackDistance = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Float setter for MinAttackDistancePer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MinAttackDistancePer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MinAttackDistancePer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MinAttackDistancePer on a nil value");
			}
		}

		// Narrowed from double to float.
		obj.MinAttackDistancePer = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Float setter for MaxAttackDistance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MaxAttackDistance(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MaxAttackDistance");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MaxAttackDistance on a nil value");
			}
		}

		// Narrowed from double to float.
		obj.MaxAttackDistance = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Float setter for MaxAttackDistancePer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MaxAttackDistancePer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MaxAttackDistancePer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MaxAttackDistancePer on a nil value");
			}
		}

		// Narrowed from double to float.
		obj.MaxAttackDistancePer = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Float setter for EnergyAddPer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EnergyAddPer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name EnergyAddPer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index EnergyAddPer on a nil value");
			}
		}

		// Narrowed from double to float.
		obj.EnergyAddPer = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Int setter, unlike the float stats around it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DamageDrain(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DamageDrain");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DamageDrain on a nil value");
			}
		}

		// The (int) cast drops the fraction, so 0.5 assigned from Lua becomes 0 and 2.9 becomes 2.
		obj.DamageDrain = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Assigns a Unity component fetched from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BattleHeader(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BattleHeader");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BattleHeader on a nil value");
			}
		}

		// GetUnityObject fetches slot 3 as a BattleHeader component.
		obj.BattleHeader = (BattleHeader)LuaScriptMgr.GetUnityObject(L, 3, typeof(BattleHeader));
		return 0;
	}

	/// <summary>
	/// Bubble is set with the same BattleHeader type as BattleHeader.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Bubble(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Bubble");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Bubble on a nil value");
			}
		}

		// Same fetch as set_BattleHeader.
		obj.Bubble = (BattleHeader)LuaScriptMgr.GetUnityObject(L, 3, typeof(BattleHeader));
		return 0;
	}

	/// <summary>
	/// FlyBuffIcon is set with the BattleHeader type as well.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FlyBuffIcon(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FlyBuffIcon");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FlyBuffIcon on a nil value");
			}
		}

		// Same fetch as set_BattleHeader.
		obj.FlyBuffIcon = (BattleHeader)LuaScriptMgr.GetUnityObject(L, 3, typeof(BattleHeader));
		return 0;
	}

	/// <summary>
	/// Assigns the killing unit from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Killer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DamageUnit obj = (DamageUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Killer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Killer on a nil value");
			}
		}

		// GetUnityObject fetches slot 3 as a DamageUnit, the same component type as the receiver.
		obj.Killer = (DamageUnit)LuaScriptMgr.GetUnityObject(L, 3, typeof(DamageUnit));
		return 0;
	}

	/// <summary>
	/// Method pattern: fixed-arity methods check the total argument count, resolve the receiver
	/// from slot 1, convert the remaining slots and forward the call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TriggerHPPerEvent(IntPtr L)
	{
		// CheckArgsCount counts self, so 1 means a call of the form unit:TriggerHPPerEvent() with
		// no further arguments.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetUnityObjectSelf resolves slot 1, the colon-call receiver, to the DamageUnit instance.
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		obj.TriggerHPPerEvent();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHitTargetType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		// The HitTargetType result is pushed as the single return value.
		HitTargetType o = obj.GetHitTargetType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CauseDamage(IntPtr L)
	{
		// Four slots, self plus three arguments: unit:CauseDamage(a, b, target).
		LuaScriptMgr.CheckArgsCount(L, 4);
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		// Both numbers are converted from double to uint with the fraction dropped, so 150.8
		// becomes 150.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 3);
		// The target is fetched as another DamageUnit component from slot 4.
		DamageUnit arg2 = (DamageUnit)LuaScriptMgr.GetUnityObject(L, 4, typeof(DamageUnit));
		obj.CauseDamage(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CauseDamageIgnoreDefense(IntPtr L)
	{
		// Three slots, self plus an amount and a target, the same as CauseDamage without its
		// second number.
		LuaScriptMgr.CheckArgsCount(L, 3);
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		// Converted to uint with the fraction dropped.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		DamageUnit arg1 = (DamageUnit)LuaScriptMgr.GetUnityObject(L, 3, typeof(DamageUnit));
		obj.CauseDamageIgnoreDefense(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CauseSkill(IntPtr L)
	{
		// Self plus one number.
		LuaScriptMgr.CheckArgsCount(L, 2);
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		// The number is converted to uint with the fraction dropped before CauseSkill runs.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		obj.CauseSkill(arg0);
		return 0;
	}

	/// <summary>
	/// Overloaded: the argument count, then the type of slot 4, picks one of three SetBuffer
	/// overloads.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBuffer(IntPtr L)
	{
		// lua_gettop gives the total argument count including self.
		int count = LuaDLL.lua_gettop(L);

		// Three arguments call the (string, int) overload without a prior CheckTypes call; the
		// conversion helpers read slots 2 and 3 directly.
		if (count == 3)
		{
			DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			obj.SetBuffer(arg0, arg1);
			return 0;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(DamageUnit), typeof(int), typeof(int), typeof(LuaInterface.LuaTable)))
		{
			// CheckTypes confirmed slot 4 is a Lua table, which GetVector3 reads as a Vector3 for
			// the (int, int, Vector3) overload.
			DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
			// lua_tonumber reads the slots directly because CheckTypes already accepted them as
			// int; the cast drops fractions.
			int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
			UnityEngine.Vector3 arg2 = LuaScriptMgr.GetVector3(L, 4);
			obj.SetBuffer(arg0, arg1, arg2);
			return 0;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(DamageUnit), typeof(int), typeof(int), typeof(bool)))
		{
			// Four arguments ending in a boolean select the (int, int, bool) overload.
			DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
			int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
			// Slot 4 was already checked as a boolean, so lua_toboolean reads it directly.
			bool arg2 = LuaDLL.lua_toboolean(L, 4);
			obj.SetBuffer(arg0, arg1, arg2);
			return 0;
		}
		
		// Reached for any count other than 3 or 4, or for four arguments whose last is neither a
		// table nor a boolean.
		LuaDLL.luaL_error(L, "invalid arguments to method: DamageUnit.SetBuffer");
		return 0;
	}

	/// <summary>
	/// Overloaded by count only; neither branch checks types.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBuffers(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Three arguments pass a string and an int truncated from the Lua number.
		if (count == 3)
		{
			DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			obj.SetBuffers(arg0, arg1);
			return 0;
		}
		else if (count == 4)
		{
			// Any four-argument call takes the Vector3 form, with slot 4 read by GetVector3.
			DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			UnityEngine.Vector3 arg2 = LuaScriptMgr.GetVector3(L, 4);
			obj.SetBuffers(arg0, arg1, arg2);
			return 0;
		}
		
		// Reached only when the count is neither 3 nor 4.
		LuaDLL.luaL_error(L, "invalid arguments to method: DamageUnit.SetBuffers");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearBufferByID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		// The ID is converted to uint with the fraction dropped.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		obj.ClearBufferByID(arg0);
		return 0;
	}

	/// <summary>
	/// Overloaded on the type of slot 2, with one boolean result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasBuffer(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The string test runs first, so an argument that passes both checks reaches the string
		// overload.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(DamageUnit), typeof(string)))
		{
			DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
			string arg0 = LuaScriptMgr.GetString(L, 2);
			bool o = obj.HasBuffer(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(DamageUnit), typeof(int)))
		{
			// Numeric form: slot 2 passed the int check and is read with lua_tonumber.
			DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
			int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
			// Either branch pushes the bool result and returns 1.
			bool o = obj.HasBuffer(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		
		// Reached when the count is not 2 or slot 2 fails both type checks.
		LuaDLL.luaL_error(L, "invalid arguments to method: DamageUnit.HasBuffer");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearBuffer(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Same dispatch as HasBuffer: the string overload is tried before the int overload.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(DamageUnit), typeof(string)))
		{
			DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
			string arg0 = LuaScriptMgr.GetString(L, 2);
			obj.ClearBuffer(arg0);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(DamageUnit), typeof(int)))
		{
			// Numeric form, truncated to int.
			DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
			int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
			obj.ClearBuffer(arg0);
			return 0;
		}
		
		// Reached when the count is not 2 or slot 2 fails both type checks.
		LuaDLL.luaL_error(L, "invalid arguments to method: DamageUnit.ClearBuffer");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearAllBuffer(IntPtr L)
	{
		// Takes only self and returns nothing to Lua.
		LuaScriptMgr.CheckArgsCount(L, 1);
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		obj.ClearAllBuffer();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FixedRun(IntPtr L)
	{
		// Takes only self and forwards to DamageUnit.FixedRun.
		LuaScriptMgr.CheckArgsCount(L, 1);
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		obj.FixedRun();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadUnit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		// GetVarObject passes slot 2 as an untyped object, leaving its interpretation to
		// DamageUnit.LoadUnit.
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.LoadUnit(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeleteThis(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Forwards to DamageUnit.DeleteThis on the resolved receiver.
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		obj.DeleteThis();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnegryReward(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		// The uint result is pushed as a Lua number.
		uint o = obj.GetEnegryReward();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Enenegy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Forwards to DamageUnit.Enenegy with no arguments and no results.
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		obj.Enenegy();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDefence(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		// The uint result is pushed as a Lua number.
		uint o = obj.GetDefence();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBulletSpeedDT(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		// The float result is pushed as a Lua number.
		float o = obj.GetBulletSpeedDT();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAnimSpeed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		// The float result is pushed as a Lua number.
		float o = obj.GetAnimSpeed();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HeaderOffsetInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		// The string result is pushed as a Lua string.
		string o = obj.HeaderOffsetInfo();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HeaderIconInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		// The string result is pushed as a Lua string.
		string o = obj.HeaderIconInfo();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Kill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Forwards to DamageUnit.Kill with no arguments.
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		obj.Kill();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBlinking(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		// GetBoolean reads slot 2 as the on/off flag.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetBlinking(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTargetBlinking(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		// Same argument handling as SetBlinking, forwarded to SetTargetBlinking.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetTargetBlinking(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Blink(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		// The Lua number is narrowed to float before the call.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.Blink(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllDamagesOfLastTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		// Both Lua numbers are narrowed to float, and the uint result is pushed back as one value.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		uint o = obj.GetAllDamagesOfLastTime(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TriggerSkillEffect(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Three arguments select the (string, uint) overload.
		if (count == 3)
		{
			DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			// The number is converted to uint with the fraction dropped.
			uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 3);
			obj.TriggerSkillEffect(arg0, arg1);
			return 0;
		}
		else if (count == 4)
		{
			// Any four-argument call adds a Vector3 read from slot 4 by GetVector3, with no type
			// check first.
			DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 3);
			UnityEngine.Vector3 arg2 = LuaScriptMgr.GetVector3(L, 4);
			obj.TriggerSkillEffect(arg0, arg1, arg2);
			return 0;
		}
		
		// Reached for any count other than 3 or 4.
		LuaDLL.luaL_error(L, "invalid arguments to method: DamageUnit.TriggerSkillEffect");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRestraintCoefficient(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		// The other unit is fetched from slot 2; the float coefficient is pushed as the single
		// result.
		DamageUnit arg0 = (DamageUnit)LuaScriptMgr.GetUnityObject(L, 2, typeof(DamageUnit));
		float o = obj.GetRestraintCoefficient(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnHurtFinish(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		// DamageEvent is fetched with GetNetObject as a plain .NET object, not through the
		// Unity-object path used for components.
		DamageEvent arg0 = (DamageEvent)LuaScriptMgr.GetNetObject(L, 2, typeof(DamageEvent));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.OnHurtFinish(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Hurt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		// Fetches the DamageEvent the same way as OnHurtFinish; the float returned by Hurt is
		// pushed back to Lua.
		DamageEvent arg0 = (DamageEvent)LuaScriptMgr.GetNetObject(L, 2, typeof(DamageEvent));
		float o = obj.Hurt(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseHeader(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		// Takes only self and forwards to CloseHeader.
		obj.CloseHeader();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDie(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		// Takes only self and forwards to OnDie.
		obj.OnDie();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnHurt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		// The Lua number is narrowed to float.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.OnHurt(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		// Slot 2 is read as a string and slot 3 narrowed to float; the float result is pushed back
		// as one value.
		float o = obj.PlayAnimation(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddUIHeader(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		// Takes only self and forwards to AddUIHeader.
		obj.AddUIHeader();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayAttackSound(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		// Takes only self and forwards to PlayAttackSound.
		obj.PlayAttackSound();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayHitSound(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
		// Takes only self and forwards to PlayHitSound.
		obj.PlayHitSound();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PullUnitTrigger(IntPtr L)
	{
		// The argument count alone picks the overload.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
			// Two arguments pass a UnitTriggerItem fetched with GetNetObject.
			UnitTriggerItem arg0 = (UnitTriggerItem)LuaScriptMgr.GetNetObject(L, 2, typeof(UnitTriggerItem));
			obj.PullUnitTrigger(arg0);
			return 0;
		}
		else if (count == 3)
		{
			DamageUnit obj = (DamageUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DamageUnit");
			// Three arguments pass a trigger type and a flag: GetNetObject returns the value
			// boxed, the (int) cast unboxes it, and the result is converted to TriggerItemType.
			TriggerItemType arg0 = (TriggerItemType)(int)LuaScriptMgr.GetNetObject(L, 2, typeof(TriggerItemType));
			bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
			obj.PullUnitTrigger(arg0, arg1);
			return 0;
		}
		
		// Reached for any count other than 2 or 3.
		LuaDLL.luaL_error(L, "invalid arguments to method: DamageUnit.PullUnitTrigger");
		return 0;
	}

	/// <summary>
	/// __eq metamethod: Lua runs it when == compares two wrapped values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn any value that is not a UnityEngine.Object into null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// UnityEngine.Object overloads ==, so a destroyed object compares equal to null. Two
		// values that both fail the cast are both null here, so the comparison pushes true.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
