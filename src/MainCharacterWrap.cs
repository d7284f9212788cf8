/*
 * Exposes the MainCharacter class to Lua scripts by registering static callbacks with
 * LuaScriptMgr. Register builds two arrays and hands both to RegisterLib in one call: method
 * entries that map a Lua name to a callback, and field entries that pair a getter with a setter or
 * with null. Every callback receives only the Lua state pointer, reads its inputs off the Lua
 * stack, calls or reads the matching MainCharacter member, pushes any result and returns how many
 * values it pushed. Field accessors find the instance at stack slot 1 and, when writing, the new
 * value at slot 3. Method wrappers check the exact argument count, self included, before taking
 * self from slot 1.
 */
using System;
using LuaInterface;

public class MainCharacterWrap
{
	/// <summary>
	/// System.Type handed back by GetClassType; kept in a static field so every call pushes the
	/// same Type reference instead of evaluating typeof again.
	/// </summary>
	private static Type classType = typeof(MainCharacter);

	/// <summary>
	/// Must run once against a Lua state before any script uses the MainCharacter name. A callback
	/// that exists below but is left out of these two arrays cannot be reached from Lua at all.
	/// </summary>
	public static void Register(IntPtr L)
	{

		// Each entry binds the exact, case-sensitive string a script uses to one static callback.
		// The Lua names equal the C# member names, spelling included (for example
		// CancleShipInfoOnLevelup and ChangePositiion), except New, which routes to
		// _CreateMainCharacter.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("hasGuild", hasGuild),
			new LuaMethod("IsMyGuild", IsMyGuild),
			new LuaMethod("HasPlane", HasPlane),
			new LuaMethod("SaveFormation", SaveFormation),
			new LuaMethod("GetMyHomeInfo", GetMyHomeInfo),
			new LuaMethod("GetResTotalNumOf", GetResTotalNumOf),
			new LuaMethod("GetHomeInfo", GetHomeInfo),
			new LuaMethod("UpdateHomeInfo", UpdateHomeInfo),
			new LuaMethod("GetFormationInfo", GetFormationInfo),
			new LuaMethod("GetActiveFormationInfo", GetActiveFormationInfo),
			new LuaMethod("LotteryToAddCache", LotteryToAddCache),
			new LuaMethod("GetBattleShipByUUID", GetBattleShipByUUID),
			new LuaMethod("GetShipInfo", GetShipInfo),
			new LuaMethod("AddShipInfo", AddShipInfo),
			new LuaMethod("GetUnLockPlaneInfo", GetUnLockPlaneInfo),
			new LuaMethod("AddUnlockPlane", AddUnlockPlane),
			new LuaMethod("AddUnlockPilot", AddUnlockPilot),
			new LuaMethod("GetMainGunInfoByUUID", GetMainGunInfoByUUID),
			new LuaMethod("GetMainGunInfoByPos", GetMainGunInfoByPos),
			new LuaMethod("GetHangarInfoByUUID", GetHangarInfoByUUID),
			new LuaMethod("GetHangarInfoByPlaneID", GetHangarInfoByPlaneID),
			new LuaMethod("UpdateShipInfo", UpdateShipInfo),
			new LuaMethod("UpdatePlaneData", UpdatePlaneData),
			new LuaMethod("UpdatePlaneLevel", UpdatePlaneLevel),
			new LuaMethod("UpdatePilot", UpdatePilot),
			new LuaMethod("UpdateShipInfoOnLevelup", UpdateShipInfoOnLevelup),
			new LuaMethod("CancleShipInfoOnLevelup", CancleShipInfoOnLevelup),
			new LuaMethod("ClearShipUpCd", ClearShipUpCd),
			new LuaMethod("UpdateMaingun", UpdateMaingun),
			new LuaMethod("CancleMaingunOnLevelup", CancleMaingunOnLevelup),
			new LuaMethod("ClearMainGunUpCd", ClearMainGunUpCd),
			new LuaMethod("ChangeCannon", ChangeCannon),
			new LuaMethod("GetCannonLevelID", GetCannonLevelID),
			new LuaMethod("OnInit", OnInit),
			new LuaMethod("InitAircraftData", InitAircraftData),
			new LuaMethod("update_attribute", update_attribute),
			new LuaMethod("clearPowers", clearPowers),
			new LuaMethod("GetItemNum", GetItemNum),
			new LuaMethod("OnTerminate", OnTerminate),
			new LuaMethod("SetItemInfos", SetItemInfos),
			new LuaMethod("UpdateItemInfo", UpdateItemInfo),
			new LuaMethod("GetCountByItemID", GetCountByItemID),
			new LuaMethod("UpdateHangarInfos", UpdateHangarInfos),
			new LuaMethod("FinishProducePlane", FinishProducePlane),
			new LuaMethod("CancleProducePlane", CancleProducePlane),
			new LuaMethod("ClearCDProducePlane", ClearCDProducePlane),
			new LuaMethod("ClearPlaneUpCd", ClearPlaneUpCd),
			new LuaMethod("GetPilotInfo", GetPilotInfo),
			new LuaMethod("GetPilotInfoByHangarUuid", GetPilotInfoByHangarUuid),
			new LuaMethod("OnPilotBattle", OnPilotBattle),
			new LuaMethod("DownPilotBattle", DownPilotBattle),
			new LuaMethod("UpdateResData", UpdateResData),
			new LuaMethod("UpdateGuildData", UpdateGuildData),
			new LuaMethod("OnGuidHelp", OnGuidHelp),
			new LuaMethod("ChangePositiion", ChangePositiion),
			new LuaMethod("UpdateaGuildPosition", UpdateaGuildPosition),
			new LuaMethod("UpdateUserName", UpdateUserName),
			new LuaMethod("GetSkillIdByType", GetSkillIdByType),
			new LuaMethod("UpdateUnlockSkills", UpdateUnlockSkills),
			new LuaMethod("UpdateUnLockSkillID", UpdateUnLockSkillID),
			new LuaMethod("GetGuildLeader", GetGuildLeader),
			new LuaMethod("UpdateGuildInfo", UpdateGuildInfo),
			new LuaMethod("GetLoginState", GetLoginState),
			new LuaMethod("SetLoginState", SetLoginState),
			new LuaMethod("FromUnixTime", FromUnixTime),
			new LuaMethod("GetLevelupIdByType", GetLevelupIdByType),
			new LuaMethod("GetItemCountById", GetItemCountById),
			new LuaMethod("UpdateRedPoints", UpdateRedPoints),
			new LuaMethod("HaveRedPoint", HaveRedPoint),
			new LuaMethod("FactoryHaveRedPoint", FactoryHaveRedPoint),
			new LuaMethod("DeleteRedPointById", DeleteRedPointById),
			new LuaMethod("DeleteShipRedPointById", DeleteShipRedPointById),
			new LuaMethod("SetRedPointFlags", SetRedPointFlags),
			new LuaMethod("GetAllSkillDamage", GetAllSkillDamage),
			new LuaMethod("FactoryIsUpgrade", FactoryIsUpgrade),
			new LuaMethod("SetRecruitType", SetRecruitType),
			new LuaMethod("SetTalkingData", SetTalkingData),
			new LuaMethod("SetLoginData", SetLoginData),
			new LuaMethod("SetTalkingDataPurchase", SetTalkingDataPurchase),
			new LuaMethod("SetTalkingDataEvent", SetTalkingDataEvent),
			new LuaMethod("SetChargeTalkingData", SetChargeTalkingData),
			new LuaMethod("SetChargeSuccess", SetChargeSuccess),
			new LuaMethod("SetMiniLoginData", SetMiniLoginData),
			new LuaMethod("SetYJLoginData", SetYJLoginData),
			new LuaMethod("SetYiPayInfo", SetYiPayInfo),
			new LuaMethod("SetPayScuess", SetPayScuess),
			new LuaMethod("SetPayScuessAndroid", SetPayScuessAndroid),
			new LuaMethod("testPay", testPay),
			new LuaMethod("LoginSuccess", LoginSuccess),
			new LuaMethod("CreateRoleSuccess", CreateRoleSuccess),
			new LuaMethod("PlayerLevelUp", PlayerLevelUp),
			new LuaMethod("ExitGame", ExitGame),
			new LuaMethod("DebugLogs", DebugLogs),
			new LuaMethod("GetRamdomName", GetRamdomName),
			new LuaMethod("ClearRamdomNames", ClearRamdomNames),
			new LuaMethod("UpdateBuySkin", UpdateBuySkin),
			new LuaMethod("New", _CreateMainCharacter),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry is a name, a getter and a setter. MyHomeInfo and AircraftLevelData get a null
		// setter and have no set_ function, so scripts can read those two names but have no write
		// callback for them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("homeInfo", get_homeInfo, set_homeInfo),
			new LuaField("userInfo", get_userInfo, set_userInfo),
			new LuaField("pilotInfo", get_pilotInfo, set_pilotInfo),
			new LuaField("cdInfo", get_cdInfo, set_cdInfo),
			new LuaField("itemInfo", get_itemInfo, set_itemInfo),
			new LuaField("planeAck", get_planeAck, set_planeAck),
			new LuaField("planeUpFinshAck", get_planeUpFinshAck, set_planeUpFinshAck),
			new LuaField("planeUpCancleAck", get_planeUpCancleAck, set_planeUpCancleAck),
			new LuaField("pilotUpAck", get_pilotUpAck, set_pilotUpAck),
			new LuaField("shipUpCancleAck", get_shipUpCancleAck, set_shipUpCancleAck),
			new LuaField("shipUpFinishAck", get_shipUpFinishAck, set_shipUpFinishAck),
			new LuaField("shipUpAck", get_shipUpAck, set_shipUpAck),
			new LuaField("resShipAck", get_resShipAck, set_resShipAck),
			new LuaField("pickUpAck", get_pickUpAck, set_pickUpAck),
			new LuaField("guildAck", get_guildAck, set_guildAck),
			new LuaField("searchAck", get_searchAck, set_searchAck),
			new LuaField("createAck", get_createAck, set_createAck),
			new LuaField("joinAck", get_joinAck, set_joinAck),
			new LuaField("members", get_members, set_members),
			new LuaField("honorLevel", get_honorLevel, set_honorLevel),
			new LuaField("honorExp", get_honorExp, set_honorExp),
			new LuaField("getHonor", get_getHonor, set_getHonor),
			new LuaField("flags", get_flags, set_flags),
			new LuaField("unFlags", get_unFlags, set_unFlags),
			new LuaField("defaultLevel", get_defaultLevel, set_defaultLevel),
			new LuaField("cacheLevel", get_cacheLevel, set_cacheLevel),
			new LuaField("powers", get_powers, set_powers),
			new LuaField("AllShipFormations", get_AllShipFormations, set_AllShipFormations),
			new LuaField("lotteryModules", get_lotteryModules, set_lotteryModules),
			new LuaField("LookAtMyShipAtFirstEnterMap", get_LookAtMyShipAtFirstEnterMap, set_LookAtMyShipAtFirstEnterMap),
			new LuaField("newlotteryCD", get_newlotteryCD, set_newlotteryCD),
			new LuaField("ressList", get_ressList, set_ressList),
			new LuaField("recruitType", get_recruitType, set_recruitType),
			new LuaField("account", get_account, set_account),
			new LuaField("accountName", get_accountName, set_accountName),
			new LuaField("chargeDiamond", get_chargeDiamond, set_chargeDiamond),
			new LuaField("chargePrice", get_chargePrice, set_chargePrice),
			new LuaField("miniUserId", get_miniUserId, set_miniUserId),
			new LuaField("miniToken", get_miniToken, set_miniToken),
			new LuaField("appId", get_appId, set_appId),
			new LuaField("chanId", get_chanId, set_chanId),
			new LuaField("uid", get_uid, set_uid),
			new LuaField("token", get_token, set_token),
			new LuaField("publicKey", get_publicKey, set_publicKey),
			new LuaField("CurrentFormationID", get_CurrentFormationID, set_CurrentFormationID),
			new LuaField("MyHomeInfo", get_MyHomeInfo, null),
			new LuaField("aircraft_data", get_aircraft_data, set_aircraft_data),
			new LuaField("AircraftLevelData", get_AircraftLevelData, null),
		};

