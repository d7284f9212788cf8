/*
 * Makes the PlaneFormation component usable from Lua scripts through LuaInterface callbacks.
 * Register builds two tables and hands them to LuaScriptMgr.RegisterLib under the Lua name
 * "PlaneFormation", with DamageUnit as the base type. The first table maps method names to
 * callbacks and the second maps property names to getter/setter pairs. Each callback reads its
 * PlaneFormation instance from Lua stack slot 1 and any further arguments from the slots after it.
 * It then calls the matching C# member, pushes any result and returns how many values it pushed.
 * The only state is the cached class Type; everything else comes from the Lua stack on each call.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using PBCommon;
using UnityEngine;

/// <summary>
/// A stateless static bridge: every callback receives only the Lua state pointer and must take all
/// of its input from that state's stack.
/// </summary>
public class PlaneFormationWrap
{
	/// <summary>
	/// Cached once when the class is first used and returned to Lua by GetClassType.
	/// </summary>
	private static Type classType = typeof(PlaneFormation);

	public static void Register(IntPtr L)
	{
		// Method table: each entry pairs the name a Lua script calls with the static callback that
		// serves it. "New" maps to a callback that only raises an error. "__eq" is the Lua
		// metamethod name for the == operator.
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("IsHeavyBomber", new LuaCSFunction(PlaneFormationWrap.IsHeavyBomber)),
			new LuaMethod("GetNormalSkillNeedEnergy", new LuaCSFunction(PlaneFormationWrap.GetNormalSkillNeedEnergy)),
			new LuaMethod("IsNormalSkillEnergyEnough", new LuaCSFunction(PlaneFormationWrap.IsNormalSkillEnergyEnough)),
			new LuaMethod("GetMaxZRotate", new LuaCSFunction(PlaneFormationWrap.GetMaxZRotate)),
			new LuaMethod("IsAllPlaneFinishPlay", new LuaCSFunction(PlaneFormationWrap.IsAllPlaneFinishPlay)),
			new LuaMethod("LaunchPlane", new LuaCSFunction(PlaneFormationWrap.LaunchPlane)),
			new LuaMethod("GetPlane", new LuaCSFunction(PlaneFormationWrap.GetPlane)),
			new LuaMethod("GetLivePlaneCount", new LuaCSFunction(PlaneFormationWrap.GetLivePlaneCount)),
			new LuaMethod("GetLivePlaneTotalHP", new LuaCSFunction(PlaneFormationWrap.GetLivePlaneTotalHP)),
			new LuaMethod("GetLivePlaneMaxHP", new LuaCSFunction(PlaneFormationWrap.GetLivePlaneMaxHP)),
			new LuaMethod("FixedRun", new LuaCSFunction(PlaneFormationWrap.FixedRun)),
			new LuaMethod("CalculateFMViewWidth", new LuaCSFunction(PlaneFormationWrap.CalculateFMViewWidth)),
			new LuaMethod("MountPlane", new LuaCSFunction(PlaneFormationWrap.MountPlane)),
			new LuaMethod("RemovePlane", new LuaCSFunction(PlaneFormationWrap.RemovePlane)),
			new LuaMethod("RemoveAllPlanes", new LuaCSFunction(PlaneFormationWrap.RemoveAllPlanes)),
			new LuaMethod("PlayStartAnimation", new LuaCSFunction(PlaneFormationWrap.PlayStartAnimation)),
			new LuaMethod("TryNormalAttack", new LuaCSFunction(PlaneFormationWrap.TryNormalAttack)),
			new LuaMethod("InitSkillSystem", new LuaCSFunction(PlaneFormationWrap.InitSkillSystem)),
			new LuaMethod("CastMagic", new LuaCSFunction(PlaneFormationWrap.CastMagic)),
			new LuaMethod("SetBuffer", new LuaCSFunction(PlaneFormationWrap.SetBuffer)),
			new LuaMethod("OnUseSkill", new LuaCSFunction(PlaneFormationWrap.OnUseSkill)),
			new LuaMethod("IsEnergyEnough", new LuaCSFunction(PlaneFormationWrap.IsEnergyEnough)),
			new LuaMethod("StartMoveHeavyBomber", new LuaCSFunction(PlaneFormationWrap.StartMoveHeavyBomber)),
			new LuaMethod("OnPlaneLeave", new LuaCSFunction(PlaneFormationWrap.OnPlaneLeave)),
			new LuaMethod("OnPlaneDie", new LuaCSFunction(PlaneFormationWrap.OnPlaneDie)),
			new LuaMethod("Clear", new LuaCSFunction(PlaneFormationWrap.Clear)),
			new LuaMethod("ShowSelectedShipsEffect", new LuaCSFunction(PlaneFormationWrap.ShowSelectedShipsEffect)),
			new LuaMethod("SetBomberShips", new LuaCSFunction(PlaneFormationWrap.SetBomberShips)),
			new LuaMethod("New", new LuaCSFunction(PlaneFormationWrap._CreatePlaneFormation)),
			new LuaMethod("GetClassType", new LuaCSFunction(PlaneFormationWrap.GetClassType)),
			new LuaMethod("__eq", new LuaCSFunction(PlaneFormationWrap.Lua_Eq))
		};
		// Property table: each entry gives a getter and a setter. CurPlaneCount, CurPlaneType,
		// PlaneFMViewWidth, BoomberShips, Anim, FirControlSys and Planes are given a null setter,
		// so this binding offers Lua no write path for them.
		LuaField[] array2 = new LuaField[]
		{
			new LuaField("AttackDir", new LuaCSFunction(PlaneFormationWrap.get_AttackDir), new LuaCSFunction(PlaneFormationWrap.set_AttackDir)),
			new LuaField("CurNormalSkillID", new LuaCSFunction(PlaneFormationWrap.get_CurNormalSkillID), new LuaCSFunction(PlaneFormationWrap.set_CurNormalSkillID)),
			new LuaField("TeamID", new LuaCSFunction(PlaneFormationWrap.get_TeamID), new LuaCSFunction(PlaneFormationWrap.set_TeamID)),
			new LuaField("MaxPlaneCount", new LuaCSFunction(PlaneFormationWrap.get_MaxPlaneCount), new LuaCSFunction(PlaneFormationWrap.set_MaxPlaneCount)),
			new LuaField("CurPlaneLevelID", new LuaCSFunction(PlaneFormationWrap.get_CurPlaneLevelID), new LuaCSFunction(PlaneFormationWrap.set_CurPlaneLevelID)),
			new LuaField("CurPlaneCount", new LuaCSFunction(PlaneFormationWrap.get_CurPlaneCount), null),
			new LuaField("CurPlaneType", new LuaCSFunction(PlaneFormationWrap.get_CurPlaneType), null),
			new LuaField("attackState", new LuaCSFunction(PlaneFormationWrap.get_attackState), new LuaCSFunction(PlaneFormationWrap.set_attackState)),
			new LuaField("AttackContext", new LuaCSFunction(PlaneFormationWrap.get_AttackContext), new LuaCSFunction(PlaneFormationWrap.set_AttackContext)),
			new LuaField("PlaneFMViewWidth", new LuaCSFunction(PlaneFormationWrap.get_PlaneFMViewWidth), null),
			new LuaField("TargetShip", new LuaCSFunction(PlaneFormationWrap.get_TargetShip), new LuaCSFunction(PlaneFormationWrap.set_TargetShip)),
			new LuaField("TargetPos", new LuaCSFunction(PlaneFormationWrap.get_TargetPos), new LuaCSFunction(PlaneFormationWrap.set_TargetPos)),
			new LuaField("BoomberShips", new LuaCSFunction(PlaneFormationWrap.get_BoomberShips), null),
			new LuaField("Anim", new LuaCSFunction(PlaneFormationWrap.get_Anim), null),
			new LuaField("FirControlSys", new LuaCSFunction(PlaneFormationWrap.get_FirControlSys), null),
			new LuaField("Planes", new LuaCSFunction(PlaneFormationWrap.get_Planes), null)
		};
		// Both tables must be complete at this point, because nothing else in this class adds
		// entries. The C# type and DamageUnit are passed along with the tables as the class and
		// its base type.
		LuaScriptMgr.RegisterLib(L, "PlaneFormation", typeof(PlaneFormation), array, array2, typeof(DamageUnit));
	}

	/// <summary>
	/// MonoPInvokeCallback marks a static method that native Lua code calls back into, which
	/// ahead-of-time compiled Mono builds need to make a native entry point. Every callback in this
	/// class carries it and returns the count of values it left on the Lua stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreatePlaneFormation(IntPtr L)
	{
		// Calling PlaneFormation.New from Lua always ends here, so Lua cannot create instances
		// through this binding. It can only receive instances that C# code pushes to it.
		LuaDLL.luaL_error(L, "PlaneFormation class does not have a constructor function");
		// In the Lua C API, luaL_error raises an error and does not return, so this 0 only
		// satisfies the C# compiler.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Exactly one result: the cached System.Type of PlaneFormation.
		LuaScriptMgr.Push(L, PlaneFormationWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AttackDir(IntPtr L)
	{
		// Lua's index handler passes the object in slot 1 and the key in slot 2. This getter reads
		// only slot 1, because each getter callback already serves one fixed property.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)luaObject;
		// A null result means slot 1 held no C# object. A Lua table in that slot gets the "unknown
		// member name" error, and anything else, such as nil, gets the "on a nil value" error,
		// worded like Lua's own indexing errors.
		if (planeFormation == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AttackDir");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AttackDir on a nil value");
			}
		}
		// Reached only with a non-null instance, since both branches above raise a Lua error. The
		// enum value goes through the matching Push overload.
		LuaScriptMgr.Push(L, planeFormation.AttackDir);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CurNormalSkillID(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)luaObject;
		if (planeFormation == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurNormalSkillID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurNormalSkillID on a nil value");
			}
		}
		// CurNormalSkillID is a uint and reaches Lua as an ordinary number.
		LuaScriptMgr.Push(L, planeFormation.CurNormalSkillID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TeamID(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)luaObject;
		if (planeFormation == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TeamID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TeamID on a nil value");
			}
		}
		// Same null check and error wording as every other getter; only the property name in the
		// messages changes.
		LuaScriptMgr.Push(L, planeFormation.TeamID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_MaxPlaneCount(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)luaObject;
		if (planeFormation == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MaxPlaneCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MaxPlaneCount on a nil value");
			}
		}
		// The stored maximum is returned as it is; nothing here compares it with CurPlaneCount.
		LuaScriptMgr.Push(L, planeFormation.MaxPlaneCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CurPlaneLevelID(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)luaObject;
		if (planeFormation == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurPlaneLevelID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurPlaneLevelID on a nil value");
			}
		}
		LuaScriptMgr.Push(L, planeFormation.CurPlaneLevelID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CurPlaneCount(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)luaObject;
		if (planeFormation == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurPlaneCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurPlaneCount on a nil value");
			}
		}
		// CurPlaneCount has a getter only, so Lua can read this count but cannot assign it through
		// this binding.
		LuaScriptMgr.Push(L, planeFormation.CurPlaneCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CurPlaneType(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)luaObject;
		if (planeFormation == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurPlaneType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurPlaneType on a nil value");
			}
		}
		// CurPlaneType is read-only from Lua, like CurPlaneCount.
		LuaScriptMgr.Push(L, planeFormation.CurPlaneType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_attackState(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)luaObject;
		if (planeFormation == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name attackState");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index attackState on a nil value");
			}
		}
		// attackState is an instance of the nested PlaneFormation.AttackState enum. Its setter
		// below converts the incoming value back into that enum type.
		LuaScriptMgr.Push(L, planeFormation.attackState);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AttackContext(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)luaObject;
		if (planeFormation == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AttackContext");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AttackContext on a nil value");
			}
		}
		// AttackContext is pushed through PushObject rather than a typed Push overload.
		// BoomberShips and Planes below are pushed the same way.
		LuaScriptMgr.PushObject(L, planeFormation.AttackContext);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PlaneFMViewWidth(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)luaObject;
		if (planeFormation == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name PlaneFMViewWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index PlaneFMViewWidth on a nil value");
			}
		}
		// PlaneFMViewWidth has no setter in the property table. From Lua it can only be read here.
		LuaScriptMgr.Push(L, planeFormation.PlaneFMViewWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TargetShip(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)luaObject;
		if (planeFormation == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TargetShip");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TargetShip on a nil value");
			}
		}
		// Pushes the current target ship. Its setter below reads a BattleShip Unity object from
		// slot 3.
		LuaScriptMgr.Push(L, planeFormation.TargetShip);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TargetPos(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)luaObject;
		if (planeFormation == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TargetPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TargetPos on a nil value");
			}
		}
		// TargetPos is a Vector3 and goes through the Vector3 Push overload.
		LuaScriptMgr.Push(L, planeFormation.TargetPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_BoomberShips(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)luaObject;
		if (planeFormation == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BoomberShips");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BoomberShips on a nil value");
			}
		}
		// BoomberShips is spelled this way in both the Lua name and the C# member, so scripts must
		// use that exact spelling.
		LuaScriptMgr.PushObject(L, planeFormation.BoomberShips);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Anim(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)luaObject;
		if (planeFormation == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Anim");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Anim on a nil value");
			}
		}
		// Anim is exposed read-only, so Lua can reach the object but cannot replace it through
		// this property.
		LuaScriptMgr.Push(L, planeFormation.Anim);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FirControlSys(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)luaObject;
		if (planeFormation == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FirControlSys");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FirControlSys on a nil value");
			}
		}
		// FirControlSys is also read-only from Lua and is pushed with the plain Push overload.
		LuaScriptMgr.Push(L, planeFormation.FirControlSys);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Planes(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)luaObject;
		if (planeFormation == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Planes");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Planes on a nil value");
			}
		}
		// Planes is pushed with PushObject, like AttackContext and BoomberShips.
		LuaScriptMgr.PushObject(L, planeFormation.Planes);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_AttackDir(IntPtr L)
	{
		// For obj.AttackDir = v, Lua's __newindex passes the object, the key and the value. The
		// setter therefore checks slot 1 as the target, skips the key in slot 2 and reads the new
		// value from slot 3.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)luaObject;
		if (planeFormation == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AttackDir");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AttackDir on a nil value");
			}
		}
		// GetNetObject returns the value boxed. It is unboxed as int and then converted to
		// AttackDirction, so the boxed value must be an int or an int-based enum; any other boxed
		// type throws InvalidCastException.
		planeFormation.AttackDir = (AttackDirction)((int)LuaScriptMgr.GetNetObject(L, 3, typeof(AttackDirction)));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CurNormalSkillID(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)luaObject;
		if (planeFormation == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurNormalSkillID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurNormalSkillID on a nil value");
			}
		}
		// GetNumber returns the Lua number as a double, and the cast to uint drops the fraction,
		// so 12.9 is stored as 12.
		planeFormation.CurNormalSkillID = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_TeamID(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)luaObject;
		if (planeFormation == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TeamID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TeamID on a nil value");
			}
		}
		// The cast to int truncates toward zero, so 3.7 becomes 3 and -1.5 becomes -1.
		planeFormation.TeamID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_MaxPlaneCount(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)luaObject;
		if (planeFormation == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MaxPlaneCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MaxPlaneCount on a nil value");
			}
		}
		// The new maximum is stored directly; nothing in this setter clamps it against the planes
		// already mounted.
		planeFormation.MaxPlaneCount = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CurPlaneLevelID(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)luaObject;
		if (planeFormation == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurPlaneLevelID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurPlaneLevelID on a nil value");
			}
		}
		// Same double-to-uint truncation as the CurNormalSkillID setter.
		planeFormation.CurPlaneLevelID = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_attackState(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)luaObject;
		if (planeFormation == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name attackState");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index attackState on a nil value");
			}
		}
		// Same unbox-as-int-then-convert step as AttackDir, here targeting the nested AttackState
		// enum.
		planeFormation.attackState = (PlaneFormation.AttackState)((int)LuaScriptMgr.GetNetObject(L, 3, typeof(PlaneFormation.AttackState)));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_AttackContext(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)luaObject;
		if (planeFormation == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AttackContext");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AttackContext on a nil value");
			}
		}
		// A plain reference cast of whatever GetNetObject returns. An object of any other type
		// throws InvalidCastException.
		planeFormation.AttackContext = (AttackContext)LuaScriptMgr.GetNetObject(L, 3, typeof(AttackContext));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_TargetShip(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)luaObject;
		if (planeFormation == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TargetShip");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TargetShip on a nil value");
			}
		}
		// Slot 3 is fetched as a Unity object of type BattleShip before it is assigned as the
		// target.
		planeFormation.TargetShip = (BattleShip)LuaScriptMgr.GetUnityObject(L, 3, typeof(BattleShip));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_TargetPos(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)luaObject;
		if (planeFormation == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TargetPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TargetPos on a nil value");
			}
		}
		// GetVector3 reads slot 3 as a Vector3 value, which is then stored as the target position.
		planeFormation.TargetPos = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsHeavyBomber(IntPtr L)
	{
		// CheckArgsCount counts the receiver too, so a count of 1 means a call with no further
		// arguments, such as obj:IsHeavyBomber().
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetUnityObjectSelf fetches the receiver from slot 1 and is given the Lua-side class name
		// along with it.
		PlaneFormation planeFormation = (PlaneFormation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneFormation");
		bool flag = planeFormation.IsHeavyBomber();
		LuaScriptMgr.Push(L, flag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetNormalSkillNeedEnergy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneFormation");
		// The uint energy cost is returned to Lua as a number.
		uint normalSkillNeedEnergy = planeFormation.GetNormalSkillNeedEnergy();
		LuaScriptMgr.Push(L, normalSkillNeedEnergy);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsNormalSkillEnergyEnough(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneFormation");
		bool value = planeFormation.IsNormalSkillEnergyEnough();
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMaxZRotate(IntPtr L)
	{
		// Three slots: the receiver, an AttackDirction value and a Vector3.
		LuaScriptMgr.CheckArgsCount(L, 3);
		PlaneFormation planeFormation = (PlaneFormation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneFormation");
		// The direction argument uses the same unbox-as-int-then-convert step as the AttackDir
		// setter.
		AttackDirction attackDir = (AttackDirction)((int)LuaScriptMgr.GetNetObject(L, 2, typeof(AttackDirction)));
		Vector3 vector = LuaScriptMgr.GetVector3(L, 3);
		// One float result goes back to Lua.
		float maxZRotate = planeFormation.GetMaxZRotate(attackDir, vector);
		LuaScriptMgr.Push(L, maxZRotate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsAllPlaneFinishPlay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		PlaneFormation planeFormation = (PlaneFormation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneFormation");
		// The Lua string in slot 2 is passed to IsAllPlaneFinishPlay as it is, and the boolean
		// answer is pushed.
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		bool value = planeFormation.IsAllPlaneFinishPlay(luaString);
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LaunchPlane(IntPtr L)
	{
		// The overload is chosen by stack size instead of a fixed CheckArgsCount. With colon
		// syntax, obj:LaunchPlane(pos) leaves 2 values and obj:LaunchPlane(ship, path) leaves 3.
		int num = LuaDLL.lua_gettop(L);
		if (num == 2)
		{
			PlaneFormation planeFormation = (PlaneFormation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneFormation");
			// The two-value form carries only a Vector3 and calls the position overload of
			// LaunchPlane.
			Vector3 vector = LuaScriptMgr.GetVector3(L, 2);
			planeFormation.LaunchPlane(vector);
			return 0;
		}
		if (num == 3)
		{
			PlaneFormation planeFormation2 = (PlaneFormation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneFormation");
			// In the three-value form, slot 2 must hold a BattleShip and slot 3 the path.
			BattleShip targetShip = (BattleShip)LuaScriptMgr.GetUnityObject(L, 2, typeof(BattleShip));
			// The path is fetched through GetNetObject as a List of the lowercase vector3 type,
			// which is a different type from UnityEngine.Vector3.
			List<vector3> pathData = (List<vector3>)LuaScriptMgr.GetNetObject(L, 3, typeof(List<vector3>));
			planeFormation2.LaunchPlane(targetShip, pathData);
			return 0;
		}
		// Any other stack size, such as 1 (receiver only) or 4, raises this error.
		LuaDLL.luaL_error(L, "invalid arguments to method: PlaneFormation.LaunchPlane");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPlane(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		PlaneFormation planeFormation = (PlaneFormation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneFormation");
		// The index is truncated from a double to int, so 2.9 becomes 2. Whether indexing starts
		// at 0 or 1 is decided inside PlaneFormation.GetPlane.
		int arg = (int)LuaScriptMgr.GetNumber(L, 2);
		BattlePlane battlePlane = planeFormation.GetPlane(arg);
		// The BattlePlane returned by GetPlane is pushed as the single result.
		LuaScriptMgr.Push(L, battlePlane);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLivePlaneCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneFormation");
		// The live plane count is a uint and reaches Lua as a number.
		uint livePlaneCount = planeFormation.GetLivePlaneCount();
		LuaScriptMgr.Push(L, livePlaneCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLivePlaneTotalHP(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneFormation");
		// The HP getters return floats, so Lua receives them with any fraction intact.
		float livePlaneTotalHP = planeFormation.GetLivePlaneTotalHP();
		LuaScriptMgr.Push(L, livePlaneTotalHP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLivePlaneMaxHP(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneFormation");
		// One float result, pushed the same way as the total HP.
		float livePlaneMaxHP = planeFormation.GetLivePlaneMaxHP();
		LuaScriptMgr.Push(L, livePlaneMaxHP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FixedRun(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneFormation");
		// Takes no arguments and pushes nothing. How often it runs is up to the Lua caller.
		planeFormation.FixedRun();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CalculateFMViewWidth(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneFormation");
		// Pushes nothing, so a Lua caller that assigns the call's result gets nil.
		planeFormation.CalculateFMViewWidth();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int MountPlane(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		PlaneFormation planeFormation = (PlaneFormation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneFormation");
		// Slot 2 must hold a BattlePlane Unity object, which is then handed to MountPlane.
		BattlePlane plane = (BattlePlane)LuaScriptMgr.GetUnityObject(L, 2, typeof(BattlePlane));
		planeFormation.MountPlane(plane);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemovePlane(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		PlaneFormation planeFormation = (PlaneFormation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneFormation");
		BattlePlane plane = (BattlePlane)LuaScriptMgr.GetUnityObject(L, 2, typeof(BattlePlane));
		// Takes the same argument shape as MountPlane and calls RemovePlane with it.
		planeFormation.RemovePlane(plane);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveAllPlanes(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneFormation");
		// Receiver only; the whole removal happens inside RemoveAllPlanes.
		planeFormation.RemoveAllPlanes();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayStartAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneFormation");
		// Receiver only; no result is pushed.
		planeFormation.PlayStartAnimation();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TryNormalAttack(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		PlaneFormation planeFormation = (PlaneFormation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneFormation");
		Vector3 vector = LuaScriptMgr.GetVector3(L, 2);
		// The boolean result of TryNormalAttack is returned, so Lua can tell whether the attack at
		// this position went ahead.
		bool value = planeFormation.TryNormalAttack(vector);
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitSkillSystem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneFormation");
		// Receiver only; this binding places no call-order check around it.
		planeFormation.InitSkillSystem();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CastMagic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		PlaneFormation planeFormation = (PlaneFormation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneFormation");
		// The SkillContext arrives as a C# object through GetNetObject and is cast by reference
		// before CastMagic is called.
		SkillContext context = (SkillContext)LuaScriptMgr.GetNetObject(L, 2, typeof(SkillContext));
		planeFormation.CastMagic(context);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBuffer(IntPtr L)
	{
		// Four slots: the receiver, a buff number, a time and an add flag. Both numbers are
		// truncated to int, so a time of 2.5 is passed as 2.
		LuaScriptMgr.CheckArgsCount(L, 4);
		PlaneFormation planeFormation = (PlaneFormation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneFormation");
		int buff = (int)LuaScriptMgr.GetNumber(L, 2);
		int time = (int)LuaScriptMgr.GetNumber(L, 3);
		// GetBoolean reads slot 4 as the add flag passed to SetBuffer.
		bool add = LuaScriptMgr.GetBoolean(L, 4);
		planeFormation.SetBuffer(buff, time, add);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUseSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		PlaneFormation planeFormation = (PlaneFormation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneFormation");
		// OnUseSkill takes the same SkillContext argument shape as CastMagic.
		SkillContext context = (SkillContext)LuaScriptMgr.GetNetObject(L, 2, typeof(SkillContext));
		planeFormation.OnUseSkill(context);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsEnergyEnough(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		PlaneFormation planeFormation = (PlaneFormation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneFormation");
		// The requirement is truncated to uint, so 50.9 becomes 50 before IsEnergyEnough compares
		// it.
		uint need = (uint)LuaScriptMgr.GetNumber(L, 2);
		bool value = planeFormation.IsEnergyEnough(need);
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartMoveHeavyBomber(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneFormation");
		// Receiver only; no arguments and no result.
		planeFormation.StartMoveHeavyBomber();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPlaneLeave(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		PlaneFormation planeFormation = (PlaneFormation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneFormation");
		BattlePlane plane = (BattlePlane)LuaScriptMgr.GetUnityObject(L, 2, typeof(BattlePlane));
		// Slot 2 must hold the BattlePlane passed to OnPlaneLeave.
		planeFormation.OnPlaneLeave(plane);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPlaneDie(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		PlaneFormation planeFormation = (PlaneFormation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneFormation");
		BattlePlane item = (BattlePlane)LuaScriptMgr.GetUnityObject(L, 2, typeof(BattlePlane));
		// Slot 2 must hold the BattlePlane passed to OnPlaneDie.
		planeFormation.OnPlaneDie(item);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Clear(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneFormation");
		// Receiver only; this binding places no ordering rule on it.
		planeFormation.Clear();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShowSelectedShipsEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneFormation");
		// Receiver only; no result is pushed.
		planeFormation.ShowSelectedShipsEffect();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBomberShips(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneFormation planeFormation = (PlaneFormation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneFormation");
		// Receiver only; takes no ship list from Lua.
		planeFormation.SetBomberShips();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		// Lua's == metamethod passes its two operands in slots 1 and 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast yields null instead of throwing when an operand is not a UnityEngine.Object.
		UnityEngine.Object obj = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded == compares native objects, so a destroyed object equals null. Two
		// operands that are not Unity objects both become null here and therefore compare equal.
		bool value = obj == obj2;
		LuaScriptMgr.Push(L, value);
		return 1;
	}
}
