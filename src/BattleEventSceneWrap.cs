/*
 * Exposes BattleEventScene objects to Lua scripts. Register builds a table of named C# callbacks
 * and a table of field getter/setter pairs, then hands both to LuaScriptMgr.RegisterLib under the
 * name "BattleEventScene". Each callback follows the Lua C-function contract: it reads its
 * receiver from stack slot 1, converts the remaining slots to C# types, forwards to the matching
 * BattleEventScene member, and returns the number of values it pushed back. Field getters and
 * setters check the receiver first and raise a Lua error with a member-specific message when it is
 * missing. Register must run on a Lua state before any script uses these names.
 */
using System;
using LuaInterface;

/// <summary>
/// A static, stateless bridge whose only stored data is the cached class type, so the same
/// callbacks serve any number of scene instances.
/// </summary>
public class BattleEventSceneWrap
{
	/// <summary>
	/// Cached once and returned by GetClassType, so scripts receive the System.Type object itself.
	/// </summary>
	private static Type classType = typeof(BattleEventScene);
    /// <summary>
    /// Called with the native Lua state pointer. Every delegate registered below is static and
    /// receives a state pointer of the same kind each time Lua invokes it.
    /// </summary>
    public static void Register(IntPtr L)
	{
		// Maps script-visible method names to the static callbacks. The Lua string is what scripts
		// call, so renaming a string here breaks scripts even if the C# method stays the same.
		// "New" points to a callback that only raises an error, and "__eq" installs Lua equality
		// for wrapped objects.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("DeserializeEvent", DeserializeEvent),
			new LuaMethod("NewEvent", NewEvent),
			new LuaMethod("isGameOver", isGameOver),
			new LuaMethod("isPause", isPause),
			new LuaMethod("GameStart", GameStart),
			new LuaMethod("GamePause", GamePause),
			new LuaMethod("ShowFightResult", ShowFightResult),
			new LuaMethod("GameOver", GameOver),
			new LuaMethod("GameAniOver", GameAniOver),
			new LuaMethod("AddPlaneTeamBuffer", AddPlaneTeamBuffer),
			new LuaMethod("SubEnergy", SubEnergy),
			new LuaMethod("AddEnergy", AddEnergy),
			new LuaMethod("GetPlaneFormation", GetPlaneFormation),
			new LuaMethod("GetDamageUnit", GetDamageUnit),
			new LuaMethod("IsLastPlane", IsLastPlane),
			new LuaMethod("AddLightingEffect", AddLightingEffect),
			new LuaMethod("AddLightingPath", AddLightingPath),
			new LuaMethod("GetPlaneCameraID", GetPlaneCameraID),
			new LuaMethod("GetPlaneCameraData", GetPlaneCameraData),
			new LuaMethod("UsePlaneCamera", UsePlaneCamera),
			new LuaMethod("StartFighterPullupCamera", StartFighterPullupCamera),
			new LuaMethod("AddPlaneFormation", AddPlaneFormation),
			new LuaMethod("OnPlaneDie", OnPlaneDie),
			new LuaMethod("OnShipDie", OnShipDie),
			new LuaMethod("OnPlaneFormationDie", OnPlaneFormationDie),
			new LuaMethod("UpdatePlaneHurtInfo", UpdatePlaneHurtInfo),
			new LuaMethod("ClearPlaneLayer", ClearPlaneLayer),
			new LuaMethod("FixedRun", FixedRun),
			new LuaMethod("AddEvent", AddEvent),
			new LuaMethod("StopEvent", StopEvent),
			new LuaMethod("OnPlaneFormationLeave", OnPlaneFormationLeave),
			new LuaMethod("OnAnimationEnd", OnAnimationEnd),
			new LuaMethod("OnAnimationStart", OnAnimationStart),
			new LuaMethod("OnAnimation", OnAnimation),
			new LuaMethod("GetPlaneNormalSkill", GetPlaneNormalSkill),
			new LuaMethod("TryUseSkill", TryUseSkill),
			new LuaMethod("DestoryCamera", DestoryCamera),
			new LuaMethod("OnUnitDie", OnUnitDie),
			new LuaMethod("RequireLeave", RequireLeave),
			new LuaMethod("AfterSceneLoad", AfterSceneLoad),
			new LuaMethod("SetupSkyBox", SetupSkyBox),
			new LuaMethod("ShowPlaneById", ShowPlaneById),
			new LuaMethod("ShowShipByUuid", ShowShipByUuid),
			new LuaMethod("deleteModule", deleteModule),
			new LuaMethod("New", _CreateBattleEventScene),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a Lua field name with a getter and an optional setter. fightState,
		// PlaneFormations and FocusCamera pass null for the setter, so scripts can read them but
		// have no setter through which to write them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("sceneMapID", get_sceneMapID, set_sceneMapID),
			new LuaField("npc_home_id", get_npc_home_id, set_npc_home_id),
			new LuaField("replay", get_replay, set_replay),
			new LuaField("AirShip", get_AirShip, set_AirShip),
			new LuaField("AttackDir", get_AttackDir, set_AttackDir),
			new LuaField("fightState", get_fightState, null),
			new LuaField("EnergyCount", get_EnergyCount, set_EnergyCount),
			new LuaField("PlaneFormations", get_PlaneFormations, null),
			new LuaField("CurPlaneLevelID", get_CurPlaneLevelID, set_CurPlaneLevelID),
			new LuaField("ScenePlanes", get_ScenePlanes, set_ScenePlanes),
			new LuaField("FocusCamera", get_FocusCamera, null),
			new LuaField("FocusPos", get_FocusPos, set_FocusPos),
		};

