/*
 * Exposes the BattleScene component to Lua scripts by wrapping each of its callable members in a
 * static callback that reads arguments from the Lua stack and pushes results back. Register
 * gathers these callbacks into a method table and a field table and hands both to
 * LuaScriptMgr.RegisterLib under the Lua name "BattleScene", with SceneBase named as the base
 * type. In every callback, stack index 1 holds the scene itself (colon-call style) and later
 * indices hold the arguments in declared order. The integer each callback returns is the number of
 * values it pushed for Lua to receive. UseCamera and HitTest stand in for several C# overloads and
 * choose one at call time from the argument count and, for HitTest, the argument types.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds only static members; every callback follows the LuaCSFunction shape of taking the Lua
/// state and returning a result count.
/// </summary>
public class BattleSceneWrap
{
	/// <summary>
	/// Cached once so GetClassType can push the same Type object on every call without evaluating
	/// typeof again.
	/// </summary>
	static Type classType = typeof(BattleScene);

	public static void Register(IntPtr L)
	{
		// Each entry binds a Lua-visible name to a callback; "New" is bound to a callback that
		// always raises an error, and "__eq" supplies the equality metamethod used when Lua
		// compares two wrapped values with ==.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("AddAirCraftCarrier", AddAirCraftCarrier),
			new LuaMethod("GetAirCraftCarrier", GetAirCraftCarrier),
			new LuaMethod("AddBattleShip", AddBattleShip),
			new LuaMethod("AddOtherBattleShip", AddOtherBattleShip),
			new LuaMethod("RemoveShip", RemoveShip),
			new LuaMethod("UseCamera", UseCamera),
			new LuaMethod("UseSceneCamera", UseSceneCamera),
			new LuaMethod("FixedRun", FixedRun),
			new LuaMethod("RemoveAllShip", RemoveAllShip),
			new LuaMethod("GetShipByLevelID", GetShipByLevelID),
			new LuaMethod("GetShipOrCannon", GetShipOrCannon),
			new LuaMethod("AddPath", AddPath),
			new LuaMethod("AddEffect", AddEffect),
			new LuaMethod("LoadShipFormation", LoadShipFormation),
			new LuaMethod("SaveShipFormation", SaveShipFormation),
			new LuaMethod("HitTest", HitTest),
			new LuaMethod("SceenPointToShip", SceenPointToShip),
			new LuaMethod("SceenPointToWater", SceenPointToWater),
			new LuaMethod("IsTapGesture", IsTapGesture),
			new LuaMethod("IsSwipeGesture", IsSwipeGesture),
			new LuaMethod("IsInSelectedState", IsInSelectedState),
			new LuaMethod("TriggerGuildUnitBuff", TriggerGuildUnitBuff),
			new LuaMethod("New", _CreateBattleScene),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Fields whose setter slot is null are read-only from Lua; only HomeInfo and SceneShips
		// can be assigned.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HomeInfo", get_HomeInfo, set_HomeInfo),
			new LuaField("GuildUnitBuffs", get_GuildUnitBuffs, null),
			new LuaField("ShipStatusSelected", get_ShipStatusSelected, null),
			new LuaField("SceneShips", get_SceneShips, set_SceneShips),
			new LuaField("SceneFires", get_SceneFires, null),
			new LuaField("DamageAircraftShipCount", get_DamageAircraftShipCount, null),
		};

		// Must run once per Lua state before any script touches BattleScene, since the names in
		// both tables are resolved through the library registered here.
		LuaScriptMgr.RegisterLib(L, "BattleScene", typeof(BattleScene), regs, fields, typeof(SceneBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBattleScene(IntPtr L)
	{
		// Lua code cannot construct a BattleScene; calling BattleScene.New raises this error
		// instead of creating an instance.
		LuaDLL.luaL_error(L, "BattleScene class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes one value, the cached Type, so the callback reports a single result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HomeInfo(IntPtr L)
	{
		// A direct cast is used, so a value at index 1 that is a non-null object of another type
		// throws InvalidCastException rather than reaching the null branch.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleScene obj = (BattleScene)o;

		// The error text distinguishes a Lua table that has no such member from a nil or other
		// non-table value being indexed.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HomeInfo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HomeInfo on a nil value");
			}
		}

		// The getter pattern repeats below for each readable field: fetch the scene from index 1,
		// report a null scene as a Lua error, then push the member as the single result.
		LuaScriptMgr.PushObject(L, obj.HomeInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildUnitBuffs(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleScene obj = (BattleScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GuildUnitBuffs");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GuildUnitBuffs on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.GuildUnitBuffs);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShipStatusSelected(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleScene obj = (BattleScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ShipStatusSelected");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ShipStatusSelected on a nil value");
			}
		}

		// Uses Push rather than PushObject, as does DamageAircraftShipCount below, letting
		// LuaScriptMgr pick a value-type overload for this member.
		LuaScriptMgr.Push(L, obj.ShipStatusSelected);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SceneShips(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleScene obj = (BattleScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SceneShips");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SceneShips on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.SceneShips);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SceneFires(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleScene obj = (BattleScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SceneFires");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SceneFires on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.SceneFires);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DamageAircraftShipCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleScene obj = (BattleScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DamageAircraftShipCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DamageAircraftShipCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.DamageAircraftShipCount);
		return 1;
	}

	/// <summary>
	/// Setters receive the arguments of an assignment as a newindex call, with the target at index
	/// 1, the field name at index 2 and the new value at index 3, which is why the value is read
	/// from 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HomeInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleScene obj = (BattleScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HomeInfo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HomeInfo on a nil value");
			}
		}

		// GetNetObject fetches the value as a home_info and the cast stores that reference
		// directly on the scene.
		obj.HomeInfo = (PBCommon.home_info)LuaScriptMgr.GetNetObject(L, 3, typeof(PBCommon.home_info));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SceneShips(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleScene obj = (BattleScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SceneShips");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SceneShips on a nil value");
			}
		}

		// The scene's list is replaced by the object passed from Lua, so later reads of SceneShips
		// return that same list object.
		obj.SceneShips = (System.Collections.Generic.List<BattleShip>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<BattleShip>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddAirCraftCarrier(IntPtr L)
	{
		// The expected count of 2 includes the scene itself, so Lua supplies exactly one explicit
		// argument, for example scene:AddAirCraftCarrier(info).
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleScene obj = (BattleScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleScene");
		PBCommon.airship_info arg0 = (PBCommon.airship_info)LuaScriptMgr.GetNetObject(L, 2, typeof(PBCommon.airship_info));
		AircraftCarrier o = obj.AddAirCraftCarrier(arg0);
		// The carrier returned by the scene is pushed back as the call's single result.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAirCraftCarrier(IntPtr L)
	{
		// A count of 1 means the call takes no arguments beyond the scene.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleScene obj = (BattleScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleScene");
		AircraftCarrier o = obj.GetAirCraftCarrier();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddBattleShip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleScene obj = (BattleScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleScene");
		PBCommon.ship_info arg0 = (PBCommon.ship_info)LuaScriptMgr.GetNetObject(L, 2, typeof(PBCommon.ship_info));
		BattleShip o = obj.AddBattleShip(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddOtherBattleShip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleScene obj = (BattleScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleScene");
		PBCommon.ship_other_info arg0 = (PBCommon.ship_other_info)LuaScriptMgr.GetNetObject(L, 2, typeof(PBCommon.ship_other_info));
		BattleShip o = obj.AddOtherBattleShip(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveShip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleScene obj = (BattleScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleScene");
		// The ship is read with GetUnityObject, as a scene object, unlike the network-message
		// arguments read with GetNetObject.
		BattleShip arg0 = (BattleShip)LuaScriptMgr.GetUnityObject(L, 2, typeof(BattleShip));
		obj.RemoveShip(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UseCamera(IntPtr L)
	{
		// Overload selection rests on the stack size alone: scene:UseCamera(t, 3, 0.5) gives 4
		// slots and the three-argument form, while scene:UseCamera(t, 3, 0.5, true) gives 5 and
		// the form with the extra boolean.
		int count = LuaDLL.lua_gettop(L);

		if (count == 4)
		{
			BattleScene obj = (BattleScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleScene");
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
			// Lua numbers arrive as doubles, and the cast to uint drops any fractional part before
			// the value reaches UseCamera.
			uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 3);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
			DG.Tweening.Tweener o = obj.UseCamera(arg0, arg1, arg2);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 5)
		{
			BattleScene obj = (BattleScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleScene");
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
			uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 3);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
			bool arg3 = LuaScriptMgr.GetBoolean(L, 5);
			DG.Tweening.Tweener o = obj.UseCamera(arg0, arg1, arg2, arg3);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else
		{
			// Any stack size other than 4 or 5 ends up here.
			LuaDLL.luaL_error(L, "invalid arguments to method: BattleScene.UseCamera");
		}

		// Reached only on the error path; no value is pushed.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UseSceneCamera(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		BattleScene obj = (BattleScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleScene");
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		// Unlike UseCamera, the second argument is a string, and this callback has a single fixed
		// arity.
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		DG.Tweening.Tweener o = obj.UseSceneCamera(arg0, arg1, arg2);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FixedRun(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleScene obj = (BattleScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleScene");
		// Nothing is pushed, so a Lua caller gets no return value from FixedRun.
		obj.FixedRun();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAllShip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleScene obj = (BattleScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleScene");
		// The single boolean option is passed straight through to RemoveAllShip.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.RemoveAllShip(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetShipByLevelID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleScene obj = (BattleScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleScene");
		// The level ID is truncated from a Lua number to uint before the lookup; whatever the
		// lookup returns is pushed back as the single result.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		BattleShip o = obj.GetShipByLevelID(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetShipOrCannon(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleScene obj = (BattleScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleScene");
		// The ID is converted the same way as in GetShipByLevelID, but the result is typed as
		// DamageUnit, so either a ship or another damageable unit may come back.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		DamageUnit o = obj.GetShipOrCannon(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddPath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleScene obj = (BattleScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleScene");
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		obj.AddPath(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleScene obj = (BattleScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleScene");
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		obj.AddEffect(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadShipFormation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleScene obj = (BattleScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleScene");
		PBCommon.home_info arg0 = (PBCommon.home_info)LuaScriptMgr.GetNetObject(L, 2, typeof(PBCommon.home_info));
		obj.LoadShipFormation(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SaveShipFormation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleScene obj = (BattleScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleScene");
		obj.SaveShipFormation();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HitTest(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// All four HitTest forms occupy four stack slots, so they are told apart by type checks
		// tried in order. The first two take a ray or gesture with the layer number at index 4;
		// the last two take a screen point or gesture with the number at index 3. The null entry
		// sits at the slot matching the out RaycastHit, whose Lua value is never read.
		if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(BattleScene), typeof(LuaInterface.LuaTable), null, typeof(System.Int32)))
		{
			BattleScene obj = (BattleScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleScene");
			// A Lua table in slot 2 is read here as a Ray, while in the third branch a table in
			// the same slot is read as a Vector2; the position of the Int32 slot is what separates
			// the two.
			UnityEngine.Ray arg0 = LuaScriptMgr.GetRay(L, 2);
			UnityEngine.RaycastHit arg1;
			int arg2 = (int)LuaDLL.lua_tonumber(L, 4);
			HitTargetType o = obj.HitTest(arg0, out arg1, arg2);
			LuaScriptMgr.Push(L, o);
			// The C# out parameter becomes a second Lua return value, so Lua receives the hit
			// category first and the RaycastHit second.
			LuaScriptMgr.Push(L, arg1);
			return 2;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(BattleScene), typeof(Gesture), null, typeof(System.Int32)))
		{
			BattleScene obj = (BattleScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleScene");
			// Here the gesture is read with GetLuaObject, whereas IsTapGesture and IsSwipeGesture
			// read theirs with GetNetObject.
			Gesture arg0 = (Gesture)LuaScriptMgr.GetLuaObject(L, 2);
			UnityEngine.RaycastHit arg1;
			int arg2 = (int)LuaDLL.lua_tonumber(L, 4);
			HitTargetType o = obj.HitTest(arg0, out arg1, arg2);
			LuaScriptMgr.Push(L, o);
			LuaScriptMgr.Push(L, arg1);
			return 2;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(BattleScene), typeof(LuaInterface.LuaTable), typeof(System.Int32), null))
		{
			BattleScene obj = (BattleScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleScene");
			UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
			// In these two forms the integer comes before the out slot, which matches the C#
			// overloads that take the number as their second parameter.
			int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
			UnityEngine.RaycastHit arg2;
			bool o = obj.HitTest(arg0, arg1, out arg2);
			// These overloads report success as a boolean rather than a HitTargetType, again
			// followed by the RaycastHit.
			LuaScriptMgr.Push(L, o);
			LuaScriptMgr.Push(L, arg2);
			return 2;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(BattleScene), typeof(Gesture), typeof(System.Int32), null))
		{
			BattleScene obj = (BattleScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleScene");
			Gesture arg0 = (Gesture)LuaScriptMgr.GetLuaObject(L, 2);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
			UnityEngine.RaycastHit arg2;
			bool o = obj.HitTest(arg0, arg1, out arg2);
			LuaScriptMgr.Push(L, o);
			LuaScriptMgr.Push(L, arg2);
			return 2;
		}
		else
		{
			// Raised when the slot count is not 4 or when none of the four type patterns fit.
			LuaDLL.luaL_error(L, "invalid arguments to method: BattleScene.HitTest");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SceenPointToShip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleScene obj = (BattleScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleScene");
		UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		// The screen point is mapped to a world position and pushed back as a Vector3.
		UnityEngine.Vector3 o = obj.SceenPointToShip(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SceenPointToWater(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleScene obj = (BattleScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleScene");
		UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		UnityEngine.Vector3 o = obj.SceenPointToWater(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsTapGesture(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleScene obj = (BattleScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleScene");
		Gesture arg0 = (Gesture)LuaScriptMgr.GetNetObject(L, 2, typeof(Gesture));
		// The gesture object is handed to the scene unchanged, and its boolean answer becomes the
		// single result.
		bool o = obj.IsTapGesture(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSwipeGesture(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleScene obj = (BattleScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleScene");
		Gesture arg0 = (Gesture)LuaScriptMgr.GetNetObject(L, 2, typeof(Gesture));
		bool o = obj.IsSwipeGesture(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsInSelectedState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleScene obj = (BattleScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleScene");
		// Takes no arguments besides the scene and returns the boolean state as the only result.
		bool o = obj.IsInSelectedState();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TriggerGuildUnitBuff(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BattleScene obj = (BattleScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleScene");
		// The enum arrives as a boxed object; it is unboxed as int and then converted to
		// GuildUnitBuffType, so the boxed value must be an int for the unboxing to succeed.
		GuildUnitBuffType arg0 = (GuildUnitBuffType)(int)LuaScriptMgr.GetNetObject(L, 2, typeof(GuildUnitBuffType));
		// The target unit at index 3 is read as a scene object, so three stack slots are required
		// in all, including the scene.
		DamageUnit arg1 = (DamageUnit)LuaScriptMgr.GetUnityObject(L, 3, typeof(DamageUnit));
		obj.TriggerGuildUnitBuff(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both operands go through the as operator, so any value that is not a UnityEngine.Object
		// becomes null; two such values therefore compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// UnityEngine.Object's == operator is used here rather than reference equality, so a
		// destroyed object also compares equal to null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
