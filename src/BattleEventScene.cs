/*
 * Runs a battle scene that replays or plays out a fight as a stream of pooled events, and drives
 * the planes, bullets, formations and ships it creates each fixed tick. Events queued through
 * AddEvent are double-buffered and dispatched in FixedRun to one handler per event type; the
 * handlers spawn formations, bullets, damage, buffers and skill casts, then report back to Lua
 * through _luaBridge. Ring buffers from formations are kept in a scene-wide table and pushed onto
 * every scene plane. Loading is a coroutine that builds the map, camera, ships and preloaded
 * effects in stages. After a fight, recorded planes and ships can be shown on a render-texture
 * display.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using DG.Tweening;
using UObject = UnityEngine.Object;
using UnityEngine;
using GalvaTra;
using UnityEngine.UI;
using scenecamera;
using PBCommon;
using PBBattle;
using ProtoBuf;

/// <summary>
/// Scene that owns every battle unit and event, and also receives animation events from planes
/// through AnimationEventHandler.
/// </summary>
public class BattleEventScene : BattleScene, AnimationEventHandler
{
    /// <summary>
    /// Pools the event objects; the constructor must register a pool for each event type before
    /// NewEvent or DeleteEvent can use it.
    /// </summary>
    private BattleEventPoolManager eventPools = new BattleEventPoolManager();
    /// <summary>
    /// Starts as Pause, so the first GameStart counts as leaving a non-Start state and fires the
    /// ships' Birth triggers.
    /// </summary>
    protected FightState _fightState = FightState.Pause;
    public uint sceneMapID = 0;
    // 基地，声纳的位置(暂时没用了)
    public uint npc_home_id = 0;
    public FightState fightState { get { return _fightState; } }
    /// <summary>
    /// Set from outside; GamePause forwards pause state to it, FixedRun ticks it while it is
    /// non-null, and GameOver sets it back to null.
    /// </summary>
    public Replay replay = null;
    /// <summary>
    /// The attacker's data: unlocked planes, hangars and ship info; plane launches, normal-skill
    /// lookups and preloading all read from it.
    /// </summary>
    public PBCommon.airship_info AirShip;
    protected Transform _routeLayer;
    protected Transform _fireLayer;
    //测试，用来测试战争的总时间，以及战机受到伤害的总值
    private float _PlanesHurtDuring = 0;
    /// <summary>
    /// Sum of every hurt value passed to UpdatePlaneHurtInfo; it is never reset in this class.
    /// </summary>
    protected float _attackerTotalHurt = 0;
    private uint _engeryCount = 0;
    public AttackDirction AttackDir;
    #region 缓存事件
    /// <summary>
    /// Holds the batch most recently dispatched by EventRun. It is only cleared when a new batch
    /// arrives, so it may still hold events from an earlier tick.
    /// </summary>
    private List<BattleEvent> _eventList = new List<BattleEvent>();
    /// <summary>
    /// Receives events from AddEvent; EventRun swaps it with _eventList, so anything queued while a
    /// batch is being handled waits until the next tick.
    /// </summary>
    private List<BattleEvent> _eventListCache = new List<BattleEvent>();
    #endregion

    #region 全局buffer
    /// <summary>
    /// Ring buffer id mapped to level, shared by every scene plane; written by AddGlobalBuffer and
    /// cleared per id by ClearGlobalBuffer.
    /// </summary>
    private Dictionary<uint, uint> GlobalBuffer = new Dictionary<uint, uint>();
    /// <summary>
    /// Team id mapped to an ordered list of buffer id and level pairs, applied to each plane of
    /// that team when its formation is born; duplicates are appended, not merged.
    /// </summary>
    private Dictionary<uint, List<KeyValuePair<uint, uint>>> _planeTeamBuffers = new Dictionary<uint, List<KeyValuePair<uint, uint>>>();
    #endregion
    
    #region 舰船管理部分
    protected BattleShip _curSelShip = null;
    #endregion
        
    #region 场景地图管理
    protected Transform _preMaplayer = null;
    protected Transform _nextMaplayer = null;
    protected AreaAttribute _currentMapInfo = null;
    protected AreaAttribute _nextMapInfo = null;
    #endregion
    #region 飞机编队管理
    //一次出动的数量，基地中解锁过的上阵飞机
    protected List<PlaneFormation> _planeFormations = new List<PlaneFormation>();

    /// <summary>
    /// Default returned by CurPlaneLevelID until something assigns it.
    /// </summary>
    private uint _curPlaneLevelID = 101;
    #endregion
    #region 飞机管理部分
    /// <summary>
    /// Every live plane, in creation order; PlaneRun walks it backwards so it can remove entries
    /// during the loop.
    /// </summary>
    List<BattlePlane> _scenePlanes = new List<BattlePlane>();
    //用来检测本场景存在的所有飞机类型，只要出现过的都记录
    protected List<BattlePlane> battleplanes = new List<BattlePlane>();
    #endregion

    #region 相机聚焦管理
    /// <summary>
    /// Skill-focus UI camera prefab, created on the first skill cast and reactivated while it still
    /// exists.
    /// </summary>
    GameObject _focusCamera = null;
    /// <summary>
    /// Ship model shown inside the focus camera's render texture; destroyed together with the focus
    /// camera.
    /// </summary>
    BattleShip _skillShip = null;
    /// <summary>
    /// Hidden helper object carrying a FireControlSystem that validates and casts hero skills;
    /// created once by CreateTempUseSkillObject.
    /// </summary>
    GameObject _tmpSkillObj = null;
    /// <summary>
    /// World point the skill cast is aimed at; CameraFocusOn adds ConstTable.camera_focus_vector to
    /// it before casting.
    /// </summary>
    Vector3 _focusPos;
    /// <summary>
    /// Sky material loaded in LoadBaseScene and only assigned to RenderSettings while
    /// SetupSkyBox(true) is in effect.
    /// </summary>
    Material _SkyBoxMaterial;
    #endregion

    /// <summary>
    /// Registers a pool for each of the seven event types that NewEvent can produce, so NewEvent
    /// and DeleteEvent never see an unregistered type.
    /// </summary>
    public BattleEventScene()
    {
        eventPools.AddPool<PlaneLaunchEvent>(2);
        eventPools.AddPool<FireEvent>(20);
        eventPools.AddPool<DamageEvent>(20);
        eventPools.AddPool<SkillBufferEvent>(5);
        eventPools.AddPool<UseSkillEvent>(2);
        eventPools.AddPool<UnitTriggerEvent>(2);
        eventPools.AddPool<PFLeaveEvent>(2);
    }

    /// <summary>
    /// 事件反序列化
    /// </summary>
    /// <param name="type">事件类型</param>
    /// <param name="data">事件bin数据</param>
    /// <returns></returns>
    public object DeserializeEvent(BattleEventType type, byte[] data)
    {
        // Decodes the raw protobuf bytes into the message class that matches the event type.
        // Unknown types return null without reading the stream.
        MemoryStream pStream = new MemoryStream(data);
        switch (type)
        {
            case BattleEventType.kPlaneLaunch:
                return Serializer.Deserialize<plane_launch_event>(pStream);
            case BattleEventType.kFire:
                return Serializer.Deserialize<fire_event>(pStream);
            case BattleEventType.kDamage:
                return Serializer.Deserialize<damage_event>(pStream);
            case BattleEventType.kSkillBuffer:
                return Serializer.Deserialize<skill_buffer_event>(pStream);
            case BattleEventType.kUnitTrigger:
                return Serializer.Deserialize<unit_trigger_event>(pStream);
            case BattleEventType.kUseSkill:
                return Serializer.Deserialize<use_skill_event>(pStream);
            case BattleEventType.KPFLeave:
                return Serializer.Deserialize<PF_leave_event>(pStream);
        }
        return null;
    }

    /// <summary>
    /// 创建一个事件
    /// </summary>
    /// <param name="typeid">类型ID</param>
    /// <returns>返回一个事件</returns>
    public BattleEvent NewEvent(uint typeid)
    {
        // Converts a numeric type id from outside into the enum, for example from a replay record.
        // Ids outside the seven known types return null, so callers must check the result.
        BattleEventType type = (BattleEventType)(int)typeid;
        switch (type)
        {
            case BattleEventType.kPlaneLaunch:
                return eventPools.New<PlaneLaunchEvent>();
            case BattleEventType.kFire:
                return eventPools.New<FireEvent>();
            case BattleEventType.kDamage:
                return eventPools.New<DamageEvent>();
            case BattleEventType.kSkillBuffer:
                return eventPools.New<SkillBufferEvent>();
            case BattleEventType.kUnitTrigger:
                return eventPools.New<UnitTriggerEvent>();
            case BattleEventType.kUseSkill:
                return eventPools.New<UseSkillEvent>();
            case BattleEventType.KPFLeave:
                return eventPools.New<PFLeaveEvent>();
        }
        return null;
    }

    /// <summary>
    /// 创建一个事件
    /// </summary>
    /// <returns>返回一个事件</returns>
    public T NewEvent<T>() where T : BattleEvent, new()
    {
        // Gets a pooled event, then attaches a fresh, empty protobuf message of the matching kind
        // with its @base header. A locally created event therefore has a data object to fill, just
        // like one decoded from a replay.
        T e = eventPools.New<T>();
        BattleEventType type = e.type;
        switch (type)
        {
            case BattleEventType.kPlaneLaunch:
                {
                    plane_launch_event o = new plane_launch_event();
                    o.@base = new battle_event();
                    e.SetData(o);
                }
                break;
            case BattleEventType.kFire:
                {
                    fire_event o = new fire_event();
                    o.@base = new battle_event();
                    e.SetData(o);
                }
                break;
            case BattleEventType.kDamage:
                {
                    damage_event o = new damage_event();
                    o.@base = new battle_event();
                    e.SetData(o);
                }
                break;
            case BattleEventType.kSkillBuffer:
                {
                    skill_buffer_event o = new skill_buffer_event();
                    o.@base = new battle_event();
                    e.SetData(o);
                }
                break;
            case BattleEventType.kUnitTrigger:
                {
                    unit_trigger_event o = new unit_trigger_event();
                    o.@base = new battle_event();
                    e.SetData(o);
                }
                break;
            case BattleEventType.kUseSkill:
                {
                    use_skill_event o = new use_skill_event();
                    o.@base = new battle_event();
                    e.SetData(o);
                }
                break;
            case BattleEventType.KPFLeave:
                {
                    PF_leave_event o = new PF_leave_event();
                    o.@base = new battle_event();
                    e.SetData(o);
                }
                break;
        }
        return e;
    }

    /// <summary>
    /// 删除指定事件
    /// </summary>
    /// <param name="e"></param>
    public void DeleteEvent<T>(T e) where T : BattleEvent, new()
    {
        // Returns the event to its type's pool; the event must not be used after this.
        eventPools.Delete<T>(e);
    }

    public bool isGameOver()
    {
        // Both Over and OverAnim count as finished, so the game stays over while the end-of-game
        // camera animation plays.
        return _fightState == FightState.Over || _fightState == FightState.OverAnim;
    }

    public bool isPause()
    {
        return _fightState == FightState.Pause;
    }

    public virtual void GameStart()
    {
        // Birth triggers fire only when the state moves into Start from another state; calling
        // GameStart again while already started does not fire them twice.
        if(fightState != FightState.Start)
        {
            for (int i = 0; i < SceneShips.Count; i++)
            {
                BattleShip ship = SceneShips[i];
                if(ship != null)
                {
                    ship.PullUnitTrigger(TriggerItemType.Birth);
                }
            }
        }
        _fightState = FightState.Start;
    }        
    
    public virtual bool GamePause(bool bPause)
    {
        // Only the Start-to-Pause and Pause-to-Start transitions are accepted, and only those
        // reach replay.Pause; every other call returns false without changing anything. For
        // example, pausing while Over returns false.
        if (bPause)
        {
            if (fightState == FightState.Start)
            {
                _fightState = FightState.Pause;
                replay.Pause(bPause);
                return true;
            }
        }
        else if(_fightState == FightState.Pause)
        {
            _fightState = FightState.Start;
            replay.Pause(bPause);
            return true;
        }
        return false;
    }

    protected virtual PBFight.message_result GetFightResult() { return null; }
    protected virtual void ClearFightResult() { }
    public void ShowFightResult()
    {
        // The result is shown at most once: it is cleared right after being handed to Lua. Nothing
        // is shown during OverAnim.
        PBFight.message_result result = GetFightResult();
        if(result != null && _fightState != FightState.OverAnim)
        {
            _luaBridge.Invoke("ShowFightResult", result);
            ClearFightResult();            
        }
    }

    /// <summary>
    /// 游戏结束
    /// </summary>
    public virtual void GameOver()
    {
        // Guards against showing the result twice when GameOver is called repeatedly, but replay
        // is dropped on every call.
        if(_fightState != FightState.Over)
        {
            _fightState = FightState.Over;
            ShowFightResult();
        }

        replay = null;
    }

    public void GameAniOver()
    {
        // Set by StartAircraftDieCamera; it stops ShowFightResult from showing anything until the
        // state changes again.
        _fightState = FightState.OverAnim;
    }

    public void AddPlaneTeamBuffer(uint teamid, uint bufferid, uint level)
    {
        // Creates the team's list on first use, then appends. Calling twice with the same buffer
        // id gives two entries, and both are applied at birth.
        List<KeyValuePair<uint, uint>> bufferlist = null;
        if (!_planeTeamBuffers.ContainsKey(teamid))
        {
            bufferlist = new List<KeyValuePair<uint, uint>>();
            _planeTeamBuffers.Add(teamid, bufferlist);
        }
        else
        {
            bufferlist = _planeTeamBuffers[teamid];
        }
        bufferlist.Add(new KeyValuePair<uint, uint>(bufferid, level));
    }

    #region 能量管理部分
    public uint EnergyCount
    {
        get { return _engeryCount; }
        set
        {
            // Lua is told only when the value really changes, so setting the same count again
            // makes no callback.
            if (value != _engeryCount)
            {
                _engeryCount = value;
                if (_luaBridge != null)
                {
                    _luaBridge.Invoke("OnEnergyCountChange", value);
                }
            }
        }
    }

    public void SubEnergy(uint count)
    {
        //减少能量不会出现负数
        EnergyCount = (uint)Mathf.Max(0f, (float)EnergyCount - (float)count);
    }

    public void AddEnergy(uint count)
    {
        EnergyCount += count;
    }

    protected void OnAddEnergy(DamageUnit unit)
    {
        if (_luaBridge != null)
        {
            _luaBridge.Invoke("OnAddEnergy", unit);
        }
    }
    #endregion

    #region 飞机编队相关      
    public List<PlaneFormation> PlaneFormations { get { return _planeFormations; } }
    /// <summary>
    /// Linear search by TeamID; returns the first match or null.
    /// </summary>
    public PlaneFormation GetPlaneFormation(int teamID)
    {
        for (int i = 0; i < _planeFormations.Count; ++i)
        {
            PlaneFormation pf = _planeFormations[i];
            if (pf.TeamID == teamID)
            {
                return pf;
            }
        }
        return null;
    }

    /// <summary>
    /// 删除指定的飞机团队
    /// </summary>
    /// <param name="PF"></param>
    void RemovePlaneFormation(PlaneFormation PF)
    {
        // Empties the formation before dropping it from the list and destroying its GameObject;
        // the Unity truthiness check skips Destroy if the object is already gone.
        PF.RemoveAllPlanes();
        _planeFormations.Remove(PF);
        if (PF)
        {
            UObject.Destroy(PF.gameObject);
        }
    }
    #endregion

    public uint CurPlaneLevelID
    {
        get { return _curPlaneLevelID; }
        set { _curPlaneLevelID = value; }
    }

    #region 伤害对象相关

    public DamageUnit GetDamageUnit(uint thisid)
    {
        // Planes are searched first, then ships and cannons; Unity's overloaded bool also treats
        // destroyed objects as missing.
        BattlePlane plane = GetPlane<BattlePlane>(thisid);
        if (plane)
        {
            return plane;
        }
        DamageUnit damageUnit = GetShipOrCannon(thisid);
        if (damageUnit)
        {
            return damageUnit;
        }
        return null;
    }

    #endregion

    #region 飞机接口
    public List<BattlePlane> ScenePlanes
    {
        get { return _scenePlanes; }
        set { _scenePlanes = value; }
    }
    #endregion
    protected void SetAreaMapSizeData(Transform layer, AreaType lastType)
    {
        // Applies map size and underwater data from this layer's area_attribute child and records
        // it as _nextMapInfo, so each call overwrites the previous one.
        Transform area_trans = HelperTool.FindChild("area_attribute", layer);
        if (area_trans != null)
        {
            AreaAttribute area = area_trans.GetComponent<AreaAttribute>();
            area.SetMapSizeInfo();
            area.SetUnderWaterInfo(lastType);
            _nextMapInfo = area;
        }
    }

    protected void SetAreaAttribute()
    {
        // Reads the current map layer's area_attribute child into _currentMapInfo; layers without
        // one leave the previous value in place.
        Transform area_trans = HelperTool.FindChild("area_attribute", _mapLayer);
        if (area_trans != null)
        {
            AreaAttribute area = area_trans.GetComponent<AreaAttribute>();
            _currentMapInfo = area;
        }
    }

    protected override void CreateMapLayer()
    {
        // The fire layer is created before base.CreateMapLayer, so bullets from AddFire always
        // have a parent under this scene object.
        _fireLayer = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(gameObject).transform;
        _fireLayer.name = "FireLayer";
        base.CreateMapLayer();
    }

    /// <summary>
    /// 查看该架飞机是否为场景飞机列表中的最后一架
    /// </summary>
    /// <param name="plane"></param>
    /// <returns></returns>
    public bool IsLastPlane(BattlePlane plane)
    {
        // Reference comparison against the final entry; false for an empty list.
        return ScenePlanes.Count > 0 && ScenePlanes[ScenePlanes.Count - 1] == plane;
    }

    public T AddPlane<T>(unlockPlaneInfo data, PlaneFormation FM) where T : BattlePlane
    {
        // The plane is parented under the formation and mounted on it before it is added to the
        // scene list and loaded with its data.
        T plane = AddBattleUnit<T>(FM.transform);
        plane.Formation = FM;
        FM.MountPlane(plane);

        _scenePlanes.Add(plane);
        plane.LoadUnit(data);
        //添加飞机类型，如果飞机是新类型，直接加进去，如果为气垫鱼雷机，锁定，则先不添加
        if (GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance.CurrSceneID == SceneID.Attack ||
            GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance.CurrSceneID == SceneID.Replay)
        {
            // Keeps only the first plane seen for each planeId. For example, launching two
            // formations of planeId 301 records one plane of that type.
            bool haveThisType = false;
            for (int i = 0; i < battleplanes.Count; i++)
            {
                BattlePlane temp = battleplanes[i];

                if (temp.PlaneData.planeId == plane.PlaneData.planeId)
                {
                    haveThisType = true;
                    break;
                }
            }
            if (!haveThisType)
            {
                battleplanes.Add(plane);
            }
        }
        // Unity's bool check returns null if the plane has been destroyed during LoadUnit.
        if (plane)
        {
            return plane;
        }
        return null;
    }

    protected void RemovePlane(BattlePlane unit, PlaneFormation FM = null)
    {
        // With no formation given, the plane's own formation is used.
        if (FM == null)
        {
            FM = unit.Formation;
        }
        FM.RemovePlane(unit);
        _scenePlanes.Remove(unit);
        unit.DeleteThis();
        // When the formation's last plane is removed, the formation is flagged; PlaneFormationRun
        // destroys it on a later tick.
        if (FM != null && 0 == FM.Planes.Count && !FM.Remove)
        {
            FM.Remove = true;
        }
    }

    protected void RemoveAllPlane(bool bRemoveNow = true)
    {
        // Runs backwards because RemovePlane deletes from _scenePlanes. With bRemoveNow false the
        // planes are only flagged, and PlaneRun removes them later.
        for (int i = _scenePlanes.Count - 1; i >= 0; --i)
        {
            _scenePlanes[i].Remove = true;
            if (bRemoveNow)
            {
                RemovePlane(_scenePlanes[i], _scenePlanes[i].Formation);
            }
        }
    }

    /// <summary>
    /// Linear search by ThisID; a plane of another type gives null from the as-cast.
    /// </summary>
    public T GetPlane<T>(uint thisid) where T : BattlePlane
    {
        for (int i = 0; i < _scenePlanes.Count; ++i)
        {
            BattlePlane plane = _scenePlanes[i];
            if (plane.ThisID == thisid)
            {
                return plane as T;
            }
        }
        return null;
    }
    #region 子弹
    public T AddFire<T>(object obj) where T : Bullet
    {
        // Bullets live under the fire layer and in _sceneFires; FireRun drives them until they are
        // flagged Remove.
        T fire = AddBattleUnit<T>(_fireLayer);
        _sceneFires.Add(fire);
        fire.LoadUnit(obj);
        return fire;
    }

    protected void RemoveFire(Bullet unit)
    {
        // Lua hears OnAllFireDie when this removal leaves the list empty. For example, with one
        // bullet left, removing it brings the count to 0 and fires the callback.
        _sceneFires.Remove(unit);
        if(SceneFires.Count == 0)
        {
            _luaBridge.Invoke("OnAllFireDie");
        }

        unit.DeleteThis();
    }
    #endregion
    #region 闪电
    public LightningEffect AddLightingEffect(object obj, GameObject parentObj, string lightingPath)
    {
        // A parent and a non-empty prefab path are both required, otherwise the result is null. An
        // existing LightningEffect on the prefab is reused rather than added again.
        if (parentObj != null && !string.IsNullOrEmpty(lightingPath))
        {
            GameObject lightingObj = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(parentObj, lightingPath);
            lightingObj.name = "LightningEffect";
            LightningEffect lighting = lightingObj.GetComponent<LightningEffect>();
            if (lighting == null)
            {
                lighting = lightingObj.AddComponent<LightningEffect>();
            }
            lighting.SetTarget(obj);
            return lighting;
        }
        return null;
    }

    public void AddLightingPath(GameObject lightObj)
    {
        // Moves the given object under the fire layer; ChangeParentAtOrigin is a project helper.
        lightObj.ChangeParentAtOrigin(_fireLayer.gameObject);
    }
    #endregion
    //获取相机ID
    public uint GetPlaneCameraID(uint planeLevelID, string cameraName) {
        // Maps the plane level id to its base row's type, then reads the camera row for that type.
        uint id = DataManager.plane_base[DataManager.LevelID2BaseID(planeLevelID)].type;
        plane_item item = DataManager.camera_plane[id];
        // Reads the public instance property named by cameraName through reflection. A missing
        // property returns 0, and a property whose value is not a boxed uint throws
        // InvalidCastException when it is unboxed.
        System.Reflection.PropertyInfo info = item.GetType().GetProperty(cameraName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
        if (info != null)
            return (uint)info.GetValue(item, null);
        return 0;
    }
    //获取相机item
    public base_item GetPlaneCameraData(uint planeLevelID, string cameraName)
    {
        // A missing camera property gives id 0, so the camera_base lookup then uses key 0.
        return DataManager.camera_base[GetPlaneCameraID(planeLevelID, cameraName)];
    }
    
    /// <summary>
    /// 飞机专属相机动画 根据相机ID
    /// </summary>
    /// <param name="cameraName"></param>
    /// <param name="time"></param>
    /// <param name="bIgnoreRotate"></param>
    /// <returns></returns>
    public Tweener UsePlaneCamera(Transform parent, string cameraName, float time = 1.6f, bool bIgnoreRotate = false)
    {
        return null;
    }

    public void StartFighterPullupCamera(BattlePlane plane)
    {
    }

    private void FireRun()
    {
        // Walks backwards so removals do not skip entries. Bullets destroyed elsewhere are only
        // dropped from the list, without RemoveFire's Lua callback; bullets flagged Remove go
        // through RemoveFire.
        for (int i = _sceneFires.Count - 1; i >= 0; --i)
        {
            Bullet fire = _sceneFires[i];
            if (fire)
            {
                if (fire.Remove)
                {
                    RemoveFire(fire);
                }
                else
                {
                    fire.FixedRun();
                }
            }
            else
            {
                _sceneFires.RemoveAt(i);
            }
        }
    }

    protected AnimationCurve CreateEllipseCurve(float a, float b, uint granularity = 20)
    {
        AnimationCurve curve = new AnimationCurve();
        return curve;
    }

    /// <summary>
    /// With x at the centre h the result is 1. For a=10, b=1, h=0, x=5: sqrt(1 - 0.25) ≈ 0.866.
    /// When ((x-h)/a)²·b² exceeds 1 the square root is of a negative number and returns NaN.
    /// </summary>
    protected float EllipseValue(float x, float a, float b, float h)
    {
        //a：长轴半径, b:短轴半径(弧度), h:圆心(偏移) ，x:当前位置
        //返回值：1为最高值
        return Mathf.Sqrt(1 - Mathf.Pow((x - h) / a, 2) * Mathf.Pow(b, 2));
    }

    //创建环绕动画
    protected AnimationCurve CreateSurroundAnimation(BattleShip ship, float a, float b, uint granularity = 20)
    {
        AnimationCurve curve = new AnimationCurve();
        curve.postWrapMode = WrapMode.Loop;
        curve.preWrapMode = WrapMode.Loop;
        return curve;
    }
    
    /// <summary>
    /// 运行时添加整个飞行编队
    /// </summary>
    /// <param name="teamId"></param>
    /// <param name="planeLevelID"></param>
    /// <param name="planeCount"></param>
    /// <returns></returns>
    public PlaneFormation AddPlaneFormation(int teamId, uint planeLevelID, uint planeCount)
    {
        // Looks up the formation prefab from the base row of the plane level, then spawns it under
        // this scene.
        string planestylename = DataManager.plane_base[DataManager.LevelID2BaseID(planeLevelID)].formation_prefab;
        Transform PFT = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(gameObject, planestylename+".prefab").transform;
        PFT.name = string.Format("PlaneFormation_{0}", teamId);
        PlaneFormation PF = PFT.gameObject.AddComponent<PlaneFormation>();
        PF.CurNormalSkillID = DataManager.plane_base[DataManager.LevelID2BaseID(planeLevelID)].normal_skill;
        PF.TeamID = teamId;
        _planeFormations.Add(PF);

        PF.CurPlaneLevelID = planeLevelID;
        PF.MaxPlaneCount = planeCount;
        // The first unlocked plane whose planeId equals the level id provides the data for every
        // plane in the formation.
        unlockPlaneInfo info = AirShip.unlockPlanes.Find((unlockPlaneInfo item) => { return item.planeId == planeLevelID; });       
        for (int i = 0; i < planeCount; ++i)
        {
            BattlePlane plane = AddPlane<BattlePlane>(info, PF);
            // Ids are planeId × 5000 plus the index. For example, planeId 10103 with index 2 gives
            // 50515002; GetPlane and OnAnimation look planes up by this id.
            plane.ThisID = ((uint)(info.planeId) * 5000 + (uint)i);
        }
        // The view width is computed once all planes are mounted. The formation's triggers are
        // taken from the plane returned by GetPlane(-1).
        PF.CalculateFMViewWidth();
        PF.UnitTrigger = PF.GetPlane(-1).UnitTrigger;
        return PF;
    }

    void DoBirthTrigger(PlaneFormation fm)
    {
        // Order: guild buffs, then the formation's ring buffers onto every scene plane, then per
        // plane the Birth trigger, the team buffers and every global buffer. The new formation's
        // planes are already in ScenePlanes, so AddGlobalBuffer reaches them too.
        TriggerGuildUnitBuff(GuildUnitBuffType.AllPlaneAddBuff, fm);
        AddGlobalBuffer(fm);
        // Iterates up to MaxPlaneCount, the count requested in AddPlaneFormation, so all planes
        // created there take part.
        for (int i = 0; i < fm.MaxPlaneCount; ++i)
        {
            BattlePlane plane = fm.GetPlane(i);
            plane.PullUnitTrigger(TriggerItemType.Birth);
            if (_planeTeamBuffers.ContainsKey((uint)fm.TeamID))
            {
                List<KeyValuePair<uint, uint>> bufferList = _planeTeamBuffers[(uint)fm.TeamID];
                for (int j = 0; j < bufferList.Count; ++j)
                {
                    KeyValuePair<uint, uint> info = bufferList[j];
                    plane.SetBuffer((int)info.Key, (int)info.Value);
                }
            }
            SetGlobalBuffer(plane);
        }
    }

    void AddGlobalBuffer(PlaneFormation PF)
    {
        // Only Ring triggers become scene-wide buffers; each one is stored and applied at once to
        // every existing scene plane.
        if(PF.UnitTrigger.ContainsKey(TriggerItemType.Ring))
        {
            List<UnitTriggerItem> triggers = PF.UnitTrigger[TriggerItemType.Ring];
            for (int i = 0; i < triggers.Count; i++)
            {
                UnitTriggerItem item = triggers[i];
                // A ring buffer id already in GlobalBuffer has its level replaced, so two live
                // formations with the same ring buffer id share one entry.
                GlobalBuffer[item.bufferid] = item.level;
                for (int j = 0; j < ScenePlanes.Count; j++)
                {
                    BattlePlane plane = ScenePlanes[j];
                    plane.SetBuffer((int)item.bufferid, (int)item.level);
                }
            }
        }
    }

    void RemoveGlobalBuffer(PlaneFormation PF)
    {
        // Each Ring buffer id of the formation is removed from the table and from every plane. For
        // example, if formations 1 and 2 both give ring buffer 7, removing formation 1 clears
        // buffer 7 everywhere, even though formation 2 is still present.
        if (PF.UnitTrigger.ContainsKey(TriggerItemType.Ring))
        {
            List<UnitTriggerItem> triggers = PF.UnitTrigger[TriggerItemType.Ring];
            for (int i = 0; i < triggers.Count; i++)
            {
                UnitTriggerItem item = triggers[i];
                ClearGlobalBuffer(item.bufferid);
            }
        }
    }

    void SetGlobalBuffer(DamageUnit unit)
    {
        // Applies every stored ring buffer to the unit; used at birth so new planes also get
        // buffers from formations already flying.
        var iter = GlobalBuffer.GetEnumerator();
        while (iter.MoveNext())
        {
            KeyValuePair<uint, uint> pair = iter.Current;
            unit.SetBuffer((int)pair.Key, (int)pair.Value);
        }
    }

    void ClearGlobalBuffer(uint bufferid)
    {
        // The ContainsKey check keeps Remove from running on ids that are not present. Planes are
        // cleared of the buffer whether or not the table had it.
        if (GlobalBuffer.ContainsKey(bufferid))
        {
            GlobalBuffer.Remove(bufferid);
        }
        for (int j = 0; j < ScenePlanes.Count; j++)
        {
            BattlePlane plane = ScenePlanes[j];
            plane.ClearBuffer((int)bufferid);
        }
    }

    public virtual void OnPlaneDie(BattlePlane plane)
    {
    }

    public virtual void OnShipDie(BattleShip ship)
    {
    }

    public void OnPlaneFormationDie(PlaneFormation PF)
    {
        // Ring buffers of a dying formation stop applying before Lua is told.
        RemoveGlobalBuffer(PF);
        if (_luaBridge != null)
        {
            _luaBridge.Invoke("OnPlaneFormationDie", PF.TeamID);
        }
    }

    //更新飞机团队的总受损情况
    public void UpdatePlaneHurtInfo(float dtHP)
    {
        // Adds the HP change to both totals; neither total is read in this class.
        _PlanesHurtDuring += dtHP;
        _attackerTotalHurt += dtHP;
    }

    //清空飞机层
    public void ClearPlaneLayer()
    {
    }

    /// <summary>
    /// Tells whether a unit trigger event for this unit is in the batch most recently dispatched. A
    /// plane flagged for removal is kept alive and keeps running while such an event is there.
    /// </summary>
    private bool HasUnitDirthTriggerEventOf(DamageUnit unit)
    {
        for (int i = 0; i < _eventList.Count; ++i)
        {
            BattleEvent e = _eventList[i];
            UnitTriggerEvent ev = e as UnitTriggerEvent;
            if (ev != null && ev.unit == unit)
            {
                return true;
            }
        }
        return false;
    }

    private void PlaneRun()
    {
        // Backwards loop because RemovePlane removes from _scenePlanes.
        for (int i = _scenePlanes.Count - 1; i >= 0; --i)
        {
            BattlePlane plane = _scenePlanes[i];
            if (plane.Remove && !HasUnitDirthTriggerEventOf(plane))
            {
                RemovePlane(plane);
            }
            else
            {
                plane.FixedRun();
            }
        }
    }

    private void EventRun()
    {
        // Nothing happens when no events are waiting, and the last batch then stays in _eventList.
        if (_eventListCache.Count > 0)
        {
            _eventList.Clear();
            // Swaps the buffers. For example, with cache [A,B]: _eventList becomes [A,B] and the
            // emptied old list becomes the cache, so events a handler queues while running A go to
            // the next tick.
            List<BattleEvent> tmp = _eventListCache; _eventListCache = _eventList; _eventList = tmp;
            for (int i = 0; i < _eventList.Count; ++i)
            {
                DoEvent(_eventList[i]);
            }
        }
    }

    private void PlaneFormationRun()
    {
        // Backwards loop because RemovePlaneFormation removes from _planeFormations. Flagged
        // formations wait until their last plane is gone and are not run in the meantime.
        for (int i = _planeFormations.Count - 1; i >= 0; --i)
        {
            PlaneFormation PF = _planeFormations[i];
            if (PF.Remove)
            {
                //放弃本轮所有的飞机，回去换装后再次起飞
                //对于当前剩余的飞机，话机回收站
                if (PF.Planes.Count == 0)
                {
                    RemovePlaneFormation(PF);
                }
            }
            else
            {
                PF.FixedRun();
            }
        }
    }

    /// <summary>
    /// 事件处理完成(由引擎Lua调用)
    /// </summary>
    /// <param name="e">事件数据对象</param>
    /// <param name="param">其他附带参数</param>
    protected virtual void OnEventFinished(BattleEvent e, int param = 0)
    {
        // Passes the event object to Lua; the param argument is not forwarded.
        _luaBridge.Invoke("OnEventFinished", e);
    }

    /// <summary>
    /// Tick order: bullets, planes, formations and ship defenses are advanced first, then the
    /// replay, then events. Anything replay.FixedRun queues through AddEvent is therefore
    /// dispatched in this same tick, and units created by events start running from the next tick.
    /// </summary>
    public override void FixedRun()
    {
        //飞机子弹层运行
        FireRun();
        //飞机
        PlaneRun();
        PlaneFormationRun();
        ShipDefenseRun();

        //回放运行
        if (replay != null)
        {
            replay.FixedRun();
        }

        //事件
        EventRun();
        base.FixedRun();
    }

    private void ShipDefenseRun()
    {
        for (int i = 0; i < _sceneShips.Count; ++i)
        {
            // Each ship runs its defense against the whole current plane list.
            _sceneShips[i].DefenseRun(ScenePlanes);
        }
    }

    private void TorpedoDefenseRun(FireEvent e, BattlePlane plane)
    {
        // Lets every ship react to a torpedo plane's fire event.
        for (int i = 0; i < _sceneShips.Count; ++i)
        {
            _sceneShips[i].TorpedoDefenseRun(e, plane);
        }
    }

    protected virtual void OnEventBegin(BattleEvent e)
    {
        // Called by DoEvent after the type handler has run. Only fire events coming from torpedo
        // planes get extra work here.
        switch (e.type)
        {
            case BattleEventType.kFire:
                {
                    FireEvent fEvent = e as FireEvent;

                    BattlePlane plane = fEvent.fireUnit as BattlePlane;
                    if (plane != null)
                    {
                        if (plane.IsTorpedo())
                        {
                            TorpedoDefenseRun(fEvent, plane);
                        }
                    }
                }
                break;
        }
    }

    public virtual void AddEvent(BattleEvent e)
    {
        // Events are only queued here; nothing runs until EventRun swaps the buffers on the next
        // FixedRun.
        _eventListCache.Add(e);
    }

    public virtual void StopEvent() { }

    private void DoEvent(BattleEvent e)
    {
        // Dispatches on e.type and casts to the matching class; the type and the pooled class have
        // to agree, or the handler gets null.
        switch (e.type)
        {
            case BattleEventType.kPlaneLaunch:
                {
                    DoEvent_LaunchPlane(e as PlaneLaunchEvent);
                }
                break;
            case BattleEventType.kFire:
                {
                    DoEvent_FireEvent(e as FireEvent);
                }
                break;
            case BattleEventType.kDamage:
                {
                    DoEvent_DamageEvent(e as DamageEvent);
                }
                break;
            case BattleEventType.kSkillBuffer:
                {
                    DoEvent_SkillBufferEvent(e as SkillBufferEvent);
                }
                break;

            case BattleEventType.kUseSkill:
                {
                    DoEvent_UseSkillEvent(e as UseSkillEvent);
                }
                break;

            case BattleEventType.kUnitTrigger:
                {
                    DOEvent_UnitTriggerEvent(e as UnitTriggerEvent);
                }
                break;

            case BattleEventType.KPFLeave:
                {
                    DOEvent_PFLeaveEvent(e as PFLeaveEvent);
                }
                break;
        }
        OnEventBegin(e);
    }

    private void DoEvent_LaunchPlane(PlaneLaunchEvent e)
    {
        // Creates the formation and all its planes first; everything after this configures and
        // launches it.
        PlaneFormation PF = AddPlaneFormation(e.teamid, e.levelid, e.count);
        PF.TargetShip = e.ship;
        
        PF.AttackDir = e.dir;
        
        //想要现实方向的角度，就必须在这里给轰炸机设置出发位置和方向
        PF.transform.rotation = Quaternion.Euler(e.rotate);
        PF.transform.position = e.start_pos;
        
        // The launch mode depends on the plane type. Heavy bombers start their own move, torpedo
        // planes are sent to the first target position, which is also stored as TargetPos, and
        // every other type gets the ship and the full list of target positions.
        BattlePlane plane = PF.GetPlane(-1);
        if (plane.IsHeavyBomber())
        {
            PF.StartMoveHeavyBomber();
        }
        else if (plane.IsTorpedo())
        {
            PF.LaunchPlane(SceneUtility.ToVector3(e.target_pos[0]));
            PF.TargetPos = SceneUtility.ToVector3(e.target_pos[0]);
        }
        else
        {
            PF.LaunchPlane(e.ship, e.target_pos);
        }
            
        // Lua is told before the birth trigger runs. Birth comes after launch so the formation's
        // planes already exist in ScenePlanes when buffers are applied.
        OnEventFinished(e, 0);
        DoBirthTrigger(PF);

        DeleteEvent(e);
    }

    public virtual void OnPlaneFormationLeave(PlaneFormation PF)
    {
        // Leaving ends the formation's ring buffers, like a formation dying; Lua also receives the
        // number of surviving planes.
        RemoveGlobalBuffer(PF);
        if(_luaBridge)
        {
            _luaBridge.Invoke("OnPlaneFormationLeave", PF.TeamID, PF.GetLivePlaneCount());
        }
    }

    #region 飞机动画
    public void OnAnimationEnd(string strParam)
    {
    }

    public void OnAnimationStart(string strParam)
    {
    }

    public void OnAnimation(string animation, string strParam)
    {
        // Expects "id:action" with optional extra fields split on ':', for example
        // "50515002:RushStepStart". Fewer than two fields are ignored; a non-numeric id throws
        // FormatException from Convert.ToUInt32.
        string[] strAni = strParam.Split(':');
        if (strAni.Length < 2)
        {
            return;
        }

        uint id = System.Convert.ToUInt32(strAni[0]);
        BattlePlane plane = GetPlane<BattlePlane>(id);
        if (plane == null)
        {
            return;
        }
        if (strAni[1] == "FighterAimShip")
        {
            // The third field is parsed as the aim point.
            plane.StartAimShip(StringParser.ParseVector3(strAni[2]));
        }
        else if (strAni[1] == "RushStepStart")
        {
            //开始冲刺
            if (plane.IsFighter())
            {
                // Fighters start requesting an attack, and the scene camera drifts toward the
                // plane's aim point over 12 seconds.
                plane.RequestAttack = true;
                SceneCameraControl.transform.DOLocalMove(plane.AimPos, 12f);
            }
        }
        else if (strAni[1] == "RushStepEnd")
        {
            //结束冲刺，飞机绕回原位置
            if (plane.IsFighter())
            {
                plane.RequestAttack = false;
                plane.Anim.Stop("Rush");
                plane.ReattachParent();
                // The third and fourth fields are parsed as the two points of the return
                // animation, which is given 30 as its last argument; the formation's orbit then
                // resumes at normal speed.
                plane.StartFightPlaneResetAnimation(StringParser.ParseVector3(strAni[2]), StringParser.ParseVector3(strAni[3]), 30);
                plane.Formation.Anim["OrbitMove"].speed = 1.0f;
            }
            else if (plane.IsBomber())
            {
                plane.RequestAttack = true;
                // Bombers keep attacking, and the formation's OrbitMove speed is tweened from its
                // current value to 1.0 over 3 seconds.
                DOTween.To(() => { return plane.Formation.Anim["OrbitMove"].speed; }, midSpeed => { plane.Formation.Anim["OrbitMove"].speed = midSpeed; }, 1.0f, 3f);
            }
        }
        else if (strAni[1] == "ResetEnd")
        {
            // Fighters end with their Reset clip and bombers with Rush. The formation's attack
            // flag is only cleared once every plane has finished that clip.
            bool has = false;
            if (plane.IsFighter())
            {
                plane.Anim.Stop("Reset");
                has = plane.Formation.IsAllPlaneFinishPlay("Reset");
            }
            else if (plane.IsBomber())
            {
                plane.Anim.Stop("Rush");
                has = plane.Formation.IsAllPlaneFinishPlay("Rush");
            }
            if (has)
            {
                plane.Formation.AttackContext.bAttacking = false;
            }
        }
    }
    #endregion

    #region 技能相机聚焦
    public GameObject FocusCamera { get { return _focusCamera; } }

    public Vector3 FocusPos
    {
        get { return _focusPos; }
        set { _focusPos = value; }
    }

    /// <summary>
    /// 获取飞机的普通攻击技能
    /// </summary>
    /// <param name="planeid"></param>
    /// <returns></returns>
    public uint GetPlaneNormalSkill(uint planeid)
    {
        // Finds the unlocked plane by id, then the first of its skills whose base row has the
        // normal use type; returns 0 if either is missing.
        unlockPlaneInfo pInfo = AirShip.unlockPlanes.Find(p => { return p.planeId == planeid; });
        if (pInfo != null)
        {
            skill_info info = pInfo.skillInfos.Find(skill => { return DataManager.GetSkillBaseByLevelID(skill.id).use_type == (uint)SkillUseType.UINT_NORMAL; });
            if (info != null)
            {
                return info.id;
            }
        }
        return 0;
    }

    //获取主角战船所有的技能
    private List<uint> GetHeroSkills(uint levelupid)
    {
        // Gathers every skill from level 1 of the ship's base up to levelupid. For example, if the
        // level-1 id is L and levelupid is L+2, three rows are read. Each row's comma list is
        // split, empty entries are skipped, and repeats keep their first position.
        List<uint> skillids = new List<uint>();
        uint levelid = DataManager.LevelID2BaseID(levelupid);
        uint baselevelid = DataManager.BaseID2LevelID(levelid, 1);
        for (uint i = baselevelid; i <= levelupid; ++i)
        {
            string skill = DataManager.battleship_model_levelup[i].skills;
            string[] items = skill.Split(',');
            for (uint j = 0; j < items.Length; ++j)
            {
                var str = items[j];
                if (str != string.Empty)
                {
                    uint skillid = System.Convert.ToUInt32(str);
                    if (!skillids.Contains(skillid))
                    {
                        skillids.Add(skillid);
                    }
                }
            }
        }
        return skillids;

    }

    //创建用于技能释放的临时对象
    private void CreateTempUseSkillObject()
    {
        // Built once. The first call reads the hero ship id from replay.FightMessage, so replay
        // must be set by then.
        if (_tmpSkillObj == null)
        {
            _tmpSkillObj = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(gameObject);
            _tmpSkillObj.name = "TmpSkillObj";
            _tmpSkillObj.AddComponent<BattleUnit>();
            FireControlSystem fcs = _tmpSkillObj.AddComponent<FireControlSystem>();
            fcs.SetHeroSkill(GetHeroSkills(replay.FightMessage.body.airship.shipInfo.id));
        }
    }

    /// <summary>
    /// 查看是否可以使用指定技能
    /// </summary>
    /// <param name="skillid">技能ID</param>
    /// <param name="shipid">舰船ID</param>
    /// <returns> UseSkillError:使用失败原因,当返回 UseSkillError.kSkillUseSuccess 时表示可以使用技能</returns>
    public virtual UseSkillError TryUseSkill(uint skillid, uint shipid)
    {
        // Checking the skill state and casting are separate steps. On success only an event is
        // queued; the energy cost and the camera focus happen when DoEvent_UseSkillEvent handles
        // it on the next tick.
        CreateTempUseSkillObject();
        FireControlSystem fcs = _tmpSkillObj.GetComponent<FireControlSystem>();
        UseSkillError error = fcs.GetUseSkillState(skillid);
        if (error == UseSkillError.kSkillUseSuccess)
        {
            UseSkillEvent e = NewEvent<UseSkillEvent>();
            e.skillid = skillid;
            e.shipid = shipid;
            AddEvent(e);
        }
        return error;
    }

    /// <summary>
    /// Coroutine that, for each main cannon of the skill ship, spawns a fire effect at its shoot
    /// point, moves the effect to the SkillShip layer, plays shoot_ani, and waits
    /// ConstTable.SkillShipCannonShootDelayTime before the next cannon.
    /// </summary>
    IEnumerator SkillShipPlayAnimation()
    {
        if (_skillShip)
        {
            for (int i = 0; i < _skillShip.AllCannon.Count; ++i)
            {
                Cannon cannon = _skillShip.AllCannon[i];
                if (cannon.IsMainCannon())
                {
                    //在炮头播放开炮的效果
                    GameObject effect = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(cannon.GetComponentInChildren<ShootPoint>().gameObject, "Prefabs/Effects/Battle/Skill_Eff_Fire_Focus.prefab", false);
                    foreach(Transform trans in effect.GetComponentsInChildren<Transform>())
                    {
                        trans.gameObject.layer = LayerManager.SkillShip;
                    }
                    //播放动画
                    cannon.PlayEntityAnimation("shoot_ani");
                    yield return new WaitForSeconds(ConstTable.SkillShipCannonShootDelayTime);
                }
            }
        }
        yield return null;
    }

    void CameraFocusOn(uint skillid)
    {
        // Turns the sky material on through the current scene's SetupSkyBox; CameraFocusOff later
        // turns it off the same way.
        BattleEventScene bes = (BattleEventScene)GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance.CurrentScene;
        if (bes != null)
        {
            bes.SetupSkyBox(true);
        }
        // After CameraFocusOff destroys the camera, Unity's overloaded comparison treats the
        // destroyed object as null, so the next cast builds a new camera and skill ship.
        if (_focusCamera != null)
        {
            _focusCamera.SetActive(true);
        }
        else
        {
            _focusCamera = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(null, "2D/Gui/AimCamera.prefab");

            ship_info data = new ship_info();
            // The skill's action field is parsed as a float and then truncated to uint to select
            // the ship model shown in the focus view.
            data.id = (uint)System.Convert.ToSingle(DataManager.skill_base[DataManager.LevelID2BaseID(skillid)].action);
            data.pos = SceneUtility.ToVector3(Vector3.zero);

            Transform renderT = _focusCamera.transform.Find("RenderTexture");

            BattleShip ship = AddBattleUnit<BattleShip>(renderT);
            ship.IsSkillShip = true;
            Camera camera = renderT.Find("Camera").GetComponent<Camera>();
            ship.LoadUnit(data);
            // The ship and all its children go to the SkillShip layer so only cameras that include
            // that layer render it.
            foreach (Transform trans in ship.GetComponentsInChildren<Transform>())
            {
                trans.gameObject.layer = LayerManager.SkillShip;
            }
            _skillShip = ship;
            {
                // The main scene camera's culling mask gains the SkillShip layer bits; the other
                // bits are kept.
                camera = SceneCameraControl.cameraT.GetComponent<Camera>();
                int mask = camera.cullingMask;
                mask |= LayerManager.SkillShipMask;
                camera.cullingMask = mask;
            }
        }
        {
            RawImage image = (RawImage)_focusCamera.transform.Find("UI/RawImage").GetComponent<RawImage>();

            RectTransform rt = image.rectTransform();
            Vector2 pos = rt.anchoredPosition;
            // Places the image one full width off to the left, so the tween below slides it in to
            // ConstTable.ShipSkillUIAnimationPosX.
            pos.x = -rt.rect.width;
            rt.anchoredPosition = pos;

            rt.DOAnchorPosX(ConstTable.ShipSkillUIAnimationPosX, ConstTable.ShipSkillUIAnimationTime).OnComplete(delegate()
            {
                // The skill is only cast once the slide-in finishes. The helper object is placed
                // at the focus point plus the offset, with its height taken from the magic row's
                // start_height.
                CreateTempUseSkillObject();
                if (_tmpSkillObj != null)
                {
                    FireControlSystem fcs = _tmpSkillObj.GetComponent<FireControlSystem>();
                    Vector3 pos2 = FocusPos + ConstTable.camera_focus_vector;
                    pos2.y = DataManager.skill_magic[DataManager.GetSkillBaseByLevelID(skillid).magic_id].start_height;
                    _tmpSkillObj.transform.position = pos2;
                    fcs.UseSkill(skillid);
                    // Schedules the slide-out after ConstTable.camera_focus_time seconds, using
                    // MonoBehaviour.Invoke by method name.
                    Invoke("CameraFocusOff", ConstTable.camera_focus_time);
                }
            });
        }
    }

    void CameraFocusOff()
    {
        if (_focusCamera != null)
        {
            RawImage image = (RawImage)_focusCamera.transform.Find("UI/RawImage").GetComponent<RawImage>();
            RectTransform rt = image.rectTransform();
            // Slides the image back off screen, then destroys the skill ship and the focus camera
            // and switches the sky back off.
            rt.DOAnchorPosX(-rt.rect.width, ConstTable.ShipSkillUIAnimationTime).OnComplete(delegate()
            {
                if (_focusCamera != null) {
                    Destroy(_skillShip.gameObject);
                    Destroy(_focusCamera);
                }
                BattleEventScene bes = (BattleEventScene)GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance.CurrentScene;
                if (bes != null)
                {
                    bes.SetupSkyBox(false);
                }
            });
        }

    }

    public void DestoryCamera()
    {
        // Destroys the focus camera and skill ship right away, with no slide-out; used before the
        // result display is rebuilt.
        if (_focusCamera != null)
        {
            Destroy(_skillShip.gameObject);
            Destroy(_focusCamera);
        }
    }

    #endregion

    public virtual void OnUnitDie(DamageUnit unit)
    {
    }

    void CheckFireFinishBuffer(DamageUnit unit)
    {
        if (unit != null)
        {
            if (unit.BufferEffect.Count > 0)
            {
                // Buffers whose finish type is Fire are collected first and cleared afterwards,
                // because removing entries from BufferEffect while enumerating it would throw
                // InvalidOperationException.
                List<uint> finishbufflist = null;
                var iter = unit.BufferEffect.GetEnumerator();
                while (iter.MoveNext())
                {
                    KeyValuePair<uint, List<BufferEffect>> kv = iter.Current;
                    skill.buffer_item item = DataManager.skill_buffer[kv.Key];
                    if (item.finishType == (uint)BufferFinishType.Fire)
                    {
                        if (finishbufflist == null)
                            finishbufflist = HelperTool.GetTempList<uint>();
                        finishbufflist.Add(kv.Key);
                    }
                }
                if(finishbufflist != null)
                {
                    for (int i = 0; i < finishbufflist.Count; ++i)
                    {
                        unit.ClearBuffer((int)finishbufflist[i]);
                    }
                }
            }
        }
    }

    private void DoEvent_FireEvent(FireEvent e)
    {
        if (e.fireUnit != null)
        {
            // The attack sound plays before the bullet is spawned, and buffers that end on firing
            // are cleared after it, so they are still in place while AddFire loads the bullet.
            e.fireUnit.PlayAttackSound();
        }
        AddFire<Bullet>(e);
        CheckFireFinishBuffer(e.fireUnit);
    }

    private void DoEvent_DamageEvent(DamageEvent e)
    {
        DamageUnit unit = e.damageTarget;
        // Targets that are null or already flagged Remove are skipped entirely: no hurt, no Lua
        // calls, no OnEventFinished and no DeleteEvent.
        if (unit != null && !unit.Remove)
        {
            // The returned hp is forwarded to Lua only for units that ask for hurt notices; a
            // death notice follows whenever IsDie is true after the hit.
            float hp = unit.Hurt(e);

            if(unit.IsNeedNotifyHurt)
            {
                _luaBridge.Invoke("OnDamageUnitHurt", unit, hp);
            }
            if (unit.IsDie)
            {
                _luaBridge.Invoke("OnDamageUnitDie", unit);
            }
            OnEventFinished(e);
            DeleteEvent(e);
        }
    }
    private void DoEvent_SkillBufferEvent(SkillBufferEvent e)
    {
        DamageUnit unit = e.unit;
        // Like damage events, events whose unit is null or removed are skipped and not returned to
        // the pool.
        if (unit != null && !unit.Remove)
        {
            //设置buffer
            switch (e.bufferType)
            {
                case HitEffectType.buffer:
                    {
                        // The buffer level is taken from the skill's level id, not from a field of
                        // the event.
                        unit.SetBuffer((int)e.bufferid, (int)DataManager.LevelID2Level(e.skillid), e.bufferPos);
                    }
                    break;
                case HitEffectType.shakecamera:
                    {
                        SceneCameraControl.PlayAnimation("Shake");
                    }
                    break;
            }
            DeleteEvent(e);
        }
    }

    private void DoEvent_UseSkillEvent(UseSkillEvent e)
    {
        uint skillid = e.skillid;
        // Casts through the focus camera sequence and takes the skill's energy cost right away;
        // SubEnergy clamps at zero.
        CameraFocusOn(skillid);
        SubEnergy(DataManager.GetSkillBaseByLevelID(skillid).need_energy);
        OnEventFinished(e);
        DeleteEvent(e);
    }

    private void DOEvent_UnitTriggerEvent(UnitTriggerEvent e)
    {
        DamageUnit unit = e.unit;
        // The event is finished and returned to the pool even when the unit is gone; only the
        // trigger itself is skipped.
        if (unit != null)
        {
            UnitTriggerItem info = new UnitTriggerItem();
            info.bufferid = e.bufferid;
            info.level = e.level;
            info.targetType = e.targetType;
            unit.PullUnitTrigger(info);
        }
        OnEventFinished(e);
        DeleteEvent(e);
    }

    private void DOEvent_PFLeaveEvent(PFLeaveEvent e)
    {
        PlaneFormation PF = GetPlaneFormation((int)e.PF_id);
        if (PF != null)
        {
            // Unknown formation ids are ignored; the formation's own logic acts on RequireLeave.
            PF.attackState = PlaneFormation.AttackState.RequireLeave;
        }
        OnEventFinished(e);
        DeleteEvent(e);
    }

    public void RequireLeave(uint pf_id)
    {
        // Leaving is queued as an event rather than applied directly, so it goes through the same
        // tick order as every other event.
        PFLeaveEvent e = NewEvent<PFLeaveEvent>();
        e.PF_id = pf_id;
        AddEvent(e);
    }

    #region 加载
    protected override void OnInit()
    {
        GalvaTra.UnityAllSceneSingleton<MapScene>.Create();
        // The route layer is created without a parent before base.OnInit runs.
        _routeLayer = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(null).transform;
        _routeLayer.name = "RouteLayer";
        base.OnInit();
    }

    protected override void OnUnload()
    {
        // Tears down the units and the event pools first, then the mesh groups, effect pool data
        // and sound bundle that LoadSceneAsync set up.
        RemoveAllShip();
        RemoveAllPlane();
        eventPools.Clear();
        GalvaTra.UnityAllSceneSingleton<MeshCombineManager>.Instance.RemoveMeshGroup("ShipOutlines");
        GalvaTra.UnityAllSceneSingleton<MeshCombineManager>.Instance.RemoveMeshGroup("ShipShadows");
        GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.ClearPoolData(GameObjectType.GOT_Effect, "Prefabs/Effects/Battle");
        GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.UnloadAllAssetsInAssetBundle("sounds/attack.xab");
        base.OnUnload();
    }

    protected override bool OnLoadScene()
    {
        // Loading continues in LoadSceneAsync; this method returns false as soon as the coroutine
        // starts.
        StartCoroutine(LoadSceneAsync());
        return false;
    }

    // 回调函数到此阶段主要是需要从编辑器中的设定信息中取得
    public override void AfterSceneLoad()
    {
        // Registers the camera shake clip as "Shake", which DoEvent_SkillBufferEvent plays for
        // shakecamera effects.
        SceneCameraControl.AddAnimation("Camera_Shake.anim", "Shake");//加载射击震动动画
        base.AfterSceneLoad();
    }

    void LoadLights() 
    {
        // The HOME ship status uses the home light prefab; every other status uses the attack
        // light.
        string lightPath = string.Empty;
        //出击场景完全不一样
        if (_shipstatus_selected == SHIP_STATUS.HOME)
        {
            lightPath = "Prefabs/ScriptConfig/HomeLight.prefab";
        }
        else
        {
            lightPath = "Prefabs/ScriptConfig/AttackLight_front.prefab";
        }
        GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(gameObject, lightPath);
    }

    void PreloadMagic(skill.magic_item magicData)
    {
        // Preload counts differ per part; start effects go through PreloadBattleEffect, so bare
        // names resolve under the Battle effects folder.
        PreloadEffect(magicData.prefab, 10);
        PreloadBattleEffect(magicData.start_effect, 8);
        PreloadEffect(magicData.hit_effect, 10);
        PreloadEffect(magicData.hit_water_effect, 10);
    }

    void PreloadSkillPrefabs(uint skillid)
    {
        // A magic id of 0 means the skill has no magic row. The buffer parts of the skill's base
        // row are preloaded either way.
        uint magicid = DataManager.GetSkillBaseByLevelID(skillid).magic_id;
        if (magicid != 0)
        {
            skill.magic_item magicData = DataManager.skill_magic[magicid];
            PreloadMagic(magicData);
            //如果有鱼雷的话
            if (magicData.torpedo_base_id != 0)
            {
                // The torpedo row is chosen by combining the torpedo base id with this skill's
                // level, so a level-3 skill preloads the level-3 torpedo.
                uint torpedoLevelid = DataManager.BaseID2LevelID(magicData.torpedo_base_id, DataManager.LevelID2Level(skillid));
                torpedo.levelup_item torpedoData = DataManager.torpedo_levelup[torpedoLevelid];
                uint magicid2 = torpedoData.magic_id;
                if (magicid2 != 0)
                {
                    PreloadMagic(DataManager.skill_magic[magicid2]);
                }
                // Recursing into the torpedo's own skill is skipped only when it names this same
                // skill id.
                if (torpedoData.skill_levelup != 0 && torpedoData.skill_levelup != skillid)
                {
                    //递归预加载鱼雷技能
                    PreloadSkillPrefabs(torpedoData.skill_levelup);
                }
            }
        }
        skill.base_item baseData = DataManager.skill_base[DataManager.LevelID2BaseID(skillid)];
        PreloadSkillEffectBufferPrefabs(baseData.hit_effect);
        PreloadSkillEffectBufferPrefabs(baseData.damage_effect);
        PreloadSkillBufferPrefabs(baseData.buffer);
    }

    void PreloadSkillEffectBufferPrefabs(string strEffect)
    {
        if (strEffect != string.Empty)
        {
            // Each comma-separated entry must have exactly three '_' fields, and the middle one is
            // a buffer id. For example, "1_205_3" preloads buffer 205; entries of other shapes are
            // ignored.
            string[] effects = strEffect.Split(',');
            for (int i = 0; i < effects.Length; ++i)
            {
                string str = effects[i];
                string[] items = str.Split('_');
                if (items.Length == 3)
                {
                    PreloadSkillBufferPrefabs(System.Convert.ToUInt32(items[1]));
                }
            }
        }
    }

    void PreloadSkillBufferPrefabs(string strEffect)
    {
        if (strEffect != string.Empty)
        {
            // Only strings with exactly five '_' fields count, and the fifth one is the buffer id.
            // For example, "a_b_c_d_77" preloads buffer 77.
            string[] items = strEffect.Split('_');
            if (items.Length == 5)
            {
                PreloadSkillBufferPrefabs(System.Convert.ToUInt32(items[4]));
            }
        }
    }

    void PreloadSkillBufferPrefabs(uint id)
    {
        // Unknown buffer ids are ignored. A non-zero magic ring id preloads that ring's prefab
        // three times.
        if (DataManager.skill_buffer.ContainsKey(id))
        {
            skill.buffer_item buffitem = DataManager.skill_buffer[id];
            if (buffitem.magic_ring_id != 0)
            {
                skill.magic_ring_item item = DataManager.magic_ring[(uint)buffitem.magic_ring_id];
                PreloadEffect(item.prefab, 3);
            }
            if (buffitem.effect != string.Empty)
            {
                // Only the first ';' entry is read. It must be "key=value", and the value must
                // split into three '_' fields; when the first field is the simulatemagic or
                // dodamage type, the third field is a skill id that is preloaded recursively.
                string[] effects = buffitem.effect.Split(';');
                if (effects.Length > 0)
                {
                    string[] items = effects[0].Split('=');
                    if (items.Length == 2)
                    {

                        string[] item = items[1].Split('_');
                        if (item.Length == 3)
                        {
                            uint type = System.Convert.ToUInt32(item[0]);
                            if (type == (uint)HitEffectType.simulatemagic || type == (uint)HitEffectType.dodamage)
                            {
                                PreloadSkillPrefabs(System.Convert.ToUInt32(item[2]));
                            }
                        }
                    }
                }
            }
        }
    }

    void PreloadOtherPrefabs()
    {
        //舰船爆炸预加载
        GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.PreloadGameObject("Prefabs/Effects/Battle/All_Battleship_Eff_Die01.prefab", 10);
        GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.PreloadGameObject("Prefabs/Effects/Battle/All_Battleship_Eff_Die02.prefab", 20);
        GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.PreloadGameObject("Prefabs/Effects/Battle/All_Battleship_Eff_Die03.prefab", 1);
        //中弹爆炸
        GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.PreloadGameObject("Prefabs/Effects/Battle/Bomb_Eff_Attacked.prefab", 8);
        //锁定框，拖尾
        GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.PreloadGameObject("Prefabs/Effects/Battle/TargetIdicator.prefab", 40);
        GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.PreloadGameObject("Prefabs/Effects/Battle/Loop.prefab", 20);
        //轨道小箭头
        GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.PreloadGameObject("Prefabs/Effects/Battle/ArrowIndicator.prefab", 1);
        //战机航线
        GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.PreloadGameObject("Prefabs/Effects/attackplane/All_Scene_Eff_Route_HeavyBomber.prefab", 3);
        GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.PreloadGameObject("Prefabs/Effects/Battle/drag_skill.prefab", 1);
        GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.PreloadGameObject("Prefabs/Effects/Battle/All_Battleship_Eff_Die_Wave.prefab", 5);
        GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.PreloadGameObject("Prefabs/Effects/Battle/Firebomb_Eff_Fire.prefab", 10);
        //鱼雷尾迹
        GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.PreloadGameObject("Prefabs/Effects/Battle/TorpedoTrack.prefab", 4);
        //技能UI
        {
            //相机
            GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.PreloadGameObject("2D/Gui/AimCamera.prefab", 1);
            //技能释放光效
            GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.PreloadGameObject("Prefabs/UIEffects/ShineStar/ShineStar.prefab", 3);
        }
         //battle UI
        {
            //buff acquire effect
            GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.PreloadGameObject("2D/Gui/UIFlyBuffIcon.prefab", 10);
            //屏幕中间文字漂浮界面
            GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.PreloadGameObject("2D/Gui/UINotice.prefab", 1);
            //攻击结束后的结果界面
            GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.PreloadGameObject("2D/Gui/UIAttackResult.prefab", 1);
            GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.PreloadGameObject("2D/Gui/UIHeader.prefab", 60);
        }
        //技能舰船预加载
        PreloadShipPrefabs(ConstTable.SKillShipLevelID);
    }

    /// <summary>
    /// Needs AirShip and a levelup row for its ship id; otherwise no hero skills are preloaded.
    /// </summary>
    void PreloadHeroSkillPrefabs()
    {
        if (AirShip != null && DataManager.battleship_model_levelup.ContainsKey(AirShip.shipInfo.id))
        {
            List<uint> skillids = GetHeroSkills(AirShip.shipInfo.id);
            for (int i = 0; i < skillids.Count; ++i)
            {
                PreloadSkillPrefabs(skillids[i]);
            }
        }
    }

    void PreloadPlanePrefabs(PBCommon.unlockPlaneInfo plane)
    {
        // Planes whose base row is missing are skipped, including their skills.
        uint leveid = plane.planeId;
        uint baseid = DataManager.LevelID2BaseID(leveid);
        if(DataManager.plane_base.ContainsKey(baseid))
        {
            global::plane.base_item baseData = DataManager.plane_base[baseid];
            PreloadEffect(baseData.die_effect_prefab, 5);
            if (baseData.attack_prefab != string.Empty)
            {
                GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.PreloadGameObject(string.Format("Prefabs/3D/plane/{0}.prefab", baseData.attack_prefab), 5);
            }
            //编队
            if (baseData.formation_prefab != string.Empty)
            {
                GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.PreloadGameObject(baseData.formation_prefab + ".prefab", 1);
            }
            //飞机所带技能预加载
            for (int j = 0; j < plane.skillInfos.Count; ++j)
            {
                PBCommon.skill_info skillInfo = plane.skillInfos[j];
                PreloadSkillPrefabs(skillInfo.id);
            }
        }
    }

    /// <summary>
    /// Empty names are skipped. Names that contain "Prefabs" are used as full paths; any other name
    /// is looked up in the effects folder. For example, "Boom" becomes
    /// "Prefabs/Effects/Boom.prefab".
    /// </summary>
    void PreloadEffect(string effect, int count = 1)
    {
        if (effect != string.Empty)
        {
            if (effect.IndexOf("Prefabs") == -1)
                GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.PreloadGameObject(string.Format("Prefabs/Effects/{0}.prefab", effect), count);
            else
                GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.PreloadGameObject(string.Format("{0}.prefab", effect), count);
        }
    }

    //只能加载战斗场景的特效
    void PreloadBattleEffect(string effect, int count = 1)
    {
        if (effect != string.Empty)
        {
            if (effect.IndexOf("Prefabs") == -1)
                GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.PreloadGameObject(string.Format("Prefabs/Effects/Battle/{0}.prefab", effect), count);
            else
                GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.PreloadGameObject(string.Format("{0}.prefab", effect), count);
        }
    }

    void PreloadCannon(uint cannonid)
    {
        // Preloads the cannon's skill from its levelup row, then the death effect and, if one is
        // named, the wreckage prefab from its base row.
        PreloadSkillPrefabs(DataManager.artillery_levelup[cannonid].skill_level_id);
        artillery.base_item item = DataManager.artillery_base[DataManager.LevelID2BaseID(cannonid)];
        PreloadEffect(item.die_effect_prefab);
        if (item.wreckage_prefab != string.Empty)
        {
            GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.PreloadGameObject(string.Format("Prefabs/3D/cannon/{0}.prefab", item.wreckage_prefab));
        }
    }
    void PreloadShipPrefabs(uint shipid)
    {
        // Loads the ship model and its outline. Batteries are then scanned from level 1 upward and
        // the scan stops at the first missing battery id, with at most 99 levels.
        battleship.ship_base_item info = DataManager.battleship_ship_base[DataManager.LevelID2BaseID(shipid)];
        GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.PreloadGameObject(string.Format("Prefabs/3D/ship/{0}.prefab", info.prefab));
        
        PreloadEffect(info.outline_prefab);

        uint baseLevelID = DataManager.LevelID2BaseID(shipid);
        for (uint level = 1; level < 100; ++level)
        {
            uint batteryid = DataManager.BaseID2LevelID(baseLevelID, level);
            if (DataManager.battleship_battery.ContainsKey(batteryid))
            {
                battleship.battery_item itemB = DataManager.battleship_battery[batteryid];
                PreloadCannon(itemB.default_artillery);
            }
            else
            {
                break;
            }
        }
    }
    /// <summary>
    /// Unlike the single-argument version this does not load the ship model; it preloads the
    /// mounted main guns, then the default artillery of batteries whose type is Artillery.
    /// </summary>
    void PreloadShipPrefabs(uint shipid, List<PBCommon.maingun_info> mainguns)
    {
        int i;
        for (i = 0; i < mainguns.Count; ++i)
        {
            PreloadCannon(mainguns[i].gunid);
        }

        uint baseLevelID = DataManager.LevelID2BaseID(shipid);
        for (uint level = 1; level < 100; ++level)
        {
            uint batteryid = DataManager.BaseID2LevelID(baseLevelID, level);
            if (DataManager.battleship_battery.ContainsKey(batteryid))
            {
                battleship.battery_item itemB = DataManager.battleship_battery[batteryid];
                if (itemB.type == (uint)BatteryType.Artillery)
                {
                    PreloadCannon(itemB.default_artillery);
                }
            }
            else
            {
                break;
            }
        }
    }

    void PreloadShipPrefabs(PBCommon.ship_info shipInfo)
    {
        PreloadShipPrefabs(shipInfo.id, shipInfo.mainguns);
    }

    void PreloadShipPrefabs(PBCommon.ship_other_info oshipInfo)
    {
        PreloadShipPrefabs(oshipInfo.ship.id, oshipInfo.ship.mainguns);
    }

    void PreloadAttackPrefabs()
    {
        // General effects and hero skills come first, then the home airship, every ship, every
        // other ship, and finally the planes.
        PreloadOtherPrefabs();
        PreloadHeroSkillPrefabs();
        PreloadShipPrefabs(HomeInfo.airship.shipInfo);
        
        int i;
        for (i = 0; i < HomeInfo.ships.Count; ++i)
        {
            PreloadShipPrefabs(HomeInfo.ships[i]);
        }
        for (i = 0; i < HomeInfo.oships.Count; ++i)
        {
            PreloadShipPrefabs(HomeInfo.oships[i]);
        }
        List<unlockPlaneInfo> planes = AirShip.unlockPlanes;
        List<uint> installed = HelperTool.GetTempList<uint>();
        // A plane type counts as installed when its hangar holds at least one plane and fire is
        // zero or less. For example, a hangar of planeId 301 with num 2 and fire 0 qualifies.
        for (int i2 = 0; i2 < AirShip.hangars.Count; ++i2)
        {
            hangar_info item = AirShip.hangars[i2];
            if (item.num > 0 && item.fire <= 0)
            {
                installed.Add(item.planeId);
            }
        }
        for (int i1 = 0; i1 < planes.Count; ++i1)
        {
            // Only unlocked planes marked isUse and found among the installed ids are preloaded; a
            // planeId listed twice in installed still preloads once.
            if (planes[i1].isUse)
            {
                bool installPlane = false;
                for (int i2 = 0; i2 < installed.Count; ++i2)
                {
                    if (installed[i2] == planes[i1].planeId)
                    {
                        installPlane = true;
                    }
                }
                if (installPlane)
                {
                    PreloadPlanePrefabs(planes[i1]);
                }
            }
        }        
    }
    protected void StartAircraftDieCamera()
    {
        // Sets OverAnim first so no fight result is shown while the death camera plays; manual
        // camera control is switched off and the view moves to the carrier with a 60° field of
        // view.
        GameAniOver();
        SceneCameraControl.EnableControl = false;
        SceneCameraControl.transform.position = GetAirCraftCarrier().transform.position;
        SceneCameraControl.cameraT.GetComponent<Camera>().fieldOfView = 60.0f;
        GameObject camgo = SceneCameraControl.cameraAxisT.gameObject;
        string dieCameraName = "GameOver";
        Animation ani = camgo.GetComponent<Animation>();
        // The Animation, its clip and the UnitAnimation handler are added only once per camera
        // object. Later calls just replay the clip, and the handler calls
        // OnAirCraftDieCameraFinish when the "Game_Over_Camera_End" event fires.
        if (ani == null)
        {
            ani = camgo.AddComponent<Animation>();
            ani.AddClip(GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.LoadAsset<AnimationClip>("Common/Animations/Shared/Camera_Over_Ani_1.anim"), dieCameraName);
            UnitAnimation unitAni = camgo.AddComponent<UnitAnimation>();
            if (unitAni != null)
            {
                unitAni.Handler = delegate(GameObject airShip, string name)
                {
                    if (name == "Game_Over_Camera_End")
                    {
                        OnAirCraftDieCameraFinish();
                    }
                };
            }
        }
        ani.Play(dieCameraName);
    }

    protected virtual void OnAirCraftDieCameraFinish()
    {
    }

    public void SetupSkyBox(bool flag)
    {
        // Only turns the loaded material on or off; no other render settings change.
        if (flag)
        {
            RenderSettings.skybox = _SkyBoxMaterial;
        }
        else
        {
            RenderSettings.skybox = null;
        }
    }

    System.Collections.IEnumerator LoadBaseScene()
    {
        if (_shipstatus_selected == SHIP_STATUS.HOME)
        {
            // In HOME status three random-area maps are stacked along z at -DefaultMapheight, 0
            // and +DefaultMapheight.
            _preMaplayer = GalvaTra.UnityAllSceneSingleton<MapManager>.Instance.CreateMapWithRandomArea(null, 1).transform;
            _preMaplayer.localPosition = new Vector3(0, 0, - ConstTable.DefaultMapheight);

            _mapLayer = GalvaTra.UnityAllSceneSingleton<MapManager>.Instance.CreateMapWithRandomArea(null, 1).transform;

            _nextMaplayer = GalvaTra.UnityAllSceneSingleton<MapManager>.Instance.CreateMapWithRandomArea(null, 1).transform;
            _nextMaplayer.localPosition = new Vector3(0, 0, ConstTable.DefaultMapheight);

            // The first configured random area type is used when a config manager with at least
            // one type exists; otherwise Shallow.
            AreaType firstType = AreaType.Shallow;
            if(GalvaTra.UnityAllSceneSingleton<CommonConfigManager>.Instance && GalvaTra.UnityAllSceneSingleton<CommonConfigManager>.Instance.RandomAreaTypes.Count > 0)
            {
                firstType = GalvaTra.UnityAllSceneSingleton<CommonConfigManager>.Instance.RandomAreaTypes[0];
            }
            //设置区域大小
            SetAreaMapSizeData(_preMaplayer, firstType);
            //设置区域类型信息
            SetAreaAttribute();
            SetAreaMapSizeData(_mapLayer, firstType);
            SetAreaMapSizeData(_nextMaplayer, _currentMapInfo._type);
        }
        else if (sceneMapID != 0)
        {
            // Non-home scenes use the given map id, or the default attack map when sceneMapID is
            // 0.
            _mapLayer = GalvaTra.UnityAllSceneSingleton<MapManager>.Instance.CreateAttackMap(sceneMapID).transform;
        }
        else
        {
            _mapLayer = GalvaTra.UnityAllSceneSingleton<MapManager>.Instance.CreateAttackMap().transform;
        }
        GalvaTra.UnityAllSceneSingleton<MapScene>.Instance.LoadBakeInfo("HomeSceneLightMap");

        // The sky stays off until a skill focus turns it on; the material is only loaded here for
        // that later use.
        RenderSettings.skybox = null;
        _SkyBoxMaterial = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetAsset<Material>("Common/Materials/DaySunPeakSummersky/Day Sun Peak Summersky_Normal.mat");
        // Static batching of the map layer happens after all map children exist.
        StaticBatchingUtility.Combine(_mapLayer.gameObject);
        yield return null;
    }

    System.Collections.IEnumerator LoadSceneAsync()
    {
        // 清理层级
        GalvaTra.UnityAllSceneSingleton<MapManager>.Instance.Clear();
        // 初始化部分
        GalvaTra.UnityAllSceneSingleton<MeshCombineManager>.Instance.CreateMeshGroup("ShipOutlines");
        GalvaTra.UnityAllSceneSingleton<MeshCombineManager>.Instance.CreateMeshGroup("ShipShadows");
        GalvaTra.UnityAllSceneSingleton<MaterialManager>.Instance.CleanCannonMaterials();
        GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.RemoveAllUnusedAssets();
        // HOME status always uses the home camera. Otherwise a special path from the scene manager
        // wins, and the default attack camera is used when that path is empty.
        string cameraPath = GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance.SpecailCameraPath;
        if (_shipstatus_selected == SHIP_STATUS.HOME)
        {
            cameraPath = "Prefabs/ScriptConfig/HomeCameraControl.prefab";
        }
        else if (cameraPath == string.Empty)
        {
            // 默认的空中相机控制
            cameraPath = "Prefabs/ScriptConfig/CameraControlAttack.prefab";
        }
        GameObject cameraCtrl = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(gameObject, cameraPath);
        SceneCameraControl = cameraCtrl.GetComponent<CameraControl>();
        // 默认Camera设定下我们仍然不想让UI层储存物体被渲染出来
        Camera sceneCamera = SceneCameraControl.cameraT.GetComponent<Camera>();
        // Clears exactly the UI and UI-out layer bits from the scene camera's mask and keeps every
        // other layer.
        sceneCamera.cullingMask = sceneCamera.cullingMask & ~(LayerManager.UIMask | LayerManager.UIOutMask);
        UseSceneCamera(null, "main");

        // Each stage reports progress out of 100 (10, 40, 60, 80, 90, 100) and yields a frame so
        // the loading state can update.
        GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance.UpdateLoadingState(10, 100);
        yield return null;
        // 地形地貌设定
        yield return StartCoroutine(LoadBaseScene());

        GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance.UpdateLoadingState(40, 100);
        yield return null;

        // Started without being awaited, so it runs until its first yield and then continues
        // alongside the remaining stages.
        StartCoroutine(LoadShipFormation());
        
        GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance.UpdateLoadingState(60, 100);
        yield return null;
        // 战斗特有资源预加载
        PreloadAttackPrefabs();

        GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance.UpdateLoadingState(80, 100);
        yield return null;
        //提前加载所有的音效
        GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.LoadAllAssetsInAssetBundle("sounds/attack.xab"); 
        GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance.UpdateLoadingState(90, 100);
        yield return null;

        LoadLights();
        GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance.UpdateLoadingState(100, 100);
        yield return null;
    }
    #endregion

    public void ShowPlaneById(uint id)
    {
        // Clears the display and any skill focus camera before adding new models.
        deleteModule();
        DestoryCamera();
        
        for (int i = 0; i < battleplanes.Count; i++)
        {
            BattlePlane temp = battleplanes[i];
            if (temp.PlaneData.planeId == id)
            {
                GameObject RenderTexture = GameObject.Find("AttResultCamera/RenderTexture");
                // The base row is found by integer division of the id by 100; for example, 10103 /
                // 100 gives row 101. Each recorded plane of that id is shown scaled by
                // scale_recruit.
                float scale = DataManager.plane_base[id / 100].scale_recruit;
                BattlePlane curplane = AddBattleUnit<BattlePlane>(RenderTexture.transform);
                curplane.LoadShowUnit(temp.PlaneData);
                curplane.transform.SetParent(RenderTexture.transform);
                curplane.transform.localScale = new Vector3(scale, scale, scale);
                curplane.SetMaterial(MaterialType.Shown);
                // The model goes to the SkillShip layer so only the display camera renders it.
                HelperTool.SetLayerRecursively(LayerManager.SkillShip, curplane.transform);
            }
        }

        //随机展示一架出现过的飞机
        if (id == 1 && battleplanes.Count > 0)
        {
            int randomIdx = UnityEngine.Random.Range(0, battleplanes.Count);
            float scale1 = DataManager.plane_base[battleplanes[randomIdx].PlaneData.planeId / 100].scale_recruit;
            GameObject RenderTexture = GameObject.Find("AttResultCamera/RenderTexture");
            BattlePlane curplane = AddBattleUnit<BattlePlane>(RenderTexture.transform);
            curplane.LoadUnit(battleplanes[randomIdx].PlaneData);
            curplane.transform.SetParent(RenderTexture.transform);
            curplane.transform.localScale = new Vector3(scale1, scale1, scale1);
            curplane.SetMaterial(MaterialType.Shown);
            HelperTool.SetLayerRecursively(LayerManager.SkillShip, curplane.transform);
        }
        //用完之后清空
        battleplanes.Clear();
    }

    //展示舰船
    public void ShowShipByUuid(uint id)
    {
        deleteModule();
        DestoryCamera();
        

        for (int i = 0; i < battleShips.Count; i++)
        {
            BattleShip temp = battleShips[i];
            PBCommon.ship_info info = temp.ShipData;
            // Ships without ShipData are cast to AircraftCarrier and take their info from the
            // carrier data; any other type with no data would fail the cast.
            if (info == null)
            {
                AircraftCarrier ac = (AircraftCarrier)temp;
                info = ac.AircraftCarrierData.shipInfo;
            }

            if (info.uuid == id)
            {
                GameObject RenderTexture = GameObject.Find("AttResultCamera/RenderTexture");

                UnityEngine.UI.RawImage image = (UnityEngine.UI.RawImage)GameObject.Find("AttResultCamera/UI/RawImage").GetComponent<RawImage>();
                RectTransform rt = image.rectTransform();
                // The display image is set to 400 by 250 before the ship is added.
                rt.sizeDelta = new Vector2(400, 250);

                float scale = DataManager.battleship_ship_base[info.id / 100].scale_recruit;
                BattleShip curship = AddBattleUnit<BattleShip>(RenderTexture.transform);
                curship.LoadUnit(info);
                curship.transform.SetParent(RenderTexture.transform);
                curship.transform.localScale = new Vector3(scale, scale, scale);
                // The outline is hidden so only the ship model shows on the render texture.
                if (curship._outline != null)
                {
                    curship._outline.gameObject.SetActive(false);
                }
                curship.SetMaterial(MaterialType.Shown);
                HelperTool.SetLayerRecursively(LayerManager.SkillShip, curship.transform);
            }
        }
        //用完之后清空
        battleShips.Clear();
    }

    //清空展示区
    public void deleteModule()
    {
        GameObject RenderTexture = GameObject.Find("AttResultCamera/RenderTexture");

        // The first two children of the render-texture root are kept and every later child is
        // destroyed. Unity defers Destroy to the end of the frame, so childCount and the child
        // indexes stay stable during the loop.
        for (int i = 0, iMax = RenderTexture.transform.childCount; i < iMax; i++)
        {
            if (i >= 2)
            {
                Transform childTF = RenderTexture.transform.GetChild(i);
                if (childTF)
                {
                    UObject.Destroy(childTF.gameObject);
                }
            }
        }
    }
};
