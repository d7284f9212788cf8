/*
 * Builds and runs a battle view. It makes layer objects under the scene and spawns ship units from
 * formation data into a ship list. Each fixed step it ticks those ships or removes them, and it
 * moves the scene camera from camera table rows with tweens. Screen points and gestures become
 * raycasts, and the hit layer picks a target kind. Guild buffs are grouped per type by
 * InitGuildUnitBuff and applied by TriggerGuildUnitBuff, so that map must be filled before the
 * coroutine formation loader runs its triggers.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using GalvaTra;

public class BattleScene : SceneBase
{
    protected PBCommon.home_info _homeInfo;

    protected ShipStatusSelected _shipstatus_selected = ShipStatusSelected.home;

    /// <summary>
    /// _shipLayer, _pathPointLayer and _effectLayer are created in CreateMapLayer, so they stay
    /// null until OnInit has run.
    /// </summary>
    protected Transform _shipLayer;
    protected Transform _mapLayer;
    protected Transform _pathPointLayer;
    protected Transform _effectLayer;

    /// <summary>
    /// Ships spawned through AddShip, ticked by ShipRun; battleShips also gets ships spawned in
    /// Attack or Replay scenes, and RemoveShip takes them out of _sceneShips alone.
    /// </summary>
    protected List<BattleShip> _sceneShips = new List<BattleShip>();
    protected List<BattleShip> battleShips = new List<BattleShip>();
    protected List<Bullet> _sceneFires = new List<Bullet>();
    /// <summary>
    /// Path point units, ticked or destroyed by PathPointRun.
    /// </summary>
    protected List<PathPointUint> _scenePathPoints = new List<PathPointUint>();

    protected HitTargetType _curHitTargetType = HitTargetType.empty;
    protected BattleShip _curSelectShipUint = null;

    protected bool _longTap = false;

    /// <summary>
    /// Count of scene ships whose level data has hurt_mainship_when_die set, recounted after each
    /// formation load.
    /// </summary>
    protected uint _damageAircraftShipCount = 0;
    /// <summary>
    /// Base HP bonus from a port or guild ship target, reset to 0 by InitGuildUnitBuff.
    /// </summary>
    protected uint _addHpPer = 0;

    /// <summary>
    /// Buffs grouped by type; a key gets its list on first add and repeated buffs are appended, not
    /// merged.
    /// </summary>
    private Dictionary<GuildUnitBuffType, List<GuildUnitBuff>> _guildUnitBuffs = new Dictionary<GuildUnitBuffType, List<GuildUnitBuff>>();

    public PBCommon.home_info HomeInfo
    {
        get { return _homeInfo; }
        set { _homeInfo = value; }
    }

	public Dictionary<GuildUnitBuffType, List<GuildUnitBuff>> GuildUnitBuffs
	{
		get { return _guildUnitBuffs; }
	}

	public ShipStatusSelected ShipStatusSelected
	{
		get { return _shipstatus_selected; }
	}

    public List<BattleShip> SceneShips
    {
        get { return _sceneShips; }
        set { _sceneShips = value; }
    }

    public List<Bullet> SceneFires
    {
        get { return _sceneFires; }
    }

    public uint DamageAircraftShipCount
    {
        get { return _damageAircraftShipCount; }
    }

	/// <summary>
	/// Gets an object from ResourcesManager for parent and attaches T; the unit id is that object's
	/// hash code cast to uint, so ids are per object, not sequential.
	/// </summary>
	protected T AddBattleUnit<T>(Transform parent) where T : BattleUnit
    {
        GameObject obj = ResourcesManager.Instance.GetGameObject(parent.gameObject);
        T unit = obj.AddComponent<T>();
        unit.ThisID = (uint)obj.GetHashCode();
        return unit;
    }

    /// <summary>
    /// Two objects are made: a holder named ShipRect on the ship layer, and under it the object
    /// that carries T. The ship joins _sceneShips before LoadUnit, so lookups already find it while
    /// it loads.
    /// </summary>
    public virtual T AddShip<T>(object data) where T : BattleShip
    {
        GameObject obj = ResourcesManager.Instance.GetGameObject(_shipLayer.gameObject);

        obj.name = "ShipRect";

        T ship = AddBattleUnit<T>(obj.transform);
        _sceneShips.Add(ship);

        ship.LoadUnit(data);
        // The BattleShip layer is what HitTest reports as ship and what SceenPointToShip casts
        // against.
        ship.gameObject.layer = LayerManager.BattleShip;

        if(SceneManager.Instance.CurrSceneID == SceneID.Attack
            || SceneManager.Instance.CurrSceneID == SceneID.Replay)
        {
            battleShips.Add(ship);
        }
        return ship;
    }
    public virtual AircraftCarrier AddAirCraftCarrier(PBCommon.airship_info data)
    {  
        return AddShip<AircraftCarrier>(data);
    }

    /// <summary>
    /// Returns the first ship that reports itself a carrier, or null if there is none.
    /// </summary>
    public virtual AircraftCarrier GetAirCraftCarrier()
    {
        for (int i = 0; i < _sceneShips.Count; i++)
        {
            BattleShip ship = _sceneShips[i];

            if (ship.IsAircraftCarrier())
            {
                return ship as AircraftCarrier;
            }
        }

        return null;
    }

    public virtual BattleShip AddBattleShip(PBCommon.ship_info data)
    {
        // The level id is mapped to its base id to read the base row; type 5 spawns a WorkShip,
        // any other type a plain BattleShip.
        battleship.ship_base_item baseItem = DataManager.battleship_ship_base[DataManager.LevelID2BaseID(data.id)];
        if (baseItem.type == 5)//作业船
        {
            return AddShip<WorkShip>(data);
        }
        else
        {
            return AddShip<BattleShip>(data);
        }
    }

    public virtual BattleShip AddOtherBattleShip(PBCommon.ship_other_info data)
    {
        BattleShip bs = AddBattleShip(data.ship);
        if (bs != null)
        {
            // OtherShipData is set after LoadUnit, so loading runs without it; the name is shown
            // once it is set.
            bs.OtherShipData = data;
            bs.ShowOtherName();
        }
        return bs;
    }

    private uint GetAirCraftCarrierDamageShipCount()
    {
        uint count = 0;
        for (int i = 0; i < _sceneShips.Count; i++)
        {
            BattleShip ship = _sceneShips[i];
            if (ship.ModelLevelupData.hurt_mainship_when_die)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// In the home scene the stored position is cleared first; then the ship leaves the list and
    /// DeleteThis runs.
    /// </summary>
    public virtual void RemoveShip(BattleShip unit)
    {
        if (unit != null)
        {
            if ((SceneManager.Instance.CurrentScene as HomeScene) != null)
            {
                //在机库场景里 释放掉船的位置信息
                unit.ShipData.pos = null;
            }
            _sceneShips.Remove(unit);
            unit.DeleteThis();
        }
    }

    /// <summary>
    /// cameraid 0 does nothing and returns null. Otherwise the rig is moved under parent at zero
    /// local position and rotation, and row cameraid sets the projection. Position, rotation unless
    /// bIgnoreRotate, and scale are tweened over time with OutQuad. The move tween is returned so
    /// callers can chain on it.
    /// </summary>
    public Tweener UseCamera(Transform parent, uint cameraid, float time, bool bIgnoreRotate)
	{
		if (cameraid != 0)
        {
            // Stops tweens still running on the axis so the new move does not fight an earlier
            // one.
            SceneCameraControl.cameraAxisT.transform.DOKill();
            SceneCameraControl.transform.SetParent(parent);
            SceneCameraControl.transform.localPosition = Vector3.zero;
            SceneCameraControl.transform.localEulerAngles = Vector3.zero;
            
            scenecamera.base_item camera_base = DataManager.camera_base[cameraid];
            Camera camera_comp = SceneCameraControl.cameraT.GetComponent<Camera>();

            // Type 1 gives an orthographic camera with the row's size; any other type gives a
            // perspective camera.
            if (camera_base.type == 1)
            {
                camera_comp.orthographic = true;
                camera_comp.orthographicSize = camera_base.size;
            }
            else
            {
                camera_comp.orthographic = false;
            }

            Vector3 position = StringParser.ParseVector3(camera_base.position);

            if (!bIgnoreRotate)
            {
                Vector3 rotate = StringParser.ParseVector3(camera_base.rotate);
                SceneCameraControl.cameraAxisT.DOLocalRotate(rotate, time).SetEase(Ease.OutQuad);
            }

            Vector3 scale = StringParser.ParseVector3(camera_base.scale);

            // A FOV of 0 in the row keeps the current one, and an equal value skips the tween;
            // when it finishes, the first child camera, if any, is set to the same FOV.
            if (camera_base.FOV != 0f && camera_base.FOV != camera_comp.fieldOfView)
			{
				DOTween.To(() => camera_comp.fieldOfView, (value) => camera_comp.fieldOfView = value, camera_base.FOV, time).SetEase(Ease.OutQuad).OnComplete(() => 
					{
						if (camera_comp.transform.childCount > 0)
						{
							Camera cam = camera_comp.transform.GetChild(0).GetComponent<Camera>();
							if (cam != null)
							{
								cam.fieldOfView = camera_base.FOV;
							}
						}

					});
            }

            SceneCameraControl.cameraAxisT.DOScale(scale, time).SetEase(Ease.OutQuad);
			return SceneCameraControl.cameraAxisT.DOLocalMove(position, time, false).SetEase(Ease.OutQuad);
		}
		return null;
	}
	
	/// <summary>
	/// Same as the full overload with rotation applied; time defaults to one second.
	/// </summary>
	public Tweener UseCamera(Transform parent,uint cameraid, float time = 1.0f)
    {
		return UseCamera (parent, cameraid, time, false);
    }

    public Tweener UseSceneCamera(Transform parent,string cameraName, float time = 1.0f)
    {
        // The runtime class name picks the row, so each subclass reads its own scene row.
        string sceneName = GetType().Name;
        scenecamera.scene_item scene_Item;
        if (DataManager.camera_scene.TryGetValue(sceneName, out scene_Item))
        {
            // cameraName must match a public instance property of that row, and the property must
            // hold a uint, since unboxing to uint throws otherwise; a missing row or property
            // returns null.
            System.Reflection.PropertyInfo value = scene_Item.GetType().GetProperty(cameraName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
            if (value != null)
            {
                uint cameraid = (uint)value.GetValue(scene_Item, null);
                return UseCamera(parent, cameraid, time);
            }
        }
        return null;
    }

    private void ShipRun()
    {
		// Walks backwards because RemoveShip takes ships out of the list, which keeps the lower
		// indices valid; flagged ships are removed instead of ticked.
		for (int i = _sceneShips.Count - 1; i >= 0; i--)
        {
            BattleShip ship = _sceneShips[i];
            if (ship.Remove)
            {
                RemoveShip(ship);
            }
            else
            {
                ship.FixedRun();
            }
        }
    }

    private void PathPointRun()
    {
        // Same backward walk for path points; flagged ones are destroyed through RemovePathPoint.
        for (int i = _scenePathPoints.Count - 1; i >= 0; i--)
        {
            PathPointUint shippath = _scenePathPoints[i];
            if (shippath.Remove)
            {
                RemovePathPoint(shippath);
            }
            else
            {
                shippath.FixedRun();
            }
        }
       
    }

    public override void FixedRun()
    {
        ShipRun();
    }

    /// <summary>
    /// Flags every ship for removal; with bRemoveNow false they stay listed until the next ShipRun
    /// removes them.
    /// </summary>
    public virtual void RemoveAllShip(bool bRemoveNow = true)
    {
        for (int i = _sceneShips.Count - 1; i >= 0; i--)
        {
            _sceneShips[i].Remove = true;
            if (bRemoveNow)
            {
                RemoveShip(_sceneShips[i]);
            }
        }
    }

    /// <summary>
    /// Linear search by ThisID; returns null both when no id matches and when the match is not a T.
    /// </summary>
    public T GetShip<T>(uint thisid) where T : BattleShip
    {
        for (int i = 0; i < _sceneShips.Count; i++)
        {
            BattleShip ship = _sceneShips[i];
            if (ship.ThisID == thisid)
            {
                return ship as T;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the first ship whose level id matches, or null.
    /// </summary>
    public BattleShip GetShipByLevelID(uint levelid)
    {
        for (int i = 0; i < _sceneShips.Count; i++)
        {
            BattleShip ship = _sceneShips[i];
            if (ship.GetLevelupID() == levelid)
            {
                return ship;
            }
        }

        return null;
    }

    /// <summary>
    /// For each ship, checks the ship's own id first, then asks it for a cannon at thisid minus the
    /// ship's id; the first hit of either kind is returned.
    /// </summary>
    public DamageUnit GetShipOrCannon(uint thisid)
    {
        for (int i = 0; i < _sceneShips.Count; i++)
        {
            BattleShip ship = _sceneShips[i];
            if (ship.ThisID == thisid)
            {
                return ship;
            }

            Cannon cannon = ship.GetCannon(thisid - ship.ThisID);
            // Uses the object's truth test, so a missing cannon is skipped and the search goes on.
            if (cannon)
            {
                return cannon;
            }
        }

        return null;
    }

    public T GetFire<T>(uint thisid) where T : Bullet
    {
        for (int i = 0; i < _sceneFires.Count; i++)
        {
            Bullet fire = _sceneFires[i];
            if (fire.ThisID == thisid)
            {
                return fire as T;
            }
        }
        return null;
    }

    public T GetPathPoint<T>(int thisid) where T : PathPointUint
    {
        for (int i = 0; i < _scenePathPoints.Count; i++)
        {
            PathPointUint fire = _scenePathPoints[i];
            if (fire.ThisID == thisid)
            {
                return fire as T;
            }
        }
        return null;
    }
    /// <summary>
    /// Like ships, the unit is listed before LoadUnit; it is parented under pathTran, not under the
    /// path point layer.
    /// </summary>
    public T AddPathPoint<T>(Transform pathTran, object obj) where T : PathPointUint
    {
        T unit = AddBattleUnit<T>(pathTran);
        _scenePathPoints.Add(unit);
        unit.LoadUnit(obj);
        return unit;
    }

    public void AddPath(GameObject pathObj)
    {
        HelperTool.ChangeParentAtOrigin(pathObj, _pathPointLayer.gameObject);
    }

    /// <summary>
    /// Destroy is deferred to the end of the frame, but the unit leaves the list at once.
    /// </summary>
    protected void RemovePathPoint(PathPointUint unit)
    {
        _scenePathPoints.Remove(unit);
        Object.Destroy(unit.gameObject);
    }

    /// <summary>
    /// Makes three layer objects under the scene object and names them.
    /// </summary>
    protected virtual void CreateMapLayer()
    {
        _shipLayer = ResourcesManager.Instance.GetGameObject(gameObject).transform;
		_shipLayer.name = "ShipLayer";

		_pathPointLayer = ResourcesManager.Instance.GetGameObject(gameObject).transform;
		_pathPointLayer.name = "PathPointLayer";

		_effectLayer = ResourcesManager.Instance.GetGameObject(gameObject).transform;
		_effectLayer.name = "EffectLayer";
	}

	/// <summary>
	/// Does nothing for a null effect or before CreateMapLayer; assigning parent keeps the effect's
	/// world position.
	/// </summary>
	public void AddEffect(GameObject effect)
	{
		if (_effectLayer != null && effect != null)
		{
			effect.transform.parent = _effectLayer;
		}
	}
	
	protected override void OnInit()
    {
        // Layers come first because every ship and path point is spawned under them; the Lua
        // bridge is then attached and pointed back at this scene.
        CreateMapLayer();
        _luaBridge = gameObject.AddComponent<SceneLuaBridge>();
        _luaBridge.Scene = this;
        MapScene.Create();
    }

    /// <summary>
    /// Removes all ships at once, then adds the carrier and every ship with no hp filter and no
    /// buffs, and recounts damage ships. A null homeInfo leaves the scene empty; homeInfo.ships
    /// must be non-null.
    /// </summary>
    public void LoadShipFormation(PBCommon.home_info homeInfo)
    {
        RemoveAllShip();
        if (homeInfo != null)
        {
			AddAirCraftCarrier(homeInfo.airship);
            for (int i = 0; i < homeInfo.ships.Count; ++i)
			{
				AddBattleShip(homeInfo.ships[i]);
			}

            _damageAircraftShipCount = GetAirCraftCarrierDamageShipCount();
        }
	}

	/// <summary>
	/// Level buffs run first because they rewrite carrier and main gun ids in _homeInfo, which
	/// AddAirCraftCarrier then loads. The HP buff runs last, since it scales ships already in
	/// _sceneShips.
	/// </summary>
	protected virtual IEnumerator LoadShipFormation()
	{
        TriggerGuildUnitBuff(GuildUnitBuffType.AirLevel);
        TriggerGuildUnitBuff(GuildUnitBuffType.AirMainCannonLevel);

        if (_homeInfo != null)
		{
			if (_homeInfo.airship != null)
			{
				AddAirCraftCarrier(_homeInfo.airship);
			}

            if (_homeInfo.ships != null)
            {
                for (int i = 0; i < _homeInfo.ships.Count; ++i)
                {
                    PBCommon.ship_info shipInfo = _homeInfo.ships[i];
                    // Any positive ratio loads; zero is skipped.
                    if (shipInfo.hpPer > float.Epsilon)  //如果战船的hp比例大于0的时候才装载
                        AddBattleShip(_homeInfo.ships[i]);
                }
            }

            if (_homeInfo.oships != null)
            {
                for (int i = 0; i < _homeInfo.oships.Count; ++i)
                {
                    PBCommon.ship_other_info oShipInfo = _homeInfo.oships[i];
                    // Other players' ships load only when fmt is set and their ratio is above
                    // zero.
                    if (oShipInfo.fmt && oShipInfo.ship.hpPer > float.Epsilon)
                        AddOtherBattleShip(_homeInfo.oships[i]);
                }
            }

            _damageAircraftShipCount = GetAirCraftCarrierDamageShipCount();

            TriggerGuildUnitBuff(GuildUnitBuffType.AllAddHpPer);
        }

		yield return null;
	}

    public virtual void SaveShipFormation()
    {

    }

    /// <summary>
    /// With no main camera, hit is a default value and false is returned.
    /// </summary>
    public bool HitTest(Vector2 vecScreen, int mask, out RaycastHit hit)
    {
        if(Camera.main != null)
        {
            Ray ray = Camera.main.ScreenPointToRay(new Vector3(vecScreen.x, vecScreen.y, 0));
            bool bHit = Physics.Raycast(ray, out hit, Mathf.Infinity, mask);
            return bHit;
        }
        hit = new RaycastHit();
        return false;
    }

    public bool HitTest(Gesture gesture, int mask, out RaycastHit hit)
    {
        return HitTest(gesture.position, mask, out hit);
    }

    /// <summary>
    /// Layers are checked in order: plane stand, cannon, ship, plane, bullet. Any other hit layer
    /// reports water, and a miss reports empty.
    /// </summary>
    public HitTargetType HitTest(Ray ray, out RaycastHit hit, int mask)
    {
        bool bHit = Physics.Raycast(ray, out hit, Mathf.Infinity, mask);

        if (bHit)
        {
            int layer = hit.transform.gameObject.layer;
            if (layer == LayerManager.PlaneStand)
            {
                return HitTargetType.planestand;
            }
            if (layer == LayerManager.BattleCannon)   //主炮
            {
                return HitTargetType.cannon;
            }
            if (layer == LayerManager.BattleShip)    //船
            {
                return HitTargetType.ship;
            }
            if (layer == LayerManager.BattlePlane)    //战机
            {
                return HitTargetType.plane;
            }
            if (layer == LayerManager.Bullet)        //炮弹
            {
                return HitTargetType.bullet;
            }
            return HitTargetType.water;
        }

        return HitTargetType.empty;
    }

    /// <summary>
    /// A null gesture or a missing main camera reports empty with a default hit.
    /// </summary>
    public HitTargetType HitTest(Gesture gesture, out RaycastHit hit, int mask)
    {
        if (Camera.main != null && gesture != null)
        {
			Ray ray = Camera.main.ScreenPointToRay(new Vector3(gesture.position.x, gesture.position.y, 0));
            return HitTest(ray, out hit, mask);
        }
        hit = new RaycastHit();
        return HitTargetType.empty;
    }

    /// <summary>
    /// A miss or a missing main camera returns Vector3.zero.
    /// </summary>
    public Vector3 SceenPointToShip(Vector2 vec)
    {
        if (Camera.main != null)
        {
            Ray ray = Camera.main.ScreenPointToRay(new Vector3(vec.x, vec.y, 0));
            RaycastHit hit;
            bool bHit = Physics.Raycast(ray, out hit, Mathf.Infinity, LayerManager.BattleShipMask);
            if(bHit)
                return hit.point;
        }
        return new Vector3(0f, 0f, 0f);
    }

    /// <summary>
    /// Same as SceenPointToShip but cast against the water mask.
    /// </summary>
    public Vector3 SceenPointToWater(Vector2 vec)
    {
        if (Camera.main != null)
        {
			Ray ray = Camera.main.ScreenPointToRay(new Vector3(vec.x, vec.y, 0));
            RaycastHit hit;
            bool bHit = Physics.Raycast(ray, out hit, Mathf.Infinity, LayerManager.WaterMask);
            if (bHit)
                return hit.point;
        }
        return new Vector3(0f, 0f, 0f);
    }

    /// <summary>
    /// A move under 10 screen units from the start is a tap and one over 50 is a swipe; a move of
    /// 30 is neither.
    /// </summary>
    public bool IsTapGesture(Gesture gesture)
    {
        return Vector2.Distance(gesture.startPosition, gesture.position) < 10f;
    }

    public bool IsSwipeGesture(Gesture gesture)
    {
        return Vector2.Distance(gesture.startPosition, gesture.position) > 50f;
    }

    /// <summary>
    /// True as soon as any ship reports it is selected.
    /// </summary>
    public override bool IsInSelectedState()
    {
        for (int i = 0; i < _sceneShips.Count; i++)
        {
            if (_sceneShips[i].InSelectedState())
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// A null buff is logged and dropped.
    /// </summary>
    protected void AddGuildUnitBuff(GuildUnitBuff buff)
    {
        if (buff == null)
        {
            Util.Log("The GuildUnitBuff Is Null!!!");
            return;
        }

        GuildUnitBuffType key = buff.buffType;

        if (!_guildUnitBuffs.ContainsKey(key))
        {
            _guildUnitBuffs.Add(key, new List<GuildUnitBuff>());
        }

        _guildUnitBuffs[key].Add(buff);
    }

    /// <summary>
    /// Each id is a level id: LevelID2Level gives the level and LevelID2BaseID the tech row.
    /// Attacker lists keep only AllPlaneAddBuff, with the row's buff id and the level as value.
    /// Defender lists keep every other type with buff id 0; the value is the levelup row's hpAdd
    /// for AllAddHpPer and the level otherwise.
    /// </summary>
    protected void AddGuildUnitTeckBuffs(List<uint> teckids, bool defencer)
    {
        if (teckids != null)
        {
            for (int i = 0; i < teckids.Count; i++)
            {
                uint id = teckids[i];
                uint level = DataManager.LevelID2Level(id);
                guild.guildtech_item data = DataManager.guildtech_items[DataManager.LevelID2BaseID(id)];

                GuildUnitBuffType type = (GuildUnitBuffType)data.type;

                if (defencer)
                {
                    if (type == GuildUnitBuffType.AllPlaneAddBuff)
                    {
                        continue;
                    }
                    else
                    {
                        GuildUnitBuff unitBuff = new GuildUnitBuff();
                        unitBuff.buffType = type;
                        unitBuff.buffid = 0;

                        if (type == GuildUnitBuffType.AllAddHpPer)
                        {
                            guild.guildtech_levelup_item levelData = DataManager.guildtech_levelup_items[id];
                            unitBuff.value = levelData.hpAdd;
                        }
                        else
                        {
                            unitBuff.value = level;
                        }
                        AddGuildUnitBuff(unitBuff);
                    }
                }
                else
                {
                    if (type == GuildUnitBuffType.AllPlaneAddBuff)
                    {
                        GuildUnitBuff unitBuff = new GuildUnitBuff();
                        unitBuff.buffType = type;
                        unitBuff.buffid = data.buffid;
                        unitBuff.value = level;
                        AddGuildUnitBuff(unitBuff);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds from the attack info; with no target the map stays empty and triggers do nothing.
    /// Port targets add the port's hpAdd. Guild ship targets take hpAdd from the guild ship row of
    /// the carrier in _homeInfo, so _homeInfo must be set first. Tech buffs are appended after, so
    /// AllAddHpPer can hold several entries.
    /// </summary>
    protected virtual void InitGuildUnitBuff()
    {
        //首先初始化结构数据
        _addHpPer = 0;
        _guildUnitBuffs.Clear();
        PBMap.lookup_ack attackInfo = GameManager.Instance.MapHandler.attack_info;
        //如果有进攻目标  则对目标的军团科技、公会等级加成信息
        if (attackInfo != null)
        {
            if (attackInfo.objType == PBMap.object_type.ot_port)
            {
                worldmap.island_point_base_item island = DataManager.island_point_base[attackInfo.cfgId];
                guild.port_item port = DataManager.guild_portitems[island.port_id];
                GuildUnitBuff hpPerUnit = new GuildUnitBuff();
                hpPerUnit.buffType = GuildUnitBuffType.AllAddHpPer;
                hpPerUnit.buffid = 0;
                hpPerUnit.value = port.hpAdd;
                AddGuildUnitBuff(hpPerUnit);

                _addHpPer = hpPerUnit.value;
            }
            else if(attackInfo.objType == PBMap.object_type.ot_guildship)
            {
                uint mainShipId = _homeInfo.airship.shipInfo.id;
                guild.guildship_item item = DataManager.guild_shipitems[DataManager.battleship_ship_base[DataManager.LevelID2BaseID(mainShipId)].guild_ship_id];
                GuildUnitBuff hpPerUnit = new GuildUnitBuff();
                hpPerUnit.buffType = GuildUnitBuffType.AllAddHpPer;
                hpPerUnit.buffid = 0;
                hpPerUnit.value = item.hpAdd;
                AddGuildUnitBuff(hpPerUnit);
                _addHpPer = hpPerUnit.value;
            }

            AddGuildUnitTeckBuffs(attackInfo.attacker_teckids, false);
            AddGuildUnitTeckBuffs(attackInfo.defencer_teckids, true);
        }
    }

    /// <summary>
    /// A missing or empty type does nothing.
    /// </summary>
    public void TriggerGuildUnitBuff(GuildUnitBuffType itemType, DamageUnit unit = null)
    {
        if (_guildUnitBuffs.ContainsKey(itemType))
        {
            List<GuildUnitBuff> buffs = _guildUnitBuffs[itemType];
            if (buffs.Count == 0)
            {
                return;
            }

            // AirLevel and AirMainCannonLevel change ids in _homeInfo, not spawned units, using
            // only buffs[0].value as the level. The carrier id becomes the level id of its same
            // base at that level, so these triggers must run before the carrier is added.
            if (itemType == GuildUnitBuffType.AirLevel)
            {
                PBCommon.ship_info airShip = _homeInfo.airship.shipInfo;
                uint modelID = DataManager.BaseID2LevelID(DataManager.LevelID2BaseID(airShip.id), buffs[0].value);
                airShip.id = modelID;
            }
            else if (itemType == GuildUnitBuffType.AirMainCannonLevel)
            {
                List<PBCommon.maingun_info> maingunInfoList = _homeInfo.airship.shipInfo.mainguns;
                if (maingunInfoList != null)
                {
                    for (int i = 0; i < maingunInfoList.Count; i++)
                    {
                        uint modelID = DataManager.BaseID2LevelID(DataManager.LevelID2BaseID(maingunInfoList[i].gunid), buffs[0].value);
                        maingunInfoList[i].gunid = modelID;
                    }
                }
            }
            else if (itemType == GuildUnitBuffType.AllPlaneAddBuff)
            {
                // Every buff goes onto every plane of unit, but only when unit is a
                // PlaneFormation; other units are ignored.
                PlaneFormation foration = unit as PlaneFormation;
                if (foration != null)
                {
                    for (int i = 0; i < buffs.Count; i++)
                    {
                        GuildUnitBuff buff = buffs[i];
                        Dictionary<uint, BattlePlane>.Enumerator iter = foration.Planes.GetEnumerator();
                        while (iter.MoveNext())
                        {
                            BattlePlane plane = iter.Current.Value;
                            plane.SetBuffer((int)buff.buffid, (int)buff.value, true);
                        }
                    }
                }
            }
            else if (itemType == GuildUnitBuffType.AllAddHpPer)
            {
                // Sums all entries, so a port bonus of 10 and a tech bonus of 5 give 15. A sum of
                // 0 changes nothing.
                uint value = 0;
                for (int i = 0; i < buffs.Count; i++)
                {
                    value += buffs[i].value;
                }

                if (value > 0)
                {
                    for (int i = 0; i < _sceneShips.Count; i++)
                    {
                        BattleShip ship = _sceneShips[i];
                        if (ship != null)
                        {
                            // The sum replaces any earlier bonus rather than adding to it. HP is
                            // then set to MaxHP times the stored ratio, truncated: 1000 times
                            // 0.555 gives 555.
                            ship.AddMaxHPPer = (int)value;
                            ship.HP = (int)(ship.MaxHP * ship.ShipData.hpPer);
                            for (int j = 0; j < ship.AllCannon.Count; j++)
                            {
                                Cannon cannon = ship.AllCannon[j];
                                if (cannon != null)
                                {
                                    cannon.AddMaxHPPer = (int)value;
                                    if (cannon.getData() != null)
                                    {
                                        cannon.HP = (int)(cannon.MaxHP * cannon.getData().hpPer);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
