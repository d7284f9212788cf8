/*
 * Exposes the BattleShip component to Lua scripts through the LuaInterface bridge. Register builds
 * one table of callable methods and one of property accessors, then hands both to
 * LuaScriptMgr.RegisterLib under the name "BattleShip", with DamageUnit named as the parent type.
 * Every callback follows the same stack convention: it reads its arguments from the Lua stack
 * starting at index 1, which holds the ship itself. It then calls the matching BattleShip member,
 * pushes any result and returns how many values it pushed. Property accessors share a guard that
 * turns a missing object into a Lua error, and "New" is bound to a callback that always refuses,
 * so ships enter Lua only from the C# side.
 */
using UnityEngine;
using System;
using LuaInterface;

public class BattleShipWrap
{
	/// <summary>
	/// Cached Type object returned to Lua by GetClassType; it is computed once when the class is
	/// first used, not on every call.
	/// </summary>
	private static Type classType = typeof(BattleShip);

	/// <summary>
	/// Scripts can reach the names below only after this has run on the same Lua state L, because
	/// RegisterLib is what creates them there.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs the name scripts use with the static callback that serves it. The
		// string is the public script API: renaming a C# callback leaves scripts working, but
		// changing a string breaks every script that uses the old spelling. Names such as
		// "SetCurDistanceToHItPos", "GetEnegryReward" and "get_gunset_by_Index" must be called
		// exactly as written here. "New" and "GetClassType" are class-level helpers, and "__eq" is
		// the Lua metamethod name that the == operator looks up.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetLevelupID", GetLevelupID),
			new LuaMethod("IsOtherShip", IsOtherShip),
			new LuaMethod("GetShipType", GetShipType),
			new LuaMethod("IsAircraftCarrier", IsAircraftCarrier),
			new LuaMethod("IsBattleShip", IsBattleShip),
			new LuaMethod("IsDestroyer", IsDestroyer),
			new LuaMethod("IsCruiser", IsCruiser),
			new LuaMethod("IsSupplyShip", IsSupplyShip),
			new LuaMethod("InSelectedState", InSelectedState),
			new LuaMethod("SetCurDistanceToHItPos", SetCurDistanceToHItPos),
			new LuaMethod("BlinkingMainCannon", BlinkingMainCannon),
			new LuaMethod("SetWaveAndSmoke", SetWaveAndSmoke),
			new LuaMethod("SetShipSmokeTime", SetShipSmokeTime),
			new LuaMethod("SetShipSmokeWaitTime", SetShipSmokeWaitTime),
			new LuaMethod("SetRandomTime", SetRandomTime),
			new LuaMethod("SmokeType", SmokeType),
			new LuaMethod("ShipSmokeType", ShipSmokeType),
			new LuaMethod("Smoke", Smoke),
			new LuaMethod("NonSmoke", NonSmoke),
			new LuaMethod("CauseSkill", CauseSkill),
			new LuaMethod("AddCannon", AddCannon),
			new LuaMethod("GetCannon", GetCannon),
			new LuaMethod("DeleteThis", DeleteThis),
			new LuaMethod("RemoveAllCannon", RemoveAllCannon),
			new LuaMethod("isParts", isParts),
			new LuaMethod("ChangeCannon", ChangeCannon),
			new LuaMethod("OnCannonUpFinish", OnCannonUpFinish),
			new LuaMethod("GetAllCannonsOf", GetAllCannonsOf),
			new LuaMethod("GetAllMainCannons", GetAllMainCannons),
			new LuaMethod("GetAllViceCannons", GetAllViceCannons),
			new LuaMethod("FindFighterAttackTarget", FindFighterAttackTarget),
			new LuaMethod("SetBlinking", SetBlinking),
			new LuaMethod("SetTargetBlinking", SetTargetBlinking),
			new LuaMethod("ShowEffect", ShowEffect),
			new LuaMethod("ShowUnitEffect", ShowUnitEffect),
			new LuaMethod("Reset", Reset),
			new LuaMethod("OnClick", OnClick),
			new LuaMethod("onLongTapShip", onLongTapShip),
			new LuaMethod("GetMainGunInfoByPos", GetMainGunInfoByPos),
			new LuaMethod("GetMainGunInfoByUUID", GetMainGunInfoByUUID),
			new LuaMethod("get_gunset_by_Index", get_gunset_by_Index),
			new LuaMethod("GetRestraintCoefficient", GetRestraintCoefficient),
			new LuaMethod("AddUnitUIHeader", AddUnitUIHeader),
			new LuaMethod("ShowOtherName", ShowOtherName),
			new LuaMethod("LoadData", LoadData),
			new LuaMethod("LoadUnit", LoadUnit),
			new LuaMethod("DefenseRun", DefenseRun),
			new LuaMethod("TorpedoDefenseRun", TorpedoDefenseRun),
			new LuaMethod("AddResource", AddResource),
			new LuaMethod("FixedRun", FixedRun),
			new LuaMethod("SetMaterial", SetMaterial),
			new LuaMethod("ShootIsLand", ShootIsLand),
			new LuaMethod("GetHitInfo", GetHitInfo),
			new LuaMethod("ShootIslandRun", ShootIslandRun),
			new LuaMethod("Run", Run),
			new LuaMethod("HeaderOffsetInfo", HeaderOffsetInfo),
			new LuaMethod("HeaderIconInfo", HeaderIconInfo),
			new LuaMethod("GetDefence", GetDefence),
			new LuaMethod("GetEnegryReward", GetEnegryReward),
			new LuaMethod("OnHurtFinish", OnHurtFinish),
			new LuaMethod("OnHurt", OnHurt),
			new LuaMethod("OnAnimationStart", OnAnimationStart),
			new LuaMethod("OnAnimationEnd", OnAnimationEnd),
			new LuaMethod("OnAnimation", OnAnimation),
			new LuaMethod("OnDie", OnDie),
			new LuaMethod("PointInShipRect", PointInShipRect),
			new LuaMethod("TimeHeaderOffsetInfo", TimeHeaderOffsetInfo),
			new LuaMethod("TimeHeaderIcon", TimeHeaderIcon),
			new LuaMethod("getEndTime", getEndTime),
			new LuaMethod("getUpNeedTime", getUpNeedTime),
			new LuaMethod("RandomBomberShootPoint", RandomBomberShootPoint),
			new LuaMethod("GetDeckHeight", GetDeckHeight),
			new LuaMethod("ShowLevelupEffect", ShowLevelupEffect),
			new LuaMethod("New", _CreateBattleShip),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each field entry gives a getter and a setter. A null setter means no setter is
		// registered, so AllCannon, FirePoint, BaseData, ModelData, ModelLevelupData, UnitName,
		// ShipData, GridWidth, GridHeight, MoveInfo and CurDistanceToHitPos can be read but have
		// no C# target for assignment from Lua. The other fourteen fields have both directions.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("IsSkillShip", get_IsSkillShip, set_IsSkillShip),
			new LuaField("GridMeshFilter", get_GridMeshFilter, set_GridMeshFilter),
			new LuaField("ShipGridColor", get_ShipGridColor, set_ShipGridColor),
			new LuaField("isDraging", get_isDraging, set_isDraging),
			new LuaField("_outline", get__outline, set__outline),
			new LuaField("smokeSums", get_smokeSums, set_smokeSums),
			new LuaField("canSmokeButNot", get_canSmokeButNot, set_canSmokeButNot),
			new LuaField("isSmokeSmoke", get_isSmokeSmoke, set_isSmokeSmoke),
			new LuaField("isSmokeWait", get_isSmokeWait, set_isSmokeWait),
			new LuaField("isSmoke", get_isSmoke, set_isSmoke),
			new LuaField("AllCannon", get_AllCannon, null),
			new LuaField("FirePoint", get_FirePoint, null),
			new LuaField("BaseData", get_BaseData, null),
			new LuaField("ModelData", get_ModelData, null),
			new LuaField("ModelLevelupData", get_ModelLevelupData, null),
			new LuaField("UnitName", get_UnitName, null),
			new LuaField("ShipData", get_ShipData, null),
			new LuaField("OtherShipData", get_OtherShipData, set_OtherShipData),
			new LuaField("Unit", get_Unit, set_Unit),
			new LuaField("TimeHeader", get_TimeHeader, set_TimeHeader),
			new LuaField("GridWidth", get_GridWidth, null),
			new LuaField("GridHeight", get_GridHeight, null),
			new LuaField("MoveInfo", get_MoveInfo, null),
			new LuaField("CurDistanceToHitPos", get_CurDistanceToHitPos, null),
			new LuaField("IsSelected", get_IsSelected, set_IsSelected),
		};

		// The last argument names DamageUnit as the parent type of this library, linking
		// BattleShip's registration to the one for DamageUnit.
		LuaScriptMgr.RegisterLib(L, "BattleShip", typeof(BattleShip), regs, fields, typeof(DamageUnit));
	}

	/// <summary>
	/// MonoPInvokeCallback marks a static method that native Lua code will call back into;
	/// ahead-of-time targets such as IL2CPP need this mark on every callback handed to native code,
	/// which is why each method below carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBattleShip(IntPtr L)
	{
		// Any BattleShip.New call from a script ends here. luaL_error raises a Lua error carrying
		// this message, so no object is built and the return below is not reached in normal flow.
		// Ships reach Lua only as values pushed from C#, for example by the getters and method
		// results in this class.
		LuaDLL.luaL_error(L, "BattleShip class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// One result is pushed, so the callback reports 1.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Property getters are called with the indexed object at stack index 1. It is mapped back to
	/// its C# object and cast to BattleShip; a non-null object of some other type would make the
	/// cast throw an InvalidCastException instead of reaching the Lua error path.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsSkillShip(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		// A null obj means index 1 did not resolve to a live ship. luaL_error does not return
		// normally, so the property read at the end is never evaluated on a null reference.
		if (obj == null)
		{
			// The message depends on what the script indexed. A plain Lua table is reported as
			// "unknown member name", for example a field lookup through the class table instead of
			// an instance. Any other type, nil included, is reported as "attempt to index ... on a
			// nil value".
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IsSkillShip");
			else
				LuaDLL.luaL_error(L, "attempt to index IsSkillShip on a nil value");
		}

		// Push picks the Lua form from the C# type; this bool arrives in Lua as a Lua boolean, and
		// returning 1 tells Lua one value was left on the stack.
		LuaScriptMgr.Push(L, obj.IsSkillShip);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GridMeshFilter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GridMeshFilter");
			else
				LuaDLL.luaL_error(L, "attempt to index GridMeshFilter on a nil value");
		}

		// The MeshFilter is a Unity object, so it goes through Push like the other Unity
		// components in this file.
		LuaScriptMgr.Push(L, obj.GridMeshFilter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShipGridColor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ShipGridColor");
			else
				LuaDLL.luaL_error(L, "attempt to index ShipGridColor on a nil value");
		}

		// GridColor value read back through the same guard; the setter below reads it with
		// GetNetObject rather than as a number.
		LuaScriptMgr.Push(L, obj.ShipGridColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isDraging(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isDraging");
			else
				LuaDLL.luaL_error(L, "attempt to index isDraging on a nil value");
		}

		// Boolean flag; its setter below reads a Lua boolean from index 3.
		LuaScriptMgr.Push(L, obj.isDraging);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__outline(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _outline");
			else
				LuaDLL.luaL_error(L, "attempt to index _outline on a nil value");
		}

		// Returns the GameObject held in _outline; the matching setter expects a GameObject at
		// index 3.
		LuaScriptMgr.Push(L, obj._outline);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_smokeSums(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name smokeSums");
			else
				LuaDLL.luaL_error(L, "attempt to index smokeSums on a nil value");
		}

		// smokeSums is pushed as a Lua number; the setter truncates whatever number it is given
		// back to an int.
		LuaScriptMgr.Push(L, obj.smokeSums);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_canSmokeButNot(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name canSmokeButNot");
			else
				LuaDLL.luaL_error(L, "attempt to index canSmokeButNot on a nil value");
		}

		// One of four smoke-related booleans, alongside isSmokeSmoke, isSmokeWait and isSmoke,
		// that scripts can both read and overwrite.
		LuaScriptMgr.Push(L, obj.canSmokeButNot);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isSmokeSmoke(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isSmokeSmoke");
			else
				LuaDLL.luaL_error(L, "attempt to index isSmokeSmoke on a nil value");
		}

		// Same guard and push pattern as the other boolean getters.
		LuaScriptMgr.Push(L, obj.isSmokeSmoke);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isSmokeWait(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isSmokeWait");
			else
				LuaDLL.luaL_error(L, "attempt to index isSmokeWait on a nil value");
		}

		// Same guard and push pattern as the other boolean getters.
		LuaScriptMgr.Push(L, obj.isSmokeWait);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isSmoke(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isSmoke");
			else
				LuaDLL.luaL_error(L, "attempt to index isSmoke on a nil value");
		}

		// Last of the four smoke flags; all four are independent fields, and nothing in these
		// accessors keeps them consistent with each other.
		LuaScriptMgr.Push(L, obj.isSmoke);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AllCannon(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name AllCannon");
			else
				LuaDLL.luaL_error(L, "attempt to index AllCannon on a nil value");
		}

		// In this class, values that are not primitives, strings, vectors or Unity objects, such
		// as this cannon collection, are pushed with PushObject instead of Push.
		LuaScriptMgr.PushObject(L, obj.AllCannon);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FirePoint(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name FirePoint");
			else
				LuaDLL.luaL_error(L, "attempt to index FirePoint on a nil value");
		}

		// Read-only from Lua; no setter is registered in the field table.
		LuaScriptMgr.PushObject(L, obj.FirePoint);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BaseData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name BaseData");
			else
				LuaDLL.luaL_error(L, "attempt to index BaseData on a nil value");
		}

		// Read-only data object, pushed with PushObject.
		LuaScriptMgr.PushObject(L, obj.BaseData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ModelData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ModelData");
			else
				LuaDLL.luaL_error(L, "attempt to index ModelData on a nil value");
		}

		// Read-only data object, pushed with PushObject.
		LuaScriptMgr.PushObject(L, obj.ModelData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ModelLevelupData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ModelLevelupData");
			else
				LuaDLL.luaL_error(L, "attempt to index ModelLevelupData on a nil value");
		}

		// Read-only data object, pushed with PushObject.
		LuaScriptMgr.PushObject(L, obj.ModelLevelupData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UnitName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name UnitName");
			else
				LuaDLL.luaL_error(L, "attempt to index UnitName on a nil value");
		}

		// The string goes through Push and reaches Lua as a Lua string.
		LuaScriptMgr.Push(L, obj.UnitName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShipData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ShipData");
			else
				LuaDLL.luaL_error(L, "attempt to index ShipData on a nil value");
		}

		// Read-only data object, pushed with PushObject.
		LuaScriptMgr.PushObject(L, obj.ShipData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OtherShipData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name OtherShipData");
			else
				LuaDLL.luaL_error(L, "attempt to index OtherShipData on a nil value");
		}

		// Readable and writable; the setter expects a PBCommon.ship_other_info object at index 3.
		LuaScriptMgr.PushObject(L, obj.OtherShipData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Unit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Unit");
			else
				LuaDLL.luaL_error(L, "attempt to index Unit on a nil value");
		}

		// The BattleUnit component goes through Push; scripts may also replace it through
		// set_Unit.
		LuaScriptMgr.Push(L, obj.Unit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TimeHeader(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name TimeHeader");
			else
				LuaDLL.luaL_error(L, "attempt to index TimeHeader on a nil value");
		}

		// Returns the BattleHeader component; set_TimeHeader reads a BattleHeader at index 3.
		LuaScriptMgr.Push(L, obj.TimeHeader);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GridWidth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GridWidth");
			else
				LuaDLL.luaL_error(L, "attempt to index GridWidth on a nil value");
		}

		// Grid sizes are read-only from Lua, since GridWidth and GridHeight have no setter
		// entries.
		LuaScriptMgr.Push(L, obj.GridWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GridHeight(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GridHeight");
			else
				LuaDLL.luaL_error(L, "attempt to index GridHeight on a nil value");
		}

		// Read-only counterpart of GridWidth.
		LuaScriptMgr.Push(L, obj.GridHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MoveInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MoveInfo");
			else
				LuaDLL.luaL_error(L, "attempt to index MoveInfo on a nil value");
		}

		// Read-only object, pushed with PushObject.
		LuaScriptMgr.PushObject(L, obj.MoveInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurDistanceToHitPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name CurDistanceToHitPos");
			else
				LuaDLL.luaL_error(L, "attempt to index CurDistanceToHitPos on a nil value");
		}

		// No setter is registered, so scripts change this value only through a method such as
		// SetCurDistanceToHItPos, not by assignment.
		LuaScriptMgr.Push(L, obj.CurDistanceToHitPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsSelected(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IsSelected");
			else
				LuaDLL.luaL_error(L, "attempt to index IsSelected on a nil value");
		}

		// Selection flag; scripts can read it here and write it through set_IsSelected.
		LuaScriptMgr.Push(L, obj.IsSelected);
		return 1;
	}

	/// <summary>
	/// Setters are invoked for assignment with the object at index 1, the field name at index 2 and
	/// the new value at index 3, which is why every setter reads index 3. They push nothing and
	/// return 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsSkillShip(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IsSkillShip");
			else
				LuaDLL.luaL_error(L, "attempt to index IsSkillShip on a nil value");
		}

		// GetBoolean reads the value at index 3 as a Lua boolean.
		obj.IsSkillShip = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GridMeshFilter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GridMeshFilter");
			else
				LuaDLL.luaL_error(L, "attempt to index GridMeshFilter on a nil value");
		}

		// GetUnityObject reads index 3 expecting a MeshFilter, and the cast narrows the returned
		// object to that type.
		obj.GridMeshFilter = (UnityEngine.MeshFilter)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.MeshFilter));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ShipGridColor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ShipGridColor");
			else
				LuaDLL.luaL_error(L, "attempt to index ShipGridColor on a nil value");
		}

		// GridColor is read with GetNetObject, as a C# value passed through Lua, not as a raw Lua
		// number, and then cast.
		obj.ShipGridColor = (GridColor)LuaScriptMgr.GetNetObject(L, 3, typeof(GridColor));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isDraging(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isDraging");
			else
				LuaDLL.luaL_error(L, "attempt to index isDraging on a nil value");
		}

		obj.isDraging = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__outline(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _outline");
			else
				LuaDLL.luaL_error(L, "attempt to index _outline on a nil value");
		}

		// Expects a GameObject at index 3.
		obj._outline = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_smokeSums(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name smokeSums");
			else
				LuaDLL.luaL_error(L, "attempt to index smokeSums on a nil value");
		}

		// Lua numbers are doubles and the cast truncates toward zero: 3.9 is stored as 3 and -3.9
		// as -3.
		obj.smokeSums = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_canSmokeButNot(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name canSmokeButNot");
			else
				LuaDLL.luaL_error(L, "attempt to index canSmokeButNot on a nil value");
		}

		// Boolean from index 3, same as the other flag setters.
		obj.canSmokeButNot = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isSmokeSmoke(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isSmokeSmoke");
			else
				LuaDLL.luaL_error(L, "attempt to index isSmokeSmoke on a nil value");
		}

		// Boolean from index 3.
		obj.isSmokeSmoke = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isSmokeWait(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isSmokeWait");
			else
				LuaDLL.luaL_error(L, "attempt to index isSmokeWait on a nil value");
		}

		// Boolean from index 3.
		obj.isSmokeWait = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isSmoke(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isSmoke");
			else
				LuaDLL.luaL_error(L, "attempt to index isSmoke on a nil value");
		}

		// Boolean from index 3.
		obj.isSmoke = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OtherShipData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name OtherShipData");
			else
				LuaDLL.luaL_error(L, "attempt to index OtherShipData on a nil value");
		}

		// Expects a PBCommon.ship_other_info object at index 3; the cast throws if a different C#
		// type is passed.
		obj.OtherShipData = (PBCommon.ship_other_info)LuaScriptMgr.GetNetObject(L, 3, typeof(PBCommon.ship_other_info));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Unit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Unit");
			else
				LuaDLL.luaL_error(L, "attempt to index Unit on a nil value");
		}

		// Expects a BattleUnit component at index 3.
		obj.Unit = (BattleUnit)LuaScriptMgr.GetUnityObject(L, 3, typeof(BattleUnit));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TimeHeader(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name TimeHeader");
			else
				LuaDLL.luaL_error(L, "attempt to index TimeHeader on a nil value");
		}

		// Expects a BattleHeader component at index 3.
		obj.TimeHeader = (BattleHeader)LuaScriptMgr.GetUnityObject(L, 3, typeof(BattleHeader));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsSelected(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleShip obj = (BattleShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IsSelected");
			else
				LuaDLL.luaL_error(L, "attempt to index IsSelected on a nil value");
		}

		// Boolean from index 3.
		obj.IsSelected = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Method callbacks first check the argument count, which includes self: ship:GetLevelupID()
	/// passes exactly one value, so the count is 1. GetUnityObjectSelf then fetches index 1 as the
	/// ship and uses the class name in its error text.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLevelupID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		uint o = obj.GetLevelupID();
		// The uint result reaches Lua as a number, and the callback returns 1 for that one value.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsOtherShip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// Bool result pushed as a Lua boolean.
		bool o = obj.IsOtherShip();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetShipType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// The ShipType enum value is pushed through Push.
		ShipType o = obj.GetShipType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsAircraftCarrier(IntPtr L)
	{
		// This and the next four type checks all take only self and push one boolean.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		bool o = obj.IsAircraftCarrier();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsBattleShip(IntPtr L)
	{
		// Only self is expected; one boolean is pushed.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		bool o = obj.IsBattleShip();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsDestroyer(IntPtr L)
	{
		// Only self is expected; one boolean is pushed.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		bool o = obj.IsDestroyer();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsCruiser(IntPtr L)
	{
		// Only self is expected; one boolean is pushed.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		bool o = obj.IsCruiser();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSupplyShip(IntPtr L)
	{
		// Only self is expected; one boolean is pushed.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		bool o = obj.IsSupplyShip();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InSelectedState(IntPtr L)
	{
		// Only self is expected; one boolean is pushed.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		bool o = obj.InSelectedState();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCurDistanceToHItPos(IntPtr L)
	{
		// Two values are expected, self and a vector; GetVector3 converts the Lua-side vector at
		// index 2 into a UnityEngine.Vector3.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		obj.SetCurDistanceToHItPos(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BlinkingMainCannon(IntPtr L)
	{
		// No arguments beyond self and no result, so it returns 0.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		obj.BlinkingMainCannon();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetWaveAndSmoke(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// The single flag argument is read from index 2.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetWaveAndSmoke(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetShipSmokeTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// SetShipSmokeTime, SetShipSmokeWaitTime and SetRandomTime take only self and return
		// nothing to Lua.
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		obj.SetShipSmokeTime();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetShipSmokeWaitTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Only self is expected; nothing is pushed.
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		obj.SetShipSmokeWaitTime();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRandomTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Only self is expected; nothing is pushed.
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		obj.SetRandomTime();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SmokeType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// The double from Lua is narrowed to float, so digits beyond single precision are lost
		// before SmokeType sees them.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.SmokeType(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShipSmokeType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// Boolean argument read from index 2.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.ShipSmokeType(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Smoke(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Smoke and NonSmoke take only self and push nothing.
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		obj.Smoke();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NonSmoke(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Only self is expected; nothing is pushed.
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		obj.NonSmoke();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CauseSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// The number is cast to uint, dropping any fraction: 12.8 becomes 12.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		obj.CauseSkill(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddCannon(IntPtr L)
	{
		// Three stack values are expected: the ship, a GameObject at index 2 and a
		// PBCommon.maingun_info message at index 3.
		LuaScriptMgr.CheckArgsCount(L, 3);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		PBCommon.maingun_info arg1 = (PBCommon.maingun_info)LuaScriptMgr.GetNetObject(L, 3, typeof(PBCommon.maingun_info));
		Cannon o = obj.AddCannon(arg0, arg1);
		// The Cannon returned by AddCannon is pushed as the single result.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCannon(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// The id is cast to uint, so a fractional number is truncated before the lookup.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		Cannon o = obj.GetCannon(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeleteThis(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Only self is expected; nothing is pushed.
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		obj.DeleteThis();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAllCannon(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// Boolean argument from index 2, passed straight to RemoveAllCannon.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.RemoveAllCannon(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isParts(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// Index 2 must hold a BattleUnit; the boolean answer is pushed back.
		BattleUnit arg0 = (BattleUnit)LuaScriptMgr.GetUnityObject(L, 2, typeof(BattleUnit));
		bool o = obj.isParts(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeCannon(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// The argument is a PBShip.maingun_set_ack message taken as a C# object from index 2.
		PBShip.maingun_set_ack arg0 = (PBShip.maingun_set_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBShip.maingun_set_ack));
		obj.ChangeCannon(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnCannonUpFinish(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// Same shape as ChangeCannon, but with a PBShip.maingunUpFinish_ack message.
		PBShip.maingunUpFinish_ack arg0 = (PBShip.maingunUpFinish_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBShip.maingunUpFinish_ack));
		obj.OnCannonUpFinish(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllCannonsOf(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// The CannonType enum is taken through GetNetObject as a C# object at index 2 and cast,
		// and a boolean follows at index 3.
		CannonType arg0 = (CannonType)LuaScriptMgr.GetNetObject(L, 2, typeof(CannonType));
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		System.Collections.Generic.List<Cannon> o = obj.GetAllCannonsOf(arg0, arg1);
		// The List<Cannon> goes back through PushObject, like the other cannon collections in this
		// class.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllMainCannons(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// Single boolean argument; returns the list built by GetAllMainCannons.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		System.Collections.Generic.List<Cannon> o = obj.GetAllMainCannons(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllViceCannons(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// Same shape as GetAllMainCannons, for vice cannons.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		System.Collections.Generic.List<Cannon> o = obj.GetAllViceCannons(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindFighterAttackTarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// The target is typed as DamageUnit, so Lua receives whatever DamageUnit object
		// FindFighterAttackTarget returns.
		DamageUnit o = obj.FindFighterAttackTarget();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBlinking(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// Boolean argument from index 2.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetBlinking(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTargetBlinking(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// Boolean argument from index 2.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetTargetBlinking(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowEffect(IntPtr L)
	{
		// Two ShowEffect overloads share one Lua name, so the argument count and types pick the
		// overload instead of a fixed CheckArgsCount. lua_gettop includes self, so
		// ship:ShowEffect(x) gives a count of 2.
		int count = LuaDLL.lua_gettop(L);

		// The BattleUnit overload is tried first. ship:ShowEffect(unit) matches here, while
		// ship:ShowEffect(true) fails this check and falls through to the bool branch.
		if (count == 2 &&
		 (LuaScriptMgr.CheckTypes(L, 1, typeof(BattleShip), typeof(BattleUnit))))
		{
			BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
			// CheckTypes has already confirmed the type, so the plain GetLuaObject lookup is
			// enough here.
			BattleUnit arg0 = (BattleUnit)LuaScriptMgr.GetLuaObject(L, 2);
			obj.ShowEffect(arg0);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(BattleShip), typeof(bool)))
		{
			BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
			// lua_toboolean reads index 2 directly, since the type check above guaranteed a
			// boolean.
			bool arg0 = LuaDLL.lua_toboolean(L, 2);
			obj.ShowEffect(arg0);
			return 0;
		}

		// Reached for any other call, such as ship:ShowEffect() with a count of 1 or a number as
		// the argument; it raises a Lua error naming the method.
		LuaDLL.luaL_error(L, "invalid arguments to method: BattleShip.ShowEffect");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowUnitEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		// Boolean argument from index 2.
		obj.ShowUnitEffect(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Only self is expected; nothing is pushed.
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		obj.Reset();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnClick(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Only self is expected; nothing is pushed.
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		obj.OnClick();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int onLongTapShip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// The Gesture object is read from index 2, and the boolean answer from onLongTapShip is
		// pushed back.
		Gesture arg0 = (Gesture)LuaScriptMgr.GetNetObject(L, 2, typeof(Gesture));
		bool o = obj.onLongTapShip(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMainGunInfoByPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// The position number is truncated to uint, and the resulting PBCommon.maingun_info goes
		// through PushObject.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		PBCommon.maingun_info o = obj.GetMainGunInfoByPos(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMainGunInfoByUUID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// Same shape as GetMainGunInfoByPos, keyed by a uint id instead.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		PBCommon.maingun_info o = obj.GetMainGunInfoByUUID(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_gunset_by_Index(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// Although the name starts with get_, this is registered as a method, not a field, so
		// scripts call it with an index argument; the index is truncated to int.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		PBCommon.maingun_info o = obj.get_gunset_by_Index(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRestraintCoefficient(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// The other unit at index 2 must be a DamageUnit; the float coefficient is pushed back.
		DamageUnit arg0 = (DamageUnit)LuaScriptMgr.GetUnityObject(L, 2, typeof(DamageUnit));
		float o = obj.GetRestraintCoefficient(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddUnitUIHeader(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Only self is expected; nothing is pushed.
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		obj.AddUnitUIHeader();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowOtherName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Only self is expected; nothing is pushed.
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		obj.ShowOtherName();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Only self is expected; nothing is pushed.
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		obj.LoadData();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadUnit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// GetVarObject accepts any Lua value converted to a C# object, with no type check here, so
		// validating the argument is left to LoadUnit.
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.LoadUnit(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DefenseRun(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// Index 2 must hold a C# List<BattlePlane> object; the cast throws for a different C#
		// type.
		System.Collections.Generic.List<BattlePlane> arg0 = (System.Collections.Generic.List<BattlePlane>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.List<BattlePlane>));
		obj.DefenseRun(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TorpedoDefenseRun(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// Three values are expected: the ship, a FireEvent object and a BattlePlane component.
		FireEvent arg0 = (FireEvent)LuaScriptMgr.GetNetObject(L, 2, typeof(FireEvent));
		BattlePlane arg1 = (BattlePlane)LuaScriptMgr.GetUnityObject(L, 3, typeof(BattlePlane));
		obj.TorpedoDefenseRun(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddResource(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		ResourceType arg0 = (ResourceType)LuaScriptMgr.GetNetObject(L, 2, typeof(ResourceType));
		// The ResourceType comes through GetNetObject, and the amount is truncated to int: 10.5
		// becomes 10.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.AddResource(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FixedRun(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// Only self is expected; nothing is pushed.
		obj.FixedRun();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMaterial(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// MaterialType enum at index 2 and a boolean at index 3.
		MaterialType arg0 = (MaterialType)LuaScriptMgr.GetNetObject(L, 2, typeof(MaterialType));
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.SetMaterial(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShootIsLand(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// Takes a HitInfo object; GetHitInfo below returns one through PushObject.
		HitInfo arg0 = (HitInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(HitInfo));
		obj.ShootIsLand(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHitInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// The HitInfo result is pushed as a C# object.
		HitInfo o = obj.GetHitInfo();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShootIslandRun(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Only self is expected; nothing is pushed.
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		obj.ShootIslandRun();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Run(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// The single number argument is narrowed from double to float before Run sees it.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.Run(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HeaderOffsetInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// HeaderOffsetInfo, HeaderIconInfo, TimeHeaderOffsetInfo and TimeHeaderIcon each take only
		// self and push one string.
		string o = obj.HeaderOffsetInfo();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HeaderIconInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// Only self is expected; one string is pushed.
		string o = obj.HeaderIconInfo();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDefence(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// Only self is expected; one uint is pushed as a number.
		uint o = obj.GetDefence();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnegryReward(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// Lua name and C# method share the spelling GetEnegryReward; one uint is pushed.
		uint o = obj.GetEnegryReward();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnHurtFinish(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// DamageEvent object at index 2 and a number at index 3, narrowed to float.
		DamageEvent arg0 = (DamageEvent)LuaScriptMgr.GetNetObject(L, 2, typeof(DamageEvent));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.OnHurtFinish(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnHurt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// One number argument, narrowed to float.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.OnHurt(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAnimationStart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// GetLuaString reads the string at index 2.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnAnimationStart(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAnimationEnd(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// Same shape as OnAnimationStart.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnAnimationEnd(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// Argument order follows the stack: index 2 becomes the first parameter and index 3 the
		// second.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.OnAnimation(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDie(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// Only self is expected; nothing is pushed.
		obj.OnDie();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PointInShipRect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// The Lua vector at index 2 is converted to a Vector3, and the boolean answer is pushed
		// back.
		Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		bool o = obj.PointInShipRect(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TimeHeaderOffsetInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// Only self is expected; one string is pushed.
		string o = obj.TimeHeaderOffsetInfo();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TimeHeaderIcon(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// Only self is expected; one string is pushed.
		string o = obj.TimeHeaderIcon();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getEndTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// getEndTime and getUpNeedTime each push a single uint as a Lua number.
		uint o = obj.getEndTime();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getUpNeedTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// Only self is expected; one uint is pushed.
		uint o = obj.getUpNeedTime();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RandomBomberShootPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// The returned Vector3 is pushed back as a Lua-side vector value.
		Vector3 o = obj.RandomBomberShootPoint();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDeckHeight(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// Only self is expected; one float is pushed.
		float o = obj.GetDeckHeight();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowLevelupEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleShip");
		// Only self is expected; nothing is pushed.
		obj.ShowLevelupEffect();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Bound to "__eq", so Lua calls it for == between two values that share this metamethod,
		// with the left operand at index 1 and the right at index 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The `as` conversion turns any value that is not a UnityEngine.Object into null, so two
		// such values compare as equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Both operands are typed UnityEngine.Object, so Unity's overloaded == is used, and a
		// destroyed object compares equal to null. A ship compared with itself gives true, and two
		// different live ships give false.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
