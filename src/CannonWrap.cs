/*
 * Exposes the Cannon component to Lua scripts: Register builds one table of named method callbacks
 * and one table of field getter/setter pairs, then hands both to LuaScriptMgr.RegisterLib with
 * DamageUnit as the base type. Each callback receives only the Lua state pointer, reads its
 * arguments from fixed stack slots, forwards the call to a Cannon instance, pushes any result and
 * returns how many values it pushed. Field accessors take the instance from slot 1 and raise a Lua
 * error when it is absent, while method wrappers first check the exact argument count, with the
 * instance counted as the first argument. Lua may not construct a Cannon, and equality is decided
 * by UnityEngine.Object comparison.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class CannonWrap
{
	/// <summary>
	/// Cached once per process and handed back unchanged by GetClassType, so scripts can get the
	/// System.Type without a lookup on each call.
	/// </summary>
	static Type classType = typeof(Cannon);

	/// <summary>
	/// The quoted strings in both tables are the names scripts actually use, so renaming a C#
	/// callback has no effect on Lua, but editing a string changes the script-facing API.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs a Lua-visible name with a static callback; "New" and "__eq" sit in the
		// same table as ordinary methods, mapped to _CreateCannon and Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("getType", getType),
			new LuaMethod("getData", getData),
			new LuaMethod("getUUID", getUUID),
			new LuaMethod("IsEMCannon", IsEMCannon),
			new LuaMethod("InitSkillSystem", InitSkillSystem),
			new LuaMethod("GetDamage", GetDamage),
			new LuaMethod("GetPenetrating", GetPenetrating),
			new LuaMethod("GetFireUnitType", GetFireUnitType),
			new LuaMethod("CastMagic", CastMagic),
			new LuaMethod("OnFire", OnFire),
			new LuaMethod("GetRestraintCoefficient", GetRestraintCoefficient),
			new LuaMethod("IsMainCannon", IsMainCannon),
			new LuaMethod("Load", Load),
			new LuaMethod("Change", Change),
			new LuaMethod("DeleteThis", DeleteThis),
			new LuaMethod("ShowEffect", ShowEffect),
			new LuaMethod("ChangeColor", ChangeColor),
			new LuaMethod("AimTarget", AimTarget),
			new LuaMethod("MineDefenseRun", MineDefenseRun),
			new LuaMethod("TorpedoDefenseRun", TorpedoDefenseRun),
			new LuaMethod("GetShipDefensePlaneFormation", GetShipDefensePlaneFormation),
			new LuaMethod("DefenseRun", DefenseRun),
			new LuaMethod("HeaderOffsetInfo", HeaderOffsetInfo),
			new LuaMethod("HeaderIconInfo", HeaderIconInfo),
			new LuaMethod("TimeHeaderOffsetInfo", TimeHeaderOffsetInfo),
			new LuaMethod("TimeHeaderIcon", TimeHeaderIcon),
			new LuaMethod("getEndTime", getEndTime),
			new LuaMethod("getUpNeedTime", getUpNeedTime),
			new LuaMethod("GetDefence", GetDefence),
			new LuaMethod("GetEnegryReward", GetEnegryReward),
			new LuaMethod("OnHurtFinish", OnHurtFinish),
			new LuaMethod("OnDie", OnDie),
			new LuaMethod("SetHitInfo", SetHitInfo),
			new LuaMethod("ShootIslandRun", ShootIslandRun),
			new LuaMethod("PlayAttackSound", PlayAttackSound),
			new LuaMethod("PlayHitSound", PlayHitSound),
			new LuaMethod("SetBlinking", SetBlinking),
			new LuaMethod("SetTargetBlinking", SetTargetBlinking),
			new LuaMethod("SetTargetSelected", SetTargetSelected),
			new LuaMethod("New", _CreateCannon),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry gives a getter and then a setter; a null setter leaves the field read-only
		// from Lua, which holds for Battery, BaseData, LevelData, FireControlSys and UnitName,
		// while the other seven fields can be assigned.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("_heriAngle", get__heriAngle, set__heriAngle),
			new LuaField("_vertAngle", get__vertAngle, set__vertAngle),
			new LuaField("_shootContext", get__shootContext, set__shootContext),
			new LuaField("Battery", get_Battery, null),
			new LuaField("BaseData", get_BaseData, null),
			new LuaField("LevelData", get_LevelData, null),
			new LuaField("ParentShip", get_ParentShip, set_ParentShip),
			new LuaField("FireControlSys", get_FireControlSys, null),
			new LuaField("TimeHeader", get_TimeHeader, set_TimeHeader),
			new LuaField("aimContext", get_aimContext, set_aimContext),
			new LuaField("UnitName", get_UnitName, null),
			new LuaField("IgnoreDieEffect", get_IgnoreDieEffect, set_IgnoreDieEffect),
		};

		// Registers everything under the global name "Cannon" and passes typeof(DamageUnit) as the
		// parent type argument, alongside the two tables built above.
		LuaScriptMgr.RegisterLib(L, "Cannon", typeof(Cannon), regs, fields, typeof(DamageUnit));
	}

	/// <summary>
	/// The attribute marks the method as a LuaCSFunction callback, which Mono ahead-of-time builds
	/// need so native Lua code can call a static managed method through a function pointer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCannon(IntPtr L)
	{
		// Raises a Lua error for any script that calls Cannon.New, so scripts only ever handle
		// Cannon instances that C# code pushes to them.
		LuaDLL.luaL_error(L, "Cannon class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type and reports one result to Lua.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__heriAngle(IntPtr L)
	{
		// Slot 1 holds the object being indexed; if it maps to some other C# type the cast throws
		// InvalidCastException, while a missing mapping leaves obj null and leads to the Lua error
		// below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Cannon obj = (Cannon)o;

		if (obj == null)
		{
			// The Lua type of slot 1 decides the message: a plain Lua table means the member name
			// was not found on it, and anything else is reported as indexing a nil value.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _heriAngle");
			else
				LuaDLL.luaL_error(L, "attempt to index _heriAngle on a nil value");
		}

		// _heriAngle is a float, so it goes out through Push and arrives in Lua as a number.
		LuaScriptMgr.Push(L, obj._heriAngle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__vertAngle(IntPtr L)
	{
		// Same lookup and null handling as get__heriAngle, applied to _vertAngle.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Cannon obj = (Cannon)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _vertAngle");
			else
				LuaDLL.luaL_error(L, "attempt to index _vertAngle on a nil value");
		}

		LuaScriptMgr.Push(L, obj._vertAngle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__shootContext(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Cannon obj = (Cannon)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _shootContext");
			else
				LuaDLL.luaL_error(L, "attempt to index _shootContext on a nil value");
		}

		// The context object is pushed with PushObject, so Lua receives the object itself, not a
		// number or a string.
		LuaScriptMgr.PushObject(L, obj._shootContext);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Battery(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Cannon obj = (Cannon)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Battery");
			else
				LuaDLL.luaL_error(L, "attempt to index Battery on a nil value");
		}

		// Battery has no setter in the field table; Lua can read it but an assignment has no
		// setter to run.
		LuaScriptMgr.PushObject(L, obj.Battery);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BaseData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Cannon obj = (Cannon)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name BaseData");
			else
				LuaDLL.luaL_error(L, "attempt to index BaseData on a nil value");
		}

		// Read-only from Lua like Battery; the value is pushed as a general object.
		LuaScriptMgr.PushObject(L, obj.BaseData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LevelData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Cannon obj = (Cannon)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name LevelData");
			else
				LuaDLL.luaL_error(L, "attempt to index LevelData on a nil value");
		}

		// Read-only from Lua; LevelData is pushed the same way as BaseData.
		LuaScriptMgr.PushObject(L, obj.LevelData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ParentShip(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Cannon obj = (Cannon)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ParentShip");
			else
				LuaDLL.luaL_error(L, "attempt to index ParentShip on a nil value");
		}

		// ParentShip goes through Push, and set_ParentShip reads it back as a Unity object of type
		// BattleShip.
		LuaScriptMgr.Push(L, obj.ParentShip);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FireControlSys(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Cannon obj = (Cannon)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name FireControlSys");
			else
				LuaDLL.luaL_error(L, "attempt to index FireControlSys on a nil value");
		}

		// Read-only from Lua, pushed with Push.
		LuaScriptMgr.Push(L, obj.FireControlSys);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TimeHeader(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Cannon obj = (Cannon)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name TimeHeader");
			else
				LuaDLL.luaL_error(L, "attempt to index TimeHeader on a nil value");
		}

		// Pushed with Push; set_TimeHeader reads it back as a BattleHeader Unity object.
		LuaScriptMgr.Push(L, obj.TimeHeader);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_aimContext(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Cannon obj = (Cannon)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name aimContext");
			else
				LuaDLL.luaL_error(L, "attempt to index aimContext on a nil value");
		}

		// Pushed as a general object; set_aimContext reads it back with GetNetObject as an
		// AimContext.
		LuaScriptMgr.PushObject(L, obj.aimContext);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UnitName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Cannon obj = (Cannon)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name UnitName");
			else
				LuaDLL.luaL_error(L, "attempt to index UnitName on a nil value");
		}

		// Read-only from Lua; the name goes out through Push.
		LuaScriptMgr.Push(L, obj.UnitName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IgnoreDieEffect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Cannon obj = (Cannon)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IgnoreDieEffect");
			else
				LuaDLL.luaL_error(L, "attempt to index IgnoreDieEffect on a nil value");
		}

		// The bool value goes out through Push, so scripts see a Lua boolean.
		LuaScriptMgr.Push(L, obj.IgnoreDieEffect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__heriAngle(IntPtr L)
	{
		// Setters resolve the target instance from slot 1 exactly as the getters do, with the same
		// two error messages when it is missing.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Cannon obj = (Cannon)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _heriAngle");
			else
				LuaDLL.luaL_error(L, "attempt to index _heriAngle on a nil value");
		}

		// Slot 3 carries the value to assign and slot 2 is not read here; the Lua number arrives
		// as a double and the cast to float drops precision past about seven significant digits.
		obj._heriAngle = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__vertAngle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Cannon obj = (Cannon)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _vertAngle");
			else
				LuaDLL.luaL_error(L, "attempt to index _vertAngle on a nil value");
		}

		// Same slot-3 read and double-to-float narrowing as set__heriAngle.
		obj._vertAngle = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__shootContext(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Cannon obj = (Cannon)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _shootContext");
			else
				LuaDLL.luaL_error(L, "attempt to index _shootContext on a nil value");
		}

		// GetNetObject is asked for a ShootContext, and the result is cast to that type before the
		// assignment.
		obj._shootContext = (ShootContext)LuaScriptMgr.GetNetObject(L, 3, typeof(ShootContext));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ParentShip(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Cannon obj = (Cannon)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ParentShip");
			else
				LuaDLL.luaL_error(L, "attempt to index ParentShip on a nil value");
		}

		// Fetched with GetUnityObject because BattleShip is handled here as a Unity object, not a
		// plain one.
		obj.ParentShip = (BattleShip)LuaScriptMgr.GetUnityObject(L, 3, typeof(BattleShip));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TimeHeader(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Cannon obj = (Cannon)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name TimeHeader");
			else
				LuaDLL.luaL_error(L, "attempt to index TimeHeader on a nil value");
		}

		// Same Unity-object read as set_ParentShip, typed as BattleHeader.
		obj.TimeHeader = (BattleHeader)LuaScriptMgr.GetUnityObject(L, 3, typeof(BattleHeader));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_aimContext(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Cannon obj = (Cannon)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name aimContext");
			else
				LuaDLL.luaL_error(L, "attempt to index aimContext on a nil value");
		}

		// Read with GetNetObject and cast to AimContext, matching the PushObject used in
		// get_aimContext.
		obj.aimContext = (AimContext)LuaScriptMgr.GetNetObject(L, 3, typeof(AimContext));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IgnoreDieEffect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Cannon obj = (Cannon)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IgnoreDieEffect");
			else
				LuaDLL.luaL_error(L, "attempt to index IgnoreDieEffect on a nil value");
		}

		// GetBoolean turns slot 3 into a C# bool before it is stored.
		obj.IgnoreDieEffect = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getType(IntPtr L)
	{
		// Method wrappers count the instance as an argument, so a call with no extra arguments
		// must pass exactly one value, usually via the colon syntax.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetUnityObjectSelf reads slot 1 as the instance and passes "Cannon" as the type name;
		// every method wrapper below fetches its instance the same way.
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		UInt32 o = obj.getType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		// The maingun_info result is a general object, so it goes out through PushObject, not
		// Push.
		PBCommon.maingun_info o = obj.getData();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getUUID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		// The UInt32 result goes out through Push and reaches Lua as a number.
		UInt32 o = obj.getUUID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsEMCannon(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		bool o = obj.IsEMCannon();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitSkillSystem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		// No value comes back, so the wrapper returns 0 and the Lua call yields nothing.
		obj.InitSkillSystem();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDamage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		// Two slots are expected by neither this wrapper nor GetPenetrating; each checks for the
		// instance alone and returns one number.
		UInt32 o = obj.GetDamage();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPenetrating(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		UInt32 o = obj.GetPenetrating();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFireUnitType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		// The FireUnitType result is pushed with Push, the same call used for the numeric and
		// string results.
		FireUnitType o = obj.GetFireUnitType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CastMagic(IntPtr L)
	{
		// Two slots: the instance plus a SkillContext fetched with GetNetObject.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		SkillContext arg0 = (SkillContext)LuaScriptMgr.GetNetObject(L, 2, typeof(SkillContext));
		obj.CastMagic(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnFire(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		// The Lua number is a double; the cast to UInt32 drops the fraction, so passing 3.7 calls
		// OnFire(3).
		UInt32 arg0 = (UInt32)LuaScriptMgr.GetNumber(L, 2);
		obj.OnFire(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRestraintCoefficient(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		// The second argument is read as a Unity object of type DamageUnit, and the float
		// coefficient is pushed back as one result.
		DamageUnit arg0 = (DamageUnit)LuaScriptMgr.GetUnityObject(L, 2, typeof(DamageUnit));
		float o = obj.GetRestraintCoefficient(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsMainCannon(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		// Returns a Lua boolean computed entirely by Cannon.IsMainCannon.
		bool o = obj.IsMainCannon();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Load(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		// Slot 2 must hold a maingun_info object; the bool that Load returns is pushed back as the
		// single result.
		PBCommon.maingun_info arg0 = (PBCommon.maingun_info)LuaScriptMgr.GetNetObject(L, 2, typeof(PBCommon.maingun_info));
		bool o = obj.Load(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Change(IntPtr L)
	{
		// Three slots: instance, maingun_info from slot 2 and a bool flag from slot 3, which are
		// passed to Change in that order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		PBCommon.maingun_info arg0 = (PBCommon.maingun_info)LuaScriptMgr.GetNetObject(L, 2, typeof(PBCommon.maingun_info));
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		bool o = obj.Change(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeleteThis(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		// DeleteThis returns nothing, so the wrapper pushes nothing and returns 0.
		obj.DeleteThis();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		// Slot 2 is converted with GetBoolean before ShowEffect is called.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.ShowEffect(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeColor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		// Both color arguments are read as Lua strings from slots 2 and 3 and passed on in that
		// order.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.ChangeColor(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AimTarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		// Slot 2 must hold a C# List of BattlePlane, fetched with GetNetObject; MineDefenseRun and
		// DefenseRun read their argument the same way.
		List<BattlePlane> arg0 = (List<BattlePlane>)LuaScriptMgr.GetNetObject(L, 2, typeof(List<BattlePlane>));
		obj.AimTarget(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MineDefenseRun(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		List<BattlePlane> arg0 = (List<BattlePlane>)LuaScriptMgr.GetNetObject(L, 2, typeof(List<BattlePlane>));
		obj.MineDefenseRun(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TorpedoDefenseRun(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		// Three slots: a FireEvent read as a plain object and a BattlePlane read as a Unity
		// object, passed on in that order.
		FireEvent arg0 = (FireEvent)LuaScriptMgr.GetNetObject(L, 2, typeof(FireEvent));
		BattlePlane arg1 = (BattlePlane)LuaScriptMgr.GetUnityObject(L, 3, typeof(BattlePlane));
		obj.TorpedoDefenseRun(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetShipDefensePlaneFormation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		// Takes a list of formations and pushes the one that Cannon.GetShipDefensePlaneFormation
		// returns as the single result.
		List<PlaneFormation> arg0 = (List<PlaneFormation>)LuaScriptMgr.GetNetObject(L, 2, typeof(List<PlaneFormation>));
		PlaneFormation o = obj.GetShipDefensePlaneFormation(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DefenseRun(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		List<BattlePlane> arg0 = (List<BattlePlane>)LuaScriptMgr.GetNetObject(L, 2, typeof(List<BattlePlane>));
		obj.DefenseRun(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HeaderOffsetInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		// Each of the four header wrappers checks for the instance alone and pushes one string
		// from the matching Cannon method.
		string o = obj.HeaderOffsetInfo();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HeaderIconInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		string o = obj.HeaderIconInfo();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TimeHeaderOffsetInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		string o = obj.TimeHeaderOffsetInfo();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TimeHeaderIcon(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		string o = obj.TimeHeaderIcon();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getEndTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		// getEndTime and getUpNeedTime each push one UInt32 from Cannon, checked for the instance
		// alone.
		UInt32 o = obj.getEndTime();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getUpNeedTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		UInt32 o = obj.getUpNeedTime();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDefence(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		// GetDefence and GetEnegryReward follow the same pattern, each pushing one UInt32.
		UInt32 o = obj.GetDefence();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnegryReward(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		UInt32 o = obj.GetEnegryReward();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnHurtFinish(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		DamageEvent arg0 = (DamageEvent)LuaScriptMgr.GetNetObject(L, 2, typeof(DamageEvent));
		// Slot 3 is narrowed from double to float before OnHurtFinish receives it alongside the
		// DamageEvent.
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.OnHurtFinish(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDie(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		obj.OnDie();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHitInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		// Slot 2 must hold a HitInfo object, cast after GetNetObject fetches it.
		HitInfo arg0 = (HitInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(HitInfo));
		obj.SetHitInfo(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShootIslandRun(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		// The bool from slot 2 is passed straight to ShootIslandRun; nothing is pushed back.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.ShootIslandRun(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayAttackSound(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		// PlayAttackSound and PlayHitSound take only the instance and return no values.
		obj.PlayAttackSound();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayHitSound(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		obj.PlayHitSound();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBlinking(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		// SetBlinking, SetTargetBlinking and SetTargetSelected each take one bool from slot 2 and
		// push nothing.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetBlinking(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTargetBlinking(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetTargetBlinking(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTargetSelected(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Cannon obj = (Cannon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Cannon");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetTargetSelected(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The "as" casts give null for anything that is not a UnityEngine.Object, so when neither
		// operand is one, both are null and the comparison yields true.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses the UnityEngine.Object equality operator, which treats a destroyed object as equal
		// to null.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
