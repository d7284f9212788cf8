/*
 * Runs the player's air attack on a target: the player picks an attack route by touch, launches
 * plane formations, records battle statistics, and writes the fight result into a replay. Touch
 * handlers call AddRoute and AdjustRoute to build a preview formation and a target marker, and
 * On_TouchUp calls LaunchPlane to turn that preview into a PlaneLaunchEvent. Damage callbacks fill
 * planeLog and shipLog while the fight runs. GameOver then reads those logs to pick both MVPs and,
 * for port and guild-ship targets, saves surviving ship HP before the replay is finished and
 * saved. STATE splits route selection from the attack, and the maps scroll only outside the
 * attack.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using ProtoBuf;
using GalvaTra;
using plane;

public class AttackScene : BattleEventScene
{
    public enum STATE
    {
        kPrepareAttack,     //选择进攻路线
        kAttacking          //正在攻击
    }

    /// <summary>
    /// Holds the running best for one defender MVP category: the ShipAttackLog field named by name,
    /// the ship key holding the highest value so far, and the achievement row whose threshold it
    /// must beat. A max_ship of 0 means no ship qualified.
    /// </summary>
    class ShipMaxValueItem
    {
        public uint max_ship;
        public uint achieveId;
        public uint value;
        public string name;

        public ShipMaxValueItem(uint shipid, uint aid, string n)
        {
            max_ship = shipid;
            achieveId = aid;
            name = n;
        }
    }

    /// <summary>
    /// Holds the running best for one attacker MVP category. type_mask is a bit set tested against
    /// 1 &lt;&lt; plane type, so a mask of 48 (binary 110000) accepts only types 4 and 5. value is
    /// reset for each team and then summed, while maxValue keeps the best team total seen so far.
    /// </summary>
    class PlaneMaxValueItem
    {
        public int type_mask;           //飞机类型号
        public uint max_team;           //最大阵型teamid
        public uint achieveId;          //成就ID
        public uint planeLevelID;       //该最大飞机阵编队ID
        public uint value;              //单次累计
        public uint maxValue;           //单次最大值
        public uint minLiveCount;       //有效的最小存活机数

        public string name;             //成员
        public bool bNameField;         //成员类型，true为字段，flase为属性

        public PlaneMaxValueItem(int mask, uint aid, bool field, string n, uint _minLiveCount = 0)
        {
            type_mask = mask;
            achieveId = aid;
            name = n;
            bNameField = field;
            minLiveCount = _minLiveCount;
        }
    }

    /// <summary>
    /// Starts in route selection, and AfterSceneLoad sets the same state again through SetState so
    /// that the option panels get built.
    /// </summary>
    private STATE _state = STATE.kPrepareAttack;
    private GameObject _optObject;                      //空闲状态飞机编队对象
    private GameObject _showObject;                     //显示修理状态特效，隐藏用于缓存的物体，预防创建频繁
    /// <summary>
    /// Keyed by formation team id. Each launch of a team appends a new log, and the last entry is
    /// the one that damage callbacks update.
    /// </summary>
    public Dictionary<uint, List<PlaneAttackLog>> planeLog = new Dictionary<uint, List<PlaneAttackLog>>();      //每组飞机攻击日志    
    /// <summary>
    /// Keyed by the ship's ThisID. An entry is created the first time the ship deals or absorbs
    /// damage.
    /// </summary>
    public Dictionary<uint, ShipAttackLog> shipLog = new Dictionary<uint, ShipAttackLog>();                     //每条船攻击日志
    private PlaneFormation _optPlaneFormation;          //空闲状态飞机编队
    /// <summary>
    /// The plane count used for the next preview formation and launch, set by AddRoute.
    /// </summary>
    private uint _curPlaneCount = 3;                    //当前飞机数量
    public uint CurPlaneCount
    {
        get { return _curPlaneCount; }
        set { _curPlaneCount = value; }
    }
    private Vector3 _planeStartPos = new Vector3();     //当前飞机出生点
    private Vector3 _planeStartRotate = new Vector3();  //当前飞机出生旋转
    /** 飞机阵Teamid **/
    public int TeamID { get; set; }
    /// <summary>
    /// 鱼雷，重载弹
    /// </summary>
    private uint _bulletCount = 100;                    //当前飞机重载数量
    public uint BulletCount
    {
        get { return _bulletCount; }
        set { _bulletCount = value; }
    }

    /// <summary>
    /// Set from outside while the player drags a plane or skill icon. On_TouchStart places it on
    /// the water, and On_TouchUp finishes a skill and clears it.
    /// </summary>
    private DragObject _dragObj;                       //当前拖动对象

    public DragObject DragObj
    {
        get { return _dragObj; }
        set { _dragObj = value; }
    }

    /// <summary>
    /// True only for port and guild-ship targets, as set in OnInit. When true, GameOver also
    /// records surviving defender HP and guild buffs.
    /// </summary>
    private bool _saveHp = false;

    /// <summary>
    /// The three attack-option panels are created once in SetState and reused after that. An empty
    /// list means they have not been built yet.
    /// </summary>
    List<GameObject> _attackOptList = new List<GameObject>();          //出击菜单缓存

    #region 统计MVP

    /// <summary>
    /// Reads the uint field named by item from this ship's log through reflection. The value must
    /// be strictly above the achievement threshold and strictly above the current best, so the
    /// first ship reaching a tied maximum keeps the slot. For example, with threshold 500 and
    /// values 600 then 600, the first ship stays.
    /// </summary>
    void Update_ShipMaxValueItem(KeyValuePair<uint, ShipAttackLog> pair, ShipMaxValueItem item)
    {
        FieldInfo f = typeof(ShipAttackLog).GetField(item.name, BindingFlags.Public | BindingFlags.Instance);
        uint v = (uint)f.GetValue(pair.Value);
        if (v > DataManager.achieve_base[item.achieveId].num && v > item.value)
        {
            item.max_ship = pair.Key;
            item.value = v;
        }
    }

    /// <summary>
    /// 计算防御者MVP
    /// </summary>
    /// <returns></returns>
    private PBFight.message_mvp SelectDefencerMVP()
    {
        // Checks three categories: damage dealt, planes killed, and damage absorbed. Absorption
        // only counts for ships whose levelup type is not 1 and that were still alive at their
        // last absorbed hit. One category that found a ship is then chosen at random, and the
        // method returns null when none qualified.
        ShipMaxValueItem[] array = new ShipMaxValueItem[3]{ 
            new ShipMaxValueItem(0, 7, "DamagCount"), 
            new ShipMaxValueItem(0, 8, "KillPlaneCount"),
            new ShipMaxValueItem(0, 9, "AbsorbDamagCount")
        };
        var iter = shipLog.GetEnumerator();
        while (iter.MoveNext())
        {
            KeyValuePair<uint, ShipAttackLog> pair = iter.Current;
            Update_ShipMaxValueItem(pair, array[0]);
            Update_ShipMaxValueItem(pair, array[1]);
            if (DataManager.battleship_model_levelup[(uint)pair.Value.levelid].type != 1 && !pair.Value.isDie)
            {
                Update_ShipMaxValueItem(pair, array[2]);
            }
        }
        List<int> item_list = new List<int>();
        for (int i = 0; i < array.Length; i++)
        {
            if (array[i].max_ship > 0)
                item_list.Add(i);
        }

        if (item_list.Count > 0)
        {
            // Random.Range with int arguments excludes the upper bound, so every index in
            // item_list can be drawn.
            int idx = item_list[UnityEngine.Random.Range(0, item_list.Count)];
            PBFight.message_mvp mvp = new PBFight.message_mvp();
            mvp.levelid = shipLog[array[idx].max_ship].thisid;
            mvp.typeid = array[idx].achieveId;
            mvp.value = array[idx].value;
            return mvp;
        }

        return null;
    }

    /// <summary>
    /// 计算进攻方MVP
    /// </summary>
    /// <returns></returns>
    private PBFight.message_mvp SelectAttackerMVP()
    {
        // Six categories are checked. A team is scored in a category only when its plane type
        // matches the mask and its latest live count is above minLiveCount. So the default 0 needs
        // at least one survivor, and the absorb category needs at least two. The team's score is
        // the sum over all of its launch logs.
        PlaneMaxValueItem[] array = new PlaneMaxValueItem[6] {
            new PlaneMaxValueItem(48, 1, false, "DamageShipCount"), 
            new PlaneMaxValueItem(52, 2, true, "KillShipCount"), 
            new PlaneMaxValueItem(54, 3, false, "DamageCount"), 
            new PlaneMaxValueItem(48, 4, false, "SeckillCount"), 
            new PlaneMaxValueItem(38, 5, true, "AbsorbDamagCount", 1),
            new PlaneMaxValueItem(2, 6, true, "KillMainCannonCount")
        };       
        var iter = planeLog.GetEnumerator();
        while (iter.MoveNext())
        {
            KeyValuePair<uint, List<PlaneAttackLog>> pair = iter.Current;
            if (pair.Value.Count > 0)
            {
                uint planeLevelID = pair.Value[0].PlaneLevelId;
                // The plane type of the team's first log decides every category test. Type 2, for
                // example, gives planeBit 4, which passes masks 52, 54, 38 and 2 but fails 48.
                int planeBit = 1 << (int)DataManager.plane_base[DataManager.LevelID2BaseID(planeLevelID)].type;
                for (int i = 0; i < array.Length; i++)
                {
                    PlaneMaxValueItem item = array[i];
                    // Masks traced bitwise: 52 accepts types 2, 4 and 5; 54 accepts types 1, 2, 4
                    // and 5; 38 accepts types 1, 2 and 5; 2 accepts type 1.
                    if ((item.type_mask & planeBit) > 0 && GetPlaneLiveCount(pair.Key) > item.minLiveCount)   //飞机类型符合  且过滤无效飞机数据
                    {
                        item.value = 0;
                        // bNameField decides whether name refers to a public field or a public
                        // property of PlaneAttackLog. The member must hold a uint for the cast to
                        // succeed.
                        if (item.bNameField)
                        {
                            FieldInfo f = typeof(PlaneAttackLog).GetField(item.name, BindingFlags.Public | BindingFlags.Instance);
                            for (int j = 0; j < pair.Value.Count; j++)
                                item.value += (uint)f.GetValue(pair.Value[j]);
                        }
                        else
                        {
                            PropertyInfo p = typeof(PlaneAttackLog).GetProperty(item.name, BindingFlags.Public | BindingFlags.Instance);
                            for (int j = 0; j < pair.Value.Count; j++)
                                item.value += (uint)p.GetValue(pair.Value[j], null);
                        }
                        // Unlike the defender side, reaching the threshold exactly is enough here.
                        // Among teams, a strictly larger total is still needed to take over, so
                        // ties keep the team that was enumerated earlier.
                        if (item.value >= DataManager.achieve_base[item.achieveId].num && item.value > item.maxValue)
                        {
                            item.maxValue = item.value;
                            item.max_team = pair.Key;
                            item.planeLevelID = planeLevelID;
                        }
                    }
                }
            }
        }

        List<int> item_list = new List<int>();
        for (int i = 0; i < array.Length; i++)
        {
            if (array[i].maxValue > 0)
                item_list.Add(i);
        }

        if (item_list.Count > 0)
        {
            int idx = item_list[UnityEngine.Random.Range(0, item_list.Count)];
            PBFight.message_mvp mvp = new PBFight.message_mvp();
            // The MVP is reported by plane level id, not by team id.
            mvp.levelid = array[idx].planeLevelID;
            mvp.typeid = array[idx].achieveId;
            mvp.value = array[idx].maxValue;
            return mvp;
        }
        return null;
    }

    /// <summary>
    /// Called from GameOver before the replay is finished, so both MVP results become part of the
    /// recorded result.
    /// </summary>
    private void SelectMVP()
    {
        replay.FightMessage.result.defencer_mvp = SelectDefencerMVP();
        replay.FightMessage.result.attacker_mvp = SelectAttackerMVP();
    }

    #endregion

    #region 统计裁判数据

    /// <summary>
    /// Records damage that a ship dealt to a plane. A thisid of 0 marks a freshly created log that
    /// still needs its ids. When dtHP is 0, no log is created at all.
    /// </summary>
    public void AddShipAttackLog(BattleShip ship, BattlePlane target, uint dtHP)     ///e战舰战斗日志
    {
        if (dtHP <= 0)
            return;

        ShipAttackLog log = GetShipAttackLogObject(ship.ThisID);
        if (log.thisid == 0)
        {
            log.thisid = ship.ThisID;
            log.levelid = ship.GetLevelupID();
        }
        log.DamagCount += dtHP;
        if (target.IsDie)
        {
            log.KillPlaneCount++;
        }
    }

    /// <summary>
    /// 战列舰统计其他飞机释放代码
    /// </summary>
    public void AddShipAttackLog(BattlePlane target, BattleShip ship, uint dtHP)    ///战舰战斗日志
    {
        // Adds damage that the ship absorbed from a plane. isDie is overwritten on every hit, so
        // it reflects the ship's state at its last absorbed hit, which SelectDefencerMVP uses to
        // exclude dead ships.
        if (dtHP <= 0)
            return;

        ShipAttackLog log = GetShipAttackLogObject(ship.ThisID);
        if (log.thisid == 0)
        {
            log.thisid = ship.ThisID;
            log.levelid = ship.GetLevelupID();
        }
        log.isDie = ship.IsDie;
        log.AbsorbDamagCount += dtHP;
    }

    /// <summary>
    /// Called by LaunchPlane after the launch event is added. It must run before any
    /// AddPlaneAttackLog for that team, because those overloads read the last log of the team.
    /// </summary>
    private void CreatePlaneAttackLogObject(uint teamID, uint levelID, uint count)     //创建每组飞机日志
    {
        if (!planeLog.ContainsKey(teamID))
        {
            planeLog.Add(teamID, new List<PlaneAttackLog>());
        }
        PlaneAttackLog log = new PlaneAttackLog();
        log.PlaneLevelId = levelID;
        log.LiveCount = count;
        this.planeLog[teamID].Add(log);
    }

    ShipAttackLog GetShipAttackLogObject(uint thisid)
    {
        if (!shipLog.ContainsKey(thisid))
        {
            shipLog.Add(thisid, new ShipAttackLog());
        }
        return shipLog[thisid];
    }

    /// <summary>
    /// Returns the log of the team's most recent launch. It throws if the team has no entry or its
    /// list is empty.
    /// </summary>
    PlaneAttackLog GetPlaneAttackLogObject(uint teamID)
    {
        List<PlaneAttackLog> logs = planeLog[teamID];
        return logs[logs.Count - 1];
    }

    /// <summary>
    /// Keeps one Damage record per damaged ship, creating it on the first hit.
    /// </summary>
    PlaneAttackLog.Damage GetPlaneDamageShipObject(PlaneAttackLog log, uint thisid)
    {
        if (!log.damageShips.ContainsKey(thisid))
        {
            log.damageShips.Add(thisid, new PlaneAttackLog.Damage());
        }
        return log.damageShips[thisid];
    }

    /// <summary>
    /// Keeps one Damage record per damaged cannon, keyed by the cannon's ThisID.
    /// </summary>
    PlaneAttackLog.Damage GetPlaneDamageCannon(PlaneAttackLog log, uint thisid)
    {
        if (!log.damageCannons.ContainsKey(thisid))
        {
            log.damageCannons.Add(thisid, new PlaneAttackLog.Damage());
        }
        return log.damageCannons[thisid];
    }

    /// <summary>
    /// Adds a plane team's damage to a ship. bKill is replaced on each hit, and KillShipCount grows
    /// on each positive hit reported while the ship is already dead.
    /// </summary>
    public PlaneAttackLog AddPlaneAttackLog(BattlePlane target, BattleShip ship, uint dtHP)      //飞机战斗日志（船）
    {
        PlaneAttackLog log = GetPlaneAttackLogObject((uint)target.Formation.TeamID);
        if (dtHP > 0)
        {
            PlaneAttackLog.Damage d = GetPlaneDamageShipObject(log, ship.ThisID);
            d.id = (uint)ship.GetLevelupID();
            d.value += dtHP;
            d.bKill = ship.IsDie;
            if (ship.IsDie)
                log.KillShipCount++;
        }
        return log;
    }

    /// <summary>
    /// Records damage taken by the team's planes. LiveCount is cast to int before subtracting, so a
    /// count of 0 stays 0 instead of wrapping to a huge uint.
    /// </summary>
    public void AddPlaneAttackLog(BattlePlane target, uint dtHP) //飞机战斗日志（飞机）
    {
        PlaneAttackLog log = GetPlaneAttackLogObject((uint)target.Formation.TeamID);
        log.AbsorbDamagCount += dtHP;
        if (target.IsDie)
            log.LiveCount = (uint)Mathf.Max(0, (int)log.LiveCount - 1);
    }

    /// <summary>
    /// Counts cannon damage only when the cannon belongs to a ship. Only the death of a main cannon
    /// sets bKill and raises KillMainCannonCount.
    /// </summary>
    public void AddPlaneAttackLog(BattlePlane target, Cannon cannon, uint dtHP)  //飞机战斗日志（炮）
    {
        PlaneAttackLog log = GetPlaneAttackLogObject((uint)target.Formation.TeamID);
        var ship = cannon.ParentShip;
        if (dtHP > 0 && ship != null)
        {
            PlaneAttackLog.Damage d = GetPlaneDamageCannon(log, cannon.ThisID);
            d.id = (uint)cannon.LevelData.id;
            d.value += dtHP;
            if (cannon.IsMainCannon() && cannon.IsDie)
            {
                d.bKill = cannon.IsDie;
                log.KillMainCannonCount++;
            }
        }
    }

    #endregion

    #region 游戏流程及场景状态

    /// <summary>
    /// Coroutine that clears HomeInfo, sends the content request, and then polls every 0.05 s. It
    /// finishes only after something else sets HomeInfo again.
    /// </summary>
    private IEnumerator GetGameUserData()
    {
        HomeInfo = null;
        GameManager.SendCommand(new PBAttack.req_user_game_content(), false);
        while (HomeInfo == null)
        {
            yield return new WaitForSeconds(0.05f);
        }
        yield return null;
    }

    /// <summary>
    /// Handle of the single pending delayed route cleanup. It is null when none is scheduled.
    /// </summary>
    private Coroutine _DelayDestroyRouteCoroutine = null;

    private AttackTargetUnit _targetUnit = null;    //目标位置
    /// <summary>
    /// True between AddRoute and the next touch release, and gates route dragging in On_Swipe.
    /// </summary>
    private bool _canMovRoute = false;              //能否需要路线和按钮
    /// <summary>
    /// Set to false when the carrier death camera finishes, so AddLiveShip then reports every ship
    /// at zero HP.
    /// </summary>
    private bool _airshipisLive = true;

    public AttackScene()
    {
        _shipstatus_selected = ShipStatusSelected.prepareattack;
        _saveHp = false;
        _attackerTotalHurt = 0;
    }

    /// <summary>
    /// The live count comes from the team's latest launch log only. It throws if the team has never
    /// launched.
    /// </summary>
    private uint GetPlaneLiveCount(uint teamid)
    {
        List<PlaneAttackLog> teamLog = planeLog[teamid];
        if (teamLog.Count > 0)
            return teamLog[teamLog.Count - 1].LiveCount;
        return 0;
    }

    /// <summary>
    /// 搬移地图
    /// </summary>
    private void LoadNextArea()
    {
        // Three map layers scroll together: the previous, the current and the next one. The
        // previous is destroyed, the others shift back one slot, and a new random area becomes the
        // next layer.
        GameObject.Destroy(_preMaplayer.gameObject); //销毁上一地图
        _preMaplayer = _mapLayer;                //现地图当做上一地图
        _mapLayer = _nextMaplayer;               //预加载地图当做设置成现地图，
        _nextMaplayer = MapManager.Instance.CreateMapWithRandomArea().transform;//加载下一预加载地图

        SetAreaAttribute();
        SetAreaMapSizeData(_nextMaplayer, _currentMapInfo._type);//地图数据

        // The next layer is placed so that the two areas meet edge to edge, with half of each
        // length scaled by 10. A current length of 20 and a next length of 30 give (10 + 15) × 10
        // = 250 ahead of the current layer.
        float offsetZ = (_currentMapInfo._AreaSize.y / 2 + _nextMapInfo._AreaSize.y / 2) * 10f;
        _nextMaplayer.position = new Vector3(0, 0, _mapLayer.position.z + offsetZ);
    }

    /// <summary>
    /// Scrolls the maps at 10 units per second, and only when not attacking and the ship status is
    /// normal.
    /// </summary>
    public override void FixedRun()
    {
        base.FixedRun();

        if (_preMaplayer == null || _mapLayer == null || _nextMaplayer == null)
            return;

        if (_state == STATE.kAttacking || ShipStatusSelected != ShipStatusSelected.normal)
            return;

        float move_accurate = Time.fixedDeltaTime * 10f;
        _preMaplayer.Translate(0, 0, -move_accurate, Space.World);
        _mapLayer.Translate(0, 0, -move_accurate, Space.World);
        _nextMaplayer.Translate(0, 0, -move_accurate, Space.World);
        if (_currentMapInfo != null)
        {
            // The current area is rotated out once its center has moved back by half its scaled
            // length. For a length of 20, that happens at z = -100.
            if (_mapLayer.position.z <= -_currentMapInfo._AreaSize.y * 10f / 2)
            {
                LoadNextArea();
            }
        }
    }

    /// <summary>
    /// Reads the pending attack target from the map handler and resolves the battle map and NPC
    /// home config from the target's object type. It then sets the initial ship status before
    /// running the base init.
    /// </summary>
    protected override void OnInit()
    {
        PBMap.lookup_ack attack_info = GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.MapHandler.attack_info;
        HomeInfo = attack_info.target;
        // DeepClone gives the scene its own copy of the airship, so battle changes stay off
        // MainCharacter's home info.
        AirShip = ProtoBuf.Serializer.DeepClone<PBCommon.airship_info>(MainCharacter.Instance.homeInfo.airship);
        if (attack_info.cfgId != 0)
        {
            if (attack_info.objType == PBMap.object_type.ot_island)
            {
                sceneMapID = DataManager.GetIslandMapID(attack_info.cfgId);
                npc_home_id = DataManager.island_point_base[attack_info.cfgId].battle;
            }
            else if (attack_info.objType == PBMap.object_type.ot_seares)
            {
                sceneMapID = DataManager.GetSeaPointMapID(attack_info.cfgId);
                npc_home_id = DataManager.sea_point[attack_info.cfgId].battle;
            }
            else if (attack_info.objType == PBMap.object_type.ot_port)
            {
                _saveHp = true;
                sceneMapID = DataManager.GetPortMapID(attack_info.cfgId, attack_info.objIcon);
            }
            else if (attack_info.objType == PBMap.object_type.ot_guildship)
            {
                _saveHp = true;
            }
        }

        // Defaults to prepareattack. A player ship of the player's own guild switches to normal,
        // and an island owned by the player's guild switches to guildisland.
        _shipstatus_selected = ShipStatusSelected.prepareattack;
        if (attack_info.objType == PBMap.object_type.ot_player)
        {
            WorldMapScene scene = SceneManager.Instance.GetScene(SceneID.WorldMap) as WorldMapScene;
            if (scene != null)
            {
                WorldMapShip ship = scene.GetWorldMapShip(attack_info.objectId);
                if (ship != null && MainCharacter.Instance.IsMyGuild(ship.ShipData.guildId))
                {
                    _shipstatus_selected = ShipStatusSelected.normal;
                }
            }
        }
        else if (attack_info.objType == PBMap.object_type.ot_island)
        {
            PBMap.island_info_ack islandInfo = GameManager.Instance.MapHandler.island_info;
            if (islandInfo != null && islandInfo.objectId == attack_info.objectId && MainCharacter.Instance.IsMyGuild(islandInfo.guildId))
            {
                _shipstatus_selected = ShipStatusSelected.guildisland;
            }
        }

        InitGuildUnitBuff();
        base.OnInit();
    }

    public override void AfterSceneLoad()
    {
        SetState(STATE.kPrepareAttack);
        base.AfterSceneLoad();
    }

    public override void SetActive(bool flag)
    {
        if (flag == true)
        {
            // The scene registers with priority 2 and its camera control with priority 1, and both
            // are removed together when the scene is deactivated.
            GalvaTra.UnityAllSceneSingleton<TouchDispatcher>.Instance.AddTouchListener(this, 2);
            TouchDispatcher.Instance.AddTouchListener(SceneCameraControl, 1);
        }
        else
        {
            GalvaTra.UnityAllSceneSingleton<TouchDispatcher>.Instance.RemoveTouchListener(this);
            TouchDispatcher.Instance.RemoveTouchListener(SceneCameraControl);
        }
        gameObject.SetActive(flag);
    }

    /// <summary>
    /// Attacking hides the route layer and marks the ship status as attack. Returning to
    /// preparation stops running events, resets to the main camera, and builds the option panels
    /// once.
    /// </summary>
    public void SetState(STATE state)
    {
        _state = state;
        if (state == STATE.kAttacking)
        {
            _routeLayer.gameObject.SetActive(false);
            _shipstatus_selected = ShipStatusSelected.attack;
        }
        else if (state == STATE.kPrepareAttack)
        {
            StopEvent();

            UseSceneCamera(null, "main", 1.0f);
            // The route layer stays visible only while a ship is selected.
            _routeLayer.gameObject.SetActive(_curSelShip != null);
            if (_attackOptList.Count==0)
            {
                GameObject OptObject;
                OptObject = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(_routeLayer.gameObject, "Prefabs/Effects/attackplane/x_opt_attackplane.prefab", true);
                OptObject.layer = LayerManager.AttackOpt;
                // The x panel sits beyond the grid's far z edge. The two y panels below sit beyond
                // the left and right x edges and are turned -90 and +90 degrees to face inward.
                OptObject.transform.position = new Vector3(0, ConstTable.OptPanelOffset, ConstTable.X_AttackOptPixelHeight / 2 + ConstTable.GridAllPixelHeight / 2);
                OptObject.AddComponent<BattleOptPanel>();
                _attackOptList.Add(OptObject);

                OptObject = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(_routeLayer.gameObject, "Prefabs/Effects/attackplane/y_opt_attackplane.prefab", true);
                OptObject.layer = LayerManager.AttackOpt;
                OptObject.transform.position = new Vector3(-ConstTable.Z_AttackOptPixelWidth / 2 - ConstTable.GridAllPixelWidth / 2, ConstTable.OptPanelOffset, 0);
                OptObject.AddComponent<BattleOptPanel>();
                OptObject.transform.localEulerAngles = new Vector3(0, -90, 0);
                _attackOptList.Add(OptObject);

                OptObject = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(_routeLayer.gameObject, "Prefabs/Effects/attackplane/y_opt_attackplane.prefab", true);
                OptObject.layer = LayerManager.AttackOpt;
                OptObject.transform.position = new Vector3(ConstTable.Z_AttackOptPixelWidth / 2 + ConstTable.GridAllPixelWidth / 2, ConstTable.OptPanelOffset, 0);
                OptObject.transform.localEulerAngles = new Vector3(0, 90, 0);
                OptObject.AddComponent<BattleOptPanel>();
                _attackOptList.Add(OptObject);
                // The route effect object is created once, hidden, and cached in _showObject so it
                // does not have to be created again.
                if (!_showObject)
                {
                    _showObject = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(_routeLayer.gameObject, "Prefabs/Effects/attackplane/All_Scene_Eff_Route.prefab", true);
                    _showObject.transform.localScale = new Vector3(1, 1, 1.25f);
                    _showObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Destroys the preview formation object and clears its formation. It is safe to call when
    /// neither exists.
    /// </summary>
    private void ClearOptObject()
    {
        if (_optObject != null)
        {
            GameObject.DestroyObject(_optObject);
            _optObject = null;
        }
        if (_optPlaneFormation != null)
        {
            _optPlaneFormation.Clear();
            _optPlaneFormation = null;
        }
    }

    /// <summary>
    /// Builds a hidden preview formation from the plane's formation prefab with count planes. Each
    /// plane loads the unlock entry whose planeId matches levelid.
    /// </summary>
    private void CreateOptObject(uint levelid, uint count)
    {
        string prefab = DataManager.plane_base[DataManager.LevelID2BaseID(levelid)].formation_prefab;
        _optObject = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject((GameObject)null, prefab + ".prefab", true);
        PlaneFormation formation = _optObject.AddComponent<PlaneFormation>();
        formation.MaxPlaneCount = count;
        PBCommon.unlockPlaneInfo planeInfo = AirShip.unlockPlanes.Find(delegate(PBCommon.unlockPlaneInfo item)
        {
            return item.planeId == levelid;
        });
        for (int i = 0; i < formation.MaxPlaneCount; i++)
        {
            BattlePlane unit = AddBattleUnit<BattlePlane>(_optObject.transform);
            unit.LoadUnit(planeInfo);
            formation.MountPlane(unit);
        }
        formation.CalculateFMViewWidth();
        formation.gameObject.SetActive(false);
        _optPlaneFormation = formation;
    }

    /// <summary>
    /// Places the preview formation on the grid edge the attack comes from, and computes the launch
    /// start point by pushing out by the launch distance and raising by the flying height.
    /// </summary>
    private void OnSelectRoute(Vector3 optWorldPos)
    {
        if (_optObject == null)
        {
            Debug.Log("无编队信息。");
            return;
        }

        plane.base_item baseItem = DataManager.plane_base[DataManager.LevelID2BaseID(CurPlaneLevelID)];
        Vector3 packagevec3 = new Vector3(0, 0, 0);//根据攻击方向所计算的res
        Vector3 rotatevec3 = new Vector3(0, 0, 0);

        float fly_height = baseItem.flying_height;
        // Down attacks enter from the +z edge facing 180 degrees, while left and right attacks
        // enter from the +x and -x edges. For a left attack with width 100, click z 12, launch 30
        // and height 5, the edge point is (50,0,12) and the start is (80,5,12).
        if (AttackDir == AttackDirction.down)
        {
            packagevec3.Set(optWorldPos.x, 0, ConstTable.GridAllPixelHeight / 2);
            rotatevec3.Set(0, 180, 0);
            float fly_length = baseItem.launch_dis_vert;
            _planeStartPos = packagevec3 + new Vector3(0, fly_height, fly_length);
        }
        else
        {
            float fly_length = baseItem.launch_dis_heri;
            if (AttackDir == AttackDirction.left)
            {
                packagevec3.Set(ConstTable.GridAllPixelWidth / 2, 0, optWorldPos.z);
                rotatevec3.Set(0, -90, 0);
                _planeStartPos = packagevec3 + new Vector3(fly_length, fly_height, 0);
            }
            else if (AttackDir == AttackDirction.right)
            {
                packagevec3.Set(-ConstTable.GridAllPixelWidth / 2, 0, optWorldPos.z);
                rotatevec3.Set(0, 90, 0);
                _planeStartPos = packagevec3 + new Vector3(-fly_length, fly_height, 0);
            }
        }
        _planeStartRotate = rotatevec3;
        Transform trans = _optObject.transform;
        trans.position = packagevec3;
        trans.rotation = Quaternion.Euler(rotatevec3);
    }

    /// <summary>
    /// Fills at most min(count, target_pos.Count) slots with random shoot points on the selected
    /// ship.
    /// </summary>
    private void SetBomberTargetPos(PlaneLaunchEvent e)
    {
        for (int i = 0; i < e.count; i++)
        {
            if (i < e.target_pos.Count)
                e.target_pos[i] = SceneUtility.ToVector3(_curSelShip.RandomBomberShootPoint());
        }
    }

    /// <summary>
    /// Launches only when a target ship is selected, and returns false otherwise. Type 4 needs
    /// _targetUnit and at least one target_pos slot. The attack log is created after the event is
    /// queued.
    /// </summary>
    public virtual bool LaunchPlane(int teamid)
    {
        bool result = false;
        if (_curSelShip != null)
        {
            PlaneLaunchEvent e = NewEvent<PlaneLaunchEvent>();
            e.teamid = teamid;
            e.count = CurPlaneCount;
            e.levelid = CurPlaneLevelID;
            e.start_pos = _planeStartPos;
            e.rotate = _planeStartRotate;
            e.shipid = _curSelShip.ThisID;
            e.dir = AttackDir;

            uint plane_type = DataManager.plane_base[DataManager.LevelID2BaseID(CurPlaneLevelID)].type;
            // Type 4 takes its first target point from the route marker's position, and type 2
            // spreads its points over the selected ship.
            if (plane_type == 4)
            {
                //保障飞机无误，重新设置位置
                e.target_pos[0] = SceneUtility.ToVector3(_targetUnit.transform.position);
            }
            else if (plane_type == 2)
            {
                //设置重爆目标点
                SetBomberTargetPos(e);
            }
            AddEvent(e);
            CreatePlaneAttackLogObject((uint)teamid, CurPlaneLevelID, CurPlaneCount);
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Events are dropped entirely while no replay exists. With a replay, they always run, but they
    /// are recorded only when UseBulliet is set.
    /// </summary>
    public override void AddEvent(BattleEvent e)
    {
        if (replay != null)
        {
            if (MemoryDataManager.Instance.UseBulliet)
            {
                replay.PushEvent(e);
            }
            base.AddEvent(e);
        }
    }

    /// <summary>
    /// Aggregates lost planes by level id, one message per level with a count, and saves the replay
    /// file after each loss. Deaths after game over are ignored.
    /// </summary>
    private void AddDeathPlane(BattlePlane plane)
    {
        if (plane != null && replay != null && !isGameOver())
        {
            uint p_level = plane.levelup_data.id;
            List<PBFight.message_loss_plane> p_list = replay.FightMessage.result.attacker_loss.planes;
            PBFight.message_loss_plane p_msg = p_list.Find(delegate(PBFight.message_loss_plane p)
            {
                return p.planeid == p_level;
            });
            if (p_msg != null)
            {
                p_msg.num++;
            }
            else
            {
                p_msg = new PBFight.message_loss_plane();
                p_msg.planeid = p_level;
                p_msg.num = 1;
                p_list.Add(p_msg);
            }
            replay.SaveToFile(ConstTable.FightData);
        }
    }

    /// <summary>
    /// Adds the dead ship's id to the defender losses and saves the replay file. This is skipped
    /// after game over.
    /// </summary>
    private void AddDeathShip(BattleShip ship)
    {
        if (ship != null && replay != null && !isGameOver())
        {
            replay.FightMessage.result.defencer_loss.ships.Add(ship.ThisID);
            replay.SaveToFile(ConstTable.FightData);
        }
    }

    /// <summary>
    /// Writes one ship's survival record. hpPer is HP/MaxHP, so 300 of 1200 gives 0.25. Each main
    /// gun with a nonzero gunpos gets its own ratio, and guns of a dead ship, or dead guns, get 0.
    /// </summary>
    private void AddLiveShip(PBCommon.ship_info shipData)
    {
        if (shipData != null && replay != null)
        {
            PBFight.message_ship_live d = new PBFight.message_ship_live();
            d.shipid = shipData.uuid;
            BattleShip ship = GetShip<BattleShip>(shipData.uuid);
            //由于该方法是在飞机爆炸摄像机运动中调用的，在第三者舰船（悬挂小旗舰）的ship.IsDie等于false，无法正确地获取到舰载机爆炸摄像机运动中的船是否死亡
            bool isShipAlive = (ship != null && !ship.IsDie && _airshipisLive);
            // A ship is treated as dead when it is missing, has IsDie set, or the airship has
            // died. This also zeroes ships whose IsDie is still false during the carrier death
            // camera.
            d.hpPer = !isShipAlive ? 0.0f : (float)ship.HP / ship.MaxHP;
            for (int l = 0; l < shipData.mainguns.Count; ++l)
            {
                var g = shipData.mainguns[l];
                if (g != null && g.gunpos != 0)
                {
                    PBFight.message_cannon_live s = new PBFight.message_cannon_live();
                    s.gunid = shipData.mainguns[l].uuid;
                    if (isShipAlive)
                    {
                        Cannon c = ship.GetCannon(shipData.mainguns[l].gunpos);
                        if (c != null && !c.IsDie)
                        {
                            s.hpPer = (float)c.HP / c.MaxHP;
                        }
                        else
                        {
                            s.hpPer = 0;//c死亡或摧毁后，设置为0
                        }
                    }
                    else
                    {
                        s.hpPer = 0;//船死亡后，炮全部设置为0
                    }
                    d.cannons.Add(s);
                }
            }
            replay.FightMessage.result.defencer_live.ships.Add(d);
        }
    }

    /// <summary>
    /// Rebuilds the survivor list from scratch: the airship's ship, then every home ship, then only
    /// those other ships whose fmt flag is set.
    /// </summary>
    private void SaveAllLiveShips()
    {
        replay.FightMessage.result.defencer_live.ships.Clear();
        if (_homeInfo != null)
        {
            if (_homeInfo.airship != null)
            {
                AddLiveShip(_homeInfo.airship.shipInfo);
            }
            if (_homeInfo.ships != null)
            {
                for (int i = 0; i < _homeInfo.ships.Count; i++)
                {
                    AddLiveShip(_homeInfo.ships[i]);
                }
            }
            if (_homeInfo.oships != null)
            {
                for (int i = 0; i < _homeInfo.oships.Count; i++)
                {
                    PBCommon.ship_other_info so = _homeInfo.oships[i];
                    if (so.fmt)
                    {
                        AddLiveShip(so.ship);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Copies the defender HP bonus and both sides' tech id lists into the result. It appends
    /// without clearing first.
    /// </summary>
    private void SaveGuildUnitBuff()
    {
        replay.FightMessage.result.defencer_addHpPer = _addHpPer;
        PBMap.lookup_ack attack_info = GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.MapHandler.attack_info;
        if (attack_info != null)
        {
            List<uint> l = attack_info.attacker_teckids;
            if (l != null)
            {
                for (int i = 0; i < l.Count; ++i)
                {
                    replay.FightMessage.result.attacker_teckids.teckids.Add(l[i]);
                }
            }
            l = attack_info.defencer_teckids;
            if (l != null)
            {
                for (int i = 0; i < l.Count; ++i)
                {
                    replay.FightMessage.result.defencer_teckids.teckids.Add(l[i]);
                }
            }
        }
    }

    /// <summary>
    /// The replay is created before base.GameStart, because AddEvent drops every event while replay
    /// is null.
    /// </summary>
    public override void GameStart()
    {
        replay = new Replay(this);
        replay.FightMessage.body.fight_place_id = sceneMapID;
        BattleEvent.InitPathTable(replay.FightMessage.body.paths_table);
        replay.BeginRecord();
        base.GameStart();

        replay.SaveToFile(ConstTable.FightData);
    }

    /// <summary>
    /// The guard skips everything once the fight state is Over. The MVP and survivor data must be
    /// written before FinishRecord so that they are part of what is saved to the file and sent to
    /// the server.
    /// </summary>
    public override void GameOver()
    {
        if (_fightState != FightState.Over)
        {
            SelectMVP();

            if (_saveHp)
            {
                SaveAllLiveShips();
                SaveGuildUnitBuff();
            }

            replay.FightMessage.result.attacker_totalHurt = _attackerTotalHurt;

            replay.FinishRecord();
            replay.SaveToFile(ConstTable.FightData);
            replay.SaveToServer();

            base.GameOver();
        }
    }

    /// <summary>
    /// _airshipisLive is cleared before GameOver so that SaveAllLiveShips records zero HP for every
    /// ship.
    /// </summary>
    protected override void OnAirCraftDieCameraFinish()
    {
        _airshipisLive = false;
        GameOver();
        base.OnAirCraftDieCameraFinish();
    }

    public bool isGameAniOver()
    {
        return (_fightState == FightState.OverAnim);
    }

    #endregion

    #region 事件回调
    /// <summary>
    /// Plane deaths are logged and reported to Lua with the team id. For other units, an energy
    /// reward is granted when one is available. A dead ship fires the Kill trigger on a plane of
    /// every formation that targeted it, is logged as lost, and starts the carrier death camera
    /// when it is a carrier. A dead main cannon fires KillMainGun on its killer.
    /// </summary>
    public override void OnUnitDie(DamageUnit unit)
    {
        BattlePlane plane = unit as BattlePlane;
        if (plane != null)
        {
            AddDeathPlane(plane);
            _luaBridge.Invoke("OnPlaneDie", plane.Formation.TeamID);
        }
        else if (unit != null)
        {
            uint reward = unit.GetEnegryReward();
            if (reward > 0)
            {
                OnAddEnergy(unit);
            }
            BattleShip ship = unit as BattleShip;
            if (ship)
            {
                for (int i = 0; i < PlaneFormations.Count; ++i)
                {
                    PlaneFormation p = PlaneFormations[i];
                    if (p.TargetShip == unit)
                    {
                        BattlePlane bp = p.GetPlane(-1);
                        if (bp)
                        {
                            bp.PullUnitTrigger(TriggerItemType.Kill, true);
                        }
                    }
                }
                AddDeathShip(ship);
                if (ship.IsAircraftCarrier())
                {
                    StartAircraftDieCamera();
                    _luaBridge.Invoke("OnAircraftDie");
                }
            }
            else
            {
                Cannon cannon = unit as Cannon;
                if (cannon && cannon.IsMainCannon() && cannon.Killer != null)
                {
                    cannon.Killer.PullUnitTrigger(TriggerItemType.KillMainGun, true);
                }
            }
        }
    }

    public override void OnPlaneDie(BattlePlane plane)
    {
        plane.PullUnitTrigger(TriggerItemType.Dieth, false);
    }

    public override void OnShipDie(BattleShip ship)
    {
        ship.PullUnitTrigger(TriggerItemType.Dieth, false);
    }

    #endregion

    /// <summary>
    /// Waits 0.6 s so the launched route stays visible briefly, then tears down the route UI.
    /// </summary>
    IEnumerator CDelayedDestroy()
    {
        yield return new WaitForSeconds(0.6f);
        CanclePlaneFmBattle();
    }

    /// <summary>
    /// Clears the handle after stopping, so StartDelayDestroyRoute can schedule a new cleanup.
    /// </summary>
    private void StopDelayDestroyRoute()
    {
        if (_DelayDestroyRouteCoroutine != null)
        {
            StopCoroutine(_DelayDestroyRouteCoroutine);
            _DelayDestroyRouteCoroutine = null;
        }
    }

    /// <summary>
    /// Does nothing while a cleanup is already pending, so repeated launches keep one timer.
    /// </summary>
    private void StartDelayDestroyRoute()
    {
        if (_DelayDestroyRouteCoroutine == null)
        {
            _DelayDestroyRouteCoroutine = StartCoroutine(CDelayedDestroy());
        }
    }

    private void DestroyTargetUnit()
    {
        if (_targetUnit != null)
        {
            _targetUnit.DeleteThis();
            _targetUnit = null;
        }
    }

    /// <summary>
    /// 新创建目标点
    /// </summary>
    /// <param name="levelID">飞机levelID</param>
    /// <returns>创建好的目标点</returns>
    public AttackTargetUnit AddAttackTargetUnit(uint levelID)
    {
        // Type 4 planes get a TorpedoRouteSign marker, which ReSelectRoute needs for lock-line
        // checks. All others get a plain target marker. Both are put on the AttackOpt layer.
        AttackTargetUnit unit = null;
        if (DataManager.plane_base[DataManager.LevelID2BaseID(levelID)].type == 4)
        {
            unit = AddBattleUnit<TorpedoRouteSign>(_shipLayer);
        }
        else
        {
            unit = AddBattleUnit<AttackTargetUnit>(_shipLayer);
        }

        unit.LoadUnit(levelID);
        unit.gameObject.layer = LayerManager.AttackOpt;
        return unit;
    }

    /// <summary>
    /// 销毁目标位置与编队UI
    /// </summary>
    public void CanclePlaneFmBattle()
    {
        // Tears down all route preview state: the marker, the preview formation, any pending
        // delayed cleanup, and every ship's selection.
        DestroyTargetUnit();
        ClearOptObject();
        StopDelayDestroyRoute();
        for (int i = 0; i < _sceneShips.Count; ++i)
        {
            _sceneShips[i].IsSelected = false;
        }
    }

    /// <summary>
    /// 关闭铭牌和技能
    /// </summary>
    public void CloseUnitPanel()
    {
        if (_luaBridge != null)
        {
            _luaBridge.Invoke("CloseUnitPanel");
        }
    }

    private void OnChangeItemUI(int teamID, bool showSkill = false)
    {
        if (_luaBridge)
        {
            _luaBridge.Invoke("OnChangeItemUI", teamID, showSkill);
        }
    }

    /// <summary>
    /// Inclusive bounds check against the grid rectangle centered on the origin.
    /// </summary>
    private bool PointInRect(Vector3 pos)
    {
        bool flag = false;
        if (Mathf.Abs(pos.x) <= ConstTable.GridAllPixelWidth / 2 && Mathf.Abs(pos.z) <= ConstTable.GridAllPixelHeight / 2)
        {
            flag = true;
        }
        return flag;
    }

    /// <summary>
    /// 当前点是否有舰船
    /// </summary>
    /// <param name="pos">世界坐标点</param>
    /// <returns>含有舰船则包含该舰船，否则为空</returns>
    private BattleShip ShipContainPos(Vector3 pos)
    {
        // Dead ships are skipped. When ships overlap, the first in _sceneShips order wins.
        BattleShip ship = null;
        for (int i = 0; i < _sceneShips.Count; ++i)
        {
            BattleShip s = _sceneShips[i];
            if (s.IsDie)
                continue;

            if (s.PointInShipRect(pos))
            {
                ship = s;
                break;
            }
        }
        return ship;
    }

    protected override PBFight.message_result GetFightResult()
    {
        return GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.MapHandler.fightResult;
    }

    protected override void ClearFightResult()
    {
        GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.MapHandler.fightResult = null;
    }

    /// <summary>
    /// 获取当前进攻方向
    /// </summary>
    /// <param name="pos">点击位置</param>
    /// <param name="type">飞机类型</param>
    /// <returns>进攻方向</returns>
    private AttackDirction GetAttackDirction(Vector3 pos, PlaneType type)
    {
        // Torpedoes always come from the side nearer the click: nearer the +x edge means left,
        // otherwise right, and ties go left. Fighters and bombers take the nearest of the +z, +x
        // and -x edge points, with ties favoring down and then left. Every other type returns
        // down.
        AttackDirction dir = AttackDirction.down;

        float up_dis = 0;
        float left_dis = 0;
        float right_dis = 0;
        if (type == PlaneType.Torpedo)
        {
            Vector3 lpos = new Vector3(ConstTable.GridHalfPixelWidth, 0, 0);
            Vector3 rpos = new Vector3(-ConstTable.GridHalfPixelWidth, 0, 0);
            left_dis = Vector3.Distance(pos, lpos);
            right_dis = Vector3.Distance(pos, rpos);
            if (left_dis > right_dis)
            {
                dir = AttackDirction.right;
            }
            else
            {
                dir = AttackDirction.left;
            }
        }
        else if (type == PlaneType.Fighter || type == PlaneType.Bomber)
        {
            Vector3 lpos = new Vector3(ConstTable.GridHalfPixelWidth, 0, 0);
            Vector3 rpos = new Vector3(-ConstTable.GridHalfPixelWidth, 0, 0);
            Vector3 upPos = new Vector3(0, 0, ConstTable.GridHalfPixelHeight);
            up_dis = Vector3.Distance(pos, upPos);
            left_dis = Vector3.Distance(pos, lpos);
            right_dis = Vector3.Distance(pos, rpos);
            // With both half-sizes at 50, a click at (40,0,0) gives left 10, right 90 and up about
            // 64, so the direction is left.
            float min = Mathf.Min(up_dis,Mathf.Min(left_dis, right_dis));
            if (min == up_dis)
            {
                dir = AttackDirction.down;
            }
            else if (min == left_dis)
            {
                dir = AttackDirction.left;
            }
            else
            {
                dir = AttackDirction.right;
            }
        }

        return dir;
    }

    /// <summary>
    /// Recomputes the direction and target for the current touch point according to the plane type,
    /// then moves the route marker. It needs a preview formation.
    /// </summary>
    private void ReSelectRoute(Vector3 pos)
    {
        if (_optPlaneFormation == null)
        {
            Debug.Log("无飞机编队");
            return;
        }
        Vector3 moveVecter = pos;
        bool showRoute = true;
        float deckHeight = 0.0f;
        PlaneType type = (PlaneType)_optPlaneFormation.GetPlane().base_data.type;
        AttackDir = GetAttackDirction(pos, type);

        // Heavy bombers do not target a clicked ship. The formation picks its own ship set from
        // the direction, and the first of those ships becomes the selected target.
        if (type == PlaneType.HeavyBomber)
        {
            OnSelectRoute(pos);
            _curSelShip = null;
            _optPlaneFormation.AttackDir = AttackDir;
            _optPlaneFormation.SetBomberShips();
            _optPlaneFormation.ShowSelectedShipsEffect();
            if (_optPlaneFormation.BoomberShips.Count > 0)
                _curSelShip = _optPlaneFormation.BoomberShips[0];
        }
        else if (type == PlaneType.Torpedo)
        {
            // Clicking directly on a ship hides the torpedo line and clears its locks. Otherwise
            // the line runs from the ground projection of the start point to the click, and the
            // first locked ship is selected.
            TorpedoRouteSign s_route = _targetUnit as TorpedoRouteSign;
            if (s_route != null)
            {
                OnSelectRoute(pos);
                Vector3 powsition = _planeStartPos;
                powsition.y = 0;
                Vector3 CheckLockLinePosition = pos - powsition;
                _curSelShip = null; //船体选中设置为空
                BattleShip s = ShipContainPos(pos);
                if (s != null)  //点击到船
                {
                    //防止点击到船，点击到的船显示白线，去掉白线
                    showRoute = false;
                    s_route.Clear();
                }
                else
                {
                    s_route.ShowFMCanAttackShips(pos, CheckLockLinePosition, AttackDir);
                    if (s_route.AttackShips != null && s_route.AttackShips.Count > 0)
                        _curSelShip = s_route.AttackShips[0];  //选中舰船有锁定的第一艘船为选中的船
                }
            }
        }
        else
        {
            // For other planes, clicking a ship snaps the route to the ship's center and deck
            // height and recomputes the direction from that center.
            BattleShip s = ShipContainPos(pos);
            OnClickShip(s);
            if (s != null)
            {
                moveVecter = s.transform.position;
                deckHeight = s.GetDeckHeight();
                AttackDir = GetAttackDirction(moveVecter, type);
            }
            OnSelectRoute(moveVecter);
        }

        if (_targetUnit != null)
        {
            // The start point is projected to the water plane before it is handed to the marker as
            // the route origin.
            Vector3 attackDir = _planeStartPos;
            attackDir.y = 0;
            _targetUnit.UpdateRoute(moveVecter, attackDir, _optPlaneFormation, AttackDir);
            _targetUnit.SetPos(moveVecter, AttackDir);
            _targetUnit.ShowRoute(showRoute);
            if (deckHeight > 0.0f)
                _targetUnit.AdjustHeight(deckHeight);
        }
    }

    /// <summary>
    /// Creates the preview formation on first use, so later swipes only move the route.
    /// </summary>
    private void AdjustRoute(Vector3 pos)
    {
        if (_optObject == null)
        {
            CreateOptObject(CurPlaneLevelID, CurPlaneCount);
        }
        ReSelectRoute(pos);
    }

    /// <summary>
    /// The old route UI is cleared before the new marker is created. Otherwise CanclePlaneFmBattle
    /// would destroy the marker just made.
    /// </summary>
    public void AddRoute(uint plane_level_id, uint plane_count, int teamID, Vector3 pos)
    {
        CurPlaneLevelID = plane_level_id;
        CurPlaneCount = plane_count;
        TeamID = teamID;
        AttackDir = AttackDirction.down;    //飞机编队需要界面飞机编队重建
        _canMovRoute = true;                //可以设置进攻路线
        CanclePlaneFmBattle();              //清除界面残留

        _targetUnit = AddAttackTargetUnit(plane_level_id);
        AdjustRoute(pos);
    }

    /// <summary>
    /// Deselects the previous ship only when it differs from the new one, and closes its panel.
    /// Passing null clears the selection. Highlighting and main-cannon blinking for fighters happen
    /// only while attacking.
    /// </summary>
    public void OnClickShip(BattleShip ship)
    {
        if (_curSelShip != null)
        {
            if (_curSelShip != ship)
                _curSelShip.IsSelected = false;
            CloseUnitPanel();
        }

        _curSelShip = ship;
        if (_curSelShip == null)
            return;

        if (_state == STATE.kAttacking)
        {
            _curSelShip.IsSelected = true;
            if (_optPlaneFormation != null)
            {
                if (_optPlaneFormation.GetPlane().IsFighter())
                {
                    _curSelShip.BlinkingMainCannon();
                }
            }
        }

        return;
    }

    /// <summary>
    /// Only an idle drag object is placed, and only where the touch hits water. Plane icons start a
    /// new route and skill icons start a skill route. The touch is always passed on to the base
    /// handler too.
    /// </summary>
    public override bool On_TouchStart(Gesture gesture)
    {
        //拖拽是放下技能点
        if (_dragObj != null && !_dragObj.IsDrag)
        {
            RaycastHit info;
            if (HitTest(gesture, LayerManager.WaterMask, out info))
            {
                _dragObj.ShowSelected(false);
                if (_dragObj as DragPlane)
                {
                    DragPlane dPlane = _dragObj as DragPlane;
                    AddRoute(dPlane.plane_level_id, dPlane.plane_count, dPlane.teamID, info.point);
                }
                else if (_dragObj as DragSkill)
                {
                    DragSkill dSkill = _dragObj as DragSkill;
                    dSkill.AddSkillRoute(info.point);
                }
            }
        }
        return base.On_TouchStart(gesture);
    }

    public override bool On_TouchUp(Gesture gesture)
    {
        //战斗准备状态
        if (_state == STATE.kPrepareAttack)
        {
            // During preparation, a tap closes any open unit panel, resets the previously clicked
            // ship, and forwards the click to the ship that was hit. The tap is consumed even when
            // it hits only water.
            if (IsTapGesture(gesture))
            {
                CloseUnitPanel(); //关闭铭牌Ui

                if (_curSelectShipUint != null)
                    _curSelectShipUint.Reset();

                RaycastHit hitInfo;
                _curHitTargetType = HitTest(gesture, out hitInfo, LayerManager.BattleShipMask | LayerManager.WaterMask);
                if (_curHitTargetType == HitTargetType.ship)
                {
                    _curSelectShipUint = hitInfo.transform.GetComponent<BattleShip>();
                    if (_curSelectShipUint != null)
                        _curSelectShipUint.OnClick();
                }

                return true;
            }
        }
        else
        {
            //技能判定
            DragSkill dSkill = _dragObj as DragSkill;
            // A placed skill is finished on release and takes priority over launching planes.
            if (dSkill != null && !dSkill.IsDrag)
            {
                DragSkill skill = _dragObj as DragSkill;
                skill.OnEndDrag(null);
                _dragObj = null;
                return true;
            }

            if (_optPlaneFormation != null)
            {
                //检测并发射飞机战斗
                if (LaunchPlane(TeamID))
                {
                    ClearOptObject();
                    StartDelayDestroyRoute();
                }
                else
                {
                    OnChangeItemUI(TeamID);
                    CanclePlaneFmBattle();
                }
                _curSelShip = null; //设置false从新将重置选中船
                _canMovRoute = false;
                _dragObj = null;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Only acts while attacking. A zero vector from SceenPointToWater is treated as no water hit.
    /// A dragged skill follows the finger; otherwise an active route is moved to the finger.
    /// </summary>
    public override bool On_Swipe(Gesture gesture)
    {
        if (_state == STATE.kAttacking)
        {
            Vector3 point = SceenPointToWater(gesture.position);
            if (point != default(Vector3))
            {
                //技能判定
                if (_dragObj as DragSkill)
                {
                    DragSkill dSkill = _dragObj as DragSkill;
                    if (dSkill.DragObj != null)
                        dSkill.DragObj.transform.position = point;
                    dSkill.OnDragCallBack.Invoke();
                    return true;
                }

                //菜单选择
                if (_targetUnit != null && _canMovRoute == true)
                {
                    AdjustRoute(point);
                    return true;
                }
            }
        }
        return false;
    }
}
