/*
 * Holds app-wide settings as public static fields: version numbers, file and folder names, asset
 * bundle naming, grid and map sizes, battle timings and tuning values, and guide-scene positions.
 * Every field starts with the default written here. LoadConstTable then reads a config XML and
 * tries to overwrite each public static field whose name matches an element tag, using the element
 * text. Code that reads a value before that call sees the default. The platform helpers pick the
 * folder and name used for downloads, either from a fixed app type or from the Android platform
 * list in the resource config.
 */
using System.Collections.Generic;
using System.Security;
using System.Reflection;
using UnityEngine;
using GalvaTra;
public class ConstTable
{

    //APP名 
    public static string PackName = "main.lanrodor.warplane";
    public static readonly bool IsCheckUpdate = true;
    /// <summary>
    /// DownloadService.GetCurrentVersion falls back to this only when its local version object is
    /// null.
    /// </summary>
    public static readonly uint CurrentVersion = 3054;
    public static readonly uint CodeVersion = 3021;
    public static readonly string serverUrls = "http://updates.example/";
    public static readonly string EnPublic = "MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAqdfzVPNzMklypVfvHjiDLPAoFLxb+Oy0lbOwf5FsOJJ3p7lh8Lywai5WgCbOfURLxhkgEPnr649fpubHTdmHh87w5x1dy0gcRgtelKXGnN+Z0c6SrQAAyvoGwCaX3DxUEEeudildGrvN8V2wZskoPpF5lp/xjh94fsDuSIVdechsQyPdpZCAXPaEoeKCS0ncNGycQ7jmDBUA7S5CGVkn/6eim353iNpEF7PY4nSZyOiXg/uF2jq6RWhphdbxZQporPFCQO+u4YPc4rLaybsOK/2nWdTN4+1DX+divXqowzQMsk4cRcn1iuqIMrW2p5UZZH/9CWxhhqQTEJ09hNlOWwIDAQAB";
    public static readonly string ZnPublic = "MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAj9Q6LK0px2WeqVmykGwju89HVtW5X2sfmeBrGxhPxnp+AphXHt2hycno2F6x32PoZdZz11ZHvl0nd6vAEeGFwNHUHXwqTtnO0CJHotCh2F3LqjVhAzO7gMcVLa3ucAsrGU1GVp0y+hX2RiulDuFnPwm7hhKInTraKmZ4X17ipGAiu3x+9Vj85dnjpZyH2PW/Ji4vkTLMDlcg44exudb5SsS47df5yAY/ptcb/A/+FRnPKcQlf8tBYfAUJ+Z24ioG8vx+VGBeC9vl0cH6aLGlfU+Gxf0xKtD2kI4lBb/wHBKNU1cHYRP7H+xvgkAvImGJ4NzvpVCKsM13r+fV5tS+ewIDAQAB";
    public static readonly string PublicKey = "MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAqdfzVPNzMklypVfvHjiDLPAoFLxb+Oy0lbOwf5FsOJJ3p7lh8Lywai5WgCbOfURLxhkgEPnr649fpubHTdmHh87w5x1dy0gcRgtelKXGnN+Z0c6SrQAAyvoGwCaX3DxUEEeudildGrvN8V2wZskoPpF5lp/xjh94fsDuSIVdechsQyPdpZCAXPaEoeKCS0ncNGycQ7jmDBUA7S5CGVkn/6eim353iNpEF7PY4nSZyOiXg/uF2jq6RWhphdbxZQporPFCQO+u4YPc4rLaybsOK/2nWdTN4+1DX+divXqowzQMsk4cRcn1iuqIMrW2p5UZZH/9CWxhhqQTEJ09hNlOWwIDAQAB";
    /// <summary>
    /// DownloadConfig appends this to PortalURL() and adds a random "?ver=" query, so each request
    /// URL differs.
    /// </summary>
    public static readonly string ConfigFile = "serverlist/config.xml";
    public static readonly string ServerListURL = "serverlist/serverlist.json";
    /// <summary>
    /// The same name is used for the local version file under the writable path and for the one
    /// shipped under StreamingAssets.
    /// </summary>
    public static readonly string VersionFile = "xgame.bytes";
    public static readonly string LuaFolder = "scripts";
    public static readonly string UIAtlasFolder = "uiatlas";
    public static readonly string DataTableFolder = "data/datatable";
    public static readonly string DataFolder = "data";



