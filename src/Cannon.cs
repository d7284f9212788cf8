/*
 * Drives one gun turret on a ship: it loads the gun's config and model, aims, fires through an
 * attached FireControlSystem, and handles damage, death and selection visuals. Load or Change
 * reads the gun's config rows, then LoadCannon rebuilds the model, the FireControlSystem, the
 * colliders and the range sector in that order. The per-tick methods DefenseRun, MineDefenseRun
 * and ShootIslandRun each pick a target point and turn the turret toward it with AimHeriTo and
 * AimVertTo. They fire only once the current angles exactly equal the wanted angles. Several
 * turrets can share one AimContext; only the turret for which IsCommander is true searches for and
 * predicts a target, while every turret aims at the shared HitPosition.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using GalvaTra;
using PBCommon;
using skill;

public class Cannon : DamageUnit, ISkillSystem, INormlSkillSystem
{
    private battleship.battery_item _battery = null;
    private artillery.base_item _baseData = null;
    private artillery.model_levelup_item _levelData = null;

    private BattleShip _parentShip = null;
    private FireControlSystem _fireControlSys = null;
    protected BattleHeader _timeHeader = null;

    /// <summary>
    /// Current turret yaw and pitch in degrees, relative to the cannon's own transform; they
    /// advance by at most rotate_speed * fixedDeltaTime per aim call.
    /// </summary>
    public float _heriAngle = 0f;
    public float _vertAngle = 0f;

    /// <summary>
    /// Island-shooting state used by LookShootPos and ShootIslandRun; canShoot marks that a hit
    /// point is being tracked.
    /// </summary>
    public ShootContext _shootContext = new ShootContext();
    /// <summary>
    /// Transform that yaws the turret: the model root by default, or the HCannonRotate child if the
    /// model has one.
    /// </summary>
    private Transform _hRotateAxis = null;
    private AimContext _aimContext = null;
    private GameObject _selectEffect = null;
    private GameObject _sectorObject = null;
    private GameObject _levelupEffect = null;
    private HitInfo _hitInfo = null;
    private Color _MaskColor = Color.black;
    private Color _MaskColor2 = Color.black;

    private maingun_info _data = null;

    /// <summary>
    /// Set in LoadCannon for main cannons whose skill has a nonzero magic_id_home; ShootIslandRun
    /// fires only when this is true.
    /// </summary>
    private bool _canShootInHome = false;
    /// <summary>
    /// Enemy plane whose torpedo events are being collected; only that plane's later events add
    /// more intercept points.
    /// </summary>
    private BattlePlane _targetPlane = null;
    private bool _bStartDefenseTorpedo = false;
    /// <summary>
    /// Reusable scratch list of still-unvisited plane indices, so AimTarget can visit planes in
    /// random order without allocating.
    /// </summary>
    private List<int> _OpenPlanes = new List<int>();
    /// <summary>
    /// World points, each a fixed distance back along a torpedo's path from where it would hit a
    /// ship; MineDefenseRun fires at them in order.
    /// </summary>
    private List<Vector3> _shootPoints = new List<Vector3>();

    public battleship.battery_item Battery { get { return _battery; } }
    public artillery.base_item BaseData { get { return _baseData; } }
    public artillery.model_levelup_item LevelData { get { return _levelData; } }

    public BattleShip ParentShip { get { return _parentShip; } set { _parentShip = value; } }
    public FireControlSystem FireControlSys { get { return _fireControlSys; } }
    public BattleHeader TimeHeader { get { return _timeHeader; } set { _timeHeader = value; } }
    public AimContext aimContext { get { return _aimContext; } set { _aimContext = value; } }

    public override string UnitName{ get { return _baseData.name; } }

    /// <summary>
    /// Packs type and battery group into one id, e.g. type 2 and group 3 give 203; this assumes
    /// group stays below 100.
    /// </summary>
    public uint getType() { return _baseData.type * 100 + _battery.group; }

    public maingun_info getData() { return _data; }

    public uint getUUID() { return _data.uuid; }

    public bool IsEMCannon()
    {
        // Model type 4 marks an EM cannon; DefenseRun treats model type 6 separately as a charging
        // weapon.
        return _baseData.model_type == 4;
    }

    #region ISkillSystem members
    /// <summary>
    /// Adds the FireControlSystem only once and reuses it on reloads. On every call it refreshes
    /// the skill level and re-registers the shoot points of the current model, clearing the old
    /// ones first so that a swapped model does not keep stale points.
    /// </summary>
    public void InitSkillSystem()
    {
        if (_fireControlSys == null)
        {
            _fireControlSys = gameObject.AddComponent<FireControlSystem>();
        }
        _fireControlSys.Normal_Skill.LevelID = _levelData.skill_level_id;
        _fireControlSys.FireUint = this;

        if (EntityObject)
        {
            ShootPoint[] spArr = EntityObject.GetComponentsInChildren<ShootPoint>();
            if (spArr != null)
            {
                _fireControlSys.ClearFire();
                for (int i = 0; i < spArr.Length; ++i)
                {
                    ShootPoint sp = spArr[i];
                    _fireControlSys.AddFire(sp.gameObject);
                }
            }
        }
    }

    public uint GetDamage()
    {
        return _levelData.damage;
    }

    public uint GetPenetrating()
    {
        return _levelData.penetrating;
    }

    public FireUnitType GetFireUnitType()
    {
        return FireUnitType.cannon;
    }

    public void CastMagic(SkillContext sc)
    {
        //部件就不自己施法了
    }

    /// <summary>
    /// Cross-fades to the model's "Attack" clip only when both an Animation component and that clip
    /// exist; otherwise firing has no animation.
    /// </summary>
    public void OnFire(uint skillid)
    {
        if (EntityObject != null)
        {
            Animation anim = EntityObject.GetComponent<Animation>();
            if (anim != null)
            {
                if (anim.GetClip("Attack"))
                    anim.CrossFade("Attack");
            }
        }
    }
    #endregion

    /// <summary>
    /// A mounted cannon uses its parent ship's coefficient against the given unit; only an
    /// unmounted one falls back to the base rule.
    /// </summary>
    public override float GetRestraintCoefficient(DamageUnit unit)
    {
        if (ParentShip)
        {
            return ParentShip.GetRestraintCoefficient(unit);
        }
        return base.GetRestraintCoefficient(unit);
    }

    /// <summary>
    /// Expects _data and _battery to be set already, as Load does, because HP uses _data.hpPer and
    /// the model scale uses _battery.scale. HP is max HP times the saved fraction, truncated; e.g.
    /// hp 800 and hpPer 0.5 give 400.
    /// </summary>
    protected void LoadCannon(uint cannonLevelID)
    {
        //配置数据加载
        uint level_id = cannonLevelID;
        uint base_id = DataManager.LevelID2BaseID(level_id);
        _baseData = DataManager.artillery_base[base_id];
        _levelData = DataManager.artillery_levelup[level_id];
        _maxHP = (int)_levelData.hp;
        // Assigning EntityObject here would not remove the old model, so the previous one is
        // destroyed at once before the new prefab is created.
        _curHP = (int)(_maxHP * _data.hpPer);

        //能否在在主城射击
        if (IsMainCannon())
        {
            uint skillID = DataManager.LevelID2BaseID(_levelData.skill_level_id);
            if (DataManager.skill_base.ContainsKey(skillID))
            {
                skill.base_item item = DataManager.skill_base[skillID];
                _canShootInHome = !(item.magic_id_home == 0);
            }
        }

        //创建实体
        if (EntityObject != null)
        {
            DestroyImmediate(EntityObject);
            EntityObject = null;
        }
        string file_path = "Prefabs/3D/cannon/" + _baseData.prefab + ".prefab";
        EntityObject = ResourcesManager.Instance.GetGameObject(gameObject, file_path);

        // 设置缩放
        float scale = _battery.scale;
        // The model root serves as the yaw axis unless the freshly built model contains an
        // HCannonRotate child, which then takes over.
        _hRotateAxis = EntityObject.transform;
        _hRotateAxis.localScale = new Vector3(scale, scale, scale);

        HCannonRotate hCannonRotate = GetComponentInChildren<HCannonRotate>();
        if (hCannonRotate != null)
        {
            _hRotateAxis = hCannonRotate.transform;
        }

        // Must run after the model is created, because InitSkillSystem collects ShootPoint
        // components from EntityObject.
        InitSkillSystem();

        LoadColliderInfo();

        // The sector is rebuilt only when one already existed, so it picks up the new ranges;
        // otherwise ShowEffect creates it lazily.
        if (_sectorObject != null)
        {
            ResourcesManager.UnloadGameObject(_sectorObject);
            _sectorObject = null;
            LoadSectorObject();
        }

        // Only main cannons ask for hurt notifications.
        _isNeedNotifyHurt = IsMainCannon();
    }

    //是主炮
    public bool IsMainCannon()
    {
        return _baseData.type == 0;
    }

    /// <summary>
    /// Returns false and changes nothing for null data. An unknown gun position is logged, but
    /// loading still goes on with whatever _battery was before, which is null on the first load.
    /// </summary>
    public bool Load(PBCommon.maingun_info data)
    {
        if (data != null)
        {
            _data = data;

            if (DataManager.battleship_battery.ContainsKey(data.gunpos))
            {
                _battery = DataManager.battleship_battery[data.gunpos];
            }
            else
            {
                GalvaTra.UnityAllSceneSingleton<DebugInfo>.Instance.Log("炮位不存在！！ 错误的炮位pos： " + data.gunpos, DebugInfo.LogLevel.Error);
            }
            LoadCannon(data.gunid);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Clears any island-shooting target first, so the reloaded gun does not keep aiming with the
    /// old model's angles. The level-up effect is shown only in the Home scene.
    /// </summary>
    public bool Change(PBCommon.maingun_info data, bool showeffect = false)
    {
        MissShootTarget();
        Load(data);
        ShowEffect(showeffect);

        if (SceneManager.Instance.CurrSceneID == SceneID.Home)
        {
            ShowLevelupEffect();
        }
        return true;
    }

    /// <summary>
    /// In battle scenes the model's BoxCollider is copied onto the cannon object, which also gets a
    /// kinematic gravity-free Rigidbody so it can take hits, and the model's own box is then
    /// removed. In the Home and Factory scenes the model's box is only removed, leaving the cannon
    /// without a collider.
    /// </summary>
    protected override void LoadColliderInfo()
    {
        if (SceneManager.Instance.CurrSceneID != SceneID.Home && SceneManager.Instance.CurrSceneID != SceneID.Factory)
        {
            //炮台的Box比较大
            BoxCollider cannonBox = gameObject.GetComponent<BoxCollider>();
            if (cannonBox == null)
            {
                cannonBox = gameObject.AddComponent<BoxCollider>();
            }
            BoxCollider entityBox = EntityObject.GetComponent<BoxCollider>();
            if (entityBox != null)
            {
                cannonBox.center = entityBox.center;
                cannonBox.size = entityBox.size;
                Destroy(entityBox);
            }
            Rigidbody rigidbody = gameObject.AddComponent<Rigidbody>();
            if (rigidbody != null)
            {
                rigidbody.useGravity = false;
                rigidbody.isKinematic = true;
            }
        }
        else
        {
            //炮台上没有碰撞器
            BoxCollider entityBox = EntityObject.GetComponent<BoxCollider>();
            if (entityBox != null)
            {
                Destroy(entityBox);
            }
        }
    }

    /// <summary>
    /// Destroys the model, runs the base cleanup, then destroys the cannon object itself.
    /// </summary>
    public override void DeleteThis()
    {
        if (EntityObject != null)
        {
            Destroy(EntityObject);
            EntityObject = null;
        }
        base.DeleteThis();
        Destroy(gameObject);
    }

    /// <summary>
    /// Does nothing if a sector already exists, if there is no model, if the battery has
    /// show_sector 0, or if the model has no parent. The sector is created hidden; ShowEffect
    /// toggles it.
    /// </summary>
    private void LoadSectorObject()
    {
        if (_sectorObject == null && EntityObject != null)
        {
            if (_battery.show_sector == 0)
            {
                return;
            }

            Transform parent = EntityObject.transform.parent;

            if (parent != null)
            {
                string file_name = "Prefabs/Effects/Home/CannonSector.prefab";
                _sectorObject = ResourcesManager.Instance.GetGameObject(parent.gameObject, file_name);
                _sectorObject.name = "SectorObject";
                SectorRender sectorRender = _sectorObject.GetComponent<SectorRender>();
                if (sectorRender == null)
                {
                    sectorRender = _sectorObject.AddComponent<SectorRender>();
                }

                if (_levelData != null)
                {
                    sectorRender.MaxRadius = range;
                }
                if (_baseData != null)
                {
                    sectorRender.MinRadius = min_range;
                }

                // The sector spans the turret's yaw arc; e.g. min_radio -60 and max_radio 60 give
                // 120 degrees, and the object is turned by -60 degrees.
                float angleDegree = _battery.max_radio - _battery.min_radio;
                sectorRender.angleDegree = angleDegree;

                float yaw = -angleDegree / 2;
                _sectorObject.transform.localRotation = Quaternion.identity;
                _sectorObject.transform.Rotate(0, yaw, 0);
                _sectorObject.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Builds the sector on first use. The selection look then depends on the battle scene's mode:
    /// target blinking while preparing an attack, the target indicator while attacking, and plain
    /// blinking otherwise.
    /// </summary>
    public override void ShowEffect(bool show)
    {
        if (_sectorObject == null)
        {
            LoadSectorObject();
        }
        if (_sectorObject != null)
        {
            _sectorObject.SetActive(show);
        }

        base.ShowEffect(show);

        BattleScene s = SceneManager.Instance.CurrentScene as BattleScene;
        ShipStatusSelected stype = s.ShipStatusSelected;
        if (stype == ShipStatusSelected.prepareattack)
        {
            SetTargetBlinking(show);
        }
        else if (stype == ShipStatusSelected.attack)
        {
            SetTargetSelected(show);
        }
        else
        {
            SetBlinking(show);
        }
    }

    /// <summary>
    /// Stores both mask colours so that _SetMaterial can later rebuild the same tinted material,
    /// then swaps each main renderer to a cannon material built from those colours.
    /// </summary>
    public void ChangeColor(string colorName, string colorName2)
    {
        _MaskColor = StringParser.ParseByteColor(colorName);
        _MaskColor2 = StringParser.ParseByteColor(colorName2);

        if (_MainRenderer != null)
        {
            for (int i = 0; i < _MainRenderer.Count; i++)
            {
                Material m = MaterialManager.Instance.GetCannonMaterial(_baseData.prefab, new CannonMaterial(_MaskColor, _MaskColor2, _MainRenderer[i].material));
                _MainRenderer[i].material = m;
            }
        }   
    }

    /// <summary>
    /// The shader parameter modifier runs only for RedBlink. Both highlight types move the
    /// renderers to the Selected layer and pick outline shader 0 or 1, and they leave materials as
    /// they are. Every other type puts the renderers back on layer 0 and assigns either the shared
    /// frozen material or the tinted cannon material.
    /// </summary>
    protected override void _SetMaterial(MaterialType mt)
    {
        if (_Materials == null)
        {
            return;
        }

        if (_ShaderParamerModifier != null)
        {
            _ShaderParamerModifier.enabled = (mt == MaterialType.RedBlink);
        }

        if (mt == MaterialType.HightLighted || mt == MaterialType.TargetHightLighted)
        {
            for (int i = 0; i < _MainRenderer.Count; ++i)
            {
                if (_MainRenderer[i] == null)
                    continue;
                _MainRenderer[i].gameObject.layer = LayerManager.Selected;
            }

            CameraControl cc = SceneManager.Instance.CurrentScene.SceneCameraControl;
            if (mt == MaterialType.HightLighted)
            {
                cc.SetOutLineShader(0);
            }
            else
            {
                cc.SetOutLineShader(1);
            }
            return;
        }

        if(_MainRenderer != null){
            for (int i = 0; i < _MainRenderer.Count; ++i)
            {
                if (_MainRenderer[i] == null)
                    continue;
                _MainRenderer[i].gameObject.layer = 0;

                Material m = null;
                if (mt == MaterialType.IceFrozen)
                {
                    m = MaterialManager.Instance.GetMaterialByMaterialType(mt);
                }
                else
                {
                    m = MaterialManager.Instance.GetCannonMaterial(_baseData.prefab, new CannonMaterial(_MaskColor, _MaskColor2, _MainRenderer[i].sharedMaterial));
                }

                _MainRenderer[i].material = m;

            }
        }
    }

    /// <summary>
    /// Pitch is applied to the parent of the first fire point, so nothing turns until
    /// InitSkillSystem has registered at least one point. Unlike yaw, pitch is not clamped here.
    /// </summary>
    protected void AimVertTo(float angle)
    {
        List<GameObject> fireList = _fireControlSys.FireList;
        if (fireList.Count > 0 && fireList[0] != null)
        {
            if (_vertAngle != angle)
            {
                float cur_test_speed = _baseData.rotate_speed * Time.fixedDeltaTime;
                _vertAngle = MoveAngle(_vertAngle, angle, cur_test_speed);
                fireList[0].transform.parent.transform.localEulerAngles = new Vector3(_vertAngle, 0, 0);
            }
        }

    }

    private void AimVertBy(float angle)
    {
        AimVertTo(_vertAngle + angle);
    }

    /// <summary>
    /// Steps curAngle toward targetAngle by at most speed and never overshoots; e.g. 10 toward 12
    /// at speed 5 gives exactly 12. That exact landing is what lets the firing checks compare
    /// angles with ==.
    /// </summary>
    private float MoveAngle(float curAngle, float targetAngle, float speed)
    {
        if (curAngle > targetAngle)
        {
            curAngle -= speed;
            if (curAngle < targetAngle)
                curAngle = targetAngle;

        }
        else if (curAngle < targetAngle)
        {
            curAngle += speed;
            if (curAngle > targetAngle)
                curAngle = targetAngle;
        }
        return curAngle;
    }


    /// <summary>
    /// After the step, yaw is clamped to the battery's arc. If the wanted angle lies outside the
    /// arc, _heriAngle stops at the limit and never equals it, so callers that wait for an exact
    /// match will not fire.
    /// </summary>
    protected void AimHeriTo(float angle)
    {
        if (!_hRotateAxis)
        {
            return;
        }

        if (angle == _heriAngle)
            return;

        float cur_test_speed = _baseData.rotate_speed * Time.fixedDeltaTime;
        _heriAngle = MoveAngle(_heriAngle, angle, cur_test_speed);

        _heriAngle = Mathf.Clamp(_heriAngle, _battery.min_radio, _battery.max_radio);
        _hRotateAxis.localRotation = Quaternion.Euler(0, _heriAngle, 0);
    }



    private void AimHeriBy(float angle)
    {
        AimHeriTo(_heriAngle + angle);
    }

    


    //计算打击距离
    private float CalcAttackDis(Vector3 worldPos)
    {
        Vector3 cannonWorldPos = transform.position;
        return Vector2.Distance(new Vector2(cannonWorldPos.x, transform.position.z), new Vector2(worldPos.x, worldPos.z));
    }

    //计算打击距离平方
    private float CalcAttackDis2(Vector3 worldPos)
    {
        float dx, dy, dd;
        Vector3 cannonWorldPos = transform.position;
        dx = Mathf.Abs(cannonWorldPos.x - worldPos.x);
        dy = Mathf.Abs(transform.position.z - worldPos.z);
        dd = dx * dx + dy * dy;

        return dd;
    }

    #region 防御

    /// <summary>
    /// Hit chance is the level's hit rate plus the skill level's bonus minus the target's dodge,
    /// clamped to 0..100. The offset has a random direction and a length below (100 - hit) / 3;
    /// e.g. hit 70 allows up to 10, and hit 100 gives no spread.
    /// </summary>
    private void CalcHitOffset()
    {
        float hit = _levelData.hit_rat + _fireControlSys.Normal_Skill.LevelUp.hit_rat - (float)_aimContext.AimTarget.levelup_data.dodge;
        hit = Mathf.Clamp(hit, 0, 100);
        float randRad = UnityEngine.Random.Range(0, (100 - hit) / 3);
        _aimContext.OffsetVector = UnityEngine.Random.rotation * (Vector3.up * randRad);
    }

    /// <summary>
    /// Stamps the miss time only when a target was actually held.
    /// </summary>
    private void MissTarget()
    {
        if (_aimContext.AimTarget != null)
        {
            _aimContext.Clear();
            _aimContext.MissTargetTime = Time.fixedTime;
        }
    }

    //angle1 angle2的差
    protected float DTAngle(float angle1, float angle2)
    {
        float dtAngle = angle2 - angle1;
        dtAngle = HelperTool.ConvertAngle(dtAngle);
        return dtAngle;
    }

    private Vector3 ShootTargetPos(BattlePlane plane, Vector3 offset)
    {
        Vector3 planePos = plane.transform.position + offset;
        Vector3 direction = plane.transform.forward;
        Vector3 start = transform.position - planePos;
        float a = Mathf.Pow(start.x, 2) + Mathf.Pow(start.y, 2) + Mathf.Pow(start.z, 2);
        float A = 1 - Mathf.Pow(_fireControlSys.Normal_Skill.Magic.speed / plane.base_data.speed, 2);
        float B = -2 * Vector3.Dot(start, direction);
        float Ans1 = (-B - Mathf.Sqrt(Mathf.Pow(B, 2) - 4 * A * a)) / (2 * A);
        return planePos + direction * Ans1;
    }

    //计算打击位置(预测打击)
    private void CalcShootPosition()
    {
        if (_aimContext.AimTarget != null)
        {
            var aimTransform = _aimContext.AimTarget.transform;
            float dis = Vector3.Distance(transform.position, aimTransform.position);
            float time = dis / _fireControlSys.Normal_Skill.Magic.speed;
            _aimContext.HitPosition = _aimContext.AimTarget.SamplePosition(time) + _aimContext.OffsetVector;
        }

    }
    /// <summary>
    /// Both angles are relative to the cannon's own rotation: yaw from the Y Euler angles and pitch
    /// from the X Euler angles.
    /// </summary>
    private void GetHitPosAngle(ref float heriAngle, ref float vertAngle)
    {
        var rt = Quaternion.LookRotation(_aimContext.HitPosition - transform.position).eulerAngles;
        float curAngle, targetAngle;
        curAngle = transform.rotation.eulerAngles.y;
        targetAngle = rt.y;
        heriAngle = DTAngle(curAngle, targetAngle);

        vertAngle = DTAngle(transform.rotation.eulerAngles.x, rt.x);
    }

    //检查当前瞄准的目标
    private void CheckMissTarget()
    {
        if (_aimContext.AimTarget)
        {
            //在消失动画播放的时候目标也视作消失了
            float dis = CalcAttackDis(_aimContext.HitPosition);
            if (_aimContext.AimTarget.Anim.IsPlaying("Leave"))
            {
                MissTarget();
            }
            else if (_aimContext.HitPosition.y > _baseData.max_height)
            {
                MissTarget();
            }
            else if (dis < min_range || dis > _baseData.aim_range)
            {
                MissTarget();
            }
            else
            {
                float heriAngle = 0;
                float vertAngle = 0;
                GetHitPosAngle(ref heriAngle, ref vertAngle);
                if (heriAngle < _battery.min_radio || heriAngle > _battery.max_radio)
                {
                    MissTarget();
                }
            }
        }
    }

    //调整到合理的打击角度
    private Vector2 AimShootPosition()
    {
        Vector2 ret;
        float hangle = 0, vangle = 0;
        if (_aimContext.AimTarget)
        {
            GetHitPosAngle(ref hangle, ref vangle);
        }
        else
        {
            vangle = 0;
            hangle = 0;
        }
        AimHeriTo(hangle);
        AimVertTo(vangle);
        ret.x = hangle;
        ret.y = vangle;
        return ret;
    }

    //寻找目标
    public void AimTarget(List<BattlePlane> allPlanes)
    {
        if (allPlanes.Count == 0)
        {
            return;
        }

        float min_dis2 = min_range * min_range;
        float max_dis2 = _baseData.aim_range * _baseData.aim_range;

        //从飞机集合里取
        _OpenPlanes.Clear();
        for (int i = 0; i < allPlanes.Count; ++i)
        {
            _OpenPlanes.Add(i);
        }
        while (_OpenPlanes.Count > 0)
        {
            int removeIndex = UnityEngine.Random.Range(0, _OpenPlanes.Count);
            int index = _OpenPlanes[removeIndex];
            _OpenPlanes.RemoveAt(removeIndex);

            var item = allPlanes[index];
            //正在消失的飞机不能当做目标
            bool bLeave = (item.Anim.IsPlaying("Leave"));
            if (bLeave)
            {
                continue;
            }

            //判断距离范围
            float plane_cannon_dis = CalcAttackDis2(item.transform.position);
            if (plane_cannon_dis < min_dis2 || plane_cannon_dis > max_dis2)
            {
                continue;
            }

            //判断水平方向范围
            Vector3 rt = Quaternion.LookRotation(item.transform.position - transform.position).eulerAngles;
            float curAngle = transform.rotation.eulerAngles.y;
            float targetAngle = rt.y;    //取得水平旋转的绝对角度
            //取得水平旋转的相对角度
            float dtAngle = DTAngle(curAngle, targetAngle);
            if (dtAngle >= _battery.min_radio && dtAngle <= _battery.max_radio)
            {
                _aimContext.AimTarget = item;
                break;
            }
        }

        if (_aimContext.AimTarget)
        {
            CalcHitOffset();
        }

        _aimContext.aimTime = Time.fixedTime;
    }

    #endregion


    #region 防空火炮
    /// <summary>
    /// Once TorpedoDefenseRun has armed it and the event scene is not over, shoot points are handed
    /// out by fire index. For example, 6 fire points and 3 shoot points give a step of 2, so
    /// indices 0-1 use point 0, 2-3 use point 1, 4-5 use point 2, and index 6 finishes. Otherwise
    /// the turret returns to rest.
    /// </summary>
    public void MineDefenseRun(List<BattlePlane> allPlanes)
    {
        BattleEventScene battleEventScene = SceneManager.Instance.CurrentScene as BattleEventScene;
        if (_bStartDefenseTorpedo && battleEventScene && !battleEventScene.isGameOver())
        {
            int intervel = FireControlSys.Fire_Index / Mathf.Max(1, FireControlSys.FireList.Count / _shootPoints.Count);
            if (intervel < _shootPoints.Count)
            {
                var shootTarget = _shootPoints[intervel];

                float curAngle = transform.rotation.eulerAngles.y;
                float targetAngle = Quaternion.LookRotation(shootTarget - transform.position).eulerAngles.y;    //取得水平旋转的绝对角度
                // The yaw is clamped beforehand so the turret can actually reach it, and pitch is
                // fixed at -30 degrees; firing waits until both are exactly reached.
                float heriAngle = Mathf.Clamp(DTAngle(curAngle, targetAngle), _battery.min_radio, _battery.max_radio);
                float vertAngle = -30f;
                AimHeriTo(heriAngle);
                AimVertTo(vertAngle);
                if (_heriAngle == heriAngle && _vertAngle == vertAngle)
                {
                    if (FireControlSys.TryNormalAttack(shootTarget))
                    {
                        FinishShoot();
                    }
                }
            }
            else
            {
                FinishShoot();
            }
        }
        else
        {
            AimHeriTo(0);
            AimVertTo(0);
        }
    }

    /// <summary>
    /// Resets the whole torpedo-defense state, including the fire index, so that the next plane can
    /// be tracked from scratch.
    /// </summary>
    void FinishShoot()
    {
        FireControlSys.Fire_Index = 0;
        _targetPlane = null;
        _bStartDefenseTorpedo = false;
        _shootPoints.Clear();
    }

    /// <summary>
    /// Casts along the torpedo's direction against battleships. Only hits within this cannon's
    /// level range are kept, and each is moved back along the path by MineShootToTorpedoDis.
    /// </summary>
    bool AddShootPoint(FireEvent e)
    {
        RaycastHit hitInfo;
        if (Physics.Raycast(new Ray(e.firePosition, e.subfireDir), out hitInfo, Mathf.Infinity, LayerManager.BattleShipMask))
        {
            //为了优化性能，只打舰队防空范围之内的鱼雷
            if (Vector3.Distance(hitInfo.point, transform.position) <= LevelData.range)
            {
                _shootPoints.Add(hitInfo.point + (-e.subfireDir.normalized * ConstTable.MineShootToTorpedoDis));
                return true;
            }
        }
        return false;
    }

    //指向性打击
    public void TorpedoDefenseRun(FireEvent e, BattlePlane plane)
    {
        if (_bStartDefenseTorpedo || !FireControlSys.IsNormalSkillCD_OK())
        {
            return;
        }

        if (_targetPlane == null)
        {
            if (AddShootPoint(e))
            {
                _targetPlane = plane;
            }
        }
        else if (plane == _targetPlane)
        {
            AddShootPoint(e);
        }

        if (_targetPlane != null && _shootPoints.Count > 0 && _targetPlane.FireControlSys.IsOneTurnLastShoot())
        {
            _bStartDefenseTorpedo = true;
        }
    }
    #endregion

    /// <summary>
    /// Minimum range scaled by a percent bonus plus a flat bonus; e.g. base 100, 20 percent and 5
    /// give 125. The maximum range below uses the same formula on the level's range.
    /// </summary>
    float min_range
    {
        get
        {
            return _baseData.min_range * (1f + MinAttackDistancePer * 0.01f) + MinAttackDistance;
        }
    }

    float range
    {
        get { return _levelData.range * (1f + MaxAttackDistancePer * 0.01f) + MaxAttackDistance; }
    }

    /// <summary>
    /// Returns the formation nearest to this cannon, the first one on a tie, or null for an empty
    /// list.
    /// </summary>
    public PlaneFormation GetShipDefensePlaneFormation(List<PlaneFormation> planeFormations)
    {
        PlaneFormation retFormation = null;
        float nearestDistance = float.MaxValue;
        for (int i = 0; i < planeFormations.Count; i++)
        {
            PlaneFormation formation = planeFormations[i];
            float distance = Vector3.Distance(formation.transform.position, transform.position);
            if (distance < nearestDistance)
            {
                nearestDistance = distance;
                retFormation = formation;
            }
        }
        return retFormation;
    }

    /// <summary>
    /// A model type 6 gun whose cooldown is ready but whose storage power is not full does not
    /// shoot; it starts the charge effect instead if charging has not begun. Only the commander
    /// rechecks or searches for a target, once per AimTargetDTTime, and predicts the hit point;
    /// every sharing turret then aims. Firing needs a target, no Silence, and exact angles. Without
    /// a target, magic types 6 and 9 remove their live fires.
    /// </summary>
    public virtual void DefenseRun(List<BattlePlane> allPlanes)
    {
        bool bCanShoot = true;
        if (BaseData.model_type == 6 && FireControlSys.IsNormalSkillCD_OK() && !FireControlSys.IsStoragePowerOK)
        {
            bCanShoot = false;
            if (!FireControlSys.IsStoragePower)
            {
                FireControlSys.PlayStoragePowerEffect();
            }
        }

        if (_aimContext.IsCommander(this) && Time.fixedTime - _aimContext.aimTime >= ConstTable.AimTargetDTTime)
        {
            CheckMissTarget();
            if (_aimContext.AimTarget == null)
            {
                AimTarget(allPlanes);
            }
        }

        if (_aimContext.IsCommander(this) && _aimContext.AimTarget != null)
        {
            CalcShootPosition();
        }

        //对准目标位置
        Vector2 ret = AimShootPosition();

        //开火
        if (_aimContext.AimTarget && !Silence)
        {
            if (bCanShoot && _heriAngle == ret.x && _vertAngle == ret.y)
            {
                _fireControlSys.TryNormalAttack(_aimContext.HitPosition);
            }
        }
        else
        {
            if (_fireControlSys.Normal_Skill.Magic.type == 6 || _fireControlSys.Normal_Skill.Magic.type == 9)
            {
                _fireControlSys.RemoveMyFires();
            }
        }
    }

    #region 血条和时间条
    //血条偏移
    public override string HeaderOffsetInfo()
    {
        return _baseData.header_info_offset;
    }

    //头像Icon
    public override string HeaderIconInfo()
    {
        return _baseData.head_icon_name;
    }

    //时间条偏移
    public string TimeHeaderOffsetInfo()
    {
        return _baseData.timeheader_info_offset;
    }

    //时间条Icon
    public string TimeHeaderIcon()
    {
        return _baseData.timehead_icon;
    }
    #endregion

    /// <summary>
    /// Reads the current info from the main character by ship and battery id rather than from
    /// _data; 0 when no entry exists.
    /// </summary>
    public uint getEndTime()//强化时（强化完成endTime 才存在）
    {
        uint endTime = 0;

        maingun_info mainginfo = Singleton<MainCharacter>.Instance.GetMainGunInfoByPos(_parentShip.ThisID, Battery.id);

        if (mainginfo != null)
        {

            endTime = mainginfo.upOverTime;

        }
        return endTime;
       
    }

    /// <summary>
    /// The next level is taken as the current level id + 1; 0 is returned when no such row exists.
    /// </summary>
    public uint getUpNeedTime()
    {
        uint upNeedTime = 0;

        uint targetID = _levelData.id + 1;

        if (DataManager.artillery_levelup.ContainsKey(targetID))
        {
            upNeedTime = DataManager.artillery_levelup[targetID].up_need_time;
        }

        return upNeedTime;
    }

    //龟壳
    public override uint GetDefence()
    {
        // Adds the flat bonus to the base defence, scales by the percent bonus, then truncates;
        // e.g. def 50, Defense 10 and 20 percent give 72.
        return (uint)((_levelData.def + Defense) * (1 + AddDefensePer * 0.01f));
    }

    public override uint GetEnegryReward()
    {
        return _levelData.energy_reward;
    }

    protected override void OnHurtEffect(DamageEvent e)
    {        
        Blink(e);
    }

    /// <summary>
    /// In attack scenes, damage from a plane is logged together with the given hp value cast to
    /// uint.
    /// </summary>
    public override void OnHurtFinish(DamageEvent e, float hp)
    {
        AttackScene sc = SceneManager.Instance.CurrentScene as AttackScene;
        if (sc != null)
        {
            BattlePlane plane = e.attackTarget as BattlePlane;
            if (plane)
            {
                sc.AddPlaneAttackLog(plane, this, (uint)hp);
            }
        }
    }

    public bool IgnoreDieEffect
    {
        get
        {
            return _IgnoreDieEffect;
        }
        set
        {
            _IgnoreDieEffect = value;
        }
    }

    protected bool _IgnoreDieEffect = false;

    /// <summary>
    /// Marks the cannon for removal. Unless the die effect is suppressed, it spawns the death
    /// effect at its position and the wreckage under the ship, copying its local transform. In an
    /// attack scene a live parent ship then takes MaxHP * hurt_ship_when_die damage, ignoring
    /// defence; e.g. 10000 * 0.1 gives 1000.
    /// </summary>
    public override void OnDie()
    {
        Remove = true;
        //沉没爆炸
        if (!_IgnoreDieEffect)
        {
            string dieEff = _baseData.die_effect_prefab;
            if (dieEff != string.Empty)
            {
                GameObject dieEffObj = ResourcesManager.Instance.GetGameObject(null, "Prefabs/Effects/" + dieEff + ".prefab");
                dieEffObj.transform.position = transform.position;
            }
            string wreckage = _baseData.wreckage_prefab;
            if (wreckage != string.Empty)
            {
                Transform shhipTransform = transform.parent;
                GameObject wreckageObj = ResourcesManager.Instance.GetGameObject(shhipTransform.gameObject, "Prefabs/3D/cannon/" + wreckage + ".prefab");
                wreckageObj.transform.localPosition = transform.localPosition;
                wreckageObj.transform.localRotation = transform.localRotation;
                wreckageObj.transform.localScale = transform.localScale;
            }
        }

        AttackScene sc = SceneManager.Instance.CurrentScene as AttackScene;
        if (sc != null && ParentShip != null)
        {
            if (!ParentShip.Remove && !ParentShip.IsDie)
            {
                ParentShip.CauseDamageIgnoreDefense((uint)((float)ParentShip.MaxHP * _levelData.hurt_ship_when_die), this);
            }
        }
    }
    #region 对准的部分

    /// <summary>
    /// Clears the target only if one was being tracked; stamps the miss time used by
    /// ShootIslandRun's return-to-rest delay and drops the hit info.
    /// </summary>
    private void MissShootTarget()
    {
        if (_shootContext.canShoot)
        {
            _shootContext.Clear();
            _shootContext.MissTargetTime = Time.fixedTime;
            _hitInfo = null;
        }
    }



    //_hitInfo由外部设置
    private void LookShootPos()
    {
        float verAngle = 0;
        float heriAngle = 0;
        if (_hitInfo != null)
        {
            Vector3 p = Vector3.zero;
            if (_hitInfo.tranform != null)
            {
                p = _hitInfo.tranform.TransformPoint(_hitInfo.hitPos);
            }
            else
            {
                p = _hitInfo.hitPos;
            }
            float dis = CalcAttackDis(p);
            _shootContext.HitPosition = p;
            _shootContext.Distance = dis;
            Vector3 anglePro = Quaternion.LookRotation(p - transform.position).eulerAngles;

            //目标在炮塔水平转动范围外
            float curAngle = transform.rotation.eulerAngles.y;
            float targetAngle = anglePro.y;
            heriAngle = DTAngle(curAngle, targetAngle);
            if (heriAngle < _battery.min_radio || heriAngle > _battery.max_radio)
            {
                MissShootTarget();
            }
            else
            {
                _shootContext.HeriAngle = heriAngle;
                verAngle = -_hitInfo.verticalAngle;
                if (Mathf.Abs(verAngle) > _baseData.max_radio)
                {
                    MissShootTarget();
                }
                else
                {
                    _shootContext.VertAngle = verAngle;
                }
            }
        }
        AimHeriTo(heriAngle);
        AimVertTo(verAngle);
    }



    /// <summary>
    /// Null is ignored, keeping any earlier hit info. Hits with no transform, which are ground
    /// hits, get a random elevation in [0, max_hight_angle).
    /// </summary>
    public void SetHitInfo(HitInfo hitInfo)
    {
        if (hitInfo != null)
        {
            _hitInfo = hitInfo;
            //地板的情况下，仰角是随机的
            if (_hitInfo.tranform == null)
            {
                float rand = UnityEngine.Random.Range(0, _baseData.max_hight_angle);
                _hitInfo.setVertAngle(rand);
            }
        }
    }

    /// <summary>
    /// Returns a point on a circle of radius 10 around center in the XZ plane; the random integer
    /// is passed straight to Cos and Sin as the angle.
    /// </summary>
    private Vector3 GetRandomPos(Vector3 center)
    {
        Vector3 shootPos = Vector3.zero;
        float rad = 10f;
        int distance = UnityEngine.Random.Range(0, 360);
        shootPos.x = Mathf.Cos(distance) * rad;
        shootPos.z = Mathf.Sin(distance) * rad;
        return shootPos + center;
    }
    /// <summary>
    /// Main cannons only. With hit info the cannon tracks it and, once aligned, fires at a random
    /// point near it if both the caller and the config allow, dropping the target after a
    /// successful shot or at once if shooting is not allowed. Without hit info it returns to rest
    /// only after stop_time has passed since the last miss.
    /// </summary>
    public void ShootIslandRun(bool canShoot)
    {
        if (IsMainCannon())
        {
            if (_hitInfo != null)
            {
                if (!_shootContext.canShoot)
                {
                    _shootContext.canShoot = true;
                }

                LookShootPos();


                if (_shootContext.canShoot && _heriAngle == _shootContext.HeriAngle && _vertAngle == _shootContext.VertAngle)
                {
                    if (canShoot && _canShootInHome)
                    {
                        Vector3 targetPos = GetRandomPos(_shootContext.HitPosition);
                        if (_fireControlSys.TryShootIsland(targetPos))
                        {
                            MissShootTarget();
                        }
                    }
                    else
                    {
                        MissShootTarget();
                    }
                }
            }
            else
            {
                if (Time.fixedTime - _shootContext.MissTargetTime > _baseData.stop_time)
                {
                    AimHeriTo(0);
                    AimVertTo(0);
                }
            }
        }
    }

    public override void PlayAttackSound()
    {
        uint snd = _baseData.attack_sound;
        // The Home scene uses its own attack sound id.
        if (SceneManager.Instance.CurrentScene is HomeScene)
        {
            snd = _baseData.attack_sound_home;
        }
        SoundManager.Instance.PlayEffect(snd, 0, false, transform.position);

        base.PlayAttackSound();
    }

    public override void PlayHitSound()
    {
        SoundManager.Instance.PlayEffect(_baseData.hit_sound, 0, false, transform.position);

        base.PlayHitSound();
    }
    #endregion



    #region 状态
    public override void SetBlinking(bool blinking)
    {
        base.SetBlinking(blinking);
    }

    public override void SetTargetBlinking(bool blinking)
    {
        base.SetTargetBlinking(blinking);
    }

    /// <summary>
    /// The target indicator is created on first use and then only shown or hidden.
    /// </summary>
    public void SetTargetSelected(bool selected)
    {
        if (_selectEffect == null)
        {
            string file_name = "Prefabs/Effects/Battle/TargetIdicator.prefab";
            _selectEffect = ResourcesManager.Instance.GetGameObject(gameObject, file_name);
        }
        _selectEffect.SetActive(selected);
    }
    #endregion

    /// <summary>
    /// Destroys any previous level-up effect before spawning a new one, so repeated upgrades do not
    /// stack effects.
    /// </summary>
    private void ShowLevelupEffect()
    {
        if (_levelupEffect != null)
        {
            DestroyImmediate(_levelupEffect);

            _levelupEffect = null;
        }
        string file_name = "Prefabs/Effects/Home/Cannon_Eff_Level_Up.prefab";
        _levelupEffect = ResourcesManager.Instance.GetGameObject(gameObject, file_name);
    }
}
