/*
 * Exposes the static members of ConstTable to Lua as a library named "ConstTable". Register builds
 * one table of callable methods and one table of named fields, each field with a getter and an
 * optional setter, and hands both to LuaScriptMgr.RegisterLib together with the ConstTable type.
 * Each callback receives only the native Lua state pointer, reads any arguments from the Lua
 * stack, pushes its results back and returns how many it pushed. Register has to run on a Lua
 * state before any script indexes ConstTable. The only state this class keeps is the cached Type
 * in classType; every value a script reads lives in ConstTable.
 */
using System;
using LuaInterface;

/// <summary>
/// Every member apart from the constructor is static, so an instance of this wrapper carries no
/// data of its own.
/// </summary>
public class ConstTableWrap
{
	/// <summary>
	/// The constructor is empty because registration goes through the static Register and needs no
	/// wrapper instance.
	/// </summary>
	public ConstTableWrap()
	{
	}

	/// <summary>
	/// Set once when the type initialises, so GetClassType pushes the same Type object on every
	/// call instead of evaluating typeof each time.
	/// </summary>
	private static Type classType = typeof(ConstTable);

	/// <summary>
	/// Takes the native Lua state pointer and builds the method and field tables anew on each call
	/// before passing them to RegisterLib. Every callback named in the tables must exist in this
	/// class, and every ConstTable member those callbacks use must exist, or the file does not
	/// compile.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Functions that scripts call as ConstTable.Name(...). The string is the name Lua sees and
		// the second argument is the C# callback, so renaming on the Lua side changes only the
		// string. "New" maps to _CreateConstTable and is the only entry here that constructs an
		// object.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("CurrentAppType", CurrentAppType),
			new LuaMethod("VersionFilePath", VersionFilePath),
			new LuaMethod("CurrentPlatform", CurrentPlatform),
			new LuaMethod("PortalURL", PortalURL),
			new LuaMethod("LoadConstTable", LoadConstTable),
			new LuaMethod("New", _CreateConstTable),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry pairs a Lua-visible name with a getter and a setter. Only PackName is given a
		// setter; every other entry passes null, so no code in this wrapper writes those members
		// when a script assigns them. The strings, not the C# method names, are what scripts must
		// use, including spellings such as serverUrls, DefaultMapheight and energy_recovry_time.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("PackName", get_PackName, set_PackName),
			new LuaField("IsCheckUpdate", get_IsCheckUpdate, null),
			new LuaField("CurrentVersion", get_CurrentVersion, null),
			new LuaField("CodeVersion", get_CodeVersion, null),
			new LuaField("serverUrls", get_serverUrls, null),
			new LuaField("EnPublic", get_EnPublic, null),
			new LuaField("ZnPublic", get_ZnPublic, null),
			new LuaField("PublicKey", get_PublicKey, null),
			new LuaField("ConfigFile", get_ConfigFile, null),
			new LuaField("ServerListURL", get_ServerListURL, null),
			new LuaField("VersionFile", get_VersionFile, null),
			new LuaField("LuaFolder", get_LuaFolder, null),
			new LuaField("UIAtlasFolder", get_UIAtlasFolder, null),
			new LuaField("DataTableFolder", get_DataTableFolder, null),
			new LuaField("DataFolder", get_DataFolder, null),
			new LuaField("AssetBundleNamePrefix", get_AssetBundleNamePrefix, null),
			new LuaField("PackExtension", get_PackExtension, null),
			new LuaField("AssetBundleDependency", get_AssetBundleDependency, null),
			new LuaField("MapNameType", get_MapNameType, null),
			new LuaField("AssetExtension", get_AssetExtension, null),
			new LuaField("UILayoutFolder", get_UILayoutFolder, null),
			new LuaField("AndroidAPKName", get_AndroidAPKName, null),
			new LuaField("SceneMapsPath", get_SceneMapsPath, null),
			new LuaField("SceneLightmapPath", get_SceneLightmapPath, null),
			new LuaField("TempUserGameContentFile", get_TempUserGameContentFile, null),
			new LuaField("FightData", get_FightData, null),
			new LuaField("DefaultUserContentFile", get_DefaultUserContentFile, null),
			new LuaField("TempFactoryContentFile", get_TempFactoryContentFile, null),
			new LuaField("GridSize", get_GridSize, null),
			new LuaField("SmallGridSize", get_SmallGridSize, null),
			new LuaField("iInvaildSkillId", get_iInvaildSkillId, null),
			new LuaField("iReSerchPathMax", get_iReSerchPathMax, null),
			new LuaField("iGlobalCD", get_iGlobalCD, null),
			new LuaField("longTouchSpawnTime", get_longTouchSpawnTime, null),
			new LuaField("BattleShipTableHashRadio", get_BattleShipTableHashRadio, null),
			new LuaField("GridWidth", get_GridWidth, null),
			new LuaField("GridHeight", get_GridHeight, null),
			new LuaField("GridPixelWidth", get_GridPixelWidth, null),
			new LuaField("GridPixelHeight", get_GridPixelHeight, null),
			new LuaField("GridAllPixelWidth", get_GridAllPixelWidth, null),
			new LuaField("GridAllPixelHeight", get_GridAllPixelHeight, null),
			new LuaField("GridHalfPixelWidth", get_GridHalfPixelWidth, null),
			new LuaField("GridHalfPixelHeight", get_GridHalfPixelHeight, null),
			new LuaField("MapWidth", get_MapWidth, null),
			new LuaField("MapHeight", get_MapHeight, null),
			new LuaField("DefaultMapheight", get_DefaultMapheight, null),
			new LuaField("MapSpeed", get_MapSpeed, null),
			new LuaField("ShipSpeed", get_ShipSpeed, null),
			new LuaField("ShootAngle", get_ShootAngle, null),
			new LuaField("X_AttackOptPixelWidth", get_X_AttackOptPixelWidth, null),
			new LuaField("X_AttackOptPixelHeight", get_X_AttackOptPixelHeight, null),
			new LuaField("Z_AttackOptPixelWidth", get_Z_AttackOptPixelWidth, null),
			new LuaField("Z_AttackOptPixelHeight", get_Z_AttackOptPixelHeight, null),
			new LuaField("X_AttackShowPixelWidth", get_X_AttackShowPixelWidth, null),
			new LuaField("X_AttackShowPixelHeight", get_X_AttackShowPixelHeight, null),
			new LuaField("Z_AttackShowPixelWidth", get_Z_AttackShowPixelWidth, null),
			new LuaField("Z_AttackShowPixelHeight", get_Z_AttackShowPixelHeight, null),
			new LuaField("WorldMap_GridSize", get_WorldMap_GridSize, null),
			new LuaField("WorldMap_View_GridSize", get_WorldMap_View_GridSize, null),
			new LuaField("OptPanelOffset", get_OptPanelOffset, null),
			new LuaField("DeviationNormalDis", get_DeviationNormalDis, null),
			new LuaField("SHIP_DAMAGE_LEVEL_1_HP_PER", get_SHIP_DAMAGE_LEVEL_1_HP_PER, null),
			new LuaField("SHIP_DAMAGE_LEVEL_2_HP_PER", get_SHIP_DAMAGE_LEVEL_2_HP_PER, null),
			new LuaField("Ship_Blast_DT_Min", get_Ship_Blast_DT_Min, null),
			new LuaField("Ship_Blast_DT_Max", get_Ship_Blast_DT_Max, null),
			new LuaField("Ship_Die_Anim_Count_Limit", get_Ship_Die_Anim_Count_Limit, null),
			new LuaField("energy_recovry_time", get_energy_recovry_time, null),
			new LuaField("TorpedoRouteLength", get_TorpedoRouteLength, null),
			new LuaField("ShipOnDie_DamageAircraft_HPPer", get_ShipOnDie_DamageAircraft_HPPer, null),
			new LuaField("ShipOnDie_Fixed_DamageAircraft_ShipCount", get_ShipOnDie_Fixed_DamageAircraft_ShipCount, null),
			new LuaField("ShipOnDie_Fixed_DamageAircraft_HPPer", get_ShipOnDie_Fixed_DamageAircraft_HPPer, null),
			new LuaField("ShipOnDie_All_DamageAircraft_HPPer", get_ShipOnDie_All_DamageAircraft_HPPer, null),
			new LuaField("Bullet_Hit_Blink_Time", get_Bullet_Hit_Blink_Time, null),
			new LuaField("Ship_DamageStatistics_Of_LastTime", get_Ship_DamageStatistics_Of_LastTime, null),
			new LuaField("Ship_DamageStatistics_HurtAnim_Per", get_Ship_DamageStatistics_HurtAnim_Per, null),
			new LuaField("ZeroQuaternion", get_ZeroQuaternion, null),
			new LuaField("FocusCamera_Vector", get_FocusCamera_Vector, null),
			new LuaField("FocusCameraTime", get_FocusCameraTime, null),
			new LuaField("MineShootToTorpedoDis", get_MineShootToTorpedoDis, null),
			new LuaField("WorldMapRequestVisionDelayTime", get_WorldMapRequestVisionDelayTime, null),
			new LuaField("WorldMapRequestVisionCameraMoveDis", get_WorldMapRequestVisionCameraMoveDis, null),
			new LuaField("OutViewRemoveTime", get_OutViewRemoveTime, null),
			new LuaField("AutoRequestVisionTime", get_AutoRequestVisionTime, null),
			new LuaField("WorldMapEditShipIDOffset", get_WorldMapEditShipIDOffset, null),
			new LuaField("WorkingPlaneStartDis", get_WorkingPlaneStartDis, null),
			new LuaField("WorkPlaneLaunchAniSpeed", get_WorkPlaneLaunchAniSpeed, null),
			new LuaField("WorkPlaneLandAniSpeed", get_WorkPlaneLandAniSpeed, null),
			new LuaField("BomberCountToSteer", get_BomberCountToSteer, null),
			new LuaField("BomberSteerLength", get_BomberSteerLength, null),
			new LuaField("MapDistanceFactor", get_MapDistanceFactor, null),
			new LuaField("SKillShipLevelID", get_SKillShipLevelID, null),
			new LuaField("SkillShipCannonShootDelayTime", get_SkillShipCannonShootDelayTime, null),
			new LuaField("WorldMapStateIDOffset", get_WorldMapStateIDOffset, null),
			new LuaField("PlaneDelayLaunchTime", get_PlaneDelayLaunchTime, null),
			new LuaField("DeckHeight", get_DeckHeight, null),
			new LuaField("PlaneRadius", get_PlaneRadius, null),
			new LuaField("PlaneCrashDownSpeed", get_PlaneCrashDownSpeed, null),
			new LuaField("PlaneAngleBase", get_PlaneAngleBase, null),
			new LuaField("MaxSearchPathDepth", get_MaxSearchPathDepth, null),
			new LuaField("MaxAttackTime", get_MaxAttackTime, null),
			new LuaField("BulletFlyToRemoveDis", get_BulletFlyToRemoveDis, null),
			new LuaField("LostShipRingID", get_LostShipRingID, null),
			new LuaField("PortStateFire", get_PortStateFire, null),
			new LuaField("PortStateMyBattle", get_PortStateMyBattle, null),
			new LuaField("GuildShipStateMyBattle", get_GuildShipStateMyBattle, null),
			new LuaField("WorldMapBlockStartFlag", get_WorldMapBlockStartFlag, null),
			new LuaField("WorldMapBlockEndFlag", get_WorldMapBlockEndFlag, null),
			new LuaField("ShipSkillUIAnimationTime", get_ShipSkillUIAnimationTime, null),
			new LuaField("ShipSkillUIAnimationPosX", get_ShipSkillUIAnimationPosX, null),
			new LuaField("DragSkillObjectScaleParam", get_DragSkillObjectScaleParam, null),
			new LuaField("MaxTeamPlaneCount", get_MaxTeamPlaneCount, null),
			new LuaField("ShowWorldMapResBuild", get_ShowWorldMapResBuild, null),
			new LuaField("LocalConfigName", get_LocalConfigName, null),
			new LuaField("LocalSystemSettingsName", get_LocalSystemSettingsName, null),
			new LuaField("EditorNpcHome", get_EditorNpcHome, null),
			new LuaField("ConnectTimeOut", get_ConnectTimeOut, null),
			new LuaField("ShipBlastTime", get_ShipBlastTime, null),
			new LuaField("HeavyBomberBulletSpeedFloat", get_HeavyBomberBulletSpeedFloat, null),
			new LuaField("RailCannonDurationTime", get_RailCannonDurationTime, null),
			new LuaField("GameObjectDestoryTimeWhenNotUse", get_GameObjectDestoryTimeWhenNotUse, null),
			new LuaField("ObjectPoolCheckDestoryTime", get_ObjectPoolCheckDestoryTime, null),
			new LuaField("FireBulletRadio", get_FireBulletRadio, null),
			new LuaField("AirBulletRadio", get_AirBulletRadio, null),
			new LuaField("AirBulletStoragePowerTime", get_AirBulletStoragePowerTime, null),
			new LuaField("MaxReConnectCount", get_MaxReConnectCount, null),
			new LuaField("ReConnectInterval", get_ReConnectInterval, null),
			new LuaField("GotoWorldMapGuideScene", get_GotoWorldMapGuideScene, null),
			new LuaField("GuideScene_Camera_Pos", get_GuideScene_Camera_Pos, null),
			new LuaField("GuideScene_Camera_StartPos", get_GuideScene_Camera_StartPos, null),
			new LuaField("GuideScene_Ship_1_Pos", get_GuideScene_Ship_1_Pos, null),
			new LuaField("GuideScene_Ship_2_Pos", get_GuideScene_Ship_2_Pos, null),
			new LuaField("GuideScene_MyShip_Pos", get_GuideScene_MyShip_Pos, null),
			new LuaField("GuideScene_MoveTarget_Pos", get_GuideScene_MoveTarget_Pos, null),
			new LuaField("GuideScene_MoveOut_Pos", get_GuideScene_MoveOut_Pos, null),
			new LuaField("GuideScene_MyShip_StartPos", get_GuideScene_MyShip_StartPos, null),
			new LuaField("GuideFMShipPos", get_GuideFMShipPos, null),
			new LuaField("Guide_FingerWait_Time", get_Guide_FingerWait_Time, null),
			new LuaField("GuideScene_Move_Speed", get_GuideScene_Move_Speed, null),
			new LuaField("InitializeDownloadTimeOut", get_InitializeDownloadTimeOut, null),
			new LuaField("AimTargetDTTime", get_AimTargetDTTime, null),
			new LuaField("MyShipAttackDisInGuideScene", get_MyShipAttackDisInGuideScene, null),
			new LuaField("HPWarningPer", get_HPWarningPer, null),
			new LuaField("camera_focus_vector", get_camera_focus_vector, null),
			new LuaField("camera_focus_time", get_camera_focus_time, null),
			new LuaField("WorldMapPortParticleScale", get_WorldMapPortParticleScale, null),
		};

		// Registers both tables under the name "ConstTable", with ConstTable as the described type
		// and object as the base type. Lua code refers to the library by this string, so it has to
		// stay in step with the scripts.
		LuaScriptMgr.RegisterLib(L, "ConstTable", typeof(ConstTable), regs, fields, typeof(object));
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method as a native callback of delegate type LuaCSFunction.
	/// Mono's ahead-of-time compilation needs this mark before native Lua code can call a static C#
	/// method, and every callback in this class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateConstTable(IntPtr L)
	{
		// At entry the stack holds exactly the arguments Lua passed, so lua_gettop gives the
		// argument count.
		int count = LuaDLL.lua_gettop(L);

		// Only the form without arguments is accepted. ConstTable.New() gives a count of 0 and
		// builds an object. ConstTable.New(5) gives 1, and so does the colon form
		// ConstTable:New(), which passes the table itself as an argument; both go to the error
		// branch.
		if (count == 0)
		{
			// Calls the parameterless ConstTable constructor. The getters in this class read
			// static ConstTable members, so nothing they return depends on this instance.
			ConstTable obj = new ConstTable();
			// PushObject hands the new instance to Lua, and the 1 returned on the next line tells
			// Lua to take that single value as the call's result.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error carrying this message, so the failure reaches the
			// script as an error that pcall can catch.
			LuaDLL.luaL_error(L, "invalid arguments to method: ConstTable.New");
		}

		// This line runs only if control comes back from the error call, and returning 0 reports
		// that no results were pushed.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the Type cached in classType, so repeated calls from Lua all see the same Type
		// object.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// The field getters share one shape. Each ignores any stack arguments, pushes the current
	/// value of one static ConstTable member and returns 1, so Lua receives exactly that value. The
	/// member is read on each call rather than captured in Register, so a change made in C# shows
	/// up on the next read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PackName(IntPtr L)
	{
		// PackName is the only field with a setter, so this getter returns whatever set_PackName
		// last stored from Lua, or ConstTable's own value if no script has assigned it.
		LuaScriptMgr.Push(L, ConstTable.PackName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsCheckUpdate(IntPtr L)
	{
		// The compiler picks the Push overload from the declared type of ConstTable.IsCheckUpdate.
		// Changing that member's type therefore changes which overload this line binds to, and so
		// what Lua receives, without any edit here.
		LuaScriptMgr.Push(L, ConstTable.IsCheckUpdate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrentVersion(IntPtr L)
	{
		// CurrentVersion and CodeVersion are separate members with separate entries, and neither
		// value is derived from the other in this wrapper.
		LuaScriptMgr.Push(L, ConstTable.CurrentVersion);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CodeVersion(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.CodeVersion);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_serverUrls(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.serverUrls);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EnPublic(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.EnPublic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ZnPublic(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.ZnPublic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PublicKey(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.PublicKey);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ConfigFile(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.ConfigFile);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ServerListURL(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.ServerListURL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VersionFile(IntPtr L)
	{
		// VersionFile is read as a stored field. VersionFilePath, further down, is a method that
		// runs on each call, so the two can differ without any change in this file.
		LuaScriptMgr.Push(L, ConstTable.VersionFile);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LuaFolder(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.LuaFolder);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UIAtlasFolder(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.UIAtlasFolder);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DataTableFolder(IntPtr L)
	{
		// DataTableFolder and DataFolder are separate members, and this wrapper does not join
		// either of them to any other path.
		LuaScriptMgr.Push(L, ConstTable.DataTableFolder);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DataFolder(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.DataFolder);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AssetBundleNamePrefix(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.AssetBundleNamePrefix);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PackExtension(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.PackExtension);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AssetBundleDependency(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.AssetBundleDependency);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MapNameType(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.MapNameType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AssetExtension(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.AssetExtension);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UILayoutFolder(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.UILayoutFolder);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AndroidAPKName(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.AndroidAPKName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SceneMapsPath(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.SceneMapsPath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SceneLightmapPath(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.SceneLightmapPath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TempUserGameContentFile(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.TempUserGameContentFile);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FightData(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.FightData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DefaultUserContentFile(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.DefaultUserContentFile);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TempFactoryContentFile(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.TempFactoryContentFile);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GridSize(IntPtr L)
	{
		// GridSize and SmallGridSize are pushed as read, and no ratio between them is computed
		// here.
		LuaScriptMgr.Push(L, ConstTable.GridSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SmallGridSize(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.SmallGridSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_iInvaildSkillId(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.iInvaildSkillId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_iReSerchPathMax(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.iReSerchPathMax);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_iGlobalCD(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.iGlobalCD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_longTouchSpawnTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.longTouchSpawnTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BattleShipTableHashRadio(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.BattleShipTableHashRadio);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GridWidth(IntPtr L)
	{
		// The Grid width, height and pixel getters from here on each push one ConstTable member as
		// it stands. A relation such as a half-pixel width being half of a full pixel width is not
		// computed in this wrapper.
		LuaScriptMgr.Push(L, ConstTable.GridWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GridHeight(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.GridHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GridPixelWidth(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.GridPixelWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GridPixelHeight(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.GridPixelHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GridAllPixelWidth(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.GridAllPixelWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GridAllPixelHeight(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.GridAllPixelHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GridHalfPixelWidth(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.GridHalfPixelWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GridHalfPixelHeight(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.GridHalfPixelHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MapWidth(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.MapWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MapHeight(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.MapHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DefaultMapheight(IntPtr L)
	{
		// This entry is distinct from MapHeight and keeps the lower-case h of its C# member, so a
		// script that writes DefaultMapHeight does not reach it.
		LuaScriptMgr.Push(L, ConstTable.DefaultMapheight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MapSpeed(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.MapSpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShipSpeed(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.ShipSpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShootAngle(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.ShootAngle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_X_AttackOptPixelWidth(IntPtr L)
	{
		// The X_ and Z_ getters for the Opt and Show sizes each read their own member, so changing
		// one width or height does not affect what the others push.
		LuaScriptMgr.Push(L, ConstTable.X_AttackOptPixelWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_X_AttackOptPixelHeight(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.X_AttackOptPixelHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Z_AttackOptPixelWidth(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.Z_AttackOptPixelWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Z_AttackOptPixelHeight(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.Z_AttackOptPixelHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_X_AttackShowPixelWidth(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.X_AttackShowPixelWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_X_AttackShowPixelHeight(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.X_AttackShowPixelHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Z_AttackShowPixelWidth(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.Z_AttackShowPixelWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Z_AttackShowPixelHeight(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.Z_AttackShowPixelHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WorldMap_GridSize(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.WorldMap_GridSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WorldMap_View_GridSize(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.WorldMap_View_GridSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OptPanelOffset(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.OptPanelOffset);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DeviationNormalDis(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.DeviationNormalDis);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SHIP_DAMAGE_LEVEL_1_HP_PER(IntPtr L)
	{
		// The level 1 and level 2 HP thresholds are pushed independently, and this wrapper does
		// not check any ordering between them.
		LuaScriptMgr.Push(L, ConstTable.SHIP_DAMAGE_LEVEL_1_HP_PER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SHIP_DAMAGE_LEVEL_2_HP_PER(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.SHIP_DAMAGE_LEVEL_2_HP_PER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Ship_Blast_DT_Min(IntPtr L)
	{
		// Min and Max are pushed as two separate values, and nothing here checks that Min does not
		// exceed Max.
		LuaScriptMgr.Push(L, ConstTable.Ship_Blast_DT_Min);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Ship_Blast_DT_Max(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.Ship_Blast_DT_Max);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Ship_Die_Anim_Count_Limit(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.Ship_Die_Anim_Count_Limit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_energy_recovry_time(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.energy_recovry_time);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TorpedoRouteLength(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.TorpedoRouteLength);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShipOnDie_DamageAircraft_HPPer(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.ShipOnDie_DamageAircraft_HPPer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShipOnDie_Fixed_DamageAircraft_ShipCount(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.ShipOnDie_Fixed_DamageAircraft_ShipCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShipOnDie_Fixed_DamageAircraft_HPPer(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.ShipOnDie_Fixed_DamageAircraft_HPPer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShipOnDie_All_DamageAircraft_HPPer(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.ShipOnDie_All_DamageAircraft_HPPer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Bullet_Hit_Blink_Time(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.Bullet_Hit_Blink_Time);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Ship_DamageStatistics_Of_LastTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.Ship_DamageStatistics_Of_LastTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Ship_DamageStatistics_HurtAnim_Per(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.Ship_DamageStatistics_HurtAnim_Per);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ZeroQuaternion(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.ZeroQuaternion);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FocusCamera_Vector(IntPtr L)
	{
		// FocusCamera_Vector and camera_focus_vector, like FocusCameraTime and camera_focus_time,
		// are different members with their own entries. Changing one does not change what the
		// other getter pushes.
		LuaScriptMgr.Push(L, ConstTable.FocusCamera_Vector);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FocusCameraTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.FocusCameraTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MineShootToTorpedoDis(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.MineShootToTorpedoDis);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WorldMapRequestVisionDelayTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.WorldMapRequestVisionDelayTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WorldMapRequestVisionCameraMoveDis(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.WorldMapRequestVisionCameraMoveDis);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OutViewRemoveTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.OutViewRemoveTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AutoRequestVisionTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.AutoRequestVisionTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WorldMapEditShipIDOffset(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.WorldMapEditShipIDOffset);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WorkingPlaneStartDis(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.WorkingPlaneStartDis);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WorkPlaneLaunchAniSpeed(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.WorkPlaneLaunchAniSpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WorkPlaneLandAniSpeed(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.WorkPlaneLandAniSpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BomberCountToSteer(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.BomberCountToSteer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BomberSteerLength(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.BomberSteerLength);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MapDistanceFactor(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.MapDistanceFactor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SKillShipLevelID(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.SKillShipLevelID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SkillShipCannonShootDelayTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.SkillShipCannonShootDelayTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WorldMapStateIDOffset(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.WorldMapStateIDOffset);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlaneDelayLaunchTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.PlaneDelayLaunchTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DeckHeight(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.DeckHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlaneRadius(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.PlaneRadius);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlaneCrashDownSpeed(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.PlaneCrashDownSpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlaneAngleBase(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.PlaneAngleBase);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxSearchPathDepth(IntPtr L)
	{
		// MaxSearchPathDepth and iReSerchPathMax are separate members, and this wrapper does not
		// tie one to the other.
		LuaScriptMgr.Push(L, ConstTable.MaxSearchPathDepth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxAttackTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.MaxAttackTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BulletFlyToRemoveDis(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.BulletFlyToRemoveDis);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LostShipRingID(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.LostShipRingID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PortStateFire(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.PortStateFire);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PortStateMyBattle(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.PortStateMyBattle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildShipStateMyBattle(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.GuildShipStateMyBattle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WorldMapBlockStartFlag(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.WorldMapBlockStartFlag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WorldMapBlockEndFlag(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.WorldMapBlockEndFlag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShipSkillUIAnimationTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.ShipSkillUIAnimationTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShipSkillUIAnimationPosX(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.ShipSkillUIAnimationPosX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DragSkillObjectScaleParam(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.DragSkillObjectScaleParam);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxTeamPlaneCount(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.MaxTeamPlaneCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShowWorldMapResBuild(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.ShowWorldMapResBuild);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LocalConfigName(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.LocalConfigName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LocalSystemSettingsName(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.LocalSystemSettingsName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EditorNpcHome(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.EditorNpcHome);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ConnectTimeOut(IntPtr L)
	{
		// ConnectTimeOut, MaxReConnectCount and ReConnectInterval are exposed as plain values. Any
		// retry logic that combines them runs elsewhere, not in these getters.
		LuaScriptMgr.Push(L, ConstTable.ConnectTimeOut);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShipBlastTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.ShipBlastTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeavyBomberBulletSpeedFloat(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.HeavyBomberBulletSpeedFloat);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RailCannonDurationTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.RailCannonDurationTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GameObjectDestoryTimeWhenNotUse(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.GameObjectDestoryTimeWhenNotUse);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ObjectPoolCheckDestoryTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.ObjectPoolCheckDestoryTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FireBulletRadio(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.FireBulletRadio);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AirBulletRadio(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.AirBulletRadio);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AirBulletStoragePowerTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.AirBulletStoragePowerTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxReConnectCount(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.MaxReConnectCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ReConnectInterval(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.ReConnectInterval);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GotoWorldMapGuideScene(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.GotoWorldMapGuideScene);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuideScene_Camera_Pos(IntPtr L)
	{
		// The GuideScene getters push each position separately, so a script that moves the camera
		// from its start position to its regular position has to read both entries.
		LuaScriptMgr.Push(L, ConstTable.GuideScene_Camera_Pos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuideScene_Camera_StartPos(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.GuideScene_Camera_StartPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuideScene_Ship_1_Pos(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.GuideScene_Ship_1_Pos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuideScene_Ship_2_Pos(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.GuideScene_Ship_2_Pos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuideScene_MyShip_Pos(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.GuideScene_MyShip_Pos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuideScene_MoveTarget_Pos(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.GuideScene_MoveTarget_Pos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuideScene_MoveOut_Pos(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.GuideScene_MoveOut_Pos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuideScene_MyShip_StartPos(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.GuideScene_MyShip_StartPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuideFMShipPos(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.GuideFMShipPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Guide_FingerWait_Time(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.Guide_FingerWait_Time);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuideScene_Move_Speed(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.GuideScene_Move_Speed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_InitializeDownloadTimeOut(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.InitializeDownloadTimeOut);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AimTargetDTTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.AimTargetDTTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MyShipAttackDisInGuideScene(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.MyShipAttackDisInGuideScene);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HPWarningPer(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.HPWarningPer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_camera_focus_vector(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.camera_focus_vector);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_camera_focus_time(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.camera_focus_time);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WorldMapPortParticleScale(IntPtr L)
	{
		LuaScriptMgr.Push(L, ConstTable.WorldMapPortParticleScale);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PackName(IntPtr L)
	{
		// Lua makes a field assignment as a (table, key, value) call, so the new value sits at
		// stack index 3. GetString converts that value, and the result is stored in the static
		// ConstTable.PackName, which every reader shares, get_PackName included.
		ConstTable.PackName = LuaScriptMgr.GetString(L, 3);
		// Returns 0 because an assignment gives no results back to Lua.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CurrentAppType(IntPtr L)
	{
		// CheckArgsCount is given 0, the count that the dot call ConstTable.CurrentAppType()
		// leaves on the stack. The colon form passes the table as one argument and so gives a
		// count of 1. The check runs before ConstTable is called.
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The AppType result is pushed through the Push overload chosen for AppType at compile
		// time.
		AppType o = ConstTable.CurrentAppType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int VersionFilePath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Unlike the field getters, this calls a ConstTable method on every Lua call, so the
		// string is produced anew each time rather than read from a stored member.
		string o = ConstTable.VersionFilePath();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CurrentPlatform(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// This is registered as a function rather than a field, so scripts have to call it with
		// parentheses. Indexing ConstTable.CurrentPlatform without a call yields the function
		// itself.
		string o = ConstTable.CurrentPlatform();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PortalURL(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = ConstTable.PortalURL();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadConstTable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Runs ConstTable.LoadConstTable only for its effects and pushes nothing, so the 0
		// returned gives a Lua caller no values. Getters called afterwards read whatever state the
		// load leaves in ConstTable's static members, which makes the order matter: a script that
		// reads fields before calling this sees the values from before the load.
		ConstTable.LoadConstTable();
		return 0;
	}
}