    public static readonly string AssetBundleNamePrefix = "assets/standaloneresources/";
    public static readonly string PackExtension = ".xab";
    public static readonly string AssetBundleDependency = "dependency.xab";
    public static readonly string MapNameType = ".xml";
    public static readonly string AssetExtension = ".asset";
    public static readonly string UILayoutFolder = "uilayout";
    /// <summary>
    /// DownloadAPK uses this as the last part of the download URL and as the final file name. The
    /// temporary download name adds the server APK size after it.
    /// </summary>
    public static readonly string AndroidAPKName = "warplane.apk";
    public static readonly string SceneMapsPath = "Data/Config/";
    public static readonly string SceneLightmapPath = "LightMaps/";
    public static readonly string TempUserGameContentFile = "UserGameContentFile.bytes";
    public static readonly string FightData = "FightData.bytes";
    public static readonly string DefaultUserContentFile = "Data/Maps/DefaultGameContent.bytes";
    public static readonly string TempFactoryContentFile = "FactoryContentFile.bytes";

    public static readonly float GridSize = 1.3f;
    public static readonly float SmallGridSize = 0.5f;
    public static readonly int iInvaildSkillId = 0;
    public static readonly int iReSerchPathMax = 5;
    public static readonly int iGlobalCD = 5;
    public static readonly int longTouchSpawnTime = 1;
    public static readonly uint BattleShipTableHashRadio = 100;
    public static readonly float GridWidth = 40;
    public static readonly float GridHeight = 50;
    public static readonly float GridPixelWidth = 10;
    public static readonly float GridPixelHeight = 10;
    /// <summary>
    /// These four values are computed once, from the defaults, when the class is initialized: 40*10
    /// = 400 and 400/2 = 200 for width, 50*10 = 500 and 500/2 = 250 for height. If LoadConstTable
    /// later overrides GridWidth or GridPixelWidth, these are not recomputed.
    /// </summary>
    public static readonly float GridAllPixelWidth = GridWidth * GridPixelWidth;
    public static readonly float GridAllPixelHeight = GridHeight * GridPixelHeight;
    public static readonly float GridHalfPixelWidth = GridAllPixelWidth / 2;
    public static readonly float GridHalfPixelHeight = GridAllPixelHeight / 2;
    public static readonly float MapWidth = 500;
    public static readonly float MapHeight = 500;
    public static readonly float DefaultMapheight = 800;
    public static readonly float MapSpeed = 6; //地图移动速度
    public static readonly float ShipSpeed = 15; //战列舰移动速度      
    public static readonly float ShootAngle = 25;
    public static readonly float X_AttackOptPixelWidth = 10.0f;
    public static readonly float X_AttackOptPixelHeight = 10.0f;
    public static readonly float Z_AttackOptPixelWidth = 10.0f;
    public static readonly float Z_AttackOptPixelHeight = 10.0f;
    public static readonly float X_AttackShowPixelWidth = 40.0f;
    public static readonly float X_AttackShowPixelHeight = 40.0f;
    public static readonly float Z_AttackShowPixelWidth = 40.0f;
    public static readonly float Z_AttackShowPixelHeight = 40.0f;
    public static readonly Vector2 WorldMap_GridSize = new Vector2(16, 16);
    public static readonly Vector2 WorldMap_View_GridSize = new Vector2(16, 10);
    public static readonly float OptPanelOffset = 10;
    public static readonly float DeviationNormalDis = 100; //标准偏差的距离
    public static readonly float SHIP_DAMAGE_LEVEL_1_HP_PER = 0.3f;
    public static readonly float SHIP_DAMAGE_LEVEL_2_HP_PER = 0.9999f;
    public static readonly float Ship_Blast_DT_Min = 0.15f;//ship爆炸最小时间
    public static readonly float Ship_Blast_DT_Max = 0.55f;//ship爆炸最大时间
    public static readonly int Ship_Die_Anim_Count_Limit = 4;
    public static readonly float energy_recovry_time = 3;   //（X秒回复Y能量）
    public static readonly float TorpedoRouteLength = 100.0f;
    public static readonly float ShipOnDie_DamageAircraft_HPPer = 0.1f;
    public static readonly uint ShipOnDie_Fixed_DamageAircraft_ShipCount = 3;//死亡时定血量攻击的最大敌船数
    public static readonly float ShipOnDie_Fixed_DamageAircraft_HPPer = 0.3f;
    public static readonly float ShipOnDie_All_DamageAircraft_HPPer = 0.9f;
    public static readonly float Bullet_Hit_Blink_Time = 0.5f;
    public static readonly float Ship_DamageStatistics_Of_LastTime = 3.0f;
    public static readonly float Ship_DamageStatistics_HurtAnim_Per = 0.05f;

