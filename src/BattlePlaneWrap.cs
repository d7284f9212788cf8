/*
 * Exposes the BattlePlane component to Lua scripts through the LuaInterface binding layer.
 * Register collects named method callbacks and getter/setter pairs and passes them, with
 * DamageUnit as the parent type, to LuaScriptMgr.RegisterLib. Every callback receives the raw Lua
 * state pointer and reads its arguments by stack index, with index 1 holding the plane itself. It
 * then calls the matching BattlePlane member, pushes any results back, and returns how many values
 * it pushed. The only state kept here is the cached class type; all other data lives on the
 * BattlePlane instances.
 */
using LuaInterface;

/// <summary>
/// Stateless holder for the static callbacks that Lua invokes. The public constructor does nothing,
/// and no callback needs an instance of this wrapper.
/// </summary>
public class BattlePlaneWrap
{
	public BattlePlaneWrap()
	{
	}

	/// <summary>
	/// Cached once per type and handed back unchanged by GetClassType, so Lua code can obtain the
	/// System.Type without a reflection lookup on every call.
	/// </summary>
	static System.Type classType = typeof(BattlePlane);

	/// <summary>
	/// Builds the method and field tables and registers them under the global name "BattlePlane".
	/// The string in each entry is the key Lua code uses. Changing a string renames the member for
	/// every script while leaving the C# callback untouched, so callers in Lua must be updated to
	/// match.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Instance methods, plus two special entries: "New", which always raises a Lua error, and
		// "__eq", which is installed as the equality metamethod. Each callback here checks its
		// exact argument count, and that count includes self.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetLevelupID", GetLevelupID),
			new LuaMethod("IsFighter", IsFighter),
			new LuaMethod("IsBomber", IsBomber),
			new LuaMethod("IsTorpedo", IsTorpedo),
			new LuaMethod("IsHeavyBomber", IsHeavyBomber),
			new LuaMethod("GetRestraintCoefficient", GetRestraintCoefficient),
			new LuaMethod("LoadShowUnit", LoadShowUnit),
			new LuaMethod("LoadUnit", LoadUnit),
			new LuaMethod("InitSkillSystem", InitSkillSystem),
			new LuaMethod("GetTorpedoRouteAngle", GetTorpedoRouteAngle),
			new LuaMethod("FindAttackTarget", FindAttackTarget),
			new LuaMethod("ReattachParent", ReattachParent),
			new LuaMethod("HorizRotate", HorizRotate),
			new LuaMethod("HorizSteer", HorizSteer),
			new LuaMethod("StartFightPlaneResetAnimation", StartFightPlaneResetAnimation),
			new LuaMethod("GetDamage", GetDamage),
			new LuaMethod("GetPenetrating", GetPenetrating),
			new LuaMethod("GetDefence", GetDefence),
			new LuaMethod("GetFireUnitType", GetFireUnitType),
			new LuaMethod("PlayAction", PlayAction),
			new LuaMethod("OnHurt", OnHurt),
			new LuaMethod("OnHurtFinish", OnHurtFinish),
			new LuaMethod("CastMagic", CastMagic),
			new LuaMethod("OnFire", OnFire),
			new LuaMethod("PlayAnimation", PlayAnimation),
			new LuaMethod("OnLeave", OnLeave),
			new LuaMethod("OnAnimation", OnAnimation),
			new LuaMethod("IsInAttackRange", IsInAttackRange),
			new LuaMethod("FlipAngle", FlipAngle),
			new LuaMethod("StartAimShip", StartAimShip),
			new LuaMethod("FinishAimShip", FinishAimShip),
			new LuaMethod("FixedRun", FixedRun),
			new LuaMethod("HeavyBomberTryNormalAttack", HeavyBomberTryNormalAttack),
			new LuaMethod("TryNormalAttack", TryNormalAttack),
			new LuaMethod("cannot_attack_angle", cannot_attack_angle),
			new LuaMethod("turn_attack_angle", turn_attack_angle),
			new LuaMethod("attack_angle", attack_angle),
			new LuaMethod("normal_skill_id", normal_skill_id),
			new LuaMethod("normal_skill_data", normal_skill_data),
			new LuaMethod("HeaderOffsetInfo", HeaderOffsetInfo),
			new LuaMethod("HeaderIconInfo", HeaderIconInfo),
			new LuaMethod("MovePlane", MovePlane),
			new LuaMethod("OnDie", OnDie),
			new LuaMethod("SamplePosition", SamplePosition),
			new LuaMethod("PlayAttackSound", PlayAttackSound),
			new LuaMethod("PlayHitSound", PlayHitSound),
			new LuaMethod("New", _CreateBattlePlane),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Property accessors. An entry with a null setter is read-only from Lua. StartRushPos,
		// FireControlSys, Anim, AimPos, UnitName and NormalSkill are read-only, and the other ten
		// can be both read and written.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("TorpetoAttack", get_TorpetoAttack, set_TorpetoAttack),
			new LuaField("base_data", get_base_data, set_base_data),
			new LuaField("levelup_data", get_levelup_data, set_levelup_data),
			new LuaField("PlaneData", get_PlaneData, set_PlaneData),
			new LuaField("IsDOTweenMove", get_IsDOTweenMove, set_IsDOTweenMove),
			new LuaField("LastAttackUnitPos", get_LastAttackUnitPos, set_LastAttackUnitPos),
			new LuaField("CurAttackUnit", get_CurAttackUnit, set_CurAttackUnit),
			new LuaField("Formation", get_Formation, set_Formation),
			new LuaField("StartRushPos", get_StartRushPos, null),
			new LuaField("FireControlSys", get_FireControlSys, null),
			new LuaField("Anim", get_Anim, null),
			new LuaField("AimPos", get_AimPos, null),
			new LuaField("RequestAttack", get_RequestAttack, set_RequestAttack),
			new LuaField("UnitName", get_UnitName, null),
			new LuaField("Attacked", get_Attacked, set_Attacked),
			new LuaField("NormalSkill", get_NormalSkill, null),
		};

		// DamageUnit is passed as the parent type, so members not listed in the tables above are
		// looked up through DamageUnit's own registration.
		LuaScriptMgr.RegisterLib(L, "BattlePlane", typeof(BattlePlane), regs, fields, typeof(DamageUnit));
	}

	/// <summary>
	/// Bound to "New". Planes are not constructed from Lua, so calling BattlePlane.New raises a Lua
	/// error carrying this message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBattlePlane(System.IntPtr L)
	{
		// In standard Lua, luaL_error raises the error and does not return to the caller, so the
		// return below is only there to satisfy the C# compiler.
		LuaDLL.luaL_error(L, "BattlePlane class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// One value is pushed, so the return count is 1. Every callback's return value must equal
		// the number of values it pushed.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter template, repeated for each field below. GetLuaObject fetches self from index 1, and
	/// a nil self leads to a Lua error. If index 1 holds a non-null object of another type, the
	/// cast throws InvalidCastException instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TorpetoAttack(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattlePlane obj = (BattlePlane)o;

		// Two cases produce a null obj. If index 1 is a Lua table, the message says the member is
		// unknown; for nil or any other value, it reports indexing a nil value.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TorpetoAttack");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TorpetoAttack on a nil value");
			}
		}

		// TorpetoAttack is a List of Vector3. PushObject passes it to Lua as a userdata reference,
		// so changes Lua makes to the list's contents act on the plane's own list.
		LuaScriptMgr.PushObject(L, obj.TorpetoAttack);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_base_data(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattlePlane obj = (BattlePlane)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name base_data");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index base_data on a nil value");
			}
		}

		// base_data is pushed with PushObject, like the other table-row and protobuf objects,
		// rather than through a typed Push overload.
		LuaScriptMgr.PushObject(L, obj.base_data);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_levelup_data(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattlePlane obj = (BattlePlane)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name levelup_data");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index levelup_data on a nil value");
			}
		}

		// Same path as base_data. levelup_data is pushed as an object reference with PushObject.
		LuaScriptMgr.PushObject(L, obj.levelup_data);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlaneData(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattlePlane obj = (BattlePlane)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name PlaneData");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index PlaneData on a nil value");
			}
		}

		// PlaneData is also pushed with PushObject. Its setter later casts the incoming value to
		// PBCommon.unlockPlaneInfo.
		LuaScriptMgr.PushObject(L, obj.PlaneData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsDOTweenMove(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattlePlane obj = (BattlePlane)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsDOTweenMove");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsDOTweenMove on a nil value");
			}
		}

		// A bool is pushed with the typed Push overload and becomes a Lua boolean.
		LuaScriptMgr.Push(L, obj.IsDOTweenMove);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LastAttackUnitPos(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattlePlane obj = (BattlePlane)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LastAttackUnitPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LastAttackUnitPos on a nil value");
			}
		}

		// A Vector3 goes through the Vector3 overload of Push. Its setter reads the value back
		// with GetVector3, so getter and setter use the same representation.
		LuaScriptMgr.Push(L, obj.LastAttackUnitPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurAttackUnit(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattlePlane obj = (BattlePlane)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurAttackUnit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurAttackUnit on a nil value");
			}
		}

		// CurAttackUnit is a DamageUnit, which is a Unity object. It is pushed through the Push
		// overload, not PushObject.
		LuaScriptMgr.Push(L, obj.CurAttackUnit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Formation(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattlePlane obj = (BattlePlane)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Formation");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Formation on a nil value");
			}
		}

		// Formation is pushed the same way as CurAttackUnit. The matching setter reads it back as
		// a PlaneFormation Unity object.
		LuaScriptMgr.Push(L, obj.Formation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StartRushPos(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattlePlane obj = (BattlePlane)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name StartRushPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index StartRushPos on a nil value");
			}
		}

		// StartRushPos can only be read. Because the field table gives it no setter, assigning to
		// it from Lua is not routed to any callback in this class.
		LuaScriptMgr.Push(L, obj.StartRushPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FireControlSys(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattlePlane obj = (BattlePlane)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FireControlSys");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FireControlSys on a nil value");
			}
		}

		// FireControlSys is read-only from Lua. The object is pushed, so Lua can call members on
		// it but cannot replace it.
		LuaScriptMgr.Push(L, obj.FireControlSys);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Anim(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattlePlane obj = (BattlePlane)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Anim");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Anim on a nil value");
			}
		}

		// Anim is read-only from Lua. It is pushed through the general Push overload.
		LuaScriptMgr.Push(L, obj.Anim);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AimPos(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattlePlane obj = (BattlePlane)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AimPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AimPos on a nil value");
			}
		}

		// AimPos is read-only from Lua. It is pushed through the Push overload.
		LuaScriptMgr.Push(L, obj.AimPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RequestAttack(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattlePlane obj = (BattlePlane)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name RequestAttack");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index RequestAttack on a nil value");
			}
		}

		// RequestAttack is read here and written by set_RequestAttack. Both sides treat it as a
		// plain bool.
		LuaScriptMgr.Push(L, obj.RequestAttack);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UnitName(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattlePlane obj = (BattlePlane)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UnitName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UnitName on a nil value");
			}
		}

		// UnitName is read-only from Lua and pushed with the Push overload.
		LuaScriptMgr.Push(L, obj.UnitName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Attacked(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattlePlane obj = (BattlePlane)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Attacked");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Attacked on a nil value");
			}
		}

		// Attacked is readable and writable from Lua. The matching setter reads the new value with
		// GetBoolean.
		LuaScriptMgr.Push(L, obj.Attacked);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NormalSkill(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattlePlane obj = (BattlePlane)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name NormalSkill");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index NormalSkill on a nil value");
			}
		}

		// NormalSkill is read-only from Lua. Skill data can also be fetched through the
		// normal_skill_id and normal_skill_data methods.
		LuaScriptMgr.Push(L, obj.NormalSkill);
		return 1;
	}

	/// <summary>
	/// Setter template, repeated for each writable field below. The nil check matches the getters.
	/// The new value is read from stack index 3, and index 2 is not read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TorpetoAttack(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattlePlane obj = (BattlePlane)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TorpetoAttack");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TorpetoAttack on a nil value");
			}
		}

		// GetNetObject converts the value at index 3 to the given list type, and the cast then
		// stores it, replacing the plane's current list.
		obj.TorpetoAttack = (System.Collections.Generic.List<UnityEngine.Vector3>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.Vector3>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_base_data(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattlePlane obj = (BattlePlane)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name base_data");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index base_data on a nil value");
			}
		}

		// The incoming value is converted to plane.base_item and assigned as a whole, replacing
		// the previous reference rather than updating it in place.
		obj.base_data = (plane.base_item)LuaScriptMgr.GetNetObject(L, 3, typeof(plane.base_item));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_levelup_data(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattlePlane obj = (BattlePlane)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name levelup_data");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index levelup_data on a nil value");
			}
		}

		// Same conversion as base_data, but to plane.levelup_item.
		obj.levelup_data = (plane.levelup_item)LuaScriptMgr.GetNetObject(L, 3, typeof(plane.levelup_item));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PlaneData(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattlePlane obj = (BattlePlane)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name PlaneData");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index PlaneData on a nil value");
			}
		}

		// The value is converted to the protobuf type PBCommon.unlockPlaneInfo before it is
		// assigned.
		obj.PlaneData = (PBCommon.unlockPlaneInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(PBCommon.unlockPlaneInfo));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsDOTweenMove(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattlePlane obj = (BattlePlane)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsDOTweenMove");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsDOTweenMove on a nil value");
			}
		}

		// GetBoolean reads index 3 as a Lua boolean and stores it in IsDOTweenMove.
		obj.IsDOTweenMove = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LastAttackUnitPos(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattlePlane obj = (BattlePlane)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LastAttackUnitPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LastAttackUnitPos on a nil value");
			}
		}

		// GetVector3 reads index 3 as a Vector3 and stores it in LastAttackUnitPos.
		obj.LastAttackUnitPos = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurAttackUnit(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattlePlane obj = (BattlePlane)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurAttackUnit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurAttackUnit on a nil value");
			}
		}

		// Unity objects are read with GetUnityObject, while plain .NET objects above use
		// GetNetObject. The type argument, DamageUnit here, selects the expected type.
		obj.CurAttackUnit = (DamageUnit)LuaScriptMgr.GetUnityObject(L, 3, typeof(DamageUnit));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Formation(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattlePlane obj = (BattlePlane)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Formation");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Formation on a nil value");
			}
		}

		// The value is read as a PlaneFormation Unity object.
		obj.Formation = (PlaneFormation)LuaScriptMgr.GetUnityObject(L, 3, typeof(PlaneFormation));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RequestAttack(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattlePlane obj = (BattlePlane)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name RequestAttack");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index RequestAttack on a nil value");
			}
		}

		// The bool is read from index 3 and stored in RequestAttack.
		obj.RequestAttack = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Attacked(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattlePlane obj = (BattlePlane)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Attacked");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Attacked on a nil value");
			}
		}

		// The bool is read from index 3 and stored in Attacked.
		obj.Attacked = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLevelupID(System.IntPtr L)
	{
		// Method template, repeated for each method below. CheckArgsCount demands exactly one
		// stack value, the plane itself, so a Lua call written as plane:GetLevelupID() passes.
		// GetUnityObjectSelf takes self from index 1, and the "BattlePlane" string names the
		// expected type.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		// The uint result is pushed as a Lua number.
		uint o = obj.GetLevelupID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsFighter(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		// The four type checks in IsFighter, IsBomber, IsTorpedo and IsHeavyBomber share this
		// shape: self only, one bool pushed.
		bool o = obj.IsFighter();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsBomber(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		bool o = obj.IsBomber();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsTorpedo(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		bool o = obj.IsTorpedo();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsHeavyBomber(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		bool o = obj.IsHeavyBomber();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRestraintCoefficient(System.IntPtr L)
	{
		// Two stack values are required: self and the unit the coefficient is computed against.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		DamageUnit arg0 = (DamageUnit)LuaScriptMgr.GetUnityObject(L, 2, typeof(DamageUnit));
		// The float is computed by BattlePlane from the DamageUnit at index 2 and pushed as a
		// single number.
		float o = obj.GetRestraintCoefficient(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadShowUnit(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		// GetVarObject reads index 2 without requiring a specific type, so any value Lua passes is
		// forwarded to LoadShowUnit as a plain object.
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.LoadShowUnit(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadUnit(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		// Reads its argument the same way as LoadShowUnit, with the value at index 2 taken as a
		// plain object.
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.LoadUnit(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitSkillSystem(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		// Takes no arguments beyond self and returns nothing to Lua, so the return count is 0.
		obj.InitSkillSystem();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTorpedoRouteAngle(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		// The list of Quaternion rotations is pushed by reference with PushObject. Lua sees a
		// userdata wrapping the list, not a Lua table.
		System.Collections.Generic.List<UnityEngine.Quaternion> o = obj.GetTorpedoRouteAngle();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindAttackTarget(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		// The argument is read as a BattleShip, and the DamageUnit result is pushed with Push.
		BattleShip arg0 = (BattleShip)LuaScriptMgr.GetUnityObject(L, 2, typeof(BattleShip));
		DamageUnit o = obj.FindAttackTarget(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReattachParent(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		// Takes self only and pushes nothing back to Lua.
		obj.ReattachParent();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HorizRotate(System.IntPtr L)
	{
		// Four stack values are required: self, a Vector3, a number and a boolean.
		LuaScriptMgr.CheckArgsCount(L, 4);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 4);
		// HorizRotate takes its Vector3 by ref. Lua has no out-parameters, so the possibly updated
		// vector is pushed as a second result, after the returned vector. In Lua this reads as
		// local r, v = plane:HorizRotate(dir, angle, flag).
		UnityEngine.Vector3 o = obj.HorizRotate(ref arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		LuaScriptMgr.Push(L, arg0);
		// Two values were pushed, the result first and then the updated arg0, so this returns 2.
		return 2;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HorizSteer(System.IntPtr L)
	{
		// Five stack values are required: self, two Vector3 values and two numbers. The numbers
		// are narrowed from double to float.
		LuaScriptMgr.CheckArgsCount(L, 5);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		obj.HorizSteer(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartFightPlaneResetAnimation(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		// The C# cast from double to int truncates toward zero, so a Lua value of 2.9 arrives as 2
		// and -1.5 arrives as -1.
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		// The float result is pushed back as a single number.
		float o = obj.StartFightPlaneResetAnimation(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDamage(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		// GetDamage, GetPenetrating and GetDefence each take self only and push one uint.
		uint o = obj.GetDamage();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPenetrating(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		uint o = obj.GetPenetrating();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDefence(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		uint o = obj.GetDefence();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFireUnitType(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		// The FireUnitType enum value is pushed through the Push overload for that type.
		FireUnitType o = obj.GetFireUnitType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayAction(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		// GetLuaString reads index 2 as a string and passes it to PlayAction.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.PlayAction(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnHurt(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		// The number at index 2 is narrowed to float before OnHurt is called.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.OnHurt(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnHurtFinish(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		// Three stack values are required. The DamageEvent is a plain .NET object, so it is read
		// with GetNetObject, and the number at index 3 is narrowed to float.
		DamageEvent arg0 = (DamageEvent)LuaScriptMgr.GetNetObject(L, 2, typeof(DamageEvent));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.OnHurtFinish(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CastMagic(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		// SkillContext is also a .NET object, read from index 2 with GetNetObject.
		SkillContext arg0 = (SkillContext)LuaScriptMgr.GetNetObject(L, 2, typeof(SkillContext));
		obj.CastMagic(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnFire(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		// The double is cast to uint, which drops any fraction, so 3.7 arrives as 3.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		obj.OnFire(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayAnimation(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		// PlayAnimation takes a string and a float and pushes back the float it returns.
		float o = obj.PlayAnimation(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLeave(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		// Takes self only and pushes nothing back to Lua.
		obj.OnLeave();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAnimation(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		// The string at index 2 is passed to OnAnimation.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnAnimation(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsInAttackRange(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		// The Vector3 at index 2 is passed to IsInAttackRange, and the bool result is pushed.
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		bool o = obj.IsInAttackRange(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FlipAngle(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		// The number at index 2 is narrowed to float, and the float result is pushed.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		float o = obj.FlipAngle(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartAimShip(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		// Two stack values are required: self and the Vector3 at index 2. Nothing is returned to
		// Lua.
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		obj.StartAimShip(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FinishAimShip(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		// FinishAimShip takes no arguments and returns nothing.
		obj.FinishAimShip();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FixedRun(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		// FixedRun, like HeavyBomberTryNormalAttack below, takes self only and returns nothing.
		obj.FixedRun();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HeavyBomberTryNormalAttack(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		obj.HeavyBomberTryNormalAttack();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TryNormalAttack(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		// TryNormalAttack takes a position and pushes back its bool result.
		bool o = obj.TryNormalAttack(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int cannot_attack_angle(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		// The three angle methods, cannot_attack_angle, turn_attack_angle and attack_angle, are
		// exposed as methods, not fields. In Lua they are called as plane:attack_angle(), not read
		// as plane.attack_angle.
		float o = obj.cannot_attack_angle();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int turn_attack_angle(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		float o = obj.turn_attack_angle();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int attack_angle(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		float o = obj.attack_angle();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int normal_skill_id(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		// normal_skill_id pushes a uint. normal_skill_data, below, pushes the skill table row.
		uint o = obj.normal_skill_id();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int normal_skill_data(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		// The skill.base_item row is pushed by reference with PushObject.
		skill.base_item o = obj.normal_skill_data();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HeaderOffsetInfo(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		// The string returned by HeaderOffsetInfo is pushed as a Lua string. HeaderIconInfo below
		// works the same way.
		string o = obj.HeaderOffsetInfo();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HeaderIconInfo(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		string o = obj.HeaderIconInfo();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MovePlane(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		// MovePlane, OnDie and the two sound methods that follow take self only and push nothing.
		obj.MovePlane();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDie(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		obj.OnDie();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SamplePosition(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		// The number at index 2 is narrowed to float, and the Vector3 result is pushed.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Vector3 o = obj.SamplePosition(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayAttackSound(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		obj.PlayAttackSound();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayHitSound(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattlePlane obj = (BattlePlane)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattlePlane");
		obj.PlayHitSound();
		return 0;
	}

	/// <summary>
	/// Installed as the __eq metamethod, so Lua's == on two BattlePlane values comes here with both
	/// operands on the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast yields null for anything that is not a UnityEngine.Object, so two such
		// values compare equal here.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded == for UnityEngine.Object is used, so a destroyed plane compares
		// equal to a missing one, and two references to the same live object compare equal.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
