/*
 * Manages one ship unit: it loads the ship's table data, model, scene effects and cannons, then
 * drives the ship's behaviour on each fixed tick in several scenes. LoadUnit(object) stores the
 * server ship info and id first, then LoadUnit(id, position) builds the model under this object,
 * sets HP, attaches effects that depend on the scene, and creates a Cannon for each child of the
 * model's Dummy node. Most combat, selection and upgrade methods then work over that cannon list.
 * FixedRun runs island shooting in the home scene, ticks and prunes cannons in battle-event
 * scenes, and steps a two-phase chimney smoke cycle. Death goes through OnDie, which releases
 * effects and starts a blast coroutine that can end by damaging the attack scene's aircraft
 * carrier.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using GalvaTra;
using DG.Tweening;

public class BattleShip : DamageUnit, AnimationEventHandler
{
    /// <summary>
    /// Resolved lazily from the SceneManager's current scene by several methods when still null; it
    /// stays null if the current scene is not a BattleScene.
    /// </summary>
    protected BattleScene _battleScene = null;

    /// <summary>
    /// Grid footprint copied from the model table in LoadUnit; the height also feeds the sailing
    /// distance and the random island aim radius.
    /// </summary>
    protected uint _gridWidth;
    protected uint _gridHeight;

    protected battleship.ship_base_item   _baseData;
    protected battleship.ship_model_item  _modelData;
    protected battleship.model_levelup_item _modelLevelupData;

    /// <summary>
    /// Cannons owned by this ship: SetCannon appends them, and RemoveCannon both drops them from
    /// the list and calls their DeleteThis.
    /// </summary>
    private List<Cannon> _allCannon = new List<Cannon>();

    /// <summary>
    /// Filled from the children of the model's "BlastPoint" node; the death sequence uses the last
    /// entry for the big blast and earlier ones for small blasts.
    /// </summary>
    private List<Transform> _blastPoint = new List<Transform>();
    private List<Transform> _firePoint = new List<Transform>();

    /// <summary>
    /// Set by LoadUnit(object) before LoadUnit(id, position) runs, because the latter reads hpPer
    /// from it to set the current HP.
    /// </summary>
    protected PBCommon.ship_info _shipData;

    protected PBCommon.ship_other_info _otherShipData;

    public bool IsSkillShip = false;
    public MeshFilter GridMeshFilter = null;
    public GridColor ShipGridColor;

    /// <summary>
    /// Restraint coefficients keyed by attacking plane type, filled by LoadRestraintCoefficient in
    /// LoadUnit in every scene except Factory.
    /// </summary>
    private Dictionary<uint, float> _restraintInfos = new Dictionary<uint, float>();

    public List<Cannon> AllCannon
    {
        get
        {
            return _allCannon;
        }
    }

    public List<Transform> FirePoint
    {
        get { return _firePoint; }
    }

    public battleship.ship_base_item BaseData
    {
        get { return _baseData; }
    }

    public battleship.ship_model_item ModelData
    {
        get { return _modelData; }
    }
    public battleship.model_levelup_item ModelLevelupData
    {
        get { return _modelLevelupData; }
    }

    /// <summary>
    /// Returns the level-up id, except that while the guide is enabled any ship whose base id maps
    /// to 14 reports the fixed id 1402, matching the object name LoadUnit(object) gives it.
    /// </summary>
    public uint GetLevelupID()
    {
        if (GuideObject.EnableGuide && DataManager.LevelID2BaseID(_modelLevelupData.id) == 14)
        {
            return 1402;
        }

        return _modelLevelupData.id;
    }
    
   public override string UnitName
    {
        get { return _baseData.name; }
    }

    public PBCommon.ship_info ShipData
    {
        get { return _shipData; }
    }


    public PBCommon.ship_other_info OtherShipData
    {
        get { return _otherShipData; }
        set { _otherShipData=value; }
    }

    /// <summary>
    /// A ship counts as another player's ship exactly when other-ship info has been assigned.
    /// </summary>
    public bool IsOtherShip()
    {
        return _otherShipData != null;
    }

    protected BattleUnit _unit;

    //定时器的头信息
    protected BattleHeader _timeHeader = null;

    /// <summary>
    /// Fixed time of the last hurt animation; OnHurtEffect only sums damage taken since this
    /// moment.
    /// </summary>
    private float _hurtAnimStatisticsTime = 0f;
    public bool isDraging = false;

    GameObject _fastSmoke = null;
    GameObject _slowSmoke = null;

    ParticleSystem _fastParticleSystem = null;
    ParticleSystem _slowParticleSystem = null;
    GameObject _fastWave = null;
    GameObject _slowWave = null;
    public GameObject _outline = null;
    /// <summary>
    /// True while the ship is in fast mode; SetWaveAndSmoke changes it, and Smoke and the delayed
    /// smoke coroutine read it to decide whether the fast plume is visible.
    /// </summary>
    private bool _setSmokeWave = false;
    GameObject _selectEffect = null;
    GameObject _waterShadow = null;

    GameObject _levelupEffect = null;
    public bool canSmokeButNot = false;
    /// <summary>
    /// Set by UpdateShootStatus when at least one queued island hit is still current; it tells the
    /// cannons whether they shoot at it.
    /// </summary>
    private bool _canShootIsland = false;

    /// <summary>
    /// Fixed time of the last random aim point, so ShootIslandRun picks a new one at most once per
    /// rotate_deltatime.
    /// </summary>
    private float _lastRotateTime = 0;
    private HitInfo _curHitInfo = null;

    //移动
    private float _timer = 0;
    /// <summary>
    /// Sailing state used by Run; LoadUnit sets its distance and acceleration in the home scene,
    /// and in the attack scene with normal status.
    /// </summary>
    private ShipMoveInfo _moveInfo = new ShipMoveInfo();


    private float _timerCannon = 0;

    private float _curDistanceToHitPos = 0;

    public uint GridWidth
    {
        get
        {
            return _gridWidth;
        }
    }

    public uint GridHeight
    {
        get
        {
            return _gridHeight;
        }
    }

    public ShipMoveInfo MoveInfo
    {
        get
        {
            return _moveInfo;
        }
    }

    public BattleUnit Unit
    {
        get { return _unit; }
        set { _unit = value; }
    }

    public BattleHeader TimeHeader
    {
        get
        {
            return _timeHeader;
        }
        set
        {
            _timeHeader = value;
        }
    }

    public ShipType GetShipType()
    {
        return (ShipType)_baseData.type;
    }

    public bool IsAircraftCarrier()
    {
        return GetShipType() == ShipType.AircraftCarrier;
    }

    public bool IsBattleShip()
    {
        return GetShipType() == ShipType.BattleShip;
    }

    public bool IsDestroyer()
    {
        return GetShipType() == ShipType.Destroyer;
    }

    public bool IsCruiser()
    {
        return GetShipType() == ShipType.Cruiser;
    }

    public bool IsSupplyShip()
    {
        return GetShipType() == ShipType.SupplyShip;
    }

    /// <summary>
    /// The ship counts as selected if its base unit state says so or any non-null cannon reports
    /// selection, so choosing a single gun still marks the ship.
    /// </summary>
    public override bool InSelectedState()
    {
        bool result = base.InSelectedState();
        if(result)
        {
            return true;
        }

        for (int i = 0; i < _allCannon.Count; i++)
        {
            if (_allCannon[i] != null)
            {
                if (_allCannon[i].InSelectedState())
                {
                    return true;
                }    
            }
        }
        return false;
    }

    public float CurDistanceToHitPos { get { return _curDistanceToHitPos; } }

    #region 特殊表现

    /// <summary>
    /// Caches the world-space distance from the ship to a hit position; CurDistanceToHitPos returns
    /// it later.
    /// </summary>
    public void SetCurDistanceToHItPos(Vector3 hitPos)
    {
        _curDistanceToHitPos = Vector3.Distance(hitPos, transform.position);
    }

    /// <summary>
    /// Marks every main-type cannon as target-selected, whether or not it is alive, and never
    /// clears the mark here.
    /// </summary>
    public void BlinkingMainCannon()
    {
        for (int i = 0; i < _allCannon.Count; ++i)
        {
            Cannon cannon = _allCannon[i];
            if (cannon.BaseData.type == (uint)CannonType.Main)
            {
                cannon.SetTargetSelected(true);
            }
        }
    }

    /// <summary>
    /// Acts only when the fast/slow mode actually changes. The new mode is stored even while the
    /// component is inactive, but the smoke coroutine only starts when the component is active.
    /// </summary>
    public void SetWaveAndSmoke(bool isFast)
    {
        if (isFast != _setSmokeWave)
        {
            _setSmokeWave = isFast;
            if (isActiveAndEnabled == false)
            {
                return;
            }
            StartCoroutine(ShowSmokeDelayed());
        }
    }
    
    /// <summary>
    /// Fades the fast wave's "_Alpha" between 0 and 1 on both mesh and skinned renderers, starting
    /// from 0 when fading in and from 1 when fading out. Each step moves the value by
    /// Time.deltaTime / 3, so a full fade takes about three seconds of summed frame time. The wave
    /// object is hidden once the fade-out reaches 0.
    /// </summary>
    IEnumerator ShowWaveDelayed()
    {

        float time = 3f;
        float value = 0f;
        if (!_setSmokeWave)
        {
            value = 1f;
        }
        _fastWave.SetActive(true);
        MeshRenderer meshRender = _fastWave.GetComponentInChildren<MeshRenderer>();
        SkinnedMeshRenderer skinnedMesh = _fastWave.GetComponentInChildren<SkinnedMeshRenderer>();

        while (true)
        {
            if (_setSmokeWave)
            {
                // For example, with a frame delta of 0.02 the value rises by about 0.0067 per
                // step, and Clamp01 keeps it from overshooting 1.
                value += Time.deltaTime / time;
                value = Mathf.Clamp01(value);
                if (value == 1)
                {

                    break;
                }
            }
            else
            {
                value -= Time.deltaTime / time;
                value = Mathf.Clamp01(value);
                if (value == 0)
                {
                    _fastWave.SetActive(false);
                    break;
                }
            }

            if (meshRender)
            {
                meshRender.material.SetFloat("_Alpha", value);
            }

            if (skinnedMesh)
            {
                skinnedMesh.material.SetFloat("_Alpha", value);
            }

            yield return new WaitForSeconds(Time.fixedDeltaTime);
        }
        yield return null;
    }

    #region 烟雾

    /// <summary>
    /// Smoke phase lengths in seconds: the s* fields are the table range for the smoking phase and
    /// the w* fields the range for the waiting phase; smokeTime and waitTime are the values drawn
    /// from them.
    /// </summary>
    int  smokeTime     = 0;
    int sStartTime;
    int sEndTime;
    int waitTime       = 0;
    int wStartTime;
    int wEndTime;
    /// <summary>
    /// Smoke is suppressed once the shared CacheInstance smokeShips count exceeds this number; at
    /// the default of 8, the check only blocks when 9 or more are counted.
    /// </summary>
    public int smokeSums = 8;

    /// <summary>
    /// Two-phase smoke state: isSmokeSmoke and isSmokeWait mark the current phase, and isSmoke
    /// records that FixedRun has already applied that phase's visuals and timer.
    /// </summary>
    public bool isSmokeSmoke = false;
    public bool isSmokeWait = true;
    public bool isSmoke = false;

    /// <summary>
    /// Reads the ship's smoke_time table string as a comma-separated pair and takes its first two
    /// entries as start and end, then loads the waiting range the same way.
    /// </summary>
    public void SetShipSmokeTime()
    {
        string time = DataManager.battleship_ship_base[_baseData.id].smoke_time;
        ArrayList timeL = HelperTool.Split(time, ",");
        sStartTime = (Int32)timeL[0];
        sEndTime = (Int32)timeL[1];
        SetShipSmokeWaitTime();
    }

    public void SetShipSmokeWaitTime()
    {
        string time = DataManager.battleship_ship_base[_baseData.id].waiting_time;
        ArrayList timeL = HelperTool.Split(time, ",");
        wStartTime= (Int32)timeL[0];
        wEndTime = (Int32)timeL[1];
    }


    /// <summary>
    /// Reloads both ranges from the table whenever either bound is zero, then draws a new phase
    /// length only when end is greater than start; otherwise the previous length, initially 0, is
    /// kept.
    /// </summary>
    public void SetRandomTime()
    {
        if (sEndTime == 0 || sStartTime == 0)
        {
            SetShipSmokeTime();
        }

        if (sStartTime != 0 && sEndTime != 0)
        {
            if (sEndTime > sStartTime)
            {
                // The integer overload of Random.Range excludes its maximum, so a "3,8" range
                // gives 3 to 7 seconds.
                smokeTime = UnityEngine.Random.Range(sStartTime, sEndTime);
            }
        }
        if (wStartTime == 0 || wEndTime == 0)
        {
            SetShipSmokeTime();
        }
        if (wStartTime != 0 && wEndTime != 0)
        {
            if (wEndTime > wStartTime)
            {
                waitTime = UnityEngine.Random.Range(wStartTime, wEndTime);
            }
        }
    }
    bool isSelected = false;
    float currentTime;

    /// <summary>
    /// Switches phase once the elapsed time since currentTime reaches the current phase's length.
    /// It clears isSmoke so that the next FixedRun applies the new phase. For example, with
    /// waitTime 4 and currentTime 10, smoking starts on the first call at or after time 14.
    /// </summary>
    public void SmokeType(float currentTime)
    {
        if (isSmokeSmoke && !isSmokeWait && Time.time - currentTime >= smokeTime)
        {
            isSmokeSmoke = false;
            isSmokeWait = true;
            isSmoke = false;
        }
        else if (isSmokeWait && !isSmokeSmoke && Time.time - currentTime>=waitTime )
        {
            isSmokeWait = false;
            isSmokeSmoke = true;
            isSmoke = false;
        }
    }

    /// <summary>
    /// Forces the smoke cycle into the smoking or waiting phase and clears isSmoke, so the next
    /// FixedRun redraws the timers and applies the visuals.
    /// </summary>
    public void ShipSmokeType(bool Smoke)
    {
        SetShipSmokeTime();
        isSmokeWait = !Smoke;
        isSmokeSmoke = Smoke;
        isSmoke = false;
    }

    /// <summary>
    /// Shows the slow plume, and the fast plume only in fast mode, by changing the particle start
    /// colours' alpha. It does nothing when either particle system failed to load.
    /// </summary>
    public void Smoke()
    {
        if (_fastParticleSystem == null || _slowParticleSystem == null)
        {
            return;
        }
        // Over the shared limit the ship marks that it should be smoking but leaves the plumes
        // unchanged; FixedRun clears this flag at the start of the next waiting phase.
        if (GalvaTra.UnityAllSceneSingleton<CacheInstance>.Instance.smokeShips > smokeSums)
        {
            canSmokeButNot = true;
            return;
        }
        if (_setSmokeWave)
        {
            _fastParticleSystem.startColor = new Color(255f, 255f, 255f, 255f);
            _slowParticleSystem.startColor = new Color(255f, 255f, 255f, 255f);
        }
        else
        {
            _fastParticleSystem.startColor = new Color(255f, 255f, 255f, 0f);
            _slowParticleSystem.startColor = new Color(255f, 255f, 255f, 255f);
        }
    }

    /// <summary>
    /// Hides both plumes by setting alpha 0 in the particle start colours; it needs both particle
    /// systems to exist.
    /// </summary>
    public void NonSmoke()
    {
        if (_fastParticleSystem == null || _slowParticleSystem == null)
        {
            return;
        }
        _fastParticleSystem.startColor = new Color(255f, 255f, 255f, 0f);
        _slowParticleSystem.startColor = new Color(255f, 255f, 255f, 0f);
    }

    /// <summary>
    /// Applies a fast/slow mode change to the plumes. In fast mode it shows both plumes only if the
    /// smoking phase is active, then ends. In slow mode it polls each fixed step and hides the fast
    /// plume once more than five seconds have passed. The loop also ends if the fast particle
    /// system is destroyed.
    /// </summary>
    IEnumerator ShowSmokeDelayed()
    {
        float delayTime = 5f;
        float curTime = Time.time;
        while (_fastParticleSystem)
        {
            if (_setSmokeWave)
            {
                if (isSmokeSmoke)
                {
                    _fastParticleSystem.startColor = new Color(255f, 255f, 255f, 255f);
                    _slowParticleSystem.startColor = new Color(255f, 255f, 255f, 255f);
                }
                break;
            }
            else
            {
                // The five-second delay lets the fast plume linger after slowing down. If fast
                // mode returns within that window, the next poll takes the fast branch instead.
                if (Time.time - curTime > delayTime)
                {
                    _fastParticleSystem.startColor = new Color(255f, 255f, 255f, 0f);
                    break;
                }

            }
            yield return new WaitForSeconds(Time.fixedDeltaTime);
        }
        yield return null;
    }

    #endregion

    #endregion

    #region Utility
    protected override void LoadUnitTrigger()
    {
        LoadUnitTrigger(ShipData.skillInfos);
    }

    /// <summary>
    /// Creates a cannon for each child of the model's "Dummy" node, using the child index to find
    /// that position's gun info. It needs ThisID and ShipData to be set first, since the gun ids
    /// and gun lookups read them.
    /// </summary>
    protected void LoadCannon()
    {
        Dictionary<uint, AimContext> groupContext = new Dictionary<uint, AimContext>(); 
        Transform trDummy = EntityObject.transform.Find("Dummy");
        if (trDummy!=null)
        {
            int childCount = trDummy.childCount;
            //加载默认的炮位置信息
            for (int childIndex = 0; childIndex < childCount; ++childIndex)
            {
                PBCommon.maingun_info gunInfo = get_gunset_by_Index(childIndex);
                Cannon cannon = AddCannon(trDummy.GetChild(childIndex).gameObject, gunInfo);
                // Cannons with the same attack_group share one AimContext instance, so a group
                // aims together; the first cannon of a group creates it.
                if (!groupContext.ContainsKey(cannon.Battery.attack_group))
                {
                    groupContext.Add(cannon.Battery.attack_group, new AimContext());
                }
                cannon.aimContext = groupContext[cannon.Battery.attack_group];
                // Cannon ids are the ship id plus the gun position, so cannons on different ships
                // get different ids as long as ship ids differ by more than the gun position
                // range.
                cannon.ThisID = ThisID + gunInfo.gunpos;
            }
        }
    }

    /// <summary>
    /// 爆炸的地方
    /// </summary>
    protected void LoadBlastPoint()
    {
        // Cleared first so that reloading a model does not leave stale transforms from the
        // previous one; LoadFirePoint does the same for fire points.
        _blastPoint.Clear();

        Transform trBlast = EntityObject.transform.Find("BlastPoint");
        if (trBlast != null)
        {
            int childCount = trBlast.childCount;
            for (int childIndex = 0; childIndex < childCount; ++childIndex)
            {
                _blastPoint.Add(trBlast.GetChild(childIndex));
            }
        }
    }

    /// <summary>
    /// 技能发射点
    /// </summary>
    protected void LoadFirePoint()
    {
        _firePoint.Clear();

        Transform trFire = EntityObject.transform.Find("Fire");
        if (trFire != null)
        {
            int childCount = trFire.childCount;
            for (int childIndex = 0; childIndex < childCount; ++childIndex)
            {
                _firePoint.Add(trFire.GetChild(childIndex));
            }
        }
    }
    #endregion

    #region Skill
    /// <summary>
    /// In the attack scene, a crew skill whose magic move type is MoveType_10 also queues a fire
    /// event from a random fire point to this ship, with zero damage and zero penetration. The base
    /// class then handles the skill either way. Ships without fire points skip the event.
    /// </summary>
    public override void CauseSkill(uint skilllevelid)
    {
        if (_battleScene == null)
        {
            _battleScene = GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance.CurrentScene as BattleScene;
        }

        AttackScene _attackScene = _battleScene as AttackScene;
        skill.base_item  skillbase  = DataManager.skill_base[DataManager.LevelID2BaseID(skilllevelid)];
        skill.levelup_item skilllevelup = DataManager.skill_levelup[skilllevelid];
        skill.magic_item skillmagic = DataManager.skill_magic[skillbase.magic_id];

        if (_attackScene != null && skillbase.use_type == (uint)ToUseType.CrewSkill && skillmagic.move_type == (uint)MoveType.MoveType_10 && _firePoint.Count > 0)
        {
            FireEvent e = _attackScene.NewEvent<FireEvent>();
            e.skillLevelID = skilllevelid;
            e.fireUnit = this;
            e.fireObject = _firePoint[UnityEngine.Random.Range(0, _firePoint.Count - 1)];
            e.targetObject = transform;
            e.targetType = HitTargetType.ship;
            e.firePosition = e.fireObject.position;
            e.fireObjectDamage = 0;
            e.fireObjectPenetrating = 0;
            _attackScene.AddEvent(e);
        }

        base.CauseSkill(skilllevelid);
    }

    #endregion

    #region  炮

    /// <summary>
    /// Keeps at most one cannon per gun position: an existing cannon with the same battery id is
    /// removed and deleted before the new component is added to the object, loaded, recoloured and
    /// linked back to this ship.
    /// </summary>
    private Cannon SetCannon(GameObject cannon, PBCommon.maingun_info data)
    {
        Cannon c = _allCannon.Find(target => target.Battery.id == data.gunpos);
        if (c != null)
        {
            RemoveCannon(c);
        }
        cannon.layer = LayerManager.BattleCannon;

        Cannon tempCannon = null;

        tempCannon = cannon.AddComponent<Cannon>();
        tempCannon.Load(data);
        tempCannon.ChangeColor(_baseData.color_name, _baseData.color_name2);
        tempCannon.ParentShip = this;
        _allCannon.Add(tempCannon);

        return tempCannon;
    }

    public Cannon AddCannon(GameObject cannon, PBCommon.maingun_info data)
    {
        return SetCannon(cannon, data);
    }

    public Cannon GetCannon(uint gunpos)
    {
        for (int i = 0; i < _allCannon.Count; ++i)
        {
            Cannon c = _allCannon[i];
            if (c.Battery.id == gunpos)
            {
                return c;
            }
        }
        return null;
    }

    /// <summary>
    /// Null-tolerant; removing from the list before DeleteThis stops later loops over _allCannon
    /// from seeing the deleted cannon.
    /// </summary>
    protected void RemoveCannon(Cannon cannon)
    {
        if (cannon != null)
        {
            _allCannon.Remove(cannon);
            cannon.DeleteThis();
        }
    }

    /// <summary>
    /// Tears down in order: cannons, header, then the model is destroyed immediately, then base
    /// cleanup, and finally the parent holder object. LoadUnit positions that parent, so the ship
    /// lives under its own wrapper.
    /// </summary>
    public override void DeleteThis()
    {
        RemoveAllCannon();
        CloseHeader();
        if (EntityObject != null)
        {
            GameObject.DestroyImmediate(EntityObject);
            EntityObject = null;
        }
        base.DeleteThis();

        // The parent is destroyed with a deferred Destroy, so it goes away at the end of the frame
        // rather than immediately like the model.
        Transform t = base.transform.parent;
        if (t != null)
        {
            GameObject.Destroy(t.gameObject);
        }
    }

    /// <summary>
    /// Walks backwards so that removing entries does not skip any. With bRemoveNow false, the
    /// cannons are only flagged and CannonRun removes them on a later tick.
    /// </summary>
    public void RemoveAllCannon(bool bRemoveNow = true)
    {
        for (int i = _allCannon.Count - 1; i >= 0; --i)
        {
            _allCannon[i].Remove = true;
            if (bRemoveNow)
            {
                RemoveCannon(_allCannon[i]);
            }
        }
    }

    /// <summary>
    /// True only if the unit is one of this ship's cannons, compared by reference.
    /// </summary>
    public bool isParts(BattleUnit unit)
    {
        return null != _allCannon.Find(target => unit == target);
    }


    protected override void OnRemove()
    {
        RemoveAllCannon();
        base.OnRemove();
    }

    #endregion

    #region Setup
    /// <summary>
    /// Builds the ship for a level-up id. It sets the holder position, replaces any existing model,
    /// then, when a BattleScene is current, sets HP and the header and attaches effects by scene.
    /// After that it adds the animation handler and cannons, and, outside Factory, colliders, blast
    /// and fire points, HP triggers and restraint data. An unknown id leaves everything untouched;
    /// a missing scene only logs an error after the model is loaded.
    /// </summary>
    protected virtual void LoadUnit(uint id, Vector3 position)
    {
        battleship.model_levelup_item itemodelLevelup = DataManager.battleship_model_levelup[id];
        if (itemodelLevelup != null)
        {
            transform.parent.position = position;
            _modelLevelupData = itemodelLevelup;

            _baseData = DataManager.battleship_ship_base[itemodelLevelup.shipid];

            string strModelPath = _baseData.prefab;

            // The old model is destroyed immediately so that the lookups for "Chimney/01", "Dummy"
            // and other nodes below only find the new model.
            if (EntityObject != null)
            {
                GameObject.DestroyImmediate(EntityObject);
                EntityObject = null;
            }

            EntityObject = GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.LoadGameObject("Prefabs/3D/ship/" + strModelPath + ".prefab", new Vector3(), new Quaternion(), GameObjectType.GOT_NULL);
            GalvaTra.HelperTool.ChangeParentAtOrigin(EntityObject, gameObject, new Vector3(), new Quaternion());
            AnimatorDone animDone = EntityObject.AddComponent<AnimatorDone>();
            animDone.anim = EntityAnim;

            _modelData = DataManager.battleship_ship_model[itemodelLevelup.shipid];
            _gridWidth = _modelData.width;
            _gridHeight = _modelData.height;


            
            if (_battleScene == null)
            {
                _battleScene = GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance.CurrentScene as BattleScene;
            }
            
            if (_battleScene != null)
            {
                SceneID id1 = _battleScene.ID;

                // Current HP is max HP scaled by the server's percentage: for example, 1000 max HP
                // with hpPer 0.5 gives 500.
                _maxHP = (int)_modelLevelupData.hp;
                _curHP = (int)(_maxHP * _shipData.hpPer);
                AddUnitUIHeader();

                ShipStatusSelected sss = _battleScene.ShipStatusSelected;

                // Wake, smoke and sailing distance are only set up at home, or in the attack scene
                // while ship selection status is normal.
                if (id1 == SceneID.Home || (id1==SceneID.Attack && sss==ShipStatusSelected.normal))
                {
                    // Sailing distance is half the gap between the grid's pixel span and the hull
                    // height: for example, a 200-unit grid span and a 160 hull give 20.
                    float sailDis = Mathf.Abs(((float)_gridHeight * ConstTable.GridPixelHeight - (float)_baseData.height) / 2);
                    _moveInfo.SetDistance((float)sailDis, _baseData.acceleration);

                    if (!string.IsNullOrEmpty(_baseData.slow_wave_prefab_home))
                    {
                        _slowWave = GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.LoadGameObject("Prefabs/Effects/" + _baseData.slow_wave_prefab_home + ".prefab", new Vector3(), new Quaternion(), GameObjectType.GOT_NULL);
                        GalvaTra.HelperTool.ChangeParentAtOrigin(_slowWave, EntityObject, new Vector3(), new Quaternion());

                    }


                    if (!string.IsNullOrEmpty(_baseData.fast_wave_prefab_home))
                    {
                    }

                    if (!string.IsNullOrEmpty(_baseData.smoke_prefab))
                    {
                        //烟囱
                        Transform ts = EntityObject.transform.Find("Chimney/01");
                        if (ts != null)
                        {
                            _slowSmoke = GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.LoadGameObject("Prefabs/Effects/" + _baseData.smoke_prefab + ".prefab", new Vector3(), new Quaternion(), GameObjectType.GOT_NULL);
                            GalvaTra.HelperTool.ChangeParentAtOrigin(_slowSmoke, ts.gameObject, new Vector3(), new Quaternion());
                            Transform pfs = _slowSmoke.transform.GetChild(0);
                            if (pfs)
                            {
                                _slowParticleSystem = pfs.GetComponent<ParticleSystem>();
                            }
                            _slowParticleSystem.startColor = new Color(255f, 255f, 255f, 0f);
                        }
                    }

                    if (!string.IsNullOrEmpty(_baseData.fast_smoke_prefab))
                    {
                        //烟囱
                        Transform ts = EntityObject.transform.Find("Chimney/01");
                        if (ts != null)
                        {
                            _fastSmoke = GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.LoadGameObject("Prefabs/Effects/" + _baseData.fast_smoke_prefab + ".prefab", new Vector3(), new Quaternion(), GameObjectType.GOT_NULL);
                            GalvaTra.HelperTool.ChangeParentAtOrigin(_fastSmoke, ts.gameObject, new Vector3(), new Quaternion());
                            Transform pfs = _fastSmoke.transform.GetChild(0);
                            if (pfs)
                            {
                                _fastParticleSystem = pfs.GetComponent<ParticleSystem>();
                            }
                            _fastParticleSystem.startColor = new Color(255f, 255f, 255f, 0f);
                        }
                    }
                }

                // Skill ships get neither an outline nor a water shadow.
                if (!IsSkillShip)
                {
                    if (id1 == SceneID.Port || id1==SceneID.Replay  || id1==SceneID.Attack || id1==SceneID.Factory || id1==SceneID.IsLandManage)
                    {
                        if(!string.IsNullOrEmpty(_baseData.outline_prefab))
                        {

                            // Replay and Attack both use the attack outline prefab; Port, Factory
                            // and island management use the regular one, but all are gated on the
                            // regular outline name being non-empty.
                            if (id1 == SceneID.Replay)
                            {
                                _outline = GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.LoadGameObject("Prefabs/Effects/" + _baseData.outline_prefab_attack + ".prefab", new Vector3(), new Quaternion(), GameObjectType.GOT_NULL);
                                GalvaTra.HelperTool.ChangeParentAtOrigin(_outline, EntityObject, new Vector3(), new Quaternion());
                            }
                            else if (id1 == SceneID.Attack)
                            {
                                _outline = GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.LoadGameObject("Prefabs/Effects/" + _baseData.outline_prefab_attack + ".prefab", new Vector3(), new Quaternion(), GameObjectType.GOT_NULL);
                                GalvaTra.HelperTool.ChangeParentAtOrigin(_outline, EntityObject, new Vector3(), new Quaternion());

                            }
                            else
                            {
                                _outline = GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.LoadGameObject("Prefabs/Effects/" + _baseData.outline_prefab + ".prefab", new Vector3(), new Quaternion(), GameObjectType.GOT_NULL);
                                GalvaTra.HelperTool.ChangeParentAtOrigin(_outline, EntityObject, new Vector3(), new Quaternion());
                            }
                        }
                    }
                }

                if (id1 == SceneID.Attack || id1==SceneID.Replay)
                {
                    if (IsAircraftCarrier())
                    {
                        transform.localScale = new Vector3(_baseData.attack_flagship_scale, _baseData.attack_flagship_scale, _baseData.attack_flagship_scale);
                    }
                }

                if (id1 == SceneID.Factory)
                {
                    EntityObject.transform.localScale = new Vector3(_baseData.shown_scale, _baseData.shown_scale, _baseData.shown_scale);    //战舰工厂 缩放值
                }

                if (!IsSkillShip)
                {
                    if (id1 == SceneID.Port || id1 == SceneID.Attack || id1==SceneID.Replay)
                    {
                        if (!string.IsNullOrEmpty(_baseData.water_shadow))
                        {
                            _waterShadow = GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.LoadGameObject("Prefabs/Scene/Shadow/" + _baseData.water_shadow + ".prefab", new Vector3(), new Quaternion(), GameObjectType.GOT_NULL);
                            GalvaTra.HelperTool.ChangeParentAtOrigin(_waterShadow, EntityObject, new Vector3(), new Quaternion());
                            _waterShadow.transform.localPosition = GalvaTra.StringParser.ParseVector3(_baseData.shadow_offset);
                            _waterShadow.transform.localScale = GalvaTra.StringParser.ParseVector3(_baseData.shadow_scale);
                        }
                    }
                }

                UnitAnimation unitAnim = EntityObject.AddComponent<UnitAnimation>();
                unitAnim.EventHandler = this;

                // Cannons load in every scene, including Factory, but the combat data below is
                // skipped in Factory.
                LoadCannon();

                if (id1 != SceneID.Factory)
                {
                    LoadColliderInfo();
                    LoadBlastPoint();
                    LoadFirePoint();
                    InitHPPerTriggerItems(_baseData.hp_trigger_per);
                    LoadRestraintCoefficient(ModelData.restraint_infos, _restraintInfos);
                }
            }
            else
            {
                GalvaTra.UnityAllSceneSingleton<DebugInfo>.Instance.Log("Create battleship error: CurrentScene is null!!!", DebugInfo.LogLevel.Error);
            }
        }
    }

    /// <summary>
    /// Reloads the uuid and level-up data from ShipData and resets HP to the full level value;
    /// unlike LoadUnit, it ignores hpPer.
    /// </summary>
    public virtual void LoadData()
    {
        if (ShipData != null)
        {
            ThisID = ShipData.uuid;

            battleship.model_levelup_item itemEquipLevelup = DataManager.battleship_model_levelup[ShipData.id];
            if (itemEquipLevelup!=null)
            {
                _modelLevelupData = itemEquipLevelup;
                _curHP = (int)_modelLevelupData.hp;
                _maxHP = _curHP;
            }
        }
    }

    /// <summary>
    /// Entry point for creating a ship from a server ship_info; any other object type fails the
    /// cast. The uuid and name are set before the model is built, because cannon ids and gun
    /// lookups depend on them.
    /// </summary>
    public override void LoadUnit(object objData)
    {
        PBCommon.ship_info sinfo = (PBCommon.ship_info)objData;
        _shipData = sinfo;

        ThisID = sinfo.uuid;
        if (GuideObject.EnableGuide && DataManager.LevelID2BaseID(sinfo.id) == 14)
        {
            name = "1402";
        }
        else
        {
            name = sinfo.id.ToString();
        }

        if (GuideObject.EnableGuide)
        {
            SceneGuideObject go = gameObject.AddComponent<SceneGuideObject>();
            go.size.x = 100f;
            go.size.y = 100f;
        }

        // A missing position is replaced by a default vector so that the ToVector3 conversion has
        // a value to read.
        if (sinfo.pos == null)
        {
            sinfo.pos = new PBCommon.vector3();
        }
        LoadUnit(sinfo.id, SceneUtility.ToVector3(sinfo.pos));
        base.LoadUnit(objData);
    }
    #endregion

    /// <summary>
    /// Planes look up the coefficient by their base type; any other attacker uses key 0. When the
    /// key is absent, the base class supplies the value.
    /// </summary>
    public override float GetRestraintCoefficient(DamageUnit unit)
    {
        uint type = 0;
        BattlePlane bunit = unit as BattlePlane;
        if (bunit)
        {
            type = bunit.base_data.type;
        }
        if (_restraintInfos != null && _restraintInfos.ContainsKey(type))
        {
            return _restraintInfos[type];
        }
        else
        {
            return base.GetRestraintCoefficient(unit);
        }
    }

    protected override void OnStateChange(int state, bool value)
    {
        base.OnStateChange(state, value);
    }

    #region 防卫炮

    /// <summary>
    /// Lets each cannon react to the given planes: mine-model cannons use their mine routine, all
    /// others the regular defense routine.
    /// </summary>
    public void DefenseRun(List<BattlePlane> allPlanes)
    {
        if (_allCannon.Count == 0)
        {
            return;
        }

        for (int i = 0; i < _allCannon.Count; i++)
        {
            Cannon cannon = _allCannon[i];
            if (cannon != null)
            {
                if (cannon.BaseData.model_type == (uint)CannonModelType.Mine)
                {
                    cannon.MineDefenseRun(allPlanes);
                }
                else
                {
                    cannon.DefenseRun(allPlanes);
                }
            }
        }
    }

    /// <summary>
    /// Only mine-model cannons react to a torpedo fire event.
    /// </summary>
    public void TorpedoDefenseRun(FireEvent e, BattlePlane plane)
    {
        for (int i = 0; i < _allCannon.Count; i++)
        {
            Cannon cannon = _allCannon[i];
            if (cannon != null)
            {
                if (cannon.BaseData.model_type == (uint)CannonModelType.Mine)
                {
                    cannon.TorpedoDefenseRun(e, plane);
                }
            }
        }
    }

    #endregion

    #region 工厂
    GameObject _ResourceObject; //船上的资源

    int _ResourceNum = 0;

    /// <summary>
    /// Adds to a running total and swaps the deck cargo model by tier: above 50 shows the full
    /// model, above 10 the half model, and 10 or below keeps the current one. For example, two
    /// calls of 6 reach 12 and load the half model. Every call above 10 unloads and reloads the
    /// model.
    /// </summary>
    public void AddResource(ResourceType type, int num)
    {
        _ResourceNum += num;
        if (_ResourceNum > 50)
        {
            ResourcesManager.UnloadGameObject(_ResourceObject);
            _ResourceObject = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(null, "Prefabs/3D/ship/AOE_Iron_01/AOE_Iron_Full_01.prefab", true);
        }
        else if (_ResourceNum > 10)
        {
            ResourcesManager.UnloadGameObject(_ResourceObject);
            _ResourceObject = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(null, "Prefabs/3D/ship/AOE_Iron_01/AOE_Iron_Half_01.prefab", true);

        }

        if (_ResourceObject != null)
        {
            _ResourceObject.transform.parent = EntityObject.transform;
            _ResourceObject.transform.localPosition = Vector3.zero;
        }
    }
    #endregion

    #region Run

    /// <summary>
    /// Iterates backwards so that cannons flagged for removal can be deleted mid-loop; the rest get
    /// their fixed-tick update.
    /// </summary>
    void CannonRun()
    {
        for (int i = _allCannon.Count - 1; i >= 0; --i)
        {
            Cannon cannon = _allCannon[i];
            if (cannon != null)
            {
                if (cannon.Remove)
                {
                    RemoveCannon(cannon);
                }
                else
                {
                    cannon.FixedRun();
                }
            }
        }
    }


    /// <summary>
    /// Home scenes run island shooting, battle-event scenes tick cannons, and every scene steps the
    /// smoke cycle. The smoke blocks apply a phase once, guarded by isSmoke, and SmokeType then
    /// times the switch to the next phase.
    /// </summary>
    public override void FixedRun()
    {
        if (_battleScene as HomeScene)
        {
            ShootIslandRun();
        }

        if (_battleScene as BattleEventScene)
        {
            CannonRun();
        }

        // Entering the waiting phase draws fresh timers, hides the plumes, clears the
        // smoke-over-limit flag and starts the phase clock.
        if (isSmokeWait && !isSmokeSmoke && !isSmoke)
        {
            SetRandomTime();
            NonSmoke();
            isSmokeWait = true;
            isSmokeSmoke = false;
            canSmokeButNot = false;
            isSmoke = true;
            currentTime = Time.time;
        }

        // Entering the smoking phase draws fresh timers, shows the plumes subject to the shared
        // limit, and starts the phase clock.
        if (isSmokeSmoke && !isSmokeWait && !isSmoke)
        {
            SetRandomTime();
            Smoke();
            isSmokeSmoke = true;
            isSmokeWait = false;
            isSmoke = true;
            currentTime = Time.time;

        }

        SmokeType(currentTime);

        base.FixedRun();
    }
    #endregion

    /// <summary>
    /// The frozen-ice material is never applied to ships; every other material goes to the base
    /// class.
    /// </summary>
    public override void SetMaterial(MaterialType mt, bool flag = true)
    {
        if (mt == MaterialType.IceFrozen) 
        { 
            return; 
        }
        base.SetMaterial(mt, flag);
    }


    #region 射击绘制行动轨迹

    /// <summary>
    /// Sailing position updates at most every 0.05 s, and the island aim check runs every 0.1 s.
    /// </summary>
    private float _checkInterval = 0.05f;
    private List<HitInfo> _hitInfos = new List<HitInfo>();
    private float _checkIntervalCannon = 0.1f;


    /// <summary>
    /// Queues an island hit for the cannons; null is ignored, and the oldest queued hit is used
    /// first.
    /// </summary>
    public void ShootIsLand(HitInfo hitInfo)
    {
        if (hitInfo != null)
        {
            _hitInfos.Add(hitInfo);
        }
    }

    public HitInfo GetHitInfo()
    {
        if (_hitInfos.Count > 0)
        {
            return _hitInfos[0];
        }
        return null;
    }

    /// <summary>
    /// Picks a point on a circle centred on the ship's local position, with a radius of half the
    /// model height in grid pixels plus 20, at a random integer angle value passed straight to Cos
    /// and Sin.
    /// </summary>
    HitInfo GetRandomHitInfo()
    {
        Vector3 nextPos = Vector3.zero;
        float len = _modelData.height * ConstTable.GridPixelHeight / 2 + 20;
        float ret = UnityEngine.Random.Range(0, 360);
        nextPos.x = Mathf.Cos(ret) * len + transform.localPosition.x;
        nextPos.z = Mathf.Sin(ret) * len + transform.localPosition.z;
        HitInfo info = new HitInfo(null, Time.fixedTime, nextPos, 30f);
        return info;
    }

    /// <summary>
    /// Finds the latest miss time across cannons. The whole hit queue is dropped once more than
    /// rotate_deltatime has passed since then, and any hit older than that miss time is pruned.
    /// Island shooting stays on only while queued hits remain.
    /// </summary>
    private void UpdateShootStatus()
    {
        float maxDt = 0f;
        for (int i = 0; i < _allCannon.Count; ++i)
        {
            Cannon c = _allCannon[i];
            if (c != null)
            {
                float dt = c._shootContext.MissTargetTime;
                if (maxDt < dt)
                {
                    maxDt = dt;
                }
            }
        }

        // With no cannons, maxDt stays 0, so the queue is cleared once the fixed time exceeds
        // rotate_deltatime.
        float ROTATE_DELTATIME = _baseData.rotate_deltatime;
        // 全部大炮
        if (Time.fixedTime - maxDt > ROTATE_DELTATIME)
        {
            _hitInfos.Clear();
        }
        for (int i = _hitInfos.Count - 1; i >= 0; --i)
        {
            HitInfo info = _hitInfos[i];
            if (info.hitTime < maxDt)
            {
                _hitInfos.Remove(info);
            }
        }
        _canShootIsland = _hitInfos.Count > 0;
    }
    /// <summary>
    /// Two hits are the same target only when both are non-null and share the transform and the
    /// exact hit position; a null on either side counts as different.
    /// </summary>
    bool IsSampleHit(HitInfo info1, HitInfo info2)
    {
        bool result = false;
        if (info1 != null && info2 != null)
        {
            result = info1.tranform == info2.tranform && info1.hitPos == info2.hitPos;
        }
        return result;
    }

    /// <summary>
    /// Every 0.1 s it refreshes the queue and chooses a target: the first queued hit if any,
    /// otherwise a random point at most once per rotate_deltatime. Cannons are updated only when
    /// the target changes. If neither branch picks a target, curInfo is null, so a previous target
    /// is replaced by null.
    /// </summary>
    public void ShootIslandRun()
    {
        HitInfo curInfo = null;
        _timerCannon += Time.deltaTime;
        if (_timerCannon > _checkIntervalCannon)
        {
            UpdateShootStatus();
            if (_canShootIsland)
            {
                curInfo = GetHitInfo();
            }
            else if (Time.fixedTime - _lastRotateTime >= _baseData.rotate_deltatime)
            {
                _lastRotateTime = Time.fixedTime;
                curInfo = GetRandomHitInfo();
            }
            bool sampleInfo = IsSampleHit(curInfo, _curHitInfo);
            if (!sampleInfo)
            {
                _curHitInfo = curInfo;
                for (int i = 0; i < _allCannon.Count; i++)
                {
                    Cannon cannon = _allCannon[i];
                    if (cannon != null)
                    {
                        cannon.SetHitInfo(_curHitInfo);
                    }
                }
            }
            _timerCannon = 0;
        }

        // Cannons tick on every call, not only on check intervals, and are told whether a real
        // island hit is active.
        for (int i = 0; i < _allCannon.Count; i++)
        {
            Cannon cannon = _allCannon[i];
            if (cannon != null)
            {
                cannon.ShootIslandRun(_canShootIsland);
            }
        }
    }
    #endregion

    #region 移动
    /// <summary>
    /// 王船远点去移动 Run
    /// </summary>
    public void Run(float dt)
    {
        // Moves the ship along local z only while it is sailing and not being dragged. Time
        // accumulates until it passes 0.05 s, and that whole amount is then applied at once. For
        // example, 0.02 s steps trigger on the third frame with 0.06 s.
        bool isMoving = _moveInfo.IsMoving();
        if (!isDraging)
        {
            if (isMoving)
            {
                _timer += dt;

                if (_timer > _checkInterval)
                {
                    float distance = _moveInfo.GetDistance(_timer);
                    Vector3 pos = transform.localPosition;
                    pos.z = distance;
                    transform.localPosition = pos;
                    _moveInfo.Update(_timer);
                    _timer = 0;
                }
            }

        }

    }

    #endregion

    #region UI
    public override string HeaderOffsetInfo()
    {
        return _baseData.header_info_offset;
    }

    public override string HeaderIconInfo()
    {
        return _baseData.head_icon_name;
    }

    #region  UIHeader
    /// <summary>
    /// Adds a header only in attack, replay, port or island management scenes. The HP bar is shown
    /// only when the ship is damaged but not at zero: 500 of 1000 shows it, while 1000 of 1000 or 0
    /// hides it. Aircraft carriers never have the bar toggled here.
    /// </summary>
    public void AddUnitUIHeader()
    {
        if (IsBattleScene() || IsLandOrPortScene())
        {
            AddUIHeader();
            if (!IsAircraftCarrier())
            {
                bool isShow = HP != 0 && HP < MaxHP;
                this.BattleHeader.luaBridge.Invoke("showHpBar", isShow);
            }
        }
    }

    /// <summary>
    /// In port or island management scenes, shows the other player's ship name, or an empty string
    /// when no other-ship data is set.
    /// </summary>
    public void ShowOtherName()
    {
        if (IsLandOrPortScene())
        {
            string name = string.Empty;
            if (_otherShipData != null)
            {
                name = _otherShipData.name;
            }
            this.BattleHeader.luaBridge.Invoke("setName", name);
        }
    }
    #endregion
    #endregion

    #region Net

    public override uint GetDefence()
    {
        // Flat defense is added before the percentage bonus. For example, (20 + 5) * (1 + 20 * 0.01) =
        // 30.
        return (uint)((_modelLevelupData.def + Defense) * (1 + AddDefensePer * 0.01f));
    }

    public override uint GetEnegryReward()
    {
        return _modelLevelupData.energy_reward;
    }

    #endregion

    #region 受伤或死亡

    /// <summary>
    /// 受到船命魔伤害  代入船的炸弹爆炸效果
    /// </summary>
    override protected void OnHurtEffect(DamageEvent e)
    {
        // Plays the hurt animation when damage summed over the recent window, since the last hurt
        // animation, reaches a share of max HP. For example, 150 damage on 1000 max HP against a
        // 0.1 threshold plays it and restarts the window.
        uint allDamages = GetAllDamagesOfLastTime(_hurtAnimStatisticsTime, ConstTable.Ship_DamageStatistics_Of_LastTime);
        if ((float)allDamages / MaxHP >= ConstTable.Ship_DamageStatistics_HurtAnim_Per)
        {
            PlayEntityAnimation("Ship_Hurt");
            _hurtAnimStatisticsTime = Time.fixedTime;
        }
    }

    /// <summary>
    /// Records the damage in both the ship and plane attack logs, but only in the attack scene and
    /// only when the attacker is a plane.
    /// </summary>
    public override void OnHurtFinish(DamageEvent e, float hp)
    {
        AttackScene battleScene = GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance.CurrentScene as AttackScene;
        if (battleScene != null)
        {
            BattlePlane plane = e.attackTarget as BattlePlane;
            if (plane)
            {
                battleScene.AddShipAttackLog(plane, this, (uint)hp);
                battleScene.AddPlaneAttackLog(plane, this, (uint)hp);
            }
        }
    }


    public override void OnHurt(float dtHP)
    {
    }

    /// <summary>
    /// Death sequence: carriers switch the skybox, a random death animation plays, then small
    /// blasts fire at points from a random start up to the second-to-last point with random delays.
    /// Surviving cannons are then killed without their own death effect. Finally the big blast
    /// plays at the last point and the carrier-damage rule is applied.
    /// </summary>
    IEnumerator StartBlast()
    {
        if (IsAircraftCarrier())
        {
            BattleEventScene ats = (BattleEventScene)UnityAllSceneSingleton<SceneManager>.Instance.CurrentScene;
            if (ats != null)
            {
                ats.SetupSkyBox(true);
            }
        }

        // The integer overload excludes its maximum, so the animation suffix runs from 1 to one
        // below the limit.
        PlayEntityAnimation("Ship_Dead_0" + UnityEngine.Random.Range(1, ConstTable.Ship_Die_Anim_Count_Limit));
        int smBlastCount = _blastPoint.Count - 1;

        // For example, 4 blast points give smBlastCount 3, a start of 0, 1 or 2, small blasts up
        // to index 2, and the big blast at index 3.
        for (int i = UnityEngine.Random.Range(0, smBlastCount); i < smBlastCount; i++)
        {
            SceneUnitLuaBridge.Invoke(this, "OnSmallBlast");
            UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(_blastPoint[i].gameObject, "Prefabs/Effects/Battle/All_Battleship_Eff_Die02.prefab", true);
            yield return new WaitForSeconds(UnityEngine.Random.Range(ConstTable.Ship_Blast_DT_Min, ConstTable.Ship_Blast_DT_Max));
        }

        for (int i = 0; i < _allCannon.Count; i++)
        {
            Cannon cannon = _allCannon[i];
            if (cannon != null && !cannon.IsDie)
            {
                cannon.IgnoreDieEffect = true;
                cannon.Kill();
            }
        }


        // Without any blast points, the big blast and the carrier damage are both skipped.
        if (smBlastCount >= 0)
        {
            SceneUnitLuaBridge.Invoke(this, "OnBigBlast");
            if (IsAircraftCarrier())
            {
                GameObject ga = UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(gameObject, "Prefabs/Effects/Battle/All_Battleship_Eff_Die03.prefab", true);
                ga.transform.position = _blastPoint[smBlastCount].position;
            }
            else
            {
                GameObject ga = UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(gameObject, "Prefabs/Effects/Battle/All_Battleship_Eff_Die01.prefab", true);
                ga.transform.position = _blastPoint[smBlastCount].position;
            }

            OnDie_DamageAircraft();
        }
    }

    public void OnAnimationStart(string strParam)
    {

    }

    /// <summary>
    /// The end of an entity animation flags the ship for removal.
    /// </summary>
    public void OnAnimationEnd(string strParam)
    {
        Remove = true;
    }

    /// <summary>
    /// Handles animation event parameters: "Effect_Begin" spawns the death wave and fades its alpha
    /// in over five seconds, and "Effect_End" finds it again and fades it out over six seconds.
    /// </summary>
    public virtual void OnAnimation(string strAnim, string strParam)
    {
        #region 特效
        switch (strParam)
        {
            case "Effect_Begin":
                {
                    GameObject success_effect = UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(
                        gameObject, "Prefabs/Effects/Battle/All_Battleship_Eff_Die_Wave.prefab", true);
                    // The fixed name is how the "Effect_End" branch locates this effect later.
                    success_effect.name = "Die_Effect";

                    SkinnedMeshRenderer smr = success_effect.GetComponentInChildren<SkinnedMeshRenderer>();
                    if (smr != null && smr.material != null)
                    {
                        Material mat = smr.material;
                        DOTween.To(delegate(float a)
                        {
                            mat.SetFloat("_Alpha", a);
                        }, 0, 1, 5);
                    }
                }
                break;
            case "Effect_End":
                {
                    Transform t = transform.FindChild("Die_Effect");
                    if (t)
                    {
                        SkinnedMeshRenderer smr = t.GetComponentInChildren<SkinnedMeshRenderer>();
                        if (smr != null && smr.material != null)
                        {
                            Material mat = smr.material;
                            DOTween.To(delegate(float a)
                            {
                                mat.SetFloat("_Alpha", a);
                            }, 1, 0, 6);
                        }
                    }
                }
                break;
        }
        #endregion
    }

    /// <summary>
    /// In the attack scene, if this ship's level data allows it, a live carrier above the HP
    /// threshold loses a share of its max HP, ignoring defense. The share is fixed while the
    /// damage-ship count is within the fixed limit; otherwise a total share is split across that
    /// count.
    /// </summary>
    protected void OnDie_DamageAircraft()
    {
        if (_battleScene == null)
        {
            _battleScene = GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance.CurrentScene as BattleScene;
        }
        AttackScene battleScene = _battleScene as AttackScene;
        if (battleScene != null)
        {
            AircraftCarrier aircraftCarrier = battleScene.GetAirCraftCarrier();
            if (ModelLevelupData.hurt_mainship_when_die && aircraftCarrier != null && !aircraftCarrier.Remove && !aircraftCarrier.IsDie && aircraftCarrier.HPPer >= ConstTable.ShipOnDie_DamageAircraft_HPPer)
            {
                float perValue = 0f;
                if (battleScene.DamageAircraftShipCount <= ConstTable.ShipOnDie_Fixed_DamageAircraft_ShipCount)
                {
                    perValue = ConstTable.ShipOnDie_Fixed_DamageAircraft_HPPer;
                }
                else
                {
                    perValue = ConstTable.ShipOnDie_All_DamageAircraft_HPPer / (float)battleScene.DamageAircraftShipCount;
                }
                // The share is capped so the carrier never drops below the threshold: for example,
                // with a 0.3 threshold, a carrier at 0.35 and a 0.1 share, only 0.05 is applied,
                // which is 500 on 10000 max HP.
                float finalPerValue = Mathf.Min(perValue, aircraftCarrier.HPPer - ConstTable.ShipOnDie_DamageAircraft_HPPer);
                uint damageValue = (uint)(finalPerValue * aircraftCarrier.MaxHP);
                aircraftCarrier.CauseDamageIgnoreDefense(damageValue, this);
                SceneUnitLuaBridge.Invoke(this, "OnDie_DamageAircraft", damageValue);
            }
        }
    }

    /// <summary>
    /// Releases wake, outline, shadow and level-up effects and removes them from mesh combining,
    /// then stops cannon fire particles. It then shakes the camera and notifies the battle-event
    /// scene, closes the header, and starts the blast coroutine before the base death handling.
    /// </summary>
    public override void OnDie()
    {
        ResourcesManager.UnloadGameObject(_fastWave);

        ResourcesManager.UnloadGameObject(_slowWave);

        ResourcesManager.UnloadGameObject(_outline);
        UnityAllSceneSingleton<MeshCombineManager>.Instance.RemoveGameObject("ShipOutlines", _outline);

        ResourcesManager.UnloadGameObject(_waterShadow);
        UnityAllSceneSingleton<MeshCombineManager>.Instance.RemoveGameObject("ShipShadows", _waterShadow);

        ResourcesManager.UnloadGameObject(_levelupEffect);

        removeParticle();

        if (_battleScene == null)
        {
            _battleScene = GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance.CurrentScene as BattleScene;
        }

        BattleEventScene battleScene = _battleScene as BattleEventScene;
        if (battleScene != null)
        {
            battleScene.SceneCameraControl.PlayAnimation("Shake");
            battleScene.OnShipDie(this);
        }

        CloseHeader();

        _magicRing.ClearShipCanAttackFlag();

        // The blast coroutine runs on this component, so the object must stay active until the
        // sequence ends and the death animation flags removal.
        StartCoroutine(StartBlast());

        Reset();

        base.OnDie();
    }

    /// <summary>
    /// Looks under the first child, the model parented in LoadUnit, for the Dummy node, and stops
    /// the particle system on each cannon's "Fire" child if present.
    /// </summary>
    private void removeParticle()
    {
        Transform t = transform.GetChild(0).FindChild("Dummy");
        if(t == null)
        {
            return;
        }
        for (int i = 0; i < t.childCount; i++)
        {
            Transform par = t.transform.GetChild(i);
            if(par == null)
            {
                continue;
            }
            Transform fire = par.transform.Find("Fire");
            if(fire != null)
            {
                ParticleSystem p = fire.transform.GetComponent<ParticleSystem>();
                if(p != null)
                {
                    p.Stop();
                }
            }
        }
    }

    /// <summary>
    /// Axis-aligned test in world x and z against the table rectangle, ignoring rotation: for
    /// example, a rect_width of 100 accepts points within 50 units on x.
    /// </summary>
    public bool PointInShipRect(Vector3 pos)
    {
        bool result = false;
        Vector3 currentPos = transform.position;
        if (Mathf.Abs(pos.x - currentPos.x) <= (float)_baseData.rect_width / 2f && Mathf.Abs(pos.z - currentPos.z )<= (float)_baseData.rect_height / 2f)
        {
            result = true;
        }
        return result;
    }
    #endregion

    #region time
    public string TimeHeaderOffsetInfo()
    {
        return _baseData.timeheader_info_offset;
    }

    public string TimeHeaderIcon()
    {
        return _baseData.timehead_icon;
    }

    public uint getEndTime()
    {
        return ShipData.upCdTime;
    }

    /// <summary>
    /// The next level is assumed to be the current id plus one; a missing entry gives 0.
    /// </summary>
    public uint getUpNeedTime()
    {
        uint time = 0;
        uint nextLevelupID = _modelLevelupData.id + 1 ;
        if (DataManager.battleship_model_levelup.ContainsKey(nextLevelupID))
        {
            time = DataManager.battleship_model_levelup[nextLevelupID].up_need_time;
        }
        return time;
    }
    #endregion

    /// <summary>
    /// Picks a bomb point along the ship's local z axis in steps of the steer length, within half
    /// the bomber height. For example, a height of 100 and a length of 10 give a step limit of 5
    /// and offsets from -50 to 40, because the integer range excludes its maximum.
    /// </summary>
    public Vector3 RandomBomberShootPoint()
    {
        int maxByStear = (int)((float)BaseData.bomber_height / 2f/ConstTable.BomberSteerLength);

        float offsetZ = UnityEngine.Random.Range(-maxByStear, maxByStear) * ConstTable.BomberSteerLength;
        return transform.TransformPoint(0, 0, offsetZ);
    }

    public float GetDeckHeight()
    {
        return _baseData.deck_height;
    }

    /// <summary>
    /// Replaces any existing level-up effect and scales it from the hull size: width 60 and height
    /// 200 give (7, 11, 22). In the factory, the scale is multiplied by shown_scale.
    /// </summary>
    public void ShowLevelupEffect()
    {
        if (_levelupEffect != null)
        {
            GameObject.DestroyImmediate(_levelupEffect);
            _levelupEffect = null;
        }

        string strParticlePath = "Prefabs/Effects/Home/Warship_Eff_Level_Up.prefab";
        _levelupEffect = UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(gameObject, strParticlePath , true);

        Vector3 cutVec = new Vector3(1f, 10f, 2f);
        Vector3 scale = new Vector3((float)BaseData.width / 10f, 10f, (float)BaseData.height / 10f) + cutVec;
        if (_battleScene != null && _battleScene.ID == SceneID.Factory)
        {
            scale *= _baseData.shown_scale;
        }

        _levelupEffect.transform.localScale = scale;

    }

    #region 选择
    public bool IsSelected
    {
        get
        {
            return isSelected;
        }
        // Turning selection on from off shows the effect; any assignment of false runs Reset, even
        // if the ship was already deselected.
        set
        {
            bool temp = isSelected;
            isSelected = value;
            if (!temp && isSelected)
            {
                ShowEffect(true);
            }
            if (!isSelected)
            {
                Reset();
            }
        }
    }

    /// <summary>
    /// Hides ship and cannon highlights, closes or hides the header depending on scene and HP, and
    /// makes the ship itself the focused unit again.
    /// </summary>
    public void Reset()
    {
        ShowUnitEffect(false);
        ShowEffect(false);
        if (IsBattleScene())
        {
            if (!IsAircraftCarrier())
            {
                if (HP == MaxHP || IsDie || Remove)
                {
                    CloseHeader();
                }
            }
        }
        else if (IsLandOrPortScene())
        {
            if (!IsAircraftCarrier())
            {
                if (Remove)
                {
                    CloseHeader();
                }
                if (HP == MaxHP)
                {
                    this.BattleHeader.luaBridge.Invoke("showHpBar", false);
                }
            }
        }
        _unit = this;
    }

    /// <summary>
    /// Attack and replay count as battle scenes here; port and island management are handled by
    /// IsLandOrPortScene.
    /// </summary>
    bool IsBattleScene()
    {
        SceneID _ID = UnityAllSceneSingleton<SceneManager>.Instance.CurrSceneID;
        if (_ID == SceneID.Attack || _ID == SceneID.Replay)
        {
            return true;
        }
        return false;
    }

    bool IsLandOrPortScene()
    {
        SceneID _ID = UnityAllSceneSingleton<SceneManager>.Instance.CurrSceneID;
        if (_ID == SceneID.Port || _ID == SceneID.IsLandManage)
        {
            return true;
        }
        return false;
    }

    public override void SetBlinking(bool blinking)
    {
        base.SetBlinking(blinking);
        for (int i = 0; i < _allCannon.Count; i++)
        {
            if (_allCannon[i] != null)
            {
                _allCannon[i].SetBlinking(blinking);
            }
        }        
    }

    public override void SetTargetBlinking(bool blinking)
    {
        base.SetTargetBlinking(blinking);
        for (int i = 0; i < _allCannon.Count; i++)
        {
            if (_allCannon[i] != null)
            {
                _allCannon[i].SetTargetBlinking(blinking);
            }
        }    
    }

    /// <summary>
    /// The ring effect is created on first use and scaled by radius / 10; deselecting also clears
    /// target selection on every cannon.
    /// </summary>
    void SetTargetSelected(bool selected)
    {
        if (_selectEffect == null)
        {
            string name = "Prefabs/Effects/Battle/Loop" + ".prefab";
            _selectEffect = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(gameObject, name, true);
            
            float ratio = BaseData.radius/10.0f;
            _selectEffect.transform.localScale = new Vector3(ratio, ratio, ratio);
        }
        _selectEffect.SetActive(selected);
        if (!selected)
        {
            for (int i = 0; i < _allCannon.Count; i++)
            {
                if (_allCannon[i] != null)
                {
                    _allCannon[i].SetTargetSelected(false);
                }
            }   
        }
    }

    /// <summary>
    /// Chooses the highlight by selection status: target blinking while preparing an attack, the
    /// selection ring while attacking, and plain blinking otherwise. In battle scenes, both attack
    /// statuses also add the header.
    /// </summary>
    public override void ShowEffect(bool show)
    {
        base.ShowEffect(show);
        if (_battleScene == null)
        {
            _battleScene = GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance.CurrentScene as BattleScene;
        }

        ShipStatusSelected status = _battleScene.ShipStatusSelected;
        if (status == ShipStatusSelected.prepareattack)
        {
            SetTargetBlinking(show);
        }
        else if (status == ShipStatusSelected.attack)
        {
            SetTargetSelected(show);
        }
        else
        {
            SetBlinking(show);
        }

        if (IsBattleScene())
        {
            if (status == ShipStatusSelected.prepareattack || status == ShipStatusSelected.attack)
            {
                AddUIHeader();
            }
        }
    }

    /// <summary>
    /// When a cannon is focused, highlights every cannon of the same type and clears the others;
    /// nothing changes when the ship itself is focused.
    /// </summary>
    public virtual void ShowUnitEffect(bool show)
    {
        Cannon cannon = _unit as Cannon;
        if (cannon != null)
        {
            uint type = cannon.getType();
            for (int i = 0; i < _allCannon.Count; ++i)
            {
                Cannon c = _allCannon[i];
                c.ShowEffect(show && c.getType() == type);
            }
        }
    }


    /// <summary>
    /// Focuses the given unit, clears the ship's own highlight except on carriers, and highlights
    /// the matching cannons.
    /// </summary>
    public void ShowEffect(BattleUnit unit)
    {
        _unit = unit;
        if(!IsAircraftCarrier())
        {
        ShowEffect(false);
        }
        ShowUnitEffect(true);
    }

    //long press
    public void OnClick()
    {
        // In the home scene, a work ship starts collecting and the ship plays a short bounce to
        // 1.15 scale and back. Killing any running tweens first stops repeated clicks from
        // stacking scales.
        HomeScene homeScene = _battleScene as HomeScene;
        if (homeScene != null)
        {
            WorkShip workShip = this as WorkShip;
            if ((bool)workShip)
            {
                workShip.StartCollect();
            }
            DOTween.Kill(transform, false);
            transform.DOScale(Vector3.one * 1.15f, 0.15f).OnComplete(
                () => { transform.DOScale(Vector3.one, 0.15f); }
            );
        }

        // With a Lua bridge, the ship becomes the focus, is highlighted, and the scene script
        // receives the click.
        if (_battleScene != null && _battleScene.GetSceneLuaBridge() != null)
        {
            _unit = this;
            ShowEffect(true);
            SceneLuaBridge lua = _battleScene.GetSceneLuaBridge();
            lua.Invoke("OnClickShip", this);
        }
    }

    /// <summary>
    /// A long tap behaves like a click and always reports the gesture as handled.
    /// </summary>
    public bool onLongTapShip(Gesture gesture)
    {
        OnClick();
        return true;
    }
    #endregion

    #region 外观功能

    /// <summary>
    /// 罩巡查对应的位置炮信息
    /// </summary>
    /// <param name="gunpos"></param>
    /// <returns></returns>
    public PBCommon.maingun_info GetMainGunInfoByPos(uint gunpos)
    {
        // Returns null when no gun in ShipData matches the position.
        PBCommon.maingun_info info = ShipData.mainguns.Find(delegate(PBCommon.maingun_info item)
        {
            return item.gunpos == gunpos;
        });
        return info;
    }

    /// <summary>
    /// 唯一性
    /// </summary>
    /// <param name="gunuuid"></param>
    /// <returns></returns>
    public PBCommon.maingun_info GetMainGunInfoByUUID(uint gunuuid)
    {
        PBCommon.maingun_info info = ShipData.mainguns.Find(delegate(PBCommon.maingun_info item)
        {
            return item.uuid == gunuuid;
        });
        return info;
    }

    /// <summary>
    /// Gun info for a Dummy child index. A missing server entry gets a default record owned by this
    /// ship, and a zero gun id is filled with the battery table's default artillery for that
    /// position.
    /// </summary>
    public PBCommon.maingun_info get_gunset_by_Index(int index)   //获取武器根据索引
    {
        // Positions are the ship base id times the table ratio plus a 1-based index: with id 3 and
        // a ratio of 100, child 0 would be position 301.
        uint gunpos = BaseData.id * ConstTable.BattleShipTableHashRadio + (uint)(index + 1);
        uint id = ThisID;
        PBCommon.maingun_info info = GetMainGunInfoByPos(gunpos); 
        if (info == null)
        {

            info = new PBCommon.maingun_info();
            info.uuid = id;
            info.gunpos = gunpos;
            info.gunid = 0;
        }

        if (info != null)
        {
            if (info.gunid == 0)
            {
                info.gunid = DataManager.battleship_battery[gunpos].default_artillery;
            }
        }

        return info;
    }
    #endregion

    #region 当炮转换
    //船上了  新的武器装备      需要将老的武器处理
    public void ChangeCannon(PBShip.maingun_set_ack data)
    {
         // Swaps the model on the cannon at that position using the server gun info, then
         // reapplies the ship colours; unknown positions are ignored.
         Cannon c = GetCannon(data.gunpos);
         if (c != null)
         {
             c.Change(GetMainGunInfoByUUID(data.gunuuid),true);
             c.ChangeColor(_baseData.color_name, BaseData.color_name2);
         }
    }

    #region 强化武器完成 刷新显示
    //底下的ID改变了  将模型变了
    public void OnCannonUpFinish(PBShip.maingunUpFinish_ack cmd)
    {
        // Applies a finished upgrade to the stored gun info, clears its timer, rebuilds the cannon
        // and recolours it; the change counts as self when that cannon is the focused unit.
        PBCommon.maingun_info info = GetMainGunInfoByUUID(cmd.gunUuid);
        if (info != null)
        {
            Cannon c = GetCannon(info.gunpos);
            if (c != null)
            {
                info.gunid = cmd.newGunId;
                info.upOverTime = 0;
                bool isSelf = c == _unit;
                c.Change(info,isSelf);
                c.ChangeColor(_baseData.color_name, BaseData.color_name2);
            }
        }
    }

    #endregion

    /// <summary>
    /// Returns a new list of cannons of the type, skipping dead ones unless includeDie is set;
    /// changing it does not affect the ship's list.
    /// </summary>
    public List<Cannon> GetAllCannonsOf(CannonType cannonType, bool includeDie = false)
    {
        List<Cannon> cannons = new List<Cannon>();
        for (int i = 0; i < _allCannon.Count; i++)
        {
            Cannon cannon = _allCannon[i];
            if (includeDie || !cannon.IsDie)
            {
                if (cannon.BaseData.type == (uint)cannonType)
                {
                    cannons.Add(cannon);
                }   
            }

        }
        return cannons;
    }

    public List<Cannon> GetAllMainCannons(bool includeDie = false)
    {
        return GetAllCannonsOf(CannonType.Main);
    }

    public List<Cannon> GetAllViceCannons(bool includeDie = false)
    {
        return GetAllCannonsOf(CannonType.Vice);
    }

    #endregion

    #region 获取战斗机最优攻击对象
    public DamageUnit FindFighterAttackTarget()
    {
        // Picks the living main cannon with the lowest HP, keeping the earliest on ties; a ship
        // without living main cannons is its own target.
        DamageUnit target = this;
        List<Cannon> mainCannons = GetAllMainCannons(false);
        if(mainCannons.Count > 0)
        {
            target = mainCannons[0];
            for(int i = 1; i < mainCannons.Count; i++)
            {
                if(mainCannons[i].HP < target.HP)
                {
                    target = mainCannons[i];
                }
            }
        }

        return target;
    }
    #endregion
}