    /// <summary>
    /// All four components are zero, so this is not Unity's identity rotation, which has w = 1.
    /// </summary>
    public static readonly Quaternion ZeroQuaternion = new Quaternion(0, 0, 0, 0);
    public static readonly Vector3 FocusCamera_Vector = new Vector3(-52, 283, 383);
    public static readonly float FocusCameraTime = 2.0f; //相机跟随时间
    public static readonly float MineShootToTorpedoDis = 20.0f;//水雷和敌人战船的距离小于这个距离就引爆
    public static readonly float WorldMapRequestVisionDelayTime = 0.05f;
    public static readonly float WorldMapRequestVisionCameraMoveDis = 2;
    public static readonly float OutViewRemoveTime = 5.0f;
    public static readonly float AutoRequestVisionTime = 30.0f;
    public static readonly uint WorldMapEditShipIDOffset = 1000000;
    public static readonly float WorkingPlaneStartDis = 400;
    public static readonly float WorkPlaneLaunchAniSpeed = 1.0f;
    public static readonly float WorkPlaneLandAniSpeed = 1.0f;
    public static readonly uint BomberCountToSteer = 2;//当轰手飞机数量小于这个值之后 开始随机转向
    public static readonly float BomberSteerLength = 5;
    public static readonly float MapDistanceFactor = 0.2f;

    //排除金乌增加的技能
    public static readonly uint SKillShipLevelID = 100001;//排除金乌的技能 技能船的解锁等级
    //技能船加农炮炮弹延迟时间
    public static readonly float SkillShipCannonShootDelayTime = 0.25f;


    public static readonly uint WorldMapStateIDOffset = 10000;//世界地图 舰队寻路 地图状态ID偏移
    public static readonly float PlaneDelayLaunchTime = 0.2f;
    public static readonly float DeckHeight = 25;
    public static readonly float PlaneRadius = 12.5f;//离陆半径
    public static readonly float PlaneCrashDownSpeed = 80;//离陆速度
    public static readonly float PlaneAngleBase = 60;//离陆速度基数
    public static readonly int MaxSearchPathDepth = 1000000; //为避免未知异常引起的卡死，最多搜索次数。 
    public static readonly float MaxAttackTime = 180;//最大攻击时间（三分钟）
    public static readonly float BulletFlyToRemoveDis = 1000;//穿过屏幕为1000米则销毁
    public static readonly uint LostShipRingID = 10003;//脱离圈ID


