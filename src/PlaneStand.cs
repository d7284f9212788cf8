/*
 * Represents a carrier hangar slot: it loads a hangar record, works out how many planes fit by
 * dividing the carrier-level stand weight by one plane's weight, and shows fire, an empty marker
 * or plane models laid out inside its Width by Height area. LoadUnit is the entry point; it
 * removes old models, stores the record, recomputes PlaneCount and calls ShowHangerStatus, which
 * loads or removes models through LoadPlanes and RemovePlanes. Plane and shadow transforms live in
 * two index-aligned lists, and each change to them tells ParentShip to redo shadow batching.
 * Timing queries compare record timestamps with the game manager's SystemTime.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GalvaTra;

public class PlaneStand : BattleUnit
{
    /// <summary>
    /// Extent of the stand along local x; the rect layout uses it for the plane offsets and the
    /// gizmo for box size.
    /// </summary>
    public uint Width;
    /// <summary>
    /// Extent along local z; both layouts use it for plane offsets.
    /// </summary>
    public uint Height;
    public PlaneStandType StandType = PlaneStandType.Rect;
    PBCommon.hangar_info _data;
    battleship.stand_info_item _standInfo;
    GameObject _effectObj; //选中效果
    GameObject _emptyObj; //空白对象
    GameObject _fireObj; //失火效果
    private Vector3 _drawVec = new Vector3(); //辅助定位矩阵坐标
    /// <summary>
    /// Kept index-aligned with _shadowtransformList, so entry i of each belongs to the same plane;
    /// RemovePlanes depends on this.
    /// </summary>
    protected List<Transform> _transformList = new List<Transform>(); //当前机库中飞机的变量
    /// <summary>
    /// A null entry means that plane's prefab has no shadow.
    /// </summary>
    protected List<Transform> _shadowtransformList = new List<Transform>();
    uint _standWeight; //机库容量
    uint _planeWeight; //飞机单机重量
    protected BattleHeader _timeHeader;
    GameObject _levelupEffect; //升级完成特效

    public AircraftCarrier ParentShip { get; set; }

    /// <summary>
    /// Draws the stand's footprint as a flat wire box in the editor, red for line layout and blue
    /// for rect layout.
    /// </summary>
    void OnDrawGizmos()
    {
        Vector3 pos = transform.position;
        _drawVec.x = Width;
        _drawVec.z = Height;
        _drawVec.y = 0;
        Gizmos.color = ((StandType == PlaneStandType.Line) ? Color.red : Color.blue);
        Gizmos.DrawWireCube(pos, _drawVec);
    }

    public override string UnitName
    {
        get
        {
            string name = string.Empty;
            if (_standInfo != null)
            {
                name = _standInfo.name;
            }
            return name;
        }
    }
    //飞机模型的Transform列表
    public List<Transform> TransformList
    {
        get { return _transformList; }
        set { _transformList = value; }
    }

    /// <summary>
    /// Adds both in one call so the two lists never differ in length.
    /// </summary>
    void AddTransform(Transform transform, Transform shadow)
    {
        _transformList.Add(transform);
        _shadowtransformList.Add(shadow);
    }
    public void ClearTransform()
    {
        _transformList.Clear();
        _shadowtransformList.Clear();
    }

    //机库可容纳飞机数量
    public uint PlaneCount { get; set; }

    public uint PlaneId
    {
        get { return _data.planeId; }
    }

    /// <summary>
    /// A planeId of 0, or no record yet, counts as no plane assigned.
    /// </summary>
    public bool HavePlane()
    {
        bool ret = false;
        if (_data != null)
        {
            if (_data.planeId > 0) ret = true;
        }
        return ret;
    }

    /// <summary>
    /// Without an assigned plane this is false even if the counts match.
    /// </summary>
    public bool IsFull()
    {
        bool ret = false;
        if (HavePlane())
        {
            ret = _data.num == PlaneCount;
        }
        return ret;
    }

    /// <summary>
    /// True only when a plane is assigned, nothing is in production and there is still room.
    /// </summary>
    public bool IsNotFull()
    {
        bool ret = false;
        if (HavePlane())
        {
            ret = ((!IsProducing()) && (!IsFull()));
        }
        return ret;
    }

    /// <summary>
    /// Production is running while its end timestamp is still later than the current system time.
    /// </summary>
    public bool IsProducing()
    {
        bool ret = false;
        if (HavePlane())
        {
            ret = _data.upProduceOverTime > UnityAllSceneSingleton<GameManager>.Instance.SystemTime;
        }
        return ret;
    }

    /// <summary>
    /// If the stored count exceeds capacity, it logs an error and returns 0 instead of letting the
    /// unsigned subtraction wrap around.
    /// </summary>
    public uint RemainNumber()
    {
        uint ret = 0;
        if (_data.num > PlaneCount)
        {
            UnityAllSceneSingleton<DebugInfo>.Instance.Log("机库当前飞机数量超过可生产上限, 重连或重新登录导致！！！", DebugInfo.LogLevel.Error);
        }
        else
        {
            ret = this.PlaneCount - _data.num;
        }
        return ret;
    }

    /// <summary>
    /// Unlike IsFull, this does not need a plane to be assigned, only a record.
    /// </summary>
    public bool IsEmpty()
    {
        bool ret = false;
        if (_data != null)
        {
            ret = _data.num == 0;
        }
        return ret;
    }

    public void SetData(PBCommon.hangar_info data)
    {
        _data = data;
    }

    /// <summary>
    /// ParentShip must already be set, because RemovePlanes and LoadPlane call into it.
    /// </summary>
    public override void LoadUnit(System.Object objData)
    {
        RemovePlanes(); // 防止重复load
        PBCommon.hangar_info data = (PBCommon.hangar_info) objData;
        SetData(data);

        ThisID = data.uuid;
        _standInfo = DataManager.battleship_stand_info[data.uuid];
        _standWeight = GetStandWeight();
        _planeWeight = GetPlaneWeight();
        // Integer division, so leftover weight is dropped; stand weight 100 and plane weight 30
        // give 3 planes. A plane weight of 0 gives 0 instead of a divide-by-zero.
        if (_planeWeight > 0)
        {
            PlaneCount = _standWeight/_planeWeight;
        }
        else
        {
            PlaneCount = 0;
        }
        // Runs before the base load, so models and fire or empty markers already match the new
        // record.
        ShowHangerStatus();
        base.LoadUnit(objData);
    }
	
	protected override void LoadColliderInfo()
	{}

    /// <summary>
    /// Models are only built when the list is empty, so repeated calls do not stack duplicates;
    /// LoadUnit empties it first so a reload rebuilds.
    /// </summary>
    protected void LoadPlanes()
    {
        if (PlaneCount > 0 && _transformList.Count == 0) // 只在没有加载的情况下做。
        {
            List<Vector3> posList = null;
            if (StandType == PlaneStandType.Line)
            {
                posList = CalcLinePlanePoint();
            }
            else if (StandType == PlaneStandType.Rect)
            {
                posList = CalcRectPlanePoint();
            }
            if (posList != null)
            {
                // Only as many models as are actually stored are placed, even though the layout
                // has a slot for every plane the stand can hold.
                int count = Mathf.Min(posList.Count, (int)_data.num);
                for (int i = 0; i < count; i++)
                {
                    LoadPlane(posList[i]);
                }
            }
        }
    }

    /// <summary>
    /// The plane model is placed at pos relative to its parent, while its shadow goes under the
    /// carrier's shadow layer and copies the plane's world position.
    /// </summary>
    private void LoadPlane(Vector3 pos)
    {
        plane.base_item info = DataManager.plane_base[DataManager.LevelID2BaseID(_data.planeId)];
        string path = "Prefabs/3D/plane/" + info.stand_prefab + ".prefab";
        GameObject go = UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(this.gameObject, path, true);
        go.transform.localPosition = pos;
        // 加载模型对应阴影贴图 
        GameObject goShadow = null;
        if (!string.IsNullOrEmpty(info.stand_prefab_shadow))
        {
            path = "Prefabs/Scene/Shadow/" + info.stand_prefab_shadow + ".prefab";
            goShadow = UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(ParentShip.ShadowLayer, path, true);
            // 阴影图片的大小比率
            goShadow.transform.localScale = GalvaTra.StringParser.ParseVector3(info.stand_prefab_shadow_scale);
            goShadow.transform.localScale = new Vector3(20, 20, 20);
            goShadow.transform.position = go.transform.position;
        }
        // Passes null when there is no shadow, keeping the two lists aligned.
        AddTransform(go.transform, goShadow != null ? goShadow.transform : null);
        ParentShip.InvalidateShadowBatching();
    }

    /// <summary>
    /// Capacity comes from the player's carrier level, not from this stand's own record; a level
    /// missing from the table gives 0, which makes PlaneCount 0.
    /// </summary>
    private uint GetStandWeight()
    {
        uint carrierLevelID = GalvaTra.Singleton<MainCharacter>.Instance.homeInfo.airship.shipInfo.id;
        uint level = DataManager.LevelID2Level(carrierLevelID);
        if (DataManager.battleship_stand_levelup.ContainsKey(level))
        {
            battleship.stand_levelup_item item = DataManager.battleship_stand_levelup[level];
            if (item != null)
            {
                return item.weight;
            }
        }
        return 0;
    }

    /// <summary>
    /// Converts the plane's level id to its base id before the lookup; an unknown plane weighs 0.
    /// </summary>
    private uint GetPlaneWeight()
    {
        uint baseID= DataManager.LevelID2BaseID(_data.planeId);
        if (DataManager.plane_base.ContainsKey(baseID))
        {
            plane.base_item item = DataManager.plane_base[baseID];
            if (item != null)
            {
                return item.weight;
            }
        }
        return 0;
    }

    /// <summary>
    /// Places planes in one column along z, evenly spaced and centred on the stand, at x 0. Integer
    /// division can leave the spacing slightly short.
    /// </summary>
    private List<Vector3> CalcLinePlanePoint()
    {
        List<Vector3> points = new List<Vector3>();
        if (PlaneCount > 0)
        {
            // With Height 40 and PlaneCount 3, sep is 10, and z becomes 10, 0 and -10.
            uint sep = Height / (PlaneCount + 1);
            for (uint i = 0; i < PlaneCount; i++)
            {
                points.Add(new Vector3(0, 0, (int)Height / 2 - (int)(sep * (i + 1))));
            }
        }
        return points;
    }

    /// <summary>
    /// Only capacities 1 to 5 get slots; any other capacity returns an empty list, so LoadPlanes
    /// places no models. With Width 40 and Height 20 and four planes, the slots are at x plus or
    /// minus 10 and z plus or minus 5.
    /// </summary>
    private List<Vector3> CalcRectPlanePoint()
    {
        List<Vector3> points = new List<Vector3>();
        if (PlaneCount == 1)
        {
            points.Add(Vector3.zero);
        }
        else if (PlaneCount == 2)
        {
            points.Add(new Vector3(-((int)Width / 4), 0, 0));
            points.Add(new Vector3((int)Width / 4, 0, 0));
        }
        else if (PlaneCount == 3)
        {
            points.Add(new Vector3(-((int)Width / 4), 0, (int)Height / 4));
            points.Add(new Vector3((int)Width / 4, 0, (int)Height / 4));
            points.Add(new Vector3(0, 0, -((int)Height / 4)));
        }
        else if (PlaneCount == 4)
        {
            points.Add(new Vector3(-((int)Width / 4), 0, (int)Height / 4));
            points.Add(new Vector3((int)Width / 4, 0, (int)Height / 4));
            points.Add(new Vector3(-((int)Width / 4), 0, -((int)Height / 4)));
            points.Add(new Vector3((int)Width / 4, 0, -((int)Height / 4)));
        }
        else if (PlaneCount == 5)
        {
            points.Add(new Vector3(-((int)Width / 4), 0, (int)Height / 4));
            points.Add(new Vector3((int)Width / 4, 0, (int)Height / 4));
            points.Add(new Vector3(0, 0, 0));
            points.Add(new Vector3(-((int)Width / 4), 0, -((int)Height / 4)));
            points.Add(new Vector3((int)Width / 4, 0, -((int)Height / 4)));
        }
        return points;
    }

    public override void DeleteThis()
    {
        RemovePlanes();
        ClearEffects();
    }

    /// <summary>
    /// Fields are nulled after unloading so the Show methods build fresh objects the next time they
    /// are called.
    /// </summary>
    void ClearEffects()
    {
        ResourcesManager.UnloadGameObject(_emptyObj);
        ResourcesManager.UnloadGameObject(_fireObj);
        ResourcesManager.UnloadGameObject(_effectObj);
        ResourcesManager.UnloadGameObject(_levelupEffect);

        _emptyObj = null;
        _fireObj = null;
        _effectObj = null;
        _levelupEffect = null;
    }

    /// <summary>
    /// Shadows are destroyed directly, while plane models go back through ResourcesManager.
    /// </summary>
    protected void RemovePlanes()
    {
        for (int i = 0; i < _transformList.Count; i++)
        {
            if (_shadowtransformList[i] != null && _shadowtransformList[i].gameObject != null)
            {
                UnityEngine.Object.Destroy(_shadowtransformList[i].gameObject);
            }
            ResourcesManager.UnloadGameObject(_transformList[i].gameObject);
        }
        ClearTransform();
        ParentShip.InvalidateShadowBatching();
    }

    //更新数据状态
    public void UpdatePlane()
    {
        PBCommon.hangar_info data = GalvaTra.Singleton<MainCharacter>.Instance.GetHangarInfoByUUID(ThisID);
        if (data != null)
        {
            LoadUnit(data);
        }
		
        // The finished effect is created only once and is not hidden here; ClearEffects is what
        // removes it.
        if (IsFull() && UnityAllSceneSingleton<SceneManager>.Instance.CurrSceneID == SceneID.Home)
        {
            ShowLevelupEffect();
        }
    }

    /// <summary>
    /// The selection effect is created on first use and then only switched on or off.
    /// </summary>
    public override void ShowEffect(bool show)
    {
        base.ShowEffect(show);
        if (_effectObj == null)
        {
            _effectObj = UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(this.gameObject, "Prefabs/Effects/Home/Hangar_Eff_Surronding.prefab", true);
            _effectObj.name = "SelectEffect";
        }
        if (_effectObj != null)
        {
            _effectObj.SetActive(show);
        }
    }
    //舰载机图标偏移位置
    public string TimeHeaderOffsetInfo()
    {
        if (_standInfo != null)
            return _standInfo.timeheader_info_offset;
        return String.Empty;
    }
    //舰载机图标
    public string TimeHeaderIcon()
    {
        uint baseID = DataManager.LevelID2BaseID(_data.planeId);
        if (DataManager.plane_base.ContainsKey(baseID))
        {
            plane.base_item plane = DataManager.plane_base[baseID];
            if (plane != null)
            {
                return plane.timehead_icon;
            }
        }
        return String.Empty;
    }

    public uint getProduceEndTime()
    {
        uint endLeftTime = 0;
        if (_data != null)
        {
            endLeftTime = _data.upProduceOverTime;
        }
        return endLeftTime;
    }

    /// <summary>
    /// While the stand is burning or under repair, the repair cooldown takes priority over the
    /// production end time.
    /// </summary>
    public uint getEndTime()
    {
        uint endLeftTime = 0;
        if (_data != null)
        {
            if (IsFire() || IsRepairing())
            {
                endLeftTime = _data.repaireCd;
            }
            else
            {
                endLeftTime = getProduceEndTime();
            }
        }
        return endLeftTime;
    }

    //火焰股持续时间以着火数量而定
    private uint GetGetHangarRepairTime(uint firenum)
    {
        uint needtime = 0;
        if (firenum <= 0)
        {
            firenum = 1;
        }
        if (DataManager.param_base[35u] != null)
        {
            string foundInfo = DataManager.param_base[35u].value;
            string[] tmp = foundInfo.Split(new char[] {';'});
            for (int i = tmp.Length - 1; i >= 0; i--)
            {
                string[] tmp2 = tmp[i].Split(new char[] {':'});
                if ((tmp2.Length == 2) && (firenum >= UInt32.Parse(tmp2[0])))
                {
                    needtime = UInt32.Parse(tmp2[1]);
                    break;
                }
            }
        }
        return needtime;
    }

    /// <summary>
    /// Outside of fire or repair, this is the remaining slots times the time per plane; for
    /// example, capacity 4, 1 stored and 30 per plane give 90.
    /// </summary>
    public uint getUpNeedTime()
    {
        uint needtime = 0;
        if (IsFire() || IsRepairing())
        {
            needtime = GetGetHangarRepairTime(_data.fire);
        }
        else
        {
            if (DataManager.plane_levelup.ContainsKey(_data.planeId))
            {
                uint perTime = DataManager.plane_levelup[_data.planeId].p_need_time;
                needtime = RemainNumber()*perTime;
            }
        }
        return needtime;
    }

    public PBCommon.hangar_info getData()
    {
        return _data;
    }

    public uint getUUID()
    {
        return ThisID;
    }

    public BattleHeader TimeHeader
    {
        get { return _timeHeader; }
        set { _timeHeader = value; }
    }

    /// <summary>
    /// Created once with the empty-plane icon, then only shown or hidden.
    /// </summary>
    void ShowEmptyObj(bool visible)
    {
        if (_emptyObj == null)
        {
            _emptyObj = UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(this.gameObject, "Prefabs/Effects/Home/UIHangarEmpty.prefab", true);
            UnityEngine.UI.Image image = _emptyObj.transform.GetComponentInChildren<UnityEngine.UI.Image>();
            if (image != null)
            {
                image.sprite = UnityAllSceneSingleton<ResourcesManager>.Instance.LoadSprite("Icon/icon_plane_empty.png");
            }
        }
        if (_emptyObj != null)
        {
            _emptyObj.gameObject.SetActive(visible);
        }
    }

    void ShowFireObj(bool visible)
    {
        if (_fireObj == null)
        {
            _fireObj = UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(this.gameObject, "Prefabs/Effects/Home/Hanga_Eff_Fire.prefab", true);
        }
        if (_fireObj != null)
        {
            _fireObj.gameObject.SetActive(visible);
        }
    }

    /// <summary>
    /// With zero capacity this does nothing, so models are neither loaded nor removed.
    /// </summary>
    void ShowPlanes(bool visible)
    {
        if (PlaneCount > 0)
        {
            if (visible)
            {
                LoadPlanes();
            }
            else
            {
                RemovePlanes();
            }
        }
    }

    public bool IsRepairing()
    {
        bool ret = false;
        if (_data != null)
        {
            uint nowTime = UnityAllSceneSingleton<GameManager>.Instance.SystemTime;
            if (_data.repaireCd > nowTime)
                ret = true;
        }
        return ret;
    }

    public bool IsFire()
    {
        bool ret = false;
        if (_data != null)
        {
            ret = (_data.fire != 0);
        }
        return ret;
    }

    public uint FireNum
    {
        get { return _data.fire; }
    }
    //显示战机显示状态
    public void ShowHangerStatus()
    {
        if (IsFire() || IsRepairing())
        {
            ShowFireObj(true);
            ShowEmptyObj(false);
            ShowPlanes(false);
        }
        else
        {
            ShowFireObj(false);
            ShowEmptyObj(IsEmpty());
            ShowPlanes(true);
        }
    }

    void ShowLevelupEffect()
    {
        if (_levelupEffect == null)
        {
            string path = "Prefabs/Effects/Home/Warplane_Eff_Finished.prefab";
            _levelupEffect = UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(this.gameObject, path, true);
        }
    }
}