		// typeof(BattleScene) is passed as the base type together with the method and field
		// tables, so BattleEventScene is registered beneath it rather than as a standalone
		// library.
		LuaScriptMgr.RegisterLib(L, "BattleEventScene", typeof(BattleEventScene), regs, fields, typeof(BattleScene));
	}

	/// <summary>
	/// Backs the Lua "New" entry. luaL_error raises a Lua error and does not return normally, so
	/// scripts cannot construct a scene from Lua; instances have to be created on the C# side and
	/// pushed in. The return 0 only satisfies the compiler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBattleEventScene(IntPtr L)
	{
		LuaDLL.luaL_error(L, "BattleEventScene class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Pushes the cached Type and returns 1, the count of results left on the Lua stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Field getter: Lua passes the wrapped object in slot 1 and the key in slot 2, so only slot 1
	/// is read. When no BattleEventScene comes back, the error text depends on slot 1: a plain Lua
	/// table reports an unknown member, and anything else reports indexing nil. Because luaL_error
	/// does not return, the push below is reached only with a non-null obj.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sceneMapID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleEventScene obj = (BattleEventScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sceneMapID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sceneMapID on a nil value");
			}
		}

		// sceneMapID goes out through the typed Push overload.
		LuaScriptMgr.Push(L, obj.sceneMapID);
		return 1;
	}

	/// <summary>
	/// Performs the same receiver check as get_sceneMapID; only the member name in both error
	/// strings differs, and those strings should match the name registered in Register.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_npc_home_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleEventScene obj = (BattleEventScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name npc_home_id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index npc_home_id on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.npc_home_id);
		return 1;
	}

	/// <summary>
	/// replay is pushed through PushObject, the general object path, rather than a typed Push
	/// overload, so scripts receive the Replay wrapped as an object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_replay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleEventScene obj = (BattleEventScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name replay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index replay on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.replay);
		return 1;
	}

	/// <summary>
	/// AirShip holds a PBCommon.airship_info and is handed to Lua through PushObject, the same way
	/// as replay.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AirShip(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleEventScene obj = (BattleEventScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AirShip");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AirShip on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.AirShip);
		return 1;
	}

	/// <summary>
	/// AttackDir uses the typed Push overload, while its setter reads the value back through
	/// GetNetObject as an AttackDirction.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AttackDir(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleEventScene obj = (BattleEventScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AttackDir");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AttackDir on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.AttackDir);
		return 1;
	}

	/// <summary>
	/// Read-only from Lua: the field table registers no setter for fightState, so this getter is
	/// the only access path.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fightState(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleEventScene obj = (BattleEventScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fightState");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fightState on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.fightState);
		return 1;
	}

	/// <summary>
	/// EnergyCount is reachable both here and through AddEnergy/SubEnergy. The matching setter
	/// writes the raw value directly, whereas those two methods go through the scene.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EnergyCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleEventScene obj = (BattleEventScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name EnergyCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index EnergyCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.EnergyCount);
		return 1;
	}

	/// <summary>
	/// The field table gives PlaneFormations no setter, so scripts can read the collection object
	/// pushed here but cannot replace the field from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlaneFormations(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleEventScene obj = (BattleEventScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name PlaneFormations");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index PlaneFormations on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.PlaneFormations);
		return 1;
	}

	/// <summary>
	/// CurPlaneLevelID is read with the typed Push, and its setter truncates the incoming Lua
	/// number to uint.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurPlaneLevelID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleEventScene obj = (BattleEventScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurPlaneLevelID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurPlaneLevelID on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CurPlaneLevelID);
		return 1;
	}

	/// <summary>
	/// Unlike PlaneFormations, ScenePlanes is writable; its setter expects a
	/// List&lt;BattlePlane&gt; object in slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ScenePlanes(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleEventScene obj = (BattleEventScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ScenePlanes");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ScenePlanes on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.ScenePlanes);
		return 1;
	}

	/// <summary>
	/// FocusCamera has no setter in the field table, so this getter is its only Lua access.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FocusCamera(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleEventScene obj = (BattleEventScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FocusCamera");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FocusCamera on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.FocusCamera);
		return 1;
	}

	/// <summary>
	/// FocusPos pairs with set_FocusPos, which reads the new value through GetVector3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FocusPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleEventScene obj = (BattleEventScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FocusPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FocusPos on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.FocusPos);
		return 1;
	}


	/// <summary>
	/// Field setter: Lua's assignment hook passes the object, the key and the new value in slots 1,
	/// 2 and 3, which is why the value is read from slot 3. The receiver check matches the one in
	/// the getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sceneMapID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleEventScene obj = (BattleEventScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sceneMapID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sceneMapID on a nil value");
			}
		}

		// The Lua number arrives as a double, and the explicit cast to uint drops any fractional
		// part, so 12.9 is stored as 12.
		obj.sceneMapID = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_npc_home_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleEventScene obj = (BattleEventScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name npc_home_id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index npc_home_id on a nil value");
			}
		}

		// Uses the same conversion as sceneMapID, so 7.5 from Lua becomes 7.
		obj.npc_home_id = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_replay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleEventScene obj = (BattleEventScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name replay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index replay on a nil value");
			}
		}

		// GetNetObject fetches slot 3 as a Replay before the cast, and the scene's replay field is
		// replaced with whatever comes back.
		obj.replay = (Replay)LuaScriptMgr.GetNetObject(L, 3, typeof(Replay));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AirShip(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleEventScene obj = (BattleEventScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AirShip");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AirShip on a nil value");
			}
		}

		// AirShip is replaced with the airship_info object found in slot 3.
		obj.AirShip = (PBCommon.airship_info)LuaScriptMgr.GetNetObject(L, 3, typeof(PBCommon.airship_info));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AttackDir(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleEventScene obj = (BattleEventScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AttackDir");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AttackDir on a nil value");
			}
		}

		// AttackDir is read through GetNetObject with its own type, not through GetNumber like the
		// uint fields.
		obj.AttackDir = (AttackDirction)LuaScriptMgr.GetNetObject(L, 3, typeof(AttackDirction));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EnergyCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleEventScene obj = (BattleEventScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name EnergyCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index EnergyCount on a nil value");
			}
		}

		// Writes the count directly, bypassing AddEnergy and SubEnergy. Fractional input is
		// truncated, so 4.99 stores 4.
		obj.EnergyCount = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurPlaneLevelID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleEventScene obj = (BattleEventScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurPlaneLevelID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurPlaneLevelID on a nil value");
			}
		}

		// Uses the same truncating uint conversion as the other id setters.
		obj.CurPlaneLevelID = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ScenePlanes(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleEventScene obj = (BattleEventScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ScenePlanes");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ScenePlanes on a nil value");
			}
		}

		// Replaces the whole list with the List<BattlePlane> from slot 3. The generic type passed
		// to GetNetObject has to match the cast.
		obj.ScenePlanes = (System.Collections.Generic.List<BattlePlane>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<BattlePlane>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FocusPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleEventScene obj = (BattleEventScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FocusPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FocusPos on a nil value");
			}
		}

		// The new position comes from slot 3 as a Unity Vector3.
		obj.FocusPos = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	/// <summary>
	/// The method wrappers from here on share one pattern. CheckArgsCount includes the receiver, so
	/// 3 here means self plus the event type and the byte payload. GetUnityObjectSelf takes the
	/// receiver from slot 1, the arguments follow from slot 2, and the return value is the number
	/// of results pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeserializeEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		BattleEventType arg0 = (BattleEventType)LuaScriptMgr.GetNetObject(L, 2, typeof(BattleEventType));
		// The payload comes from slot 3 as an array of Lua numbers, each converted to a byte.
		byte[] arg1 = LuaScriptMgr.GetArrayNumber<byte>(L, 3);
		object o = obj.DeserializeEvent(arg0, arg1);
		// DeserializeEvent returns a plain object, so PushVarObject pushes whatever concrete value
		// comes back.
		LuaScriptMgr.PushVarObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NewEvent(IntPtr L)
	{
		// Expects two slots: self and an event id truncated to uint, so 5.0 and 5.9 both request
		// event 5.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		// The new BattleEvent is pushed to Lua, and AddEvent accepts that same type from its slot
		// 2.
		BattleEvent o = obj.NewEvent(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isGameOver(IntPtr L)
	{
		// Only self is expected, and the bool result is pushed as a Lua boolean.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		bool o = obj.isGameOver();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isPause(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		bool o = obj.isPause();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GameStart(IntPtr L)
	{
		// Returns 0 to tell Lua that nothing was pushed.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		obj.GameStart();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GamePause(IntPtr L)
	{
		// Takes one Lua boolean after self and pushes back the bool that GamePause returns.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		bool o = obj.GamePause(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowFightResult(IntPtr L)
	{
		// ShowFightResult, GameOver and GameAniOver all take only self and push nothing.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		obj.ShowFightResult();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GameOver(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		obj.GameOver();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GameAniOver(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		obj.GameAniOver();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddPlaneTeamBuffer(IntPtr L)
	{
		// Expects four slots: self followed by three numbers. Each number is truncated to uint and
		// passed in order, so swapping the Lua arguments swaps their meaning.
		LuaScriptMgr.CheckArgsCount(L, 4);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 3);
		uint arg2 = (uint)LuaScriptMgr.GetNumber(L, 4);
		obj.AddPlaneTeamBuffer(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SubEnergy(IntPtr L)
	{
		// Takes a single amount truncated to uint and pushes nothing.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		obj.SubEnergy(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddEnergy(IntPtr L)
	{
		// Has the same shape as SubEnergy. Compare this with the EnergyCount setter, which
		// overwrites the count instead.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		obj.AddEnergy(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlaneFormation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		// The argument is cast to int, not uint like most numbers in this class, so 2.7 becomes 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		PlaneFormation o = obj.GetPlaneFormation(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDamageUnit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		// The number is truncated to uint, and the DamageUnit returned for it is pushed with the
		// typed Push overload.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		DamageUnit o = obj.GetDamageUnit(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsLastPlane(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		// The plane comes from slot 2 through GetUnityObject with typeof(BattlePlane), so scripts
		// must pass a wrapped BattlePlane.
		BattlePlane arg0 = (BattlePlane)LuaScriptMgr.GetUnityObject(L, 2, typeof(BattlePlane));
		bool o = obj.IsLastPlane(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddLightingEffect(IntPtr L)
	{
		// Expects four slots: self, an untyped value, a GameObject and a string.
		LuaScriptMgr.CheckArgsCount(L, 4);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		// GetVarObject takes whatever value sits in slot 2 without a type argument, so
		// AddLightingEffect receives it as a plain object.
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		LightningEffect o = obj.AddLightingEffect(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddLightingPath(IntPtr L)
	{
		// Takes one GameObject after self and pushes nothing.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		obj.AddLightingPath(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlaneCameraID(IntPtr L)
	{
		// Camera lookups take a number truncated to uint and a string. GetPlaneCameraID pushes a
		// uint, while GetPlaneCameraData below pushes a scenecamera.base_item through PushObject.
		LuaScriptMgr.CheckArgsCount(L, 3);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		uint o = obj.GetPlaneCameraID(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlaneCameraData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		scenecamera.base_item o = obj.GetPlaneCameraData(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UsePlaneCamera(IntPtr L)
	{
		// Expects five slots: self, a Transform, a string, a number narrowed from double to float,
		// and a bool.
		LuaScriptMgr.CheckArgsCount(L, 5);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		bool arg3 = LuaScriptMgr.GetBoolean(L, 5);
		// The DOTween Tweener returned by the scene is pushed to Lua, so scripts can keep hold of
		// it after the call.
		DG.Tweening.Tweener o = obj.UsePlaneCamera(arg0, arg1, arg2, arg3);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartFighterPullupCamera(IntPtr L)
	{
		// Takes a wrapped BattlePlane and pushes nothing back.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		BattlePlane arg0 = (BattlePlane)LuaScriptMgr.GetUnityObject(L, 2, typeof(BattlePlane));
		obj.StartFighterPullupCamera(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddPlaneFormation(IntPtr L)
	{
		// The first number is cast to int, like GetPlaneFormation's argument, and the next two to
		// uint. The returned PlaneFormation is pushed back.
		LuaScriptMgr.CheckArgsCount(L, 4);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 3);
		uint arg2 = (uint)LuaScriptMgr.GetNumber(L, 4);
		PlaneFormation o = obj.AddPlaneFormation(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPlaneDie(IntPtr L)
	{
		// OnPlaneDie, OnShipDie and OnPlaneFormationDie each take one wrapped Unity object of the
		// named type and push nothing.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		BattlePlane arg0 = (BattlePlane)LuaScriptMgr.GetUnityObject(L, 2, typeof(BattlePlane));
		obj.OnPlaneDie(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnShipDie(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		BattleShip arg0 = (BattleShip)LuaScriptMgr.GetUnityObject(L, 2, typeof(BattleShip));
		obj.OnShipDie(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPlaneFormationDie(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		PlaneFormation arg0 = (PlaneFormation)LuaScriptMgr.GetUnityObject(L, 2, typeof(PlaneFormation));
		obj.OnPlaneFormationDie(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdatePlaneHurtInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		// The Lua double is narrowed to float before the call.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.UpdatePlaneHurtInfo(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearPlaneLayer(IntPtr L)
	{
		// ClearPlaneLayer, FixedRun and StopEvent take only self and push nothing.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		obj.ClearPlaneLayer();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FixedRun(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		obj.FixedRun();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddEvent(IntPtr L)
	{
		// The event is read through GetNetObject with typeof(BattleEvent), the same type that
		// NewEvent pushes.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		BattleEvent arg0 = (BattleEvent)LuaScriptMgr.GetNetObject(L, 2, typeof(BattleEvent));
		obj.AddEvent(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		obj.StopEvent();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPlaneFormationLeave(IntPtr L)
	{
		// Takes the PlaneFormation as a Unity object from slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		PlaneFormation arg0 = (PlaneFormation)LuaScriptMgr.GetUnityObject(L, 2, typeof(PlaneFormation));
		obj.OnPlaneFormationLeave(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAnimationEnd(IntPtr L)
	{
		// The animation callbacks take strings: OnAnimationEnd and OnAnimationStart take one after
		// self, and OnAnimation takes two.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnAnimationEnd(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAnimationStart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnAnimationStart(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.OnAnimation(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlaneNormalSkill(IntPtr L)
	{
		// The number is truncated to uint, and the uint result is pushed back.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		uint o = obj.GetPlaneNormalSkill(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TryUseSkill(IntPtr L)
	{
		// Takes two uint arguments after self. The UseSkillError result is pushed with the typed
		// Push overload so the script can inspect it.
		LuaScriptMgr.CheckArgsCount(L, 3);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 3);
		UseSkillError o = obj.TryUseSkill(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestoryCamera(IntPtr L)
	{
		// Spelled as in the registration table, so scripts must call "DestoryCamera".
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		obj.DestoryCamera();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUnitDie(IntPtr L)
	{
		// Accepts a wrapped DamageUnit from slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		DamageUnit arg0 = (DamageUnit)LuaScriptMgr.GetUnityObject(L, 2, typeof(DamageUnit));
		obj.OnUnitDie(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequireLeave(IntPtr L)
	{
		// Takes one number, truncated to uint.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		obj.RequireLeave(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AfterSceneLoad(IntPtr L)
	{
		// Takes only self and pushes nothing.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		obj.AfterSceneLoad();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetupSkyBox(IntPtr L)
	{
		// Takes one Lua boolean after self.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetupSkyBox(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowPlaneById(IntPtr L)
	{
		// ShowPlaneById and ShowShipByUuid each take one number truncated to uint, so 10.2 becomes
		// 10.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		obj.ShowPlaneById(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowShipByUuid(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		obj.ShowShipByUuid(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int deleteModule(IntPtr L)
	{
		// Takes only self; the lower-case name is the one registered for scripts.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleEventScene obj = (BattleEventScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleEventScene");
		obj.deleteModule();
		return 0;
	}

	/// <summary>
	/// Backs the "__eq" metamethod. Both operands are converted with "as", so a value that is not a
	/// UnityEngine.Object becomes null before the comparison.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded == compares object identity and treats a destroyed object as equal to
		// null; no member values are compared.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