    public static readonly uint PortStateFire = 109;//开火
    public static readonly uint PortStateMyBattle = 110;//战斗中
    public static readonly uint GuildShipStateMyBattle = 210;//战斗中
    //世界地图建筑
    public static readonly string WorldMapBlockStartFlag = "Prefabs/Scene/NewWorldIsland/flag_start.prefab";
    public static readonly string WorldMapBlockEndFlag = "Prefabs/Scene/NewWorldIsland/flag_end.prefab";
    public static readonly bool ShowWorldMapResBuild = false;//是否显示地图资源点


    public static readonly float ShipSkillUIAnimationTime = 0.3f;//战船技能介绍界面动画
    public static readonly float ShipSkillUIAnimationPosX = 15;
    public static readonly float DragSkillObjectScaleParam = 0.9f;

    public static readonly uint MaxTeamPlaneCount = 5;//编队中最大飞机数量
    public static readonly string LocalConfigName = "Config.xml";

    public static readonly string LocalSystemSettingsName = "Data/Config/SystemSettings.xml";


    public static readonly bool EditorNpcHome = false;
    public static readonly float ConnectTimeOut = 5.0f;
    public static readonly float ShipBlastTime = 0.8f;

    public static readonly float HeavyBomberBulletSpeedFloat = 30;
    public static readonly float RailCannonDurationTime = 5;
    public static readonly float GameObjectDestoryTimeWhenNotUse = 30;
    public static readonly float ObjectPoolCheckDestoryTime = 30;
    public static readonly float FireBulletRadio = 10;//遥控弹道命中扩大
    public static readonly float AirBulletRadio = 20; //遥控弹道命中扩大的半径
    public static readonly float AirBulletStoragePowerTime = 3;//遥控弹道蓄力时间

    public static readonly uint MaxReConnectCount = 10;//最大连接次数
    public static readonly float ReConnectInterval = 2;//重试间隔

    //自动跳转到世界地图的教学场
    public static readonly bool GotoWorldMapGuideScene = false;
    public static readonly Vector2 GuideScene_Camera_Pos = new Vector2(17.6f, 14.6f);//移动到目标X,Y点
    public static readonly Vector2 GuideScene_Camera_StartPos = new Vector2(9, 14);//移动到开始X,Y点     
    public static readonly Vector2 GuideScene_Ship_1_Pos = new Vector2(18, 14);    //敌船1 X,Y点
    public static readonly Vector2 GuideScene_Ship_2_Pos = new Vector2(19, 15);    //敌船2 X,Y点
    public static readonly Vector2 GuideScene_MyShip_Pos = new Vector2(16, 13);    //自己 移动到目标X,Y点
    public static readonly Vector2 GuideScene_MoveTarget_Pos = new Vector2(10, 13);    //自己 移动的目标X,Y点
    public static readonly Vector2 GuideScene_MoveOut_Pos = new Vector2(14, 13);    //自己 移动到目标X,Y点
    public static readonly Vector2 GuideScene_MyShip_StartPos = new Vector2(9, 14);    //自己船实例化点
    public static readonly Vector3 GuideFMShipPos = new Vector3(-85, 0, 10);//自己船实例化坐标偏移
    public static readonly float Guide_FingerWait_Time = 1.0f;//手指引导等待时间
    public static readonly float GuideScene_Move_Speed = 20;
    /// <summary>
    /// DownloadService also waits this many seconds after the user confirms a failed download,
    /// before it retries.
    /// </summary>
    public static readonly float InitializeDownloadTimeOut = 3.0f; //下载资源未开始。超过该时间就不继续等待 
    public static readonly float AimTargetDTTime = 0.5f;//瞄准地图的目标时间
    public static readonly float MyShipAttackDisInGuideScene = 60;//玩家战船的攻击距离
    public static readonly float HPWarningPer = 0.3f;//血量低百分比

