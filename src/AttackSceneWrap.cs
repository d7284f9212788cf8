/*
 * Exposes AttackScene to Lua scripts. Register hands LuaScriptMgr a table of method callbacks and
 * a table of field getter/setter pairs under the name AttackScene, with BattleEventScene passed as
 * its base type. Each callback reads its arguments from the Lua stack, with the AttackScene
 * instance in slot 1. It forwards them to the AttackScene member of the same purpose, pushes any
 * result and returns how many values it pushed. Lua code cannot construct the class, and Lua
 * equality is defined through UnityEngine.Object comparison. The only state kept here is the
 * cached classType.
 */
using System;
using UnityEngine;
using LuaInterface;

public class AttackSceneWrap
{
	public AttackSceneWrap()
	{
	}

	/// <summary>
	/// Cached Type object handed back to Lua by GetClassType.
	/// </summary>
	private static System.Type classType = typeof(AttackScene);

	public static void Register(IntPtr L)
	{
		// Each entry maps a Lua-visible name to a callback; "New" and "__eq" are routed to the
		// constructor stub and to Lua_Eq rather than to AttackScene members.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("AddShipAttackLog", AddShipAttackLog),
			new LuaMethod("AddPlaneAttackLog", AddPlaneAttackLog),
			new LuaMethod("AddAttackTargetUnit", AddAttackTargetUnit),
			new LuaMethod("FixedRun", FixedRun),
			new LuaMethod("AfterSceneLoad", AfterSceneLoad),
			new LuaMethod("SetActive", SetActive),
			new LuaMethod("SetState", SetState),
			new LuaMethod("LaunchPlane", LaunchPlane),
			new LuaMethod("AddEvent", AddEvent),
			new LuaMethod("GameStart", GameStart),
			new LuaMethod("GameOver", GameOver),
			new LuaMethod("isGameAniOver", isGameAniOver),
			new LuaMethod("OnUnitDie", OnUnitDie),
			new LuaMethod("OnPlaneDie", OnPlaneDie),
			new LuaMethod("OnShipDie", OnShipDie),
			new LuaMethod("CanclePlaneFmBattle", CanclePlaneFmBattle),
			new LuaMethod("CloseUnitPanel", CloseUnitPanel),
			new LuaMethod("AddRoute", AddRoute),
			new LuaMethod("OnClickShip", OnClickShip),
			new LuaMethod("New", _CreateAttackScene),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each field pairs a getter that pushes one value with a setter that pushes nothing; all
		// twelve callbacks read the instance from stack slot 1.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("planeLog", get_planeLog, set_planeLog),
			new LuaField("shipLog", get_shipLog, set_shipLog),
			new LuaField("CurPlaneCount", get_CurPlaneCount, set_CurPlaneCount),
			new LuaField("TeamID", get_TeamID, set_TeamID),
			new LuaField("BulletCount", get_BulletCount, set_BulletCount),
			new LuaField("DragObj", get_DragObj, set_DragObj),
		};

		// The last argument passes BattleEventScene as the base type of AttackScene in this
		// registration.
		LuaScriptMgr.RegisterLib(L, "AttackScene", typeof(AttackScene), regs, fields, typeof(BattleEventScene));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAttackScene(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return, so AttackScene.New from Lua always
		// fails and the return below is never reached.
		LuaDLL.luaL_error(L, "AttackScene class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Lua C functions return the count of results they left on the stack, so one pushed value
		// means a return of 1.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_planeLog(IntPtr L)
	{
		// Slot 1 holds the object being indexed. When it yields null, the error text tells a plain
		// Lua table (the member is unknown on it) apart from any other value such as nil. Because
		// luaL_error does not return, the dereference of obj below is reached only with a non-null
		// instance.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AttackScene obj = (AttackScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name planeLog");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index planeLog on a nil value");
			}
		}

		// PushObject is used for the dictionary, a plain .NET reference, while the numeric and
		// DragObj getters use Push.
		LuaScriptMgr.PushObject(L, obj.planeLog);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_shipLog(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AttackScene obj = (AttackScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name shipLog");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shipLog on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.shipLog);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurPlaneCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AttackScene obj = (AttackScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurPlaneCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurPlaneCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CurPlaneCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TeamID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AttackScene obj = (AttackScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TeamID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TeamID on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.TeamID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BulletCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AttackScene obj = (AttackScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BulletCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BulletCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.BulletCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DragObj(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AttackScene obj = (AttackScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DragObj");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DragObj on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.DragObj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_planeLog(IntPtr L)
	{
		// Setters keep the same null check and error choice as the getters; the new value is taken
		// from stack slot 3, and slot 2 is not read.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AttackScene obj = (AttackScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name planeLog");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index planeLog on a nil value");
			}
		}

		// GetNetObject converts slot 3 to the dictionary type of planeLog; the assignment replaces
		// the whole dictionary reference rather than merging entries into the old one.
		obj.planeLog = (System.Collections.Generic.Dictionary<uint, System.Collections.Generic.List<PlaneAttackLog>>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, System.Collections.Generic.List<PlaneAttackLog>>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_shipLog(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AttackScene obj = (AttackScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name shipLog");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shipLog on a nil value");
			}
		}

		// shipLog holds one ShipAttackLog per uint key, unlike planeLog, which holds a list of
		// PlaneAttackLog per key.
		obj.shipLog = (System.Collections.Generic.Dictionary<uint, ShipAttackLog>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, ShipAttackLog>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurPlaneCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AttackScene obj = (AttackScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurPlaneCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurPlaneCount on a nil value");
			}
		}

		// The cast truncates the Lua number, so 2.9 is stored as 2.
		obj.CurPlaneCount = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TeamID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AttackScene obj = (AttackScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TeamID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TeamID on a nil value");
			}
		}

