/*
 * Runs the home harbour scene, where the player's formation sails through an endless sea built
 * from three map sections that scroll past and are recycled. LoadSceneAsync builds the camera,
 * layers and three random map sections, waits for game data, places the current formation's ships,
 * then reads each section's area_attribute to set speeds and sizes. Each FixedRun turns queued
 * fire events into bullets, advances or removes bullets, scrolls the sections by the distance
 * _moveInfo yields and swaps in a new section once the middle one has passed. Formation edits are
 * read back from ship positions, saved on MainCharacter and sent to the server. It also handles
 * island taps, ship smoke, the alliance-ship preview and an Android payment receipt.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GalvaTra;
using UnityEngine;
using UnityEngine.SceneManagement;
using LuaInterface;
using PBCommon;
using PBTask;
using PBShip;
using PBUser;

public class HomeScene : ShipFormationEditorScene
{
    /// <summary>
    /// Map section behind the current one; placed one default map height toward -z at load and
    /// destroyed when LoadNextArea recycles the sections.
    /// </summary>
    private Transform _preMaplayer; 
    /// <summary>
    /// Map section ahead of the current one; rebuilt from a new random area each time the sections
    /// shift.
    /// </summary>
    private Transform _nextMaplayer; 
    private AreaAttribute _currentMapInfo;//当前AreaData信息
    private AreaAttribute _nextMapInfo;//即将显示的AreaInfo信息
    protected Transform _commonLayer;//公共层
    protected Transform _fireLayer; // 子弹层
    private List<FireEvent> _eventList = new List<FireEvent>();
    private Transform _RootLayer;

    /// <summary>
    /// Preview ship built by ShowShipByUuid; RotatedUint spins it while it is set.
    /// </summary>
    private BattleShip _allianceShip;

    /// <summary>
    /// Scene-wide movement state: gives the distance the map sections scroll per step and the speed
    /// that decides wave and smoke effects.
    /// </summary>
    public MoveInfo _moveInfo = new MoveInfo();
    private float rotateSpeed = 0.3f;

    private List<EnvUnit> _EnvUnitList = new List<EnvUnit>();

    /// <summary>
    /// Reset to false in AfterSceneLoad; SetWaveAndSmoke sets it on its first run so the random
    /// smoke choice happens once per scene activation.
    /// </summary>
    bool isShipSmokeType = false;

    /// <summary>
    /// Ships told to stop smoking; refilled only by SelectRandomShip when there are more than three
    /// ships.
    /// </summary>
    List<BattleShip> waitShips = new List<BattleShip>();

    public HomeScene()
    {
    }

    SceneManager sceneMgr { get { return SceneManager.Instance; } }
    GameManager gameMgr { get { return GameManager.Instance; } }
    ResourcesManager resMgr { get { return ResourcesManager.Instance; } }
    MaterialManager matMgr { get { return MaterialManager.Instance; } }
    MapManager mapManager { get { return MapManager.Instance; } }
    MainCharacter mainCharacter { get { return MainCharacter.Instance; } }

    /// <summary>
    /// Formation id last applied by LoadFormation; IsChangeCurFmt, SaveShipFormation and UseFmt all
    /// act on this id.
    /// </summary>
    private uint _curFmtId = 0;

    public uint CurFmtId { get { return _curFmtId; } }

    protected override void OnInit()
    {
        base.OnInit();
        DontDestroyOnLoad();
    }

    protected override bool OnLoadScene()
    {
        // Returns false while loading continues in the coroutine; LoadSceneAsync sets LoadSync to
        // true at its end.
        StartCoroutine(LoadSceneAsync());
        return false;
    }
    //设置岛屿尺寸
    private void SetAreaMapSizeData(Transform layer, AreaType lastType)
    {
        Transform local = HelperTool.FindChild("area_attribute", layer);
        if (local != null)
        { 
            AreaAttribute areaAttribute = local.GetComponent<AreaAttribute>();
            areaAttribute.SetMapSizeInfo();
            areaAttribute.SetUnderWaterInfo(lastType);
            _nextMapInfo = areaAttribute;
        }
    }
    //设置海区属性
    private void SetAreaAttribute()
    {
        Transform localAreaAttr = HelperTool.FindChild("area_attribute", this._mapLayer);
        if (localAreaAttr != null)
        { 
            AreaAttribute areaAttribute = localAreaAttr.GetComponent<AreaAttribute>();

            _moveInfo.Calculate(areaAttribute._finalSpeed, areaAttribute._acceleration);
            for (int index = 0; index < _sceneShips.Count; ++index)
            {
                var ship = _sceneShips[index];
                // Ships get the area's acceleration and the scene's move type, so all of them
                // switch between moving and static together.
                ship.MoveInfo.Calculate(areaAttribute._acceleration,_moveInfo.moveType);
                if (_moveInfo.moveType == ShipMoveType.Static)
                {
                    ship.MoveInfo.GoBackCenter();
                }
            }
            _currentMapInfo = areaAttribute;
        }
    }

    protected override void CreateMapLayer()
    {
        _commonLayer = this.mapManager.CreateMapCommonLayer().transform;
        // The fire layer is an empty object from the resource manager that holds all bullets
        // created by AddFire.
        _fireLayer = this.resMgr.GetGameObject(null).transform;
        _fireLayer.name = "FireLayer";

        // The common and fire layers are created before the base layers; LoadBaseScene later
        // re-parents them with the ship layer under this scene.
        base.CreateMapLayer();
    }

    private IEnumerator LoadBaseScene()
    {
        _RootLayer = this.transform;
        _shipLayer.transform.parent = _RootLayer;
        _commonLayer.transform.parent = _RootLayer;
        _fireLayer.transform.parent = _RootLayer;

        InitShipFormationEditor(_RootLayer);

        // Three sections are laid along z: one behind at -DefaultMapheight, the current one at the
        // origin, one ahead at +DefaultMapheight; scrolling moves all of them toward -z.
        _preMaplayer = this.mapManager.CreateMapWithRandomArea().transform;
        _preMaplayer.localPosition = new Vector3(0, 0, -ConstTable.DefaultMapheight);
        _preMaplayer.transform.parent = _RootLayer;

        _mapLayer = this.mapManager.CreateMapWithRandomArea().transform;
        _mapLayer.transform.parent = _RootLayer;

        _nextMaplayer = this.mapManager.CreateMapWithRandomArea().transform;
        _nextMaplayer.localPosition = new Vector3(0, 0, ConstTable.DefaultMapheight);
        _nextMaplayer.transform.parent = _RootLayer;

        // Lightmap data is loaded again in SetActive because this scene persists and is
        // reactivated.
        UnityAllSceneSingleton<MapScene>.Instance.LoadBakeInfo("HomeSceneLightMap");
        yield return null;
    }

    /// <summary>
    /// Creates an empty EnvUnit host under the root layer, loads the prefab into it and tracks it
    /// in _EnvUnitList.
    /// </summary>
    private EnvUnit AddEnvUnit(string prefabPath)
    {
        GameObject localEnvUnitObj = new GameObject("EnvUnit");
        localEnvUnitObj.transform.parent = _RootLayer;
        EnvUnit localEnvUnit = localEnvUnitObj.AddComponent<EnvUnit>();
        localEnvUnit.LoadUnit(prefabPath);
        _EnvUnitList.Add(localEnvUnit);
        return localEnvUnit;
    }

    /// <summary>
    /// Loading progress is reported as 80, 90, 95, 99 and 100 out of 100 as the steps finish, so
    /// the loading bar only fills once ships and areas are ready.
    /// </summary>
    IEnumerator LoadSceneAsync()
    {
        mapManager.Clear();
        matMgr.CleanCannonMaterials();

        sceneMgr.UpdateLoadingState(80, 100);
        var cameraCtrl = this.resMgr.GetGameObject(this.gameObject, "Prefabs/ScriptConfig/HomeCameraControl.prefab");
        SceneCameraControl = cameraCtrl.GetComponent<CameraControl>();

        //屏蔽UI层
        Camera sceneCamera = SceneCameraControl.cameraT.GetComponent<Camera>();
        // Clears the UI and UI-out bits from the scene camera's culling mask so that camera
        // renders none of the UI.
        sceneCamera.cullingMask &= ~(LayerManager.UIMask | LayerManager.UIOutMask);

        sceneMgr.UpdateLoadingState(90, 100);
        yield return StartCoroutine(LoadBaseScene());

        // Ships are only placed after game data is ready, since LoadFormation reads formation and
        // ship data from MainCharacter.
        yield return StartCoroutine(GetGameUserData());
        sceneMgr.UpdateLoadingState(95, 100);
        yield return StartCoroutine(LoadShipFormation());
        sceneMgr.UpdateLoadingState(99, 100);

        //加载场景数据完成
        AreaType firstType = AreaType.Shallow;
        if (CommonConfigManager.Instance && CommonConfigManager.Instance.RandomAreaTypes.Count > 0)
        {
            firstType = CommonConfigManager.Instance.RandomAreaTypes[0];
        }
        SetAreaMapSizeData(_preMaplayer, firstType);
        // SetAreaAttribute must come before the last call, which passes _currentMapInfo._type as
        // the previous type for the section ahead.
        SetAreaAttribute();
        SetAreaMapSizeData(_mapLayer, firstType);
        SetAreaMapSizeData(_nextMaplayer, _currentMapInfo._type);

        LoadSync = true;
        yield return null;
        // Unused assets are released only after a frame has passed since loading finished.
        resMgr.RemoveAllUnusedAssets(); 
        sceneMgr.UpdateLoadingState(100, 100);
    }

    /// <summary>
    /// Polls once per frame until the game manager reports its data ready; it never times out.
    /// </summary>
    protected IEnumerator GetGameUserData()
    {
        while(!gameMgr.GameDataOk)
        {
            yield return null;
        }
    }

    protected override IEnumerator LoadShipFormation()
    {
        LoadFormation(MainCharacter.Instance.CurrentFormationID);
        yield return null;
    }

    public override void AfterSceneLoad()
    {
        base.AfterSceneLoad();
        isShipSmokeType = false;

        // Both platform helpers are created once and published to Lua as globals; the in-app
        // purchase helper is created only for the formal iOS app type.
        if (ConstTable.CurrentAppType() == AppType.AT_IOS_FORMAL && IAPUnityHelper.Instance == null)
        {
            IAPUnityHelper.Create();
            IntPtr L = gameMgr.LuaMgr.GetL();
            LuaScriptMgr.PushObject(L, IAPUnityHelper.Instance);
            LuaDLL.lua_setglobal(L, "g_IOSIAPHelper");
        }

        if (GPAUnityHelper.Instance == null)
        {
            GPAUnityHelper.Create();
            IntPtr L = gameMgr.LuaMgr.GetL();
            LuaScriptMgr.PushObject(L, GPAUnityHelper.Instance);
            LuaDLL.lua_setglobal(L, "g_ARDGPAHelper");
        }
    }

    /// <summary>
    /// 补给船采集渔场 播放资源特效 
    /// </summary>
    /// <param name="unit"></param>
    public void GatherResouece(BattleShip unit)
    {
        // Uses the latest pick-up acknowledgement on MainCharacter rather than the argument; the
        // effect plays only for a positive amount, on a supply ship whose model child type matches
        // the resource type and which is a WorkShip.
        pickUp_ack back = mainCharacter.pickUpAck;
        if (back != null && back.addValue > 0)
        {
            var _ship = this.GetShip<BattleShip>(back.shipUuid);
            if (_ship != null && _ship.IsSupplyShip() && back.resType == _ship.ModelData.type_child)
            {
                WorkShip ship = _ship as WorkShip;
                if (ship != null)
                {
                    ship.LoadParticle(back.addValue, back.resType);
                }
            }
        }
    }

    public void UseFormation(uint formationID)
    {
        // Unlike UseFmt this does not call FormatCurrentShip first, so ship positions are sent as
        // they stand.
        RequestFormation(formationID, true);
    }

    public void LoadFormation(uint formationID)
    {
        // Rebuilds the scene for one formation: all ships are removed, the formation editor is
        // reset, then a ship is added for each stored slot.
        _homeInfo = MainCharacter.Instance.GetHomeInfo(formationID);

        _curFmtId = formationID;
        RemoveAllShip(true);

        if (_shipFormation != null)
        {
            _shipFormation.RemoveAll();
            _shipFormation.FormatCurrentShip();
        }

        fmt_infos formationInfos = MainCharacter.Instance.GetFormationInfo(formationID);

        for (int index = 0; index < formationInfos.setInfos.Count; ++index)
        {
            BattleShip addShip = null;

            // A slot matching the home airship's uuid is built as the aircraft carrier from
            // homeInfo; any other slot is looked up in the ship list and skipped if not found.
            if (MainCharacter.Instance.homeInfo.airship.shipInfo.uuid == formationInfos.setInfos[index].uuid)
            {
                var shipInfo = MainCharacter.Instance.homeInfo.airship;
                // The slot position is written into the shared ship info before the ship is added,
                // so the ship spawns at its saved place.
                shipInfo.shipInfo.pos = formationInfos.setInfos[index].pos;
                addShip = AddAirCraftCarrier(shipInfo);
            }
            else
            {
                var shipInfo = MainCharacter.Instance.GetShipInfo(formationInfos.setInfos[index].uuid);
                if (shipInfo != null)
                {
                    shipInfo.pos = formationInfos.setInfos[index].pos;
                    addShip = AddBattleShip(shipInfo);
                }
            }
            if (addShip != null)
            {
                addShip.PlayEntityAnimation("Ship_Idle");
            }
        }

        //导航
        if (GuideObject.EnableGuide && sceneMgr.CurShipUuid != 0)
        {
            if (GetShip<BattleShip>(sceneMgr.CurShipUuid) == null)
            {
                CheckIsEidtorShip();
            }
            sceneMgr.CurShipUuid = 0;
        }
    }
    //阵型显示是否发生变化，需要重新setfmt
    public override bool IsChangeCurFmt()
    {
        fmt_infos infos = MainCharacter.Instance.GetFormationInfo(this._curFmtId);
        int configFormationNumb = infos.setInfos.Count;
        int sceneShipCounts = this._sceneShips.Count;
        bool flag = configFormationNumb != sceneShipCounts;

        if (!flag)
        {
            for (int i = 0; i < configFormationNumb; ++i)
            {
                set_info setInfo = infos.setInfos[i];
                var ship = this.GetShip<BattleShip>(setInfo.uuid);
                // Ships are placed through their parent transform, so the parent's local position
                // is what gets compared and saved.
                if (ship != null && ship.transform.parent.localPosition != SceneUtility.ToVector3(setInfo.pos))
                {
                    flag = true;
                    break;
                }
                else if( null == ship )
                {
                    flag = true;
                    break;
                }
            }
        }

        return flag;
    }

    /// <summary>
    /// Reads each scene ship's parent position, writes it back into the ship's data, stores the
    /// formation on MainCharacter and sends the same slots to the server; useInBattle is sent as
    /// isUseFight.
    /// </summary>
    private void RequestFormation(uint formationID, bool useInBattle)
    {
        MainCharacter chara = MainCharacter.Instance;
        fmt_infos infos = new fmt_infos();
        infos.fmtId = formationID;

        for (int i = 0; i < this._sceneShips.Count; i++)
        {
            BattleShip battleShip = this._sceneShips[i];
            set_info setInfo = new set_info();
            setInfo.uuid = battleShip.ShipData.uuid;
            setInfo.pos = SceneUtility.ToVector3(battleShip.transform.parent.localPosition);
            infos.setInfos.Add(setInfo);

            battleShip.ShipData.pos = setInfo.pos;
        }

        // Saving locally happens before the request is sent, so local data shows the new layout
        // without waiting for a reply.
        chara.SaveFormation(infos);

        fmt_set_req request = new fmt_set_req();
        for (int index = 0; index < infos.setInfos.Count; ++index)
        {
            request.sets.Add(infos.setInfos[index]);
        }
        request.isUseFight = useInBattle;
        request.fmtId = formationID;

        gameMgr.NetConnector.Send(request, false);
    }

    public override void SaveShipFormation()
    {
        _shipFormation.FormatCurrentShip();
        RequestFormation(_curFmtId, false);
    }

    public void UseFmt()
    {
        _shipFormation.FormatCurrentShip();
        RequestFormation(_curFmtId, true);
    }

    /// <summary>
    /// Detaches from the parent and unloads the effect layer through MemoryDataManager, when that
    /// manager exists, before the base unload runs.
    /// </summary>
    protected override void OnUnload()
    {
        this.transform.parent = null;
        if (MemoryDataManager.Instance)
        {
            if (this._effectLayer != null)
                MemoryDataManager.Instance.UnloadGameObject(this._effectLayer.gameObject);
        }

        base.OnUnload();
    }

    public override void OnDelete()
    {
        RemoveAllShip(true);
    }

    //重新筛选数据，刷新皮肤信息
    private void ReLoadShipData()
    {
        for (int i = 0; i < this._sceneShips.Count; ++i)
        {
            var ship = this._sceneShips[i];
            ship.LoadData();

            if (ship.IsAircraftCarrier())
            {
                // The cast relies on IsAircraftCarrier ships being AircraftCarrier objects, and
                // the supply branch on supply ships being WorkShip objects.
                AircraftCarrier air = ship as AircraftCarrier;
                air.LoadPlane();
            }
            else if (ship.IsSupplyShip())
            {
                WorkShip work = ship as WorkShip;
                work.RemoveGatherEffect();
                work.FinishCollect();
            }
            ship.PlayEntityAnimation("Ship_Idle");
        }
    }

    //游戏内容二次切换界面检查是否存在待更换的舰船
    private void CheckIsEidtorShip()
    {
        EditorStatus editorStatus = sceneMgr.HomeEditorStatus;
        if (editorStatus == EditorStatus.Editor)
        {
            uint _curUuid = sceneMgr.CurShipUuid;
            if (!IsInFmt(_curUuid))
            {
                AddShip(_curUuid);
                if (!GuideObject.EnableGuide)
                {
                    sceneMgr.CurShipUuid = 0;
                }
            }
        }
        else if (_shipFormation != null)
        {
            _shipFormation.FormatCurrentShip();
        }
    }

    /// <summary>
    /// Reactivation repeats the setup a persistent scene needs: lightmap, editor, level-up popup,
    /// ship data, pending ship and bullet cleanup, then a forced garbage collection; deactivation
    /// unloads the effect layer.
    /// </summary>
    public override void SetActive(bool flag)
    {
        base.SetActive(flag);
        if (flag)
        {
            UnityAllSceneSingleton<MapScene>.Instance.LoadBakeInfo("HomeSceneLightMap");

            InitShipFormationEditor(_RootLayer);
            ShowUserLevelUp();
            ReLoadShipData();
            CheckIsEidtorShip();
            // Bullets are only flagged here; FireRun destroys them on the next fixed step.
            RemveAllFire();

            System.GC.Collect();
        }
        else
        {
            MemoryDataManager.Instance.UnloadGameObject(_effectLayer.gameObject);
        }
    }

    /// <summary>
    /// Creates a bullet of type T on the fire layer, registers it in _sceneFires before loading it,
    /// and returns it.
    /// </summary>
    public T AddFire<T>(System.Object obj)
    where T : Bullet
    {
        T unit = this.AddBattleUnit<T>(_fireLayer);
        _sceneFires.Add(unit);
        unit.LoadUnit(obj);
        return unit;
    }

    protected void RemoveFire(Bullet unit)
    {
        _sceneFires.Remove(unit);
        Destroy(unit.gameObject);
    }

    protected void RemveAllFire()
    {
        // Iterates backwards and skips null entries; only the Remove flag is set.
        for (int index = _sceneFires.Count - 1; index >= 0; index--)
        {
            var unit = _sceneFires[index];
            if (unit != null)
            {
                unit.Remove = true;
            }
        }
    }

    private void FireRun()
    {
        // Backwards iteration lets RemoveFire take entries out of _sceneFires without skipping the
        // next one.
        for (int index = _sceneFires.Count - 1; index >= 0; index--)
        {
            var unit = _sceneFires[index];

            if (unit.Remove)
            {
                this.RemoveFire(unit);
            }
            else
            {
                unit.FixedRun();
            }
        }
    }

    /// <summary>
    /// Queued fire events become plain Bullet objects on the next fixed step, then the queue is
    /// emptied; AddEvent only queues.
    /// </summary>
    private void EventRun()
    {
        if (_eventList.Count > 0)
        {
            for (int i = 0; i < _eventList.Count; ++i)
            {
                this.AddFire<Bullet>(_eventList[i]);
            }
            _eventList.Clear();
        }
    }

    public virtual void AddEvent(FireEvent e)
    {
        _eventList.Add(e);
    }

    /// <summary>
    /// A dttime of zero means the fixed time step is used; nothing moves until all three sections
    /// exist.
    /// </summary>
    private void MapAndShipMoveRun(float dttime = 0)
    {
        if (_preMaplayer == null || _mapLayer == null || _nextMaplayer == null)
        {
            return;
        }

        float dt = dttime;
        if (dttime == 0)
        {
            dt = Time.fixedDeltaTime;
        }
        // All three sections move back by the same distance so their spacing never changes; the
        // effect layer is snapped to the middle section so effects stay on it.
        float position = _moveInfo.GetDistance(dt);
        _preMaplayer.Translate(0, 0, -position, Space.World);
        _mapLayer.Translate(0, 0, -position, Space.World);
        _nextMaplayer.Translate(0, 0, -position, Space.World);
        _effectLayer.position = _mapLayer.position;

        ShipMoveRun(dt);

        // When the move state reports a stop, ships are sent back to their centre positions.
        bool isStop = _moveInfo.Update(dt);
        if (isStop)
        {
            ShipBackToCenter();
        }
        bool isFast = _moveInfo.curSpeed >= ConstTable.ShipSpeed;
        SetWaveAndSmoke(isFast);

        if (_currentMapInfo != null)
        {
            // The next section is brought in once the middle section's centre has moved back by
            // half its length in world units; for an area size y of 20 that is z at or below -100.
            if (_mapLayer.position.z <= -_currentMapInfo._AreaSize.y * 10 / 2.0f)
            {
                LoadNextArea();
            }
        }
    }

    /// <summary>
    /// Order per fixed step: queued events become bullets, bullets update or are removed, the map
    /// and ships move, the preview ship turns, then the base scene runs.
    /// </summary>
    public override void FixedRun()
    {
        this.EventRun();
        this.FireRun();
        this.MapAndShipMoveRun(0);
        this.RotatedUint();
        base.FixedRun();
    }


    public void RotatedUint()
    {
        if (_allianceShip)
        {
            Vector3 localEuler = _allianceShip.transform.eulerAngles;
            // Adds 0.3 degrees about y each fixed step; at 50 steps per second that is 15 degrees
            // per second.
            _allianceShip.transform.eulerAngles = new Vector3(localEuler.x, localEuler.y + rotateSpeed, localEuler.z);
        }
    }
    public void ShipMoveRun(float dt)
    {
        for (int index = 0; index < _sceneShips.Count; ++index)
        {
            var ship = _sceneShips[index];
            ship.Run(dt);
        }
    }

    public void ShipBackToCenter()
    {
        for (int index = 0; index < _sceneShips.Count; ++index)
        {
            var ship = _sceneShips[index];
            ship.MoveInfo.GoBackCenter();
        }
    }

    //设置烟尘、浪花
    public void SetWaveAndSmoke(bool isFast)
    {
        //每帧设置是否冒烟
        for (int index = 0; index < _sceneShips.Count; ++index)
        {
            var ship = _sceneShips[index];
            ship.SetWaveAndSmoke(isFast);
        }

        if (_sceneShips.Count <= 0)
            return;

        if (!isShipSmokeType)
        {
            isShipSmokeType = true;
            List<BattleShip> TrueShips = SelectRandomShip(_sceneShips);
            // This return also skips the count below, so smokeShips is not updated on that step.
            if (TrueShips.Count <= 0 || waitShips.Count <= 0) return;

            //让选择的冒烟
            var trueNum = 0;
            for (int i = 0; i < TrueShips.Count; i++)
            {
                var ship = TrueShips[i];
                // trueNum counts ships switched on so far; a ship smokes only while that count is
                // below its own smokeSums.
                if (trueNum < ship.smokeSums)
                {
                    ship.ShipSmokeType(true);
                    trueNum++;
                }
            }

            //让其他船停止冒烟
            for (int k = 0; k < waitShips.Count; k++)
            {
                var ship = waitShips[k];
                ship.ShipSmokeType(false);
            }
        }

        //统计当前有多少条船在烟囱
        int curShipNumber = 0;
        for (int index = 0; index < _sceneShips.Count; ++index)
        {
            var ship = _sceneShips[index];
            // A ship is counted when it is smoking and not flagged canSmokeButNot.
            if (ship.isSmokeSmoke && !ship.canSmokeButNot)
            {
                curShipNumber++;
            }
        }
        CacheInstance.Instance.smokeShips = curShipNumber;
    }
    /// <summary>
    /// 随机选取冒烟的船
    /// </summary>
    /// <param name="ships"></param>
    /// <returns></returns>
    public List<BattleShip> SelectRandomShip(List<BattleShip> ships)
    {
        // With three ships or fewer the same list object is returned and waitShips is not touched.
        // Otherwise between three and all ships are picked, since Random.Range with int arguments
        // excludes the upper bound; for five ships trueNumb is 3, 4 or 5.
        List<BattleShip> returnShips = new List<BattleShip>();
        int curShipsCount = ships.Count;
        if (curShipsCount <= 3)
        {
            return ships;
        }
        else
        {
            int trueNumb = UnityEngine.Random.Range(3, curShipsCount + 1);
            int[] truesequence = HelperTool.RandomNumInSum(curShipsCount, trueNumb);
            int[] waitsequence = HelperTool.SelectNumInArr(truesequence, curShipsCount);
            for (int i = 0; i < truesequence.Length; i++)
            {
                // Entries of truesequence are reduced by one before indexing, while entries of
                // waitsequence are used as they are.
                returnShips.Add(ships[truesequence[i] - 1]);
            }

            if (waitShips.Count != 0)
            {
                waitShips.Clear();
            }

            for (int i = 0; i < waitsequence.Length; i++)
            {
                waitShips.Add(ships[waitsequence[i]]);
            }
        }
        return returnShips;
    }

    public override void Run(float dt)
    {
        base.Run(dt);
    }

    /// <summary>
    /// Drops the section behind, shifts current to behind and next to current, then builds a new
    /// next section; SetAreaAttribute reapplies speed for the new current section.
    /// </summary>
    private void LoadNextArea()
    {
        Destroy(_preMaplayer.gameObject);
        _preMaplayer = _mapLayer;
        _mapLayer = _nextMaplayer;
        _nextMaplayer = this.mapManager.CreateMapWithRandomArea().transform;
        SetAreaAttribute();

        SetAreaMapSizeData(_nextMaplayer, _currentMapInfo._type);

        // The new section is placed so its edge meets the current one: half of each length, scaled
        // by ten. With sizes 20 and 30 it sits (10 + 15) * 10 = 250 ahead of the current section's
        // z.
        float length = (_currentMapInfo._AreaSize.y / 2.0f + _nextMapInfo._AreaSize.y / 2.0f) * 10;
        _nextMaplayer.position = new Vector3(0, 0, _mapLayer.position.z + length); ;
        _nextMaplayer.transform.parent = _RootLayer;
    }

    //清理掉船体及阵型
    public void ClearSceneContents()
    {
        RemoveAllShip(true);
        _shipFormation.RemoveAll();
        SaveShipFormation();
    }

    private static int CompareDistance(BattleShip curShip, BattleShip nextShip)
    {
        return curShip.CurDistanceToHitPos.CompareTo(nextShip.CurDistanceToHitPos);
    }

    /// <summary>
    /// Returns every ship when there are three or fewer, otherwise the three nearest to the hit
    /// point, and null when there are none.
    /// </summary>
    private List<BattleShip> GetMinDistanceShips(Vector3 hitPos)
    {
        int maxCount = 3;
        int shipCount = _sceneShips.Count;
        if (shipCount > 0)
        {
            if (shipCount <= maxCount)
            {
                return _sceneShips;
            }
            for (int index = 0; index < _sceneShips.Count; ++index)
            {
                BattleShip ship = _sceneShips[index];
                ship.SetCurDistanceToHItPos(hitPos);
            }
            // Sorting is done on _sceneShips itself, so the scene ship order changes after each
            // island shot.
            _sceneShips.Sort(CompareDistance);

            return _sceneShips.GetRange(0, maxCount);
        }
        return null;
    }

    public override bool On_TouchUp(Gesture gesture)
    {
        bool reValue = false;

        // Taps are handled only with the guide off and no long tap; an island hit fires at the
        // island and returns false, other hits go to the base handler.
        if (!GuideObject.EnableGuide && !this._longTap && IsTapGesture(gesture))
        {
            if (this._curHitTargetType == HitTargetType.island)
            {
                ShootIsLand(this._hitTran, this._hitPos);
            }
            else
            {
                reValue = base.On_TouchUp(gesture);
            }
        }
        return reValue;
    }

    void ShootIsLand(Transform tran, Vector3 hitPos)
    {
        // A zero hit position is treated as no hit.
        if (hitPos != Vector3.zero)
        {
            List<BattleShip> shootShips = GetMinDistanceShips(hitPos);
            if (shootShips != null)
            {
                // The hit point is stored in the island's local space so the shot follows the
                // island as the map scrolls.
                Vector3 localHitPos = tran.InverseTransformPoint(hitPos);
                HitInfo hitInfo = new HitInfo(tran, Time.fixedTime, localHitPos, ConstTable.ShootAngle);
                for (int index = 0; index < shootShips.Count; ++index)
                {
                    BattleShip ship = shootShips[index];
                    ship.ShootIsLand(hitInfo);
                }
            }
        }
    }

    public void ShowUserLevelUp()
    {
        if (this._luaBridge)
        {
            this._luaBridge.Invoke("ShowUserLevelUp");
        }
    }
    //展示海上联盟舰船
    public void ShowShipByUuid(uint id)
    {
        // Clears earlier preview models, then, for a positive id, lays out the preview image and
        // builds the ship under the preview camera's render object.
        deleteModule(2);
        this._allianceShip = null;
        if (id > 0)
        {
            GameObject cam = GameObject.Find("AllianceShipCamera/RenderTexture");
            UnityEngine.UI.RawImage raw = GameObject.Find("AllianceShipCamera/UI/RawImage").GetComponent<UnityEngine.UI.RawImage>();
            var rTransform = raw.rectTransform();
            rTransform.localPosition = new Vector3(-220, -270, -60);
            rTransform.anchorMin = new Vector2(0.5f, 0.5f);
            rTransform.anchorMax = new Vector2(0.5f, 0.5f);
            rTransform.sizeDelta = new Vector2(540, 386);
            rTransform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            Vector2 vec = rTransform.sizeDelta;
            ship_info ship = new ship_info();
            ship.id = id;
            ship.pos = new vector3();

            // Base data is keyed by id / 100; for id 10203 the key is 102, and its alli_shipscale
            // sets the model's uniform scale.
            float scale = DataManager.battleship_ship_base[(id / 100)].alli_shipscale;

            ShownBattleShip allianceShip = AddBattleUnit<ShownBattleShip>(cam.transform);
            allianceShip.LoadUnit(ship);
            allianceShip.transform.SetParent(cam.transform);
            allianceShip.transform.localScale = new Vector3(scale, scale, scale);

            if (allianceShip._outline != null)
            {
                allianceShip._outline.gameObject.SetActive(false);
            }

            allianceShip.SetMaterial(MaterialType.Shown);
            // The model is moved to the SkillShip layer with its outline hidden and the Shown
            // material.
            HelperTool.SetLayerRecursively(LayerManager.SkillShip, allianceShip.transform);

            this._allianceShip = allianceShip;
        }
    }

    /// <summary>
    /// Type 1 removes the whole preview camera object; type 2 destroys the render object's children
    /// from index 2 on, keeping the first two.
    /// </summary>
    public void deleteModule(int type)
    {

        GameObject obj = null;
        if (type == 1)
        {
            obj = GameObject.Find("AllianceShipCamera");
            if (obj)
            {

                Destroy(obj.gameObject);
            }

        }
        else if (type == 2)
        {
            obj = GameObject.Find("AllianceShipCamera/RenderTexture");
            int count = obj.transform.childCount;
            for (int i = 2; i < count; i++)
            {
                Transform trans = obj.transform.GetChild(i);
                if (trans)
                {
                    Destroy(trans.gameObject);
                }
            }
        }
    }

    /// <summary>
    /// Expects info as at least five underscore-separated fields, transaction id first; fewer
    /// fields throw when indexed.
    /// </summary>
    public void SetPayScuessAndroid(string info)
    {
        var AndroidPayUrl = gameMgr.CurZoneInfo.PayURL;//安卓支付
        string PublicKey = ConstTable.PublicKey;

        string[] stringList = info.Split(new char[] { '_' });

        string txId = stringList[0];
        string productId = stringList[1];
        string pid = stringList[2];
        string uid = stringList[3];
        string url = stringList[4];

        Debug.LogWarning("进来了");
        if (txId == string.Empty || txId == null)
        {
            //不是正式的支付订单给一个编号
            txId = "5566778899";
        }

        // The receipt is sent as product, pid and transaction id joined with '#', followed by
        // fixed Android and language fields, and is only sent when the game manager exists.
        string str1 = productId + "#" + pid + "#" + txId + "#Android#En";
        if (GameManager.Instance != null)
        {
            gpa_verify_req request = new gpa_verify_req();
            request.receipt = str1;
            gameMgr.NetConnector.Send(request, false);
        }
    }
}