    public static readonly Vector3 camera_focus_vector = new Vector3(-300, 600, 600);   //实景战斗 相机跟随偏移
    public static readonly float camera_focus_time = 3.0f; //实景战斗 相机跟随时间
    public static readonly float WorldMapPortParticleScale = 2.5f;
    /// <summary>
    /// Returns a fixed value. As written, VersionFilePath gives "platforms/common/" and
    /// CurrentPlatform gives the enum name "AT_OUTTEST", and neither calls into Android.
    /// </summary>
    public static AppType CurrentAppType()
    {
        return AppType.AT_OUTTEST;
    }
    /// <summary>
    /// Scans Config.AllAndroidPlatform in order and returns the Name of the first entry whose AppID
    /// equals id, so with duplicate IDs the first one wins. A null list gives "common" with no log.
    /// An ID with no match logs an error and also gives "common".
    /// </summary>
    private static string GetPlatformName(string id)
    {
        List<AndroidPlatform> androidPlatforms = ResourcesManager.Instance.Config.AllAndroidPlatform;
        if (androidPlatforms == null)
        {
            return "common";
        }
        for (int i = 0; i < androidPlatforms.Count; ++i)
        {
            if (androidPlatforms[i].AppID == id)
            {
                return androidPlatforms[i].Name;
            }
        }
        Debug.LogError("Can not find platform: " + id);
        return "common";
    }
    /// <summary>
    /// Returns the folder part that DownloadAPK inserts between BaseHttpURL and the APK name. It
    /// always ends with '/' so the file name can be appended directly.
    /// </summary>
    public static string VersionFilePath()
    {
        if (CurrentAppType() == AppType.AT_ANDROID_FORMAL)
        {
            return "platforms/" + ConstTable.CurrentPlatform() + "/";
        }
        return "platforms/common/";
    }
    /// <summary>
    /// In the formal Android build, gets a platform id from the static GetPlatform method of the
    /// Java class PackName + ".AndroidAPI" and maps it to a name through GetPlatformName. Otherwise
    /// it returns the app type's enum name.
    /// </summary>
    public static string CurrentPlatform()
    {
        if (CurrentAppType() == AppType.AT_ANDROID_FORMAL)
        {
            var jc = new AndroidJavaClass(PackName + ".AndroidAPI");
            string id = jc.CallStatic<string>("GetPlatform");
            return ConstTable.GetPlatformName(id);
        }
        return CurrentAppType().ToString();
    }
    /// <summary>
    /// Fixed base URL for the config download. DownloadConfig appends ConfigFile to it, so it must
    /// end with '/'.
    /// </summary>
    public static string PortalURL()
    {
        return "http://203.0.113.10/";
    }
    /// <summary>
    /// Reads Data/Config/ConstTable.xml through ResourcesManager and parses it with MiniXmlParser.
    /// Each child element's tag names a field and its text is the new value. For example,
    /// &lt;MapSpeed&gt;8&lt;/MapSpeed&gt; finds the float field MapSpeed and passes "8" with type
    /// float to StringParser.ParseObject. A root with no children leaves every default unchanged.
    /// If a tag appears twice, the later one is applied last.
    /// </summary>
    public static void LoadConstTable()
    {

        byte[] data = ResourcesManager.Instance.GetFileData("Data/Config/ConstTable.xml");
        SecurityElement xml = GalvaTra.MiniXmlParser.Instance.ParseXml(data);
        if (xml.Children == null || xml.Children.Count == 0)
        {
            return;
        }
        else
        {
            // Used only as the target argument of SetValue. Reflection ignores the target object
            // for static fields, so this instance holds no state.
            ConstTable constTable = new ConstTable();
            for (int i = 0; i < xml.Children.Count; i++)
            {
                SecurityElement child = xml.Children[i] as SecurityElement;
                string key = child.Tag;
                string value = child.Text;
                // The lookup is case-sensitive and covers only public static fields. Tags that
                // match no such field, or differ only in case, are skipped without a message.
                var field = typeof(ConstTable).GetField(key
                    , BindingFlags.Static | BindingFlags.Public);
                if (field != null)
                    field.SetValue(constTable, StringParser.ParseObject(value, field.FieldType));
            }
        }
    }
}