		// Publishes both arrays under the library name MainCharacter for the MainCharacter type.
		// The last argument passes GalvaTra.Singleton<MainCharacter> as the related parent type of
		// this registration.
		LuaScriptMgr.RegisterLib(L, "MainCharacter", typeof(MainCharacter), regs, fields, typeof(GalvaTra.Singleton<MainCharacter>));
	}

	/// <summary>
	/// Backs MainCharacter.New in Lua and accepts no arguments at all. The MonoPInvokeCallback
	/// attribute, found on every callback here, marks the method as called from native Lua code,
	/// which ahead-of-time compiled Mono builds need before a static method can be passed as a
	/// native function pointer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateMainCharacter(IntPtr L)
	{
		// lua_gettop returns how many values are on the stack, which for a plain call is the
		// argument count. MainCharacter.New() arrives with 0, but the colon form
		// MainCharacter:New() passes the table itself, so count becomes 1 and the error branch
		// runs.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			// A plain constructor call, so each successful New produces a distinct instance.
			MainCharacter obj = new MainCharacter();
			LuaScriptMgr.PushObject(L, obj);
			// Returning 1 tells Lua that exactly one result, the new object, is on top of the
			// stack.
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error and does not return normally; the return only
			// satisfies the C# signature.
			return LuaDLL.luaL_error(L, "invalid arguments to method: MainCharacter.New");
		}
	}

	/// <summary>
	/// Lets scripts get the System.Type for MainCharacter. It reads nothing from the stack, so any
	/// arguments are ignored, and it always returns exactly one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter for homeInfo and the template every get_ function follows. When a script evaluates
	/// obj.homeInfo, slot 1 holds obj, GetLuaObject maps it to its C# object, and the cast gives
	/// null when nothing is mapped. If slot 1 maps to an object of some other type, the cast throws
	/// InvalidCastException, so only the unmapped case reaches the error branch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_homeInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		// A null obj means slot 1 has no mapped MainCharacter. The two messages below tell a plain
		// Lua table apart from every other value.
		if (obj == null)
		{
			// lua_type looks at the raw Lua value in slot 1, since there is no C# object to
			// examine.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table in slot 1, such as the class table itself, means the name was looked up on a
			// table that lacks it, so the error names an unknown member.
			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name homeInfo");
			}
			else
			{
				// Any value that is not a table, nil included, gets Lua's usual wording for
				// indexing nil.
				return LuaDLL.luaL_error(L, "attempt to index homeInfo on a nil value");
			}
		}

		// PushObject is used in this file for every field whose value is not a number, boolean or
		// string.
		LuaScriptMgr.PushObject(L, obj.homeInfo);
		// One pushed value becomes the result of the index expression.
		return 1;
	}

	/// <summary>
	/// Same slot-1 lookup and two-way error split as get_homeInfo. set_userInfo assigns this field
	/// a PBCommon.user_info, and it is pushed as an object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_userInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name userInfo");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index userInfo on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.userInfo);
		return 1;
	}

	/// <summary>
	/// Reads pilotInfo, which set_pilotInfo fills with a PBCommon.pilot_info. Only a mapped
	/// MainCharacter in slot 1 reaches the push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pilotInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name pilotInfo");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index pilotInfo on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.pilotInfo);
		return 1;
	}

	/// <summary>
	/// Reads cdInfo. Despite the name, set_cdInfo stores a PBUser.lottery_begin_ack in it, and that
	/// object is what Lua receives.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cdInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name cdInfo");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index cdInfo on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.cdInfo);
		return 1;
	}

	/// <summary>
	/// Reads itemInfo, the PBItem.itemInfo_bc_ack assigned by set_itemInfo. The SetItemInfos method
	/// wrapper takes a value of that same type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_itemInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name itemInfo");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index itemInfo on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.itemInfo);
		return 1;
	}

	/// <summary>
	/// Reads planeAck, a PBPlane.planeup_ack, the same type that UpdatePlaneData takes as its
	/// argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_planeAck(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name planeAck");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index planeAck on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.planeAck);
		return 1;
	}

	/// <summary>
	/// Reads planeUpFinshAck, spelled this way in both the Lua name and the C# field. It holds a
	/// PBPlane.planeUpFinish_ack, the type UpdatePlaneLevel takes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_planeUpFinshAck(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name planeUpFinshAck");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index planeUpFinshAck on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.planeUpFinshAck);
		return 1;
	}

	/// <summary>
	/// Reads planeUpCancleAck, a PBPlane.planeUpCancel_ack according to its setter. Lua receives
	/// the object through PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_planeUpCancleAck(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name planeUpCancleAck");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index planeUpCancleAck on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.planeUpCancleAck);
		return 1;
	}

	/// <summary>
	/// Reads pilotUpAck, a PBPilot.pilotup_ack, the same message type that the UpdatePilot wrapper
	/// accepts.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pilotUpAck(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name pilotUpAck");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index pilotUpAck on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.pilotUpAck);
		return 1;
	}

	/// <summary>
	/// Reads shipUpCancleAck, which holds the PBShip.shipUpCancel_ack type that
	/// CancleShipInfoOnLevelup consumes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_shipUpCancleAck(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name shipUpCancleAck");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index shipUpCancleAck on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.shipUpCancleAck);
		return 1;
	}

	/// <summary>
	/// Reads shipUpFinishAck, a PBShip.shipUpFinish_ack, the type UpdateShipInfoOnLevelup takes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_shipUpFinishAck(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name shipUpFinishAck");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index shipUpFinishAck on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.shipUpFinishAck);
		return 1;
	}

	/// <summary>
	/// Reads shipUpAck, the PBShip.shipup_ack that set_shipUpAck stores and that UpdateShipInfo
	/// also accepts.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_shipUpAck(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name shipUpAck");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index shipUpAck on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.shipUpAck);
		return 1;
	}

	/// <summary>
	/// Reads resShipAck, which its setter types as a List of PBShip.collectionInfo. The list is
	/// pushed as one object, not copied into a Lua table by this code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_resShipAck(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name resShipAck");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index resShipAck on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.resShipAck);
		return 1;
	}

	/// <summary>
	/// Reads pickUpAck, a PBShip.pickUp_ack, the argument type of UpdateResData.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pickUpAck(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name pickUpAck");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index pickUpAck on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.pickUpAck);
		return 1;
	}

	/// <summary>
	/// Reads guildAck, set as a PBGuild.guild_home_ack. A nil or non-table receiver produces the
	/// nil-index message rather than a null push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_guildAck(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name guildAck");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index guildAck on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.guildAck);
		return 1;
	}

	/// <summary>
	/// Reads searchAck, a PBGuild.search_ack according to set_searchAck.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_searchAck(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name searchAck");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index searchAck on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.searchAck);
		return 1;
	}

	/// <summary>
	/// Reads createAck, which set_createAck fills with a PBGuild.create_ack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_createAck(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name createAck");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index createAck on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.createAck);
		return 1;
	}

	/// <summary>
	/// Reads joinAck, a PBGuild.join_ack, through the same receiver check as every other getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_joinAck(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name joinAck");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index joinAck on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.joinAck);
		return 1;
	}

	/// <summary>
	/// Reads members, which holds a PBGuild.guild_member_ack rather than a list, as its setter
	/// shows.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_members(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name members");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index members on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.members);
		return 1;
	}

	/// <summary>
	/// Reads honorLevel, an int. It uses Push instead of PushObject, so Lua receives a plain
	/// number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_honorLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name honorLevel");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index honorLevel on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.honorLevel);
		return 1;
	}

	/// <summary>
	/// Reads honorExp, an int pushed as a Lua number. Its setter truncates fractional input, so the
	/// value read back is always whole.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_honorExp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name honorExp");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index honorExp on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.honorExp);
		return 1;
	}

	/// <summary>
	/// Reads getHonor, a bool pushed with Push so scripts receive a real Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_getHonor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name getHonor");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index getHonor on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.getHonor);
		return 1;
	}

	/// <summary>
	/// Reads flags, a PBFrameFlag.frame_flags_ack. SetRedPointFlags takes the same type as its
	/// argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_flags(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name flags");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index flags on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.flags);
		return 1;
	}

	/// <summary>
	/// Reads unFlags, a List of int according to set_unFlags, pushed as a single object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_unFlags(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name unFlags");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index unFlags on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.unFlags);
		return 1;
	}

	/// <summary>
	/// Reads defaultLevel, an int pushed as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_defaultLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name defaultLevel");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index defaultLevel on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.defaultLevel);
		return 1;
	}

	/// <summary>
	/// Reads cacheLevel, an int pushed with Push like defaultLevel.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cacheLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name cacheLevel");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index cacheLevel on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.cacheLevel);
		return 1;
	}

	/// <summary>
	/// Reads powers, a List of PBUser.update_attr per its setter. update_attribute takes single
	/// items of that element type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_powers(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name powers");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index powers on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.powers);
		return 1;
	}

	/// <summary>
	/// Reads AllShipFormations, a List of PBShip.fmt_infos. SaveFormation and GetFormationInfo work
	/// with the same element type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AllShipFormations(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name AllShipFormations");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index AllShipFormations on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.AllShipFormations);
		return 1;
	}

	/// <summary>
	/// Reads lotteryModules, a Dictionary keyed by uint with MainCharacter.itemInf values, pushed
	/// as one object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lotteryModules(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name lotteryModules");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index lotteryModules on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.lotteryModules);
		return 1;
	}

	/// <summary>
	/// Reads LookAtMyShipAtFirstEnterMap, a bool that Push hands to Lua as a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LookAtMyShipAtFirstEnterMap(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name LookAtMyShipAtFirstEnterMap");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index LookAtMyShipAtFirstEnterMap on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.LookAtMyShipAtFirstEnterMap);
		return 1;
	}

	/// <summary>
	/// Reads newlotteryCD, a uint sent to Lua as a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_newlotteryCD(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name newlotteryCD");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index newlotteryCD on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.newlotteryCD);
		return 1;
	}

	/// <summary>
	/// Reads ressList, a List of MainCharacter.itemInf per set_ressList.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ressList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name ressList");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index ressList on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.ressList);
		return 1;
	}

	/// <summary>
	/// Reads recruitType, an int. The SetRecruitType method is a second path that receives an int
	/// for the same concept.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_recruitType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name recruitType");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index recruitType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.recruitType);
		return 1;
	}

	/// <summary>
	/// Reads account, a TDGAAccount object, pushed with PushObject because it is neither a number
	/// nor a string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_account(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name account");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index account on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.account);
		return 1;
	}

	/// <summary>
	/// Reads accountName, a string pushed with Push so Lua receives a native string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_accountName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name accountName");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index accountName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.accountName);
		return 1;
	}

	/// <summary>
	/// Reads chargeDiamond, an int pushed as a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_chargeDiamond(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name chargeDiamond");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index chargeDiamond on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.chargeDiamond);
		return 1;
	}

	/// <summary>
	/// Reads chargePrice, an int whose setter truncates fractional Lua numbers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_chargePrice(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name chargePrice");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index chargePrice on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.chargePrice);
		return 1;
	}

	/// <summary>
	/// Reads miniUserId, a string field written by set_miniUserId through GetString.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_miniUserId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name miniUserId");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index miniUserId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.miniUserId);
		return 1;
	}

	/// <summary>
	/// Reads miniToken, a string pushed as a Lua string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_miniToken(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name miniToken");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index miniToken on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.miniToken);
		return 1;
	}

	/// <summary>
	/// Reads appId, a string. The value comes straight from the field, with no conversion.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_appId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name appId");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index appId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.appId);
		return 1;
	}

	/// <summary>
	/// Reads chanId, a string, through the same receiver check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_chanId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name chanId");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index chanId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.chanId);
		return 1;
	}

	/// <summary>
	/// Reads uid, which its setter types as a string rather than a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name uid");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index uid on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.uid);
		return 1;
	}

	/// <summary>
	/// Reads token, a string pushed with Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_token(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name token");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index token on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.token);
		return 1;
	}

	/// <summary>
	/// Reads publicKey, a string pushed with Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_publicKey(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name publicKey");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index publicKey on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.publicKey);
		return 1;
	}

	/// <summary>
	/// Reads CurrentFormationID, a uint. Its setter converts from a Lua number with a uint cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrentFormationID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name CurrentFormationID");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index CurrentFormationID on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CurrentFormationID);
		return 1;
	}

	/// <summary>
	/// Reads MyHomeInfo, one of the two read-only names: the field table gives it no setter, so
	/// assigning it from Lua finds no write callback here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MyHomeInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name MyHomeInfo");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index MyHomeInfo on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.MyHomeInfo);
		return 1;
	}

	/// <summary>
	/// Reads aircraft_data, which set_aircraft_data fills with a PBAttack.aircraft_carrier_data.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_aircraft_data(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name aircraft_data");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index aircraft_data on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.aircraft_data);
		return 1;
	}

	/// <summary>
	/// Reads AircraftLevelData, the other name registered without a setter, and pushes its current
	/// value as an object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AircraftLevelData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name AircraftLevelData");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index AircraftLevelData on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.AircraftLevelData);
		return 1;
	}

	/// <summary>
	/// Setter for homeInfo and the template for every set_ function. The assignment obj.homeInfo =
	/// v calls this with obj in slot 1, the key in slot 2 and v in slot 3, so slot 2 is never read.
	/// Returning 0 means the assignment produces no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_homeInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name homeInfo");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index homeInfo on a nil value");
			}
		}

		// GetNetObject converts slot 3 to the requested type before the cast. The new object
		// replaces the field as a whole; nothing is merged with the old value.
		obj.homeInfo = (PBCommon.home_info)LuaScriptMgr.GetNetObject(L, 3, typeof(PBCommon.home_info));
		return 0;
	}

	/// <summary>
	/// Replaces userInfo with the PBCommon.user_info from slot 3. The null-receiver messages match
	/// get_userInfo, so reads and writes fail the same way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_userInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name userInfo");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index userInfo on a nil value");
			}
		}

		obj.userInfo = (PBCommon.user_info)LuaScriptMgr.GetNetObject(L, 3, typeof(PBCommon.user_info));
		return 0;
	}

	/// <summary>
	/// Replaces pilotInfo with a PBCommon.pilot_info read from the value slot.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pilotInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name pilotInfo");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index pilotInfo on a nil value");
			}
		}

		obj.pilotInfo = (PBCommon.pilot_info)LuaScriptMgr.GetNetObject(L, 3, typeof(PBCommon.pilot_info));
		return 0;
	}

	/// <summary>
	/// Replaces cdInfo with a PBUser.lottery_begin_ack taken from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cdInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name cdInfo");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index cdInfo on a nil value");
			}
		}

		obj.cdInfo = (PBUser.lottery_begin_ack)LuaScriptMgr.GetNetObject(L, 3, typeof(PBUser.lottery_begin_ack));
		return 0;
	}

	/// <summary>
	/// Replaces itemInfo with a PBItem.itemInfo_bc_ack. Unlike the SetItemInfos method, this is a
	/// plain field store with no other call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_itemInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name itemInfo");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index itemInfo on a nil value");
			}
		}

		obj.itemInfo = (PBItem.itemInfo_bc_ack)LuaScriptMgr.GetNetObject(L, 3, typeof(PBItem.itemInfo_bc_ack));
		return 0;
	}

	/// <summary>
	/// Replaces planeAck with a PBPlane.planeup_ack from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_planeAck(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name planeAck");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index planeAck on a nil value");
			}
		}

		obj.planeAck = (PBPlane.planeup_ack)LuaScriptMgr.GetNetObject(L, 3, typeof(PBPlane.planeup_ack));
		return 0;
	}

	/// <summary>
	/// Replaces planeUpFinshAck with a PBPlane.planeUpFinish_ack; the Lua name keeps the same
	/// spelling as the field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_planeUpFinshAck(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name planeUpFinshAck");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index planeUpFinshAck on a nil value");
			}
		}

		obj.planeUpFinshAck = (PBPlane.planeUpFinish_ack)LuaScriptMgr.GetNetObject(L, 3, typeof(PBPlane.planeUpFinish_ack));
		return 0;
	}

	/// <summary>
	/// Replaces planeUpCancleAck with a PBPlane.planeUpCancel_ack from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_planeUpCancleAck(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name planeUpCancleAck");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index planeUpCancleAck on a nil value");
			}
		}

		obj.planeUpCancleAck = (PBPlane.planeUpCancel_ack)LuaScriptMgr.GetNetObject(L, 3, typeof(PBPlane.planeUpCancel_ack));
		return 0;
	}

	/// <summary>
	/// Replaces pilotUpAck with a PBPilot.pilotup_ack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pilotUpAck(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name pilotUpAck");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index pilotUpAck on a nil value");
			}
		}

		obj.pilotUpAck = (PBPilot.pilotup_ack)LuaScriptMgr.GetNetObject(L, 3, typeof(PBPilot.pilotup_ack));
		return 0;
	}

	/// <summary>
	/// Replaces shipUpCancleAck with a PBShip.shipUpCancel_ack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_shipUpCancleAck(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name shipUpCancleAck");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index shipUpCancleAck on a nil value");
			}
		}

		obj.shipUpCancleAck = (PBShip.shipUpCancel_ack)LuaScriptMgr.GetNetObject(L, 3, typeof(PBShip.shipUpCancel_ack));
		return 0;
	}

	/// <summary>
	/// Replaces shipUpFinishAck with a PBShip.shipUpFinish_ack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_shipUpFinishAck(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name shipUpFinishAck");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index shipUpFinishAck on a nil value");
			}
		}

		obj.shipUpFinishAck = (PBShip.shipUpFinish_ack)LuaScriptMgr.GetNetObject(L, 3, typeof(PBShip.shipUpFinish_ack));
		return 0;
	}

	/// <summary>
	/// Replaces shipUpAck with a PBShip.shipup_ack read from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_shipUpAck(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name shipUpAck");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index shipUpAck on a nil value");
			}
		}

		obj.shipUpAck = (PBShip.shipup_ack)LuaScriptMgr.GetNetObject(L, 3, typeof(PBShip.shipup_ack));
		return 0;
	}

	/// <summary>
	/// Replaces resShipAck with the List of PBShip.collectionInfo that GetNetObject returns for
	/// slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_resShipAck(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name resShipAck");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index resShipAck on a nil value");
			}
		}

		obj.resShipAck = (System.Collections.Generic.List<PBShip.collectionInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<PBShip.collectionInfo>));
		return 0;
	}

	/// <summary>
	/// Replaces pickUpAck with a PBShip.pickUp_ack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pickUpAck(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name pickUpAck");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index pickUpAck on a nil value");
			}
		}

		obj.pickUpAck = (PBShip.pickUp_ack)LuaScriptMgr.GetNetObject(L, 3, typeof(PBShip.pickUp_ack));
		return 0;
	}

	/// <summary>
	/// Replaces guildAck with a PBGuild.guild_home_ack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_guildAck(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name guildAck");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index guildAck on a nil value");
			}
		}

		obj.guildAck = (PBGuild.guild_home_ack)LuaScriptMgr.GetNetObject(L, 3, typeof(PBGuild.guild_home_ack));
		return 0;
	}

	/// <summary>
	/// Replaces searchAck with a PBGuild.search_ack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_searchAck(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name searchAck");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index searchAck on a nil value");
			}
		}

		obj.searchAck = (PBGuild.search_ack)LuaScriptMgr.GetNetObject(L, 3, typeof(PBGuild.search_ack));
		return 0;
	}

	/// <summary>
	/// Replaces createAck with a PBGuild.create_ack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_createAck(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name createAck");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index createAck on a nil value");
			}
		}

		obj.createAck = (PBGuild.create_ack)LuaScriptMgr.GetNetObject(L, 3, typeof(PBGuild.create_ack));
		return 0;
	}

	/// <summary>
	/// Replaces joinAck with a PBGuild.join_ack from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_joinAck(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name joinAck");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index joinAck on a nil value");
			}
		}

		obj.joinAck = (PBGuild.join_ack)LuaScriptMgr.GetNetObject(L, 3, typeof(PBGuild.join_ack));
		return 0;
	}

	/// <summary>
	/// Replaces members with a PBGuild.guild_member_ack object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_members(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name members");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index members on a nil value");
			}
		}

		obj.members = (PBGuild.guild_member_ack)LuaScriptMgr.GetNetObject(L, 3, typeof(PBGuild.guild_member_ack));
		return 0;
	}

	/// <summary>
	/// Stores honorLevel from a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_honorLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name honorLevel");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index honorLevel on a nil value");
			}
		}

		// The double from slot 3 is truncated toward zero by the int cast, so 7.9 stores 7 and
		// -2.5 stores -2.
		obj.honorLevel = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Stores honorExp with the same toward-zero int truncation, so 120.6 becomes 120.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_honorExp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name honorExp");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index honorExp on a nil value");
			}
		}

		obj.honorExp = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Stores getHonor from slot 3, read through GetBoolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_getHonor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name getHonor");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index getHonor on a nil value");
			}
		}

		obj.getHonor = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Replaces flags with a PBFrameFlag.frame_flags_ack. This only assigns the field;
	/// SetRedPointFlags is the method that takes the same type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_flags(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name flags");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index flags on a nil value");
			}
		}

		obj.flags = (PBFrameFlag.frame_flags_ack)LuaScriptMgr.GetNetObject(L, 3, typeof(PBFrameFlag.frame_flags_ack));
		return 0;
	}

	/// <summary>
	/// Replaces unFlags with the List of int obtained for slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_unFlags(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name unFlags");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index unFlags on a nil value");
			}
		}

		obj.unFlags = (System.Collections.Generic.List<int>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<int>));
		return 0;
	}

	/// <summary>
	/// Stores defaultLevel, truncated to int; an input of 3.99 stores 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_defaultLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name defaultLevel");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index defaultLevel on a nil value");
			}
		}

		obj.defaultLevel = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Stores cacheLevel after int truncation of the Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cacheLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name cacheLevel");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index cacheLevel on a nil value");
			}
		}

		obj.cacheLevel = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Replaces powers with a List of PBUser.update_attr. The clearPowers method is the separate
	/// call-based path.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_powers(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name powers");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index powers on a nil value");
			}
		}

		obj.powers = (System.Collections.Generic.List<PBUser.update_attr>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<PBUser.update_attr>));
		return 0;
	}

	/// <summary>
	/// Replaces AllShipFormations with a List of PBShip.fmt_infos as a whole, unlike SaveFormation,
	/// which takes one entry.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AllShipFormations(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name AllShipFormations");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index AllShipFormations on a nil value");
			}
		}

		obj.AllShipFormations = (System.Collections.Generic.List<PBShip.fmt_infos>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<PBShip.fmt_infos>));
		return 0;
	}

	/// <summary>
	/// Replaces lotteryModules with a Dictionary from uint to MainCharacter.itemInf.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lotteryModules(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name lotteryModules");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index lotteryModules on a nil value");
			}
		}

		obj.lotteryModules = (System.Collections.Generic.Dictionary<uint, MainCharacter.itemInf>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<uint, MainCharacter.itemInf>));
		return 0;
	}

	/// <summary>
	/// Stores LookAtMyShipAtFirstEnterMap from slot 3 through GetBoolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LookAtMyShipAtFirstEnterMap(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name LookAtMyShipAtFirstEnterMap");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index LookAtMyShipAtFirstEnterMap on a nil value");
			}
		}

		obj.LookAtMyShipAtFirstEnterMap = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Stores newlotteryCD as a uint.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_newlotteryCD(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name newlotteryCD");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index newlotteryCD on a nil value");
			}
		}

		// Under C#'s unchecked conversion, only values from 0 to 4294967295 convert predictably to
		// uint. A fraction is dropped first, so 30.5 stores 30.
		obj.newlotteryCD = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Replaces ressList with a List of MainCharacter.itemInf.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ressList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name ressList");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index ressList on a nil value");
			}
		}

		obj.ressList = (System.Collections.Generic.List<MainCharacter.itemInf>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<MainCharacter.itemInf>));
		return 0;
	}

	/// <summary>
	/// Stores recruitType as an int, truncating any fraction toward zero.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_recruitType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name recruitType");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index recruitType on a nil value");
			}
		}

		obj.recruitType = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Replaces account with the TDGAAccount object in slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_account(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name account");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index account on a nil value");
			}
		}

		obj.account = (TDGAAccount)LuaScriptMgr.GetNetObject(L, 3, typeof(TDGAAccount));
		return 0;
	}

	/// <summary>
	/// Stores accountName from slot 3 through GetString.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_accountName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name accountName");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index accountName on a nil value");
			}
		}

		obj.accountName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Stores chargeDiamond; a value such as 60.0 becomes 60.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_chargeDiamond(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name chargeDiamond");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index chargeDiamond on a nil value");
			}
		}

		obj.chargeDiamond = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Stores chargePrice as an int, truncated toward zero.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_chargePrice(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name chargePrice");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index chargePrice on a nil value");
			}
		}

		obj.chargePrice = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Stores miniUserId as a string read with GetString.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_miniUserId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name miniUserId");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index miniUserId on a nil value");
			}
		}

		obj.miniUserId = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Stores miniToken as a string from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_miniToken(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name miniToken");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index miniToken on a nil value");
			}
		}

		obj.miniToken = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Stores appId as a string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_appId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name appId");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index appId on a nil value");
			}
		}

		obj.appId = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Stores chanId as a string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_chanId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name chanId");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index chanId on a nil value");
			}
		}

		obj.chanId = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Stores uid as a string, so a number assigned from Lua must convert through GetString.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_uid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name uid");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index uid on a nil value");
			}
		}

		obj.uid = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Stores token as a string from the value slot.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_token(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name token");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index token on a nil value");
			}
		}

		obj.token = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Stores publicKey as a string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_publicKey(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name publicKey");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index publicKey on a nil value");
			}
		}

		obj.publicKey = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Stores CurrentFormationID through the same uint cast as newlotteryCD, which drops any
	/// fraction.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurrentFormationID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name CurrentFormationID");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index CurrentFormationID on a nil value");
			}
		}

		obj.CurrentFormationID = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Replaces aircraft_data with a PBAttack.aircraft_carrier_data; InitAircraftData is the
	/// separate method path.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_aircraft_data(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCharacter obj = (MainCharacter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name aircraft_data");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index aircraft_data on a nil value");
			}
		}

		obj.aircraft_data = (PBAttack.aircraft_carrier_data)LuaScriptMgr.GetNetObject(L, 3, typeof(PBAttack.aircraft_carrier_data));
		return 0;
	}

	/// <summary>
	/// Wrapper for hasGuild and the shape every method wrapper below shares: check the count, take
	/// self, read the arguments in order from slot 2 onward, call, push the result if there is one,
	/// and return 1 or 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int hasGuild(IntPtr L)
	{
		// The count includes self, so obj:hasGuild() passes 1. A dot call obj.hasGuild() passes 0
		// and fails here before any member is touched.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetNetObjectSelf takes the receiver from slot 1 and checks it against the name
		// MainCharacter.
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		bool o = obj.hasGuild();
		LuaScriptMgr.Push(L, o);
		// 1 for a method that returns a value; the void wrappers below return 0, so Lua sees no
		// results from them.
		return 1;
	}

	/// <summary>
	/// Expects self plus one number. obj:IsMyGuild(42) gives a count of 2 and passes 42 as a uint.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsMyGuild(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		// The uint cast truncates the Lua number, so 42.7 is looked up as 42.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.IsMyGuild(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Only self is allowed; the bool result of HasPlane is pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasPlane(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		bool o = obj.HasPlane();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes self and a PBShip.fmt_infos from slot 2 and returns nothing to Lua, so any outcome is
	/// seen only through later reads such as AllShipFormations.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SaveFormation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBShip.fmt_infos arg0 = (PBShip.fmt_infos)LuaScriptMgr.GetNetObject(L, 2, typeof(PBShip.fmt_infos));
		obj.SaveFormation(arg0);
		return 0;
	}

	/// <summary>
	/// No arguments besides self; the returned PBCommon.home_info is pushed as an object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMyHomeInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBCommon.home_info o = obj.GetMyHomeInfo();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Converts slot 2 to uint, passes it to GetResTotalNumOf and returns the uint total as a Lua
	/// number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetResTotalNumOf(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		uint o = obj.GetResTotalNumOf(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes a uint key from slot 2 and pushes the PBCommon.home_info that GetHomeInfo returns for
	/// it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHomeInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		PBCommon.home_info o = obj.GetHomeInfo(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Passes the PBCommon.home_info in slot 2 to UpdateHomeInfo and returns no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateHomeInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBCommon.home_info arg0 = (PBCommon.home_info)LuaScriptMgr.GetNetObject(L, 2, typeof(PBCommon.home_info));
		obj.UpdateHomeInfo(arg0);
		return 0;
	}

	/// <summary>
	/// The uint in slot 2 selects a formation, and the PBShip.fmt_infos found is pushed as an
	/// object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFormationInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		PBShip.fmt_infos o = obj.GetFormationInfo(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Self only; GetActiveFormationInfo picks the formation, so Lua passes no id.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetActiveFormationInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBShip.fmt_infos o = obj.GetActiveFormationInfo();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Hands a PBUser.lottery_ack from slot 2 to LotteryToAddCache and returns 0 values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LotteryToAddCache(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBUser.lottery_ack arg0 = (PBUser.lottery_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBUser.lottery_ack));
		obj.LotteryToAddCache(arg0);
		return 0;
	}

	/// <summary>
	/// Takes a uint from slot 2 and returns the BattleShip found for it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBattleShipByUUID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		BattleShip o = obj.GetBattleShipByUUID(arg0);
		// The cast picks LuaScriptMgr's Push overload for UnityEngine.Object, so BattleShip must
		// derive from UnityEngine.Object for this line to compile.
		LuaScriptMgr.Push(L, (UnityEngine.Object)o);
		return 1;
	}

	/// <summary>
	/// Looks up a PBCommon.ship_info by the uint in slot 2 and pushes it as an object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetShipInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		PBCommon.ship_info o = obj.GetShipInfo(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Passes the PBCommon.ship_info in slot 2 to AddShipInfo and returns 0 values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddShipInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBCommon.ship_info arg0 = (PBCommon.ship_info)LuaScriptMgr.GetNetObject(L, 2, typeof(PBCommon.ship_info));
		obj.AddShipInfo(arg0);
		return 0;
	}

	/// <summary>
	/// Converts slot 2 to uint and pushes the PBCommon.unlockPlaneInfo returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnLockPlaneInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		PBCommon.unlockPlaneInfo o = obj.GetUnLockPlaneInfo(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Passes a PBCommon.unlockPlaneInfo from slot 2 to AddUnlockPlane.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddUnlockPlane(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBCommon.unlockPlaneInfo arg0 = (PBCommon.unlockPlaneInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(PBCommon.unlockPlaneInfo));
		obj.AddUnlockPlane(arg0);
		return 0;
	}

	/// <summary>
	/// Passes the PBCommon.pilot_info from slot 2 to AddUnlockPilot; it takes the same type that
	/// get_pilotInfo returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddUnlockPilot(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBCommon.pilot_info arg0 = (PBCommon.pilot_info)LuaScriptMgr.GetNetObject(L, 2, typeof(PBCommon.pilot_info));
		obj.AddUnlockPilot(arg0);
		return 0;
	}

	/// <summary>
	/// Needs 3 stack values: self, then two numbers read in order as uints.
	/// obj:GetMainGunInfoByUUID(5, 2) calls GetMainGunInfoByUUID(5u, 2u).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMainGunInfoByUUID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 3);
		PBCommon.maingun_info o = obj.GetMainGunInfoByUUID(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Same three-value layout as GetMainGunInfoByUUID; slot 2 becomes arg0 and slot 3 becomes arg1
	/// before GetMainGunInfoByPos runs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMainGunInfoByPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 3);
		PBCommon.maingun_info o = obj.GetMainGunInfoByPos(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// One uint from slot 2 keys GetHangarInfoByUUID, and the PBCommon.hangar_info returned is
	/// pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHangarInfoByUUID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		PBCommon.hangar_info o = obj.GetHangarInfoByUUID(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Same layout as GetHangarInfoByUUID, but the uint is passed to GetHangarInfoByPlaneID.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHangarInfoByPlaneID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		PBCommon.hangar_info o = obj.GetHangarInfoByPlaneID(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Takes a PBShip.shipup_ack from slot 2, the same type set_shipUpAck stores, and passes it to
	/// UpdateShipInfo.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateShipInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBShip.shipup_ack arg0 = (PBShip.shipup_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBShip.shipup_ack));
		obj.UpdateShipInfo(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards a PBPlane.planeup_ack from slot 2 to UpdatePlaneData.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdatePlaneData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBPlane.planeup_ack arg0 = (PBPlane.planeup_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBPlane.planeup_ack));
		obj.UpdatePlaneData(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards a PBPlane.planeUpFinish_ack from slot 2 to UpdatePlaneLevel.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdatePlaneLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBPlane.planeUpFinish_ack arg0 = (PBPlane.planeUpFinish_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBPlane.planeUpFinish_ack));
		obj.UpdatePlaneLevel(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards a PBPilot.pilotup_ack from slot 2 to UpdatePilot and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdatePilot(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBPilot.pilotup_ack arg0 = (PBPilot.pilotup_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBPilot.pilotup_ack));
		obj.UpdatePilot(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards a PBShip.shipUpFinish_ack from slot 2 to UpdateShipInfoOnLevelup.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateShipInfoOnLevelup(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBShip.shipUpFinish_ack arg0 = (PBShip.shipUpFinish_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBShip.shipUpFinish_ack));
		obj.UpdateShipInfoOnLevelup(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards a PBShip.shipUpCancel_ack to CancleShipInfoOnLevelup; the Lua name uses the same
	/// spelling.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CancleShipInfoOnLevelup(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBShip.shipUpCancel_ack arg0 = (PBShip.shipUpCancel_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBShip.shipUpCancel_ack));
		obj.CancleShipInfoOnLevelup(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards a PBShip.clearShipUpCd_ack from slot 2 to ClearShipUpCd.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearShipUpCd(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBShip.clearShipUpCd_ack arg0 = (PBShip.clearShipUpCd_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBShip.clearShipUpCd_ack));
		obj.ClearShipUpCd(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards a PBShip.maingunUp_ack to UpdateMaingun.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateMaingun(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBShip.maingunUp_ack arg0 = (PBShip.maingunUp_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBShip.maingunUp_ack));
		obj.UpdateMaingun(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards a PBShip.maingunUpCancel_ack to CancleMaingunOnLevelup.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CancleMaingunOnLevelup(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBShip.maingunUpCancel_ack arg0 = (PBShip.maingunUpCancel_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBShip.maingunUpCancel_ack));
		obj.CancleMaingunOnLevelup(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards a PBShip.clearMainGunUpCd_ack from slot 2 to ClearMainGunUpCd.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearMainGunUpCd(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBShip.clearMainGunUpCd_ack arg0 = (PBShip.clearMainGunUpCd_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBShip.clearMainGunUpCd_ack));
		obj.ClearMainGunUpCd(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards a PBShip.maingun_set_ack from slot 2 to ChangeCannon and returns no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeCannon(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBShip.maingun_set_ack arg0 = (PBShip.maingun_set_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBShip.maingun_set_ack));
		obj.ChangeCannon(arg0);
		return 0;
	}

	/// <summary>
	/// Three values, self plus two uints in order, and one uint result. obj:GetCannonLevelID(3, 1)
	/// calls GetCannonLevelID(3u, 1u) and returns its answer as a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCannonLevelID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 3);
		uint o = obj.GetCannonLevelID(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Self only; Lua can call OnInit directly on any MainCharacter it holds.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnInit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		obj.OnInit();
		return 0;
	}

	/// <summary>
	/// Converts slot 2 to uint before calling InitAircraftData; nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitAircraftData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		obj.InitAircraftData(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards one PBUser.update_attr, the element type of the powers list, to update_attribute.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int update_attribute(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBUser.update_attr arg0 = (PBUser.update_attr)LuaScriptMgr.GetNetObject(L, 2, typeof(PBUser.update_attr));
		obj.update_attribute(arg0);
		return 0;
	}

	/// <summary>
	/// Self only; calls clearPowers and returns no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int clearPowers(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		obj.clearPowers();
		return 0;
	}

	/// <summary>
	/// Takes a uint id from slot 2 and returns GetItemNum's int result as a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemNum(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetItemNum(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Self only; calls OnTerminate and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnTerminate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		obj.OnTerminate();
		return 0;
	}

	/// <summary>
	/// Forwards a PBItem.itemInfo_bc_ack to SetItemInfos. This is a method call, not the plain
	/// field store that set_itemInfo does.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetItemInfos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBItem.itemInfo_bc_ack arg0 = (PBItem.itemInfo_bc_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBItem.itemInfo_bc_ack));
		obj.SetItemInfos(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards a single PBItem.itemInfo from slot 2 to UpdateItemInfo.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateItemInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBItem.itemInfo arg0 = (PBItem.itemInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(PBItem.itemInfo));
		obj.UpdateItemInfo(arg0);
		return 0;
	}

	/// <summary>
	/// The id in slot 2 is cast to int, not uint, before GetCountByItemID; 12.9 becomes 12.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCountByItemID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetCountByItemID(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Forwards a PBPlane.producePlane_ack from slot 2 to UpdateHangarInfos.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateHangarInfos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBPlane.producePlane_ack arg0 = (PBPlane.producePlane_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBPlane.producePlane_ack));
		obj.UpdateHangarInfos(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards a PBPlane.finishProducePlane_ack to FinishProducePlane.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FinishProducePlane(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBPlane.finishProducePlane_ack arg0 = (PBPlane.finishProducePlane_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBPlane.finishProducePlane_ack));
		obj.FinishProducePlane(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards a PBPlane.cancelProducePlane_ack to CancleProducePlane.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CancleProducePlane(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBPlane.cancelProducePlane_ack arg0 = (PBPlane.cancelProducePlane_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBPlane.cancelProducePlane_ack));
		obj.CancleProducePlane(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards a PBPlane.clearCDProducePlane_ack to ClearCDProducePlane.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearCDProducePlane(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBPlane.clearCDProducePlane_ack arg0 = (PBPlane.clearCDProducePlane_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBPlane.clearCDProducePlane_ack));
		obj.ClearCDProducePlane(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards a PBPlane.clearPlaneUpCd_ack to ClearPlaneUpCd.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearPlaneUpCd(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBPlane.clearPlaneUpCd_ack arg0 = (PBPlane.clearPlaneUpCd_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBPlane.clearPlaneUpCd_ack));
		obj.ClearPlaneUpCd(arg0);
		return 0;
	}

	/// <summary>
	/// Converts slot 2 to uint and pushes the PBCommon.pilot_info returned by GetPilotInfo.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPilotInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		PBCommon.pilot_info o = obj.GetPilotInfo(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Same layout as GetPilotInfo, but the uint goes to GetPilotInfoByHangarUuid.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPilotInfoByHangarUuid(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		PBCommon.pilot_info o = obj.GetPilotInfoByHangarUuid(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Forwards a PBPlane.pilotOnBattle_ack to OnPilotBattle.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPilotBattle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBPlane.pilotOnBattle_ack arg0 = (PBPlane.pilotOnBattle_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBPlane.pilotOnBattle_ack));
		obj.OnPilotBattle(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards a PBPlane.pilotDownBattle_ack to DownPilotBattle.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DownPilotBattle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBPlane.pilotDownBattle_ack arg0 = (PBPlane.pilotDownBattle_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBPlane.pilotDownBattle_ack));
		obj.DownPilotBattle(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards a PBShip.pickUp_ack, the type pickUpAck holds, to UpdateResData.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateResData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBShip.pickUp_ack arg0 = (PBShip.pickUp_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBShip.pickUp_ack));
		obj.UpdateResData(arg0);
		return 0;
	}

	/// <summary>
	/// Truncates slot 2 to int and passes it to UpdateGuildData.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateGuildData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.UpdateGuildData(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards a PBGuildHelp.update_cd_bc_ack to OnGuidHelp; the Lua name matches the C# spelling.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnGuidHelp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBGuildHelp.update_cd_bc_ack arg0 = (PBGuildHelp.update_cd_bc_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBGuildHelp.update_cd_bc_ack));
		obj.OnGuidHelp(arg0);
		return 0;
	}

	/// <summary>
	/// Truncates slot 2 to int and calls ChangePositiion.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangePositiion(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.ChangePositiion(arg0);
		return 0;
	}

	/// <summary>
	/// Takes one guild title from slot 2 and calls UpdateaGuildPosition.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateaGuildPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		// The object from slot 2 is unboxed as int and then converted to the PBCommon.guild_title
		// enum, which keeps the same numeric value.
		PBCommon.guild_title arg0 = (PBCommon.guild_title)(int)LuaScriptMgr.GetNetObject(L, 2, typeof(PBCommon.guild_title));
		obj.UpdateaGuildPosition(arg0);
		return 0;
	}

	/// <summary>
	/// Reads slot 2 with GetLuaString and passes the string to UpdateUserName.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateUserName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.UpdateUserName(arg0);
		return 0;
	}

	/// <summary>
	/// Four values: self and three numbers, each truncated to int in slot order.
	/// obj:GetSkillIdByType(1, 2, 3) calls GetSkillIdByType(1, 2, 3) and pushes the int result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkillIdByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		int o = obj.GetSkillIdByType(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Forwards a PBShip.skill_unlock_bc_ack to UpdateUnlockSkills.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateUnlockSkills(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBShip.skill_unlock_bc_ack arg0 = (PBShip.skill_unlock_bc_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBShip.skill_unlock_bc_ack));
		obj.UpdateUnlockSkills(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards a PBShip.skill_up_ack to UpdateUnLockSkillID.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateUnLockSkillID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBShip.skill_up_ack arg0 = (PBShip.skill_up_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBShip.skill_up_ack));
		obj.UpdateUnLockSkillID(arg0);
		return 0;
	}

	/// <summary>
	/// Self only; pushes the PBGuild.member_info that GetGuildLeader returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGuildLeader(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBGuild.member_info o = obj.GetGuildLeader();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Forwards a PBGuild.user_guild_notify to UpdateGuildInfo.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateGuildInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBGuild.user_guild_notify arg0 = (PBGuild.user_guild_notify)LuaScriptMgr.GetNetObject(L, 2, typeof(PBGuild.user_guild_notify));
		obj.UpdateGuildInfo(arg0);
		return 0;
	}

	/// <summary>
	/// Self only; returns GetLoginState's uint as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLoginState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		uint o = obj.GetLoginState();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Converts slot 2 to uint and passes it to SetLoginState. Paired with GetLoginState, this lets
	/// scripts write and read the same state value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLoginState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		obj.SetLoginState(arg0);
		return 0;
	}

	/// <summary>
	/// Takes a number of Unix seconds and returns the string FromUnixTime builds.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FromUnixTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		// The long cast drops any fraction, so 86400.9 is passed as 86400.
		long arg0 = (long)LuaScriptMgr.GetNumber(L, 2);
		string o = obj.FromUnixTime(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Self plus two numbers, each truncated to int, then GetLevelupIdByType's uint result is
	/// pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLevelupIdByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		uint o = obj.GetLevelupIdByType(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Truncates slot 2 to int and pushes GetItemCountById's int result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemCountById(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetItemCountById(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Forwards a PBFrameFlag.flag_info_bc_ack to UpdateRedPoints.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateRedPoints(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBFrameFlag.flag_info_bc_ack arg0 = (PBFrameFlag.flag_info_bc_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBFrameFlag.flag_info_bc_ack));
		obj.UpdateRedPoints(arg0);
		return 0;
	}

	/// <summary>
	/// Truncates slot 2 to int and pushes HaveRedPoint's bool as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HaveRedPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.HaveRedPoint(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same layout as HaveRedPoint, but the int goes to FactoryHaveRedPoint.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FactoryHaveRedPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.FactoryHaveRedPoint(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Truncates slot 2 to int and calls DeleteRedPointById with no return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeleteRedPointById(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.DeleteRedPointById(arg0);
		return 0;
	}

	/// <summary>
	/// Three values: self and two ints in slot order, passed to DeleteShipRedPointById.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeleteShipRedPointById(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.DeleteShipRedPointById(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Forwards a PBFrameFlag.frame_flags_ack, the type the flags field holds, to SetRedPointFlags.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRedPointFlags(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		PBFrameFlag.frame_flags_ack arg0 = (PBFrameFlag.frame_flags_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBFrameFlag.frame_flags_ack));
		obj.SetRedPointFlags(arg0);
		return 0;
	}

	/// <summary>
	/// Converts slot 2 to uint and pushes the uint that GetAllSkillDamage returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllSkillDamage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		uint o = obj.GetAllSkillDamage(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Truncates slot 2 to int and pushes FactoryIsUpgrade's bool result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FactoryIsUpgrade(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.FactoryIsUpgrade(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Truncates slot 2 to int and calls SetRecruitType; the recruitType field setter is a separate
	/// direct write.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRecruitType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetRecruitType(arg0);
		return 0;
	}

	/// <summary>
	/// Self only; calls SetTalkingData with no arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTalkingData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		obj.SetTalkingData();
		return 0;
	}

	/// <summary>
	/// Three values: self and two strings read with GetLuaString, passed in order to SetLoginData.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLoginData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.SetLoginData(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Four values: self and three numbers truncated to int, passed in order to
	/// SetTalkingDataPurchase.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTalkingDataPurchase(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.SetTalkingDataPurchase(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// Truncates slot 2 to int and passes it to SetTalkingDataEvent.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTalkingDataEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetTalkingDataEvent(arg0);
		return 0;
	}

	/// <summary>
	/// Five values: self, two strings from slots 2 and 3, then two ints from slots 4 and 5.
	/// Swapping the string and number positions changes which conversion each slot gets.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetChargeTalkingData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		obj.SetChargeTalkingData(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// Self only; calls SetChargeSuccess.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetChargeSuccess(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		obj.SetChargeSuccess();
		return 0;
	}

	/// <summary>
	/// Self and two strings, read in order for SetMiniLoginData.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMiniLoginData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.SetMiniLoginData(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Five values: self and four strings taken from slots 2 through 5 in order for SetYJLoginData.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetYJLoginData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		string arg3 = LuaScriptMgr.GetLuaString(L, 5);
		obj.SetYJLoginData(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// Self, a string from slot 2 and an int from slot 3, passed in that order to SetYiPayInfo.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetYiPayInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.SetYiPayInfo(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Same string-then-int layout as SetYiPayInfo, forwarded to SetPayScuess.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPayScuess(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.SetPayScuess(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Self and one string, forwarded to SetPayScuessAndroid.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPayScuessAndroid(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetPayScuessAndroid(arg0);
		return 0;
	}

	/// <summary>
	/// Self and one string, forwarded to testPay.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int testPay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.testPay(arg0);
		return 0;
	}

	/// <summary>
	/// Self only; calls LoginSuccess.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoginSuccess(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		obj.LoginSuccess();
		return 0;
	}

	/// <summary>
	/// Self only; calls CreateRoleSuccess.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateRoleSuccess(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		obj.CreateRoleSuccess();
		return 0;
	}

	/// <summary>
	/// Self only; calls PlayerLevelUp.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayerLevelUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		obj.PlayerLevelUp();
		return 0;
	}

	/// <summary>
	/// Self only; calls ExitGame and returns 0 values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ExitGame(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		obj.ExitGame();
		return 0;
	}

	/// <summary>
	/// Three values: self and two strings, passed in order to DebugLogs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DebugLogs(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.DebugLogs(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Self only; the string GetRamdomName returns is pushed as a Lua string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRamdomName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		string o = obj.GetRamdomName();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Self only; calls ClearRamdomNames.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearRamdomNames(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		obj.ClearRamdomNames();
		return 0;
	}

	/// <summary>
	/// Converts slot 2 to uint and passes it to UpdateBuySkin; nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateBuySkin(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCharacter obj = (MainCharacter)LuaScriptMgr.GetNetObjectSelf(L, 1, "MainCharacter");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		obj.UpdateBuySkin(arg0);
		return 0;
	}
}