		// TeamID is an int, so the number is truncated toward zero the same way; 4.5 becomes 4.
		obj.TeamID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BulletCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AttackScene obj = (AttackScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BulletCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BulletCount on a nil value");
			}
		}

		obj.BulletCount = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DragObj(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AttackScene obj = (AttackScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DragObj");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DragObj on a nil value");
			}
		}

		// DragObj is read through GetUnityObject with DragObject as the expected type, unlike the
		// dictionary setters, which use GetNetObject.
		obj.DragObj = (DragObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(DragObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddShipAttackLog(IntPtr L)
	{
        // The overload is chosen from the argument count and the runtime types in slots 1 to 4,
        // with the branches tried in order. A call (scene, plane, ship, 10) matches the first
        // branch and (scene, ship, plane, 10) the second. Anything else, including a wrong count,
        // ends in luaL_error.
        int count = LuaDLL.lua_gettop(L);

        if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(AttackScene), typeof(BattlePlane), typeof(BattleShip), typeof(uint)))
        {
            AttackScene obj = (AttackScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AttackScene");
            BattlePlane arg1 = (BattlePlane)LuaScriptMgr.GetLuaObject(L, 2);
            BattleShip arg2 = (BattleShip)LuaScriptMgr.GetLuaObject(L, 3);
            // CheckTypes has already accepted slot 4 as a uint, so the raw lua_tonumber read is
            // used here.
            uint arg3 = (uint)LuaDLL.lua_tonumber(L, 4);
            obj.AddShipAttackLog(arg1,arg2,arg3);
            return 0;
        }
        else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(AttackScene), typeof(BattleShip), typeof(BattlePlane), typeof(uint)))
        {
            AttackScene obj = (AttackScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AttackScene");
            BattleShip arg1 = (BattleShip)LuaScriptMgr.GetLuaObject(L, 2);
            BattlePlane arg2 = (BattlePlane)LuaScriptMgr.GetLuaObject(L, 3);
            uint arg3 = (uint)LuaDLL.lua_tonumber(L, 4);
            obj.AddShipAttackLog(arg1,arg2,arg3);
            return 0;
        }
        
        LuaDLL.luaL_error(L, "invalid arguments to method: AttackScene.AddShipAttackLog");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddPlaneAttackLog(IntPtr L)
	{
        // Three overloads share this name. With three stack values the first branch runs without a
        // CheckTypes call. With four, the type in slot 3 decides between the Cannon overload and
        // the BattleShip overload.
        int count = LuaDLL.lua_gettop(L);

        if (count == 3)
        {
            AttackScene obj = (AttackScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AttackScene");
            BattlePlane arg1 = (BattlePlane)LuaScriptMgr.GetUnityObject(L, 2, typeof(BattlePlane));
            uint arg2 = (uint)LuaScriptMgr.GetNumber(L, 3);
            obj.AddPlaneAttackLog(arg1,arg2);
            return 0;
        }
        else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(AttackScene), typeof(BattlePlane), typeof(Cannon), typeof(uint)))
        {
            AttackScene obj = (AttackScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AttackScene");
            BattlePlane arg1 = (BattlePlane)LuaScriptMgr.GetLuaObject(L, 2);
            Cannon arg2 = (Cannon)LuaScriptMgr.GetLuaObject(L, 3);
            uint arg3 = (uint)LuaDLL.lua_tonumber(L, 4);
            obj.AddPlaneAttackLog(arg1,arg2,arg3);
            return 0;
        }
        else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(AttackScene), typeof(BattlePlane), typeof(BattleShip), typeof(uint)))
        {
            AttackScene obj = (AttackScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AttackScene");
            BattlePlane arg1 = (BattlePlane)LuaScriptMgr.GetLuaObject(L, 2);
            BattleShip arg2 = (BattleShip)LuaScriptMgr.GetLuaObject(L, 3);
            uint arg3 = (uint)LuaDLL.lua_tonumber(L, 4);
            // Only this overload returns a value. The PlaneAttackLog is pushed, so this branch
            // reports one result while the other two report none.
            PlaneAttackLog o = obj.AddPlaneAttackLog(arg1,arg2,arg3);
            LuaScriptMgr.PushObject(L, o);
            return 1;
        }

        LuaDLL.luaL_error(L, "invalid arguments to method: AttackScene.AddPlaneAttackLog");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddAttackTargetUnit(IntPtr L)
	{
		// Expects exactly two stack values: the instance and the numeric argument, which is
		// truncated to uint.
		LuaScriptMgr.CheckArgsCount(L, 2);
		AttackScene obj = (AttackScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AttackScene");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		// The returned AttackTargetUnit goes back to Lua as the single result.
		AttackTargetUnit o = obj.AddAttackTargetUnit(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FixedRun(IntPtr L)
	{
		// Methods without parameters still count the instance on the stack, hence an expected
		// count of 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		AttackScene obj = (AttackScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AttackScene");
		obj.FixedRun();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AfterSceneLoad(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AttackScene obj = (AttackScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AttackScene");
		obj.AfterSceneLoad();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActive(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AttackScene obj = (AttackScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AttackScene");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetActive(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AttackScene obj = (AttackScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AttackScene");
		// The enum arrives as a boxed .NET object, such as one pushed by AttackScene_STATEWrap,
		// and the cast unboxes it.
		AttackScene.STATE arg0 = (AttackScene.STATE)LuaScriptMgr.GetNetObject(L, 2, typeof(AttackScene.STATE));
		obj.SetState(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LaunchPlane(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AttackScene obj = (AttackScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AttackScene");
		// The number is truncated to int before LaunchPlane runs; its bool result is pushed as the
		// one return value.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.LaunchPlane(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AttackScene obj = (AttackScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AttackScene");
		// BattleEvent is read with GetNetObject as a .NET object, not through the Unity object
		// getter.
		BattleEvent arg0 = (BattleEvent)LuaScriptMgr.GetNetObject(L, 2, typeof(BattleEvent));
		obj.AddEvent(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GameStart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AttackScene obj = (AttackScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AttackScene");
		obj.GameStart();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GameOver(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AttackScene obj = (AttackScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AttackScene");
		obj.GameOver();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isGameAniOver(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AttackScene obj = (AttackScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AttackScene");
		bool o = obj.isGameAniOver();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUnitDie(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AttackScene obj = (AttackScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AttackScene");
		DamageUnit arg0 = (DamageUnit)LuaScriptMgr.GetUnityObject(L, 2, typeof(DamageUnit));
		obj.OnUnitDie(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPlaneDie(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AttackScene obj = (AttackScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AttackScene");
		BattlePlane arg0 = (BattlePlane)LuaScriptMgr.GetUnityObject(L, 2, typeof(BattlePlane));
		obj.OnPlaneDie(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnShipDie(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AttackScene obj = (AttackScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AttackScene");
		BattleShip arg0 = (BattleShip)LuaScriptMgr.GetUnityObject(L, 2, typeof(BattleShip));
		obj.OnShipDie(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanclePlaneFmBattle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AttackScene obj = (AttackScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AttackScene");
		obj.CanclePlaneFmBattle();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseUnitPanel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AttackScene obj = (AttackScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AttackScene");
		obj.CloseUnitPanel();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddRoute(IntPtr L)
	{
		// Expects five stack values in parameter order: the instance, two numbers cast to uint,
		// one cast to int, and a Vector3 from slot 5.
		LuaScriptMgr.CheckArgsCount(L, 5);
		AttackScene obj = (AttackScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AttackScene");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		Vector3 arg3 = LuaScriptMgr.GetVector3(L, 5);
		obj.AddRoute(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnClickShip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AttackScene obj = (AttackScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AttackScene");
		BattleShip arg0 = (BattleShip)LuaScriptMgr.GetUnityObject(L, 2, typeof(BattleShip));
		obj.OnClickShip(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn any value that is not a UnityEngine.Object into null. The comparison
		// then uses Unity's overloaded ==, under which a destroyed object also equals null, so a
		// destroyed AttackScene compared with nil yields true.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
