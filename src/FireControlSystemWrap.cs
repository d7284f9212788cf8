/*
 * Exposes FireControlSystem to Lua through the LuaInterface binding layer. Register builds a table
 * of method callbacks and a table of field accessors, then hands both to LuaScriptMgr.RegisterLib
 * under the Lua name "FireControlSystem", with MonoBehaviour as the base type. Each instance
 * callback reads its arguments from the Lua stack by position, with slot 1 holding the
 * FireControlSystem instance. It then calls the matching member, pushes any result and returns the
 * count of values pushed. The getters and setters share one guard: fetch the instance, raise a Lua
 * error naming the member if it is null, then read or assign.
 */
using System;
using LuaInterface;

public class FireControlSystemWrap
{
	public FireControlSystemWrap()
	{
	}

	/// <summary>
	/// Cached once per class and handed back unchanged by GetClassType.
	/// </summary>
	static Type classType = typeof(FireControlSystem);

	/// <summary>
	/// Must run against a Lua state before any script uses the "FireControlSystem" name, since it
	/// is what creates those bindings.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// The string in each entry is the key Lua code calls. "New" is bound to a function that
		// only raises an error, and "__eq" is the metamethod Lua consults for the == operator.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("IsOneTurnLastShoot", IsOneTurnLastShoot),
			new LuaMethod("AddFire", AddFire),
			new LuaMethod("ClearFire", ClearFire),
			new LuaMethod("SetHeroSkill", SetHeroSkill),
			new LuaMethod("IsNormalSkillCD_OK", IsNormalSkillCD_OK),
			new LuaMethod("GetTorpetoMoveDir", GetTorpetoMoveDir),
			new LuaMethod("FinishThisAttackTurn", FinishThisAttackTurn),
			new LuaMethod("TryNormalAttack", TryNormalAttack),
			new LuaMethod("RemoveMyFires", RemoveMyFires),
			new LuaMethod("TryShootIsland", TryShootIsland),
			new LuaMethod("GetUseSkillState", GetUseSkillState),
			new LuaMethod("UseSkill", UseSkill),
			new LuaMethod("PlayStoragePowerEffect", PlayStoragePowerEffect),
			new LuaMethod("StopStoragePowerEffect", StopStoragePowerEffect),
			new LuaMethod("New", _CreateFireControlSystem),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// A null setter makes a field read-only from Lua. Here only FireUint, HeroSkillUnit and
		// Fire_Index can be assigned; the other six fields can only be read.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("FireUint", get_FireUint, set_FireUint),
			new LuaField("HeroSkillUnit", get_HeroSkillUnit, set_HeroSkillUnit),
			new LuaField("Fire_Index", get_Fire_Index, set_Fire_Index),
			new LuaField("FireList", get_FireList, null),
			new LuaField("Normal_Skill", get_Normal_Skill, null),
			new LuaField("NormalSkillLevelID", get_NormalSkillLevelID, null),
			new LuaField("Hero_Skills", get_Hero_Skills, null),
			new LuaField("IsStoragePower", get_IsStoragePower, null),
			new LuaField("IsStoragePowerOK", get_IsStoragePowerOK, null),
		};

		// Passing MonoBehaviour as the base type lets members not listed here be looked up on the
		// base registration.
		LuaScriptMgr.RegisterLib(L, "FireControlSystem", typeof(FireControlSystem), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Lua cannot construct this component. luaL_error raises a Lua error and does not return, so
	/// the return 0 after it is never reached.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFireControlSystem(IntPtr L)
	{
		LuaDLL.luaL_error(L, "FireControlSystem class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Returns exactly one value, the System.Type object itself, not a string name.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter pattern shared by every get_ and set_ function below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FireUint(IntPtr L)
	{
		// GetLuaObject reads slot 1 without type checking. The cast then yields null when the slot
		// holds nothing mapped to a CLR object.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FireControlSystem obj = (FireControlSystem)o;

		if (obj == null)
		{
			// The error text depends on what slot 1 actually is. A table gets "unknown member
			// name", and anything else, such as nil, gets "attempt to index ... on a nil value".
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name FireUint");
			else
				LuaDLL.luaL_error(L, "attempt to index FireUint on a nil value");
		}

		// luaL_error does not return, so obj is non-null here. Reference-type members are pushed
		// with PushObject, while the int and bool members below use the typed Push overloads.
		LuaScriptMgr.PushObject(L, obj.FireUint);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeroSkillUnit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FireControlSystem obj = (FireControlSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HeroSkillUnit");
			else
				LuaDLL.luaL_error(L, "attempt to index HeroSkillUnit on a nil value");
		}

		LuaScriptMgr.PushObject(L, obj.HeroSkillUnit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Fire_Index(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FireControlSystem obj = (FireControlSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Fire_Index");
			else
				LuaDLL.luaL_error(L, "attempt to index Fire_Index on a nil value");
		}

		// Pushed as a Lua number, so Fire_Index comes back as a number and not as a userdata.
		LuaScriptMgr.Push(L, obj.Fire_Index);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FireList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FireControlSystem obj = (FireControlSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name FireList");
			else
				LuaDLL.luaL_error(L, "attempt to index FireList on a nil value");
		}

		// Pushes the list object itself rather than a copied Lua table of its items.
		LuaScriptMgr.PushObject(L, obj.FireList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Normal_Skill(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FireControlSystem obj = (FireControlSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Normal_Skill");
			else
				LuaDLL.luaL_error(L, "attempt to index Normal_Skill on a nil value");
		}

		LuaScriptMgr.PushObject(L, obj.Normal_Skill);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NormalSkillLevelID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FireControlSystem obj = (FireControlSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name NormalSkillLevelID");
			else
				LuaDLL.luaL_error(L, "attempt to index NormalSkillLevelID on a nil value");
		}

		LuaScriptMgr.Push(L, obj.NormalSkillLevelID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Hero_Skills(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FireControlSystem obj = (FireControlSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Hero_Skills");
			else
				LuaDLL.luaL_error(L, "attempt to index Hero_Skills on a nil value");
		}

		LuaScriptMgr.PushObject(L, obj.Hero_Skills);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsStoragePower(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FireControlSystem obj = (FireControlSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IsStoragePower");
			else
				LuaDLL.luaL_error(L, "attempt to index IsStoragePower on a nil value");
		}

		// IsStoragePower and IsStoragePowerOK are separate flags, each pushed as a Lua boolean.
		LuaScriptMgr.Push(L, obj.IsStoragePower);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsStoragePowerOK(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FireControlSystem obj = (FireControlSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IsStoragePowerOK");
			else
				LuaDLL.luaL_error(L, "attempt to index IsStoragePowerOK on a nil value");
		}

		LuaScriptMgr.Push(L, obj.IsStoragePowerOK);
		return 1;
	}

	/// <summary>
	/// Setter pattern: the new value is read from slot 3, after the instance in slot 1 and the
	/// member name in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FireUint(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FireControlSystem obj = (FireControlSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name FireUint");
			else
				LuaDLL.luaL_error(L, "attempt to index FireUint on a nil value");
		}

		// GetNetObject fetches slot 3 as INormlSkillSystem, and the result is cast before it is
		// assigned.
		obj.FireUint = (INormlSkillSystem)LuaScriptMgr.GetNetObject(L, 3, typeof(INormlSkillSystem));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HeroSkillUnit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FireControlSystem obj = (FireControlSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HeroSkillUnit");
			else
				LuaDLL.luaL_error(L, "attempt to index HeroSkillUnit on a nil value");
		}

		obj.HeroSkillUnit = (IHeroSkillSystem)LuaScriptMgr.GetNetObject(L, 3, typeof(IHeroSkillSystem));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Fire_Index(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FireControlSystem obj = (FireControlSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Fire_Index");
			else
				LuaDLL.luaL_error(L, "attempt to index Fire_Index on a nil value");
		}

		// Lua numbers arrive as doubles, and the int cast truncates toward zero, so 2.9 becomes 2
		// and -1.5 becomes -1.
		obj.Fire_Index = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsOneTurnLastShoot(IntPtr L)
	{
		// The argument count includes self, so 1 means the Lua call passes no other arguments.
		// GetUnityObjectSelf checks slot 1 and uses the class name in its error text.
		LuaScriptMgr.CheckArgsCount(L, 1);
		FireControlSystem obj = (FireControlSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FireControlSystem");
		bool o = obj.IsOneTurnLastShoot();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddFire(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		FireControlSystem obj = (FireControlSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FireControlSystem");
		// Slot 2 must resolve to a UnityEngine.GameObject through GetUnityObject.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		obj.AddFire(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearFire(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FireControlSystem obj = (FireControlSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FireControlSystem");
		obj.ClearFire();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHeroSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		FireControlSystem obj = (FireControlSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FireControlSystem");
		// The hero skill list is read from slot 2 as a .NET List<uint> via GetNetObject.
		System.Collections.Generic.List<uint> arg0 = (System.Collections.Generic.List<uint>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.List<uint>));
		obj.SetHeroSkill(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsNormalSkillCD_OK(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FireControlSystem obj = (FireControlSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FireControlSystem");
		bool o = obj.IsNormalSkillCD_OK();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTorpetoMoveDir(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		FireControlSystem obj = (FireControlSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FireControlSystem");
		// The fractional part of the number is dropped here, as with Fire_Index. The Vector3
		// result is pushed as a single value.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Vector3 o = obj.GetTorpetoMoveDir(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FinishThisAttackTurn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FireControlSystem obj = (FireControlSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FireControlSystem");
		obj.FinishThisAttackTurn();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TryNormalAttack(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		FireControlSystem obj = (FireControlSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FireControlSystem");
		// Slot 2 is converted to a UnityEngine.Vector3 by GetVector3. The bool returned by
		// TryNormalAttack is then pushed as the one Lua result.
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		bool o = obj.TryNormalAttack(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveMyFires(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FireControlSystem obj = (FireControlSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FireControlSystem");
		obj.RemoveMyFires();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TryShootIsland(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		FireControlSystem obj = (FireControlSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FireControlSystem");
		// Same stack layout as TryNormalAttack: a position in slot 2 and a boolean result.
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		bool o = obj.TryShootIsland(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUseSkillState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		FireControlSystem obj = (FireControlSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FireControlSystem");
		// The Lua number is cast to uint before the lookup.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		// Returns the UseSkillError value for that skill id; it is the only binding here that
		// reports one.
		UseSkillError o = obj.GetUseSkillState(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UseSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		FireControlSystem obj = (FireControlSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FireControlSystem");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		// Pushes nothing, so a Lua call to UseSkill gets no result back.
		obj.UseSkill(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayStoragePowerEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FireControlSystem obj = (FireControlSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FireControlSystem");
		// PlayStoragePowerEffect and StopStoragePowerEffect take only self and return nothing to
		// Lua.
		obj.PlayStoragePowerEffect();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopStoragePowerEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FireControlSystem obj = (FireControlSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FireControlSystem");
		obj.StopStoragePowerEffect();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both operands go through "as", so any value that is not a UnityEngine.Object becomes
		// null instead of throwing.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object equality, which also treats a destroyed object as equal to
		// null. For example, two non-Unity values both become null and compare true, as does a
		// destroyed component compared with nil.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
