/*
 * A carrier plane unit that loads its table rows and prefab from an unlockPlaneInfo, turns the
 * entity's "Dummy" children into fire points of a FireControlSystem, and moves by legacy Animation
 * clips, some built at runtime (Steer, Reset), plus DOTween moves. Animation events routed into
 * OnAnimation drive behaviour: BeginShoot/EndShoot open and close the window in which FixedRun
 * picks a target from the formation's ship and tries the normal skill, Steer re-aims fighters,
 * SteerEnd resumes the Attack clip, and EndLeave removes the plane. LoadUnit must run before
 * anything that reads base_data, _anim or the fire system. On death the end pose of the crash
 * clip, sampled onto a temporary object, decides whether the plane falls or is removed at once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GalvaTra;
using DG.Tweening;
using System;
using System.Globalization;
using Table;
using cs;

/// <summary>
/// A damage unit for one plane; it also serves as the skill host, passing itself as FireUint to its
/// FireControlSystem.
/// </summary>
public class BattlePlane : DamageUnit,SkillSystem.ISkillSystem,
    SkillSystem.INormlSkillSystem
{
    const string rushAnimName = "Rush";
    /// <summary>
    /// Target chosen in FixedRun; it is picked again whenever it is null or dead, so it can go
    /// stale between shots.
    /// </summary>
    private DamageUnit _curAttackUnit = null;
    public Vector3 LastAttackUnitPos
    {
        get { return _lastAttackUnitPos; }
        set { _lastAttackUnitPos = value; }
    }
    public List<Vector3> TorpetoAttack; // 鱼雷机路径
    public PlaneFormation      Formation { get; set; }
    public DamageUnit CurAttackUnit
    {
        get { return _curAttackUnit; }
        set { _curAttackUnit = value; }
    }
    /// <summary>
    /// Created in InitSkillSystem during LoadUnit; LoadShowUnit never creates it, so it stays null
    /// on display planes.
    /// </summary>
    private FireControlSystem _fireControlSys; 
    public plane.base_item     base_data  = null;
    public plane.levelup_item  levelup_data     = null;
    public PBCommon.unlockPlaneInfo  PlaneData  = null; // 服务器上的一些配置信息
    /// <summary>
    /// Restraint coefficients keyed by target kind: 0 for a Cannon, the ship's ModelData.type for a
    /// ship. Filled once in LoadUnit.
    /// </summary>
    Dictionary<uint, float> _restraintInfos = new Dictionary<uint, float>();
    public Vector3 StartRushPos { get { return _startRushPos; } }
    public FireControlSystem	FireControlSys { get { return _fireControlSys; } }
    private AnimationClip       _rushAnim = null;
    private Animation           _anim = null;
    public	Animation			Anim{ get { return _anim; }}
    private AnimationCurve      _xCurve = null;
    private AnimationCurve      _yCurve = null;
    private AnimationCurve      _zCurve = null;
    /// <summary>
    /// Parent saved by DeattachParent; ReattachParent restores it and StartFightPlaneResetAnimation
    /// uses it as its frame of reference, so DeattachParent must run first.
    /// </summary>
    private Transform           _attackParent = null;
    /// <summary>
    /// Temporary object holding the crash clip's end pose, created in OnCrashDown and read by
    /// MovePlane.
    /// </summary>
    private GameObject          _sampleObj = null;
    /// <summary>
    /// True between the BeginShoot and EndShoot animation events; FixedRun only fires while it is
    /// set, and a torpedo plane clears it after its first successful shot.
    /// </summary>
    private bool                _bRequestAttack = false;
    /// <summary>
    /// Result of the last HeavyBomberTryNormalAttack call.
    /// </summary>
    private bool                _attacked = false;
    private Vector3             _aimPos = Vector3.zero;
    public Vector3 AimPos { get { return _aimPos; } }

    public  bool                RequestAttack { get { return _bRequestAttack; } set { _bRequestAttack = value; } }
    /// <summary>
    /// Reads base_data, so it throws until LoadUnit or LoadShowUnit has run.
    /// </summary>
    public override string		UnitName    { get { return base_data.name; } }
    public uint GetLevelupID() { return levelup_data.id; }

    public bool IsFighter() 
    {
        return this.base_data.type == (uint)Table.PlaneType.PlaneType_Fighter;
    }

    public bool IsBomber()
    {
        return this.base_data.type == (uint)Table.PlaneType.PlaneType_Bomber;
    }

    public bool IsTorpedo()
    {
        return this.base_data.type == (uint)Table.PlaneType.PlaneType_Torpedo;
    }
    public bool IsHeavyBomber()
    {
        return this.base_data.type == (uint)Table.PlaneType.PlaneType_HeavyBomber;
    }
    public bool Attacked
    {
        get { return _attacked; }
        set { _attacked = value; }
    }
    /// <summary>
    /// Picks a lookup key from the target: 0 for a Cannon, the model type for a ship with
    /// ModelData, and 10000 otherwise (including a ship without ModelData, which also logs an
    /// error). A key found in the table wins, else the base value is used. Example: a ship of model
    /// type 3 with a table entry 3→1.2 returns 1.2.
    /// </summary>
    public override float GetRestraintCoefficient(DamageUnit unit)
    {
        uint modelType = 10000u;
        // Unity's object bool conversion, so a destroyed Cannon counts as not a Cannon.
        if (unit as Cannon)
        {
            modelType = 0;
        }
        else
        {
            var ship = unit as BattleShip;
            if (ship)
            {
                if (ship.ModelData != null)
                {
                    modelType = ship.ModelData.type;
                }
                else
                {
                    DebugInfo.Instance.Log("error battleplane Id:" + base_data.id.ToString() + "ShipID: "+ship.BaseData.id,
                        DebugInfo.LogLevel.Error);
                }
            }
        }

        if (_restraintInfos.ContainsKey(modelType))
        {
            return _restraintInfos[modelType];
        }
        return base.GetRestraintCoefficient(unit);
    }
    /// <summary>
    /// Lighter load for display: always the plain prefab, with no restraint table, Attack/Leave
    /// clips, fire system or colliders, so combat members that need those cannot be used on a plane
    /// loaded this way.
    /// </summary>
    public void LoadShowUnit(object obj)
    {
        PBCommon.unlockPlaneInfo planeInfo = obj as PBCommon.unlockPlaneInfo;
        this.PlaneData = planeInfo;
        // planeId is a level ID; the base row is found through its base ID, while the levelup row
        // is indexed by the level ID itself.
        this.base_data = DataManager.plane_base[DataManager.LevelID2BaseID(planeInfo.planeId)];
        this.levelup_data = DataManager.plane_levelup[planeInfo.planeId];

        EntityObject = ResourcesManager.Instance.GetGameObject(this.gameObject, DataManager.PlanePrefabPath(base_data.prefab), true);
        _entityAnim = EntityObject.GetComponent<Animator>();
        var bpe = EntityObject.AddComponent<BattlePlaneEntity>();
        if (bpe != null)
        {
            bpe.Plane = this;
        }
        gameObject.layer = LayerManager.BattlePlane;
        _curHP = (int)levelup_data.hp;
        _maxHP = _curHP;
        _anim = gameObject.AddComponent<Animation>();
        _anim.playAutomatically = false;
        gameObject.AddComponent<UnitAnimation>();
        base.LoadUnit(planeInfo);
    }
    // 这个应该放到资源里面配置的
    public override void LoadUnit(object obj)
    {
        // Full combat load. The order matters: the entity must exist before the Animator, the fire
        // points (from its "Dummy" child) and the collider are read from it, and _anim must exist
        // before clips are added to it. base.LoadUnit runs last, after HP and the data rows are
        // set.
        PBCommon.unlockPlaneInfo planeInfo = obj as PBCommon.unlockPlaneInfo;
        this.PlaneData = planeInfo;
        this.base_data = DataManager.plane_base[DataManager.LevelID2BaseID(planeInfo.planeId)];
        this.levelup_data = DataManager.plane_levelup[planeInfo.planeId];
        // Attack and replay scenes use the separate attack_prefab; every other scene uses the
        // plain prefab.
        if (SceneManager.Instance.CurrSceneID == SceneID.Attack 
            || SceneManager.Instance.CurrSceneID == SceneID.Replay)
        {
            EntityObject = ResourcesManager.Instance.GetGameObject(this.gameObject, DataManager.PlanePrefabPath(base_data.attack_prefab), true);
        }
        else
        {
            EntityObject = ResourcesManager.Instance.GetGameObject(this.gameObject, DataManager.PlanePrefabPath(base_data.prefab), true);
        }
        _entityAnim = EntityObject.GetComponent<Animator>();
        var bpe = EntityObject.AddComponent<BattlePlaneEntity>();
        if (bpe != null)
        {
            bpe.Plane = this;
        }
        gameObject.layer = LayerManager.BattlePlane;
        // HP starts full at the levelup row's value, truncated to int.
        _curHP = (int)levelup_data.hp;
        _maxHP = _curHP;
        _anim = gameObject.AddComponent<Animation>();
        _anim.playAutomatically = false;
        LoadRestraintCoefficient(base_data.restraint_infos, _restraintInfos);
        // An empty attack_anim or leave_anim registers no clip under that name;
        // PlayAnimation("Attack"/"Leave") later looks clips up by these fixed names.
        if (base_data.attack_anim != string.Empty)
        {
            string attack = string.Format("Common/Animations/Shared/{0}.anim", base_data.attack_anim);
            AnimationClip attackClip = ResourcesManager.Instance.GetAsset<AnimationClip>(attack, true);
            // The legacy Animation component can only play clips marked legacy.
            attackClip.legacy = true;
            _anim.AddClip(attackClip, "Attack");
        }
        if (base_data.leave_anim != string.Empty)
        {
            string leave = string.Format("Common/Animations/Shared/{0}.anim", base_data.leave_anim);
            AnimationClip leaveClip = ResourcesManager.Instance.GetAsset<AnimationClip>(leave, true);
            leaveClip.legacy = true;
            _anim.AddClip(leaveClip, "Leave");
        }
        gameObject.AddComponent<UnitAnimation>();
        InitSkillSystem();
        // Colliders are left off in the factory scene.
        if (SceneManager.Instance.CurrSceneID != SceneID.Factory)
        {
            LoadColliderInfo();
        }
        base.LoadUnit(planeInfo);
    }
    protected override void LoadUnitTrigger()
    {
        // Triggers come from the server's skill list rather than from the table.
        LoadUnitTrigger(PlaneData.skillInfos);
    }
    /// <summary>
    /// Cached normal-skill level ID; 0 means not yet found.
    /// </summary>
    uint _NormalSkill = 0;
    /// <summary>
    /// Matches a skill whose base row has the Normal use type.
    /// </summary>
    static Predicate<PBCommon.skill_info> un = delegate(PBCommon.skill_info info)
    {
        var skillBase = DataManager.GetSkillBaseByLevelID(info.id);
        return skillBase.use_type == (uint)cs.SkillUseType.Normal;
    };
    /// <summary>
    /// Takes the first Normal skill in the server list and caches its ID. If none exists it returns
    /// 0 and searches the list again on every call.
    /// </summary>
    public uint NormalSkill
    {
        get
        {
            if (_NormalSkill != 0)
            {
                return _NormalSkill;
            }
            var skill = PlaneData.skillInfos.Find(un);
            if (skill != null)
            {
                _NormalSkill = skill.id;
            }
            return _NormalSkill;
        }
    }
    /// <summary>
    /// Each child of the entity's "Dummy" transform becomes one fire point, in child order; the
    /// entity must have that child or Find returns null.
    /// </summary>
    public void InitSkillSystem()
    {
        _fireControlSys = gameObject.AddComponent<FireControlSystem>();
        _fireControlSys.Normal_Skill.LevelID = NormalSkill;
        _fireControlSys.FireUint = this;
        Transform FireObj = EntityObject.transform.Find("Dummy");
        for (int i = 0; i < FireObj.childCount; i++)
        {
            _fireControlSys.AddFire(FireObj.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// For torpedo planes only, returns the world rotations of the "Dummy" children in the same
    /// order as the fire points; every other type gets null.
    /// </summary>
    public List<Quaternion> GetTorpedoRouteAngle()
    {
        List<Quaternion> quaternion = null;
        if (IsTorpedo())
        {
            quaternion = new List<Quaternion>();
            Transform FireObj = EntityObject.transform.Find("Dummy");
            for (int i = 0; i < FireObj.childCount; i++)
            {
                quaternion.Add(FireObj.GetChild(i).rotation);
            }
        }
        return quaternion;
    }
    /// <summary>
    /// Fighters ask the ship for a fighter target, bombers attack the ship itself; torpedo and
    /// heavy-bomber planes, or a null ship, get null.
    /// </summary>
    public DamageUnit FindAttackTarget(BattleShip ship)
    {
        if (ship != null)
        {
            if (this.IsFighter())
            {
                return ship.FindFighterAttackTarget();
            }
            else if (this.IsBomber())
            {
                return ship;
            }
        }
        return null;
    }

    /// <summary>
    /// Moves the entity's MeshCollider onto this object, where it shares the object with a
    /// kinematic, gravity-free Rigidbody; any existing Rigidbody is kept as is. OnDie later
    /// disables the collider found on this object.
    /// </summary>
    protected override void LoadColliderInfo()
    {
        if (this.EntityObject == null)
        {
            return;
        }
        var rig = base.gameObject.GetComponent<Rigidbody>();
        if (rig == null)
        {
            rig = base.gameObject.AddComponent<Rigidbody>();
            rig.useGravity = false;
            rig.isKinematic = true;
        }
        var c = EntityObject.GetComponent<MeshCollider>();
        if (c)
        {
            var mc = base.gameObject.AddComponent<MeshCollider>();
            mc.sharedMesh = c.sharedMesh;
            GameObject.Destroy(c);
        }
    }
    // 直接飞
    private Transform DeattachParent()
    {
        // SetParent(null) keeps the world pose, so the plane stays in place while it leaves the
        // formation hierarchy.
        _attackParent = transform.parent; ;
        transform.SetParent(null);
        return _attackParent;
    }
    public void ReattachParent()
    {
        transform.SetParent(_attackParent);
    }
    public Vector3 HorizRotate(ref Vector3 dir, float angle, bool bClockWise)
    {
        return HelperTool.HorizRotate(ref dir, angle, bClockWise);
    }
    // 1. 水平直线的话，直接直线shader
    // 2. 不是水平线，先steer，然后直线
    public void HorizSteer(Vector3 posComeFrom, Vector3 posAimTo, float angle, float speed)
    {
        // Builds and plays a one-shot "Steer" clip that turns the plane in the horizontal plane
        // toward the line from posComeFrom to posAimTo, optionally after a straight DOTween leg to
        // the arc's start. Heights are flattened to 0 for the geometry and restored from the
        // plane's current y on every key. The clip ends with a SteerEnd event that OnAnimation
        // uses to fly any remaining straight leg and then resume Attack.
        var v = transform.position;
        float officialY = v.y;
        v.y = 0;
        posComeFrom.y = 0;
        posAimTo.y = 0;
        float resDis = Vector3.Distance(posComeFrom, v);
        Vector3 resDir = v - posComeFrom;
        var forwardDir = Vector3.zero;
        var nn = Vector3.Cross(resDir, posAimTo - posComeFrom);
        // The sign of the cross product's y picks the turn direction used for every rotation
        // below.
        bool isClockWise = nn.y >= 0;
        forwardDir = posAimTo + HorizRotate(ref resDir, angle, isClockWise);

        // 第一个点，， 这个点如果是shader起始点的话，就直线
        Vector3 steer_pt1 = Vector3.zero;
        // 第二点， 圆弧起始点
        Vector3 steer_pt2 = Vector3.zero;
        // 第三点 圆弧终止点
        Vector3 steer_pt3 = Vector3.zero;
        // 不可避免的长度点 然后不可避免的俩点会形成一个圆弧
        float deadLength = 0;

        float baseLength = Vector3.Distance(posComeFrom, posAimTo);
        float planeAngle = Vector3.Angle(posAimTo - posComeFrom, v - posComeFrom);

        // Perpendicular distance from posAimTo to the line from posComeFrom through the plane,
        // since planeAngle is the angle at posComeFrom.
        float ra = Mathf.Sin(planeAngle * Mathf.Deg2Rad) * baseLength;

        float W1 = Mathf.Sin(Mathf.Deg2Rad * angle);

        // A turn angle of 0 or 180 degrees would divide by zero, so the sine is replaced by 1.
        if (W1 == 0)
        {
            W1 = 1;
        }

        // Example: baseLength 10, planeAngle 90 and angle 30 give ra 10 and W 20; the else branch
        // below then gets A1 = sqrt(100 + 400 − 400·cos 60°) ≈ 17.32.
        float W = ra / W1;

        float A1 = 0;
        float A2 = 0;

        float A = W + Vector3.Distance(forwardDir, posAimTo);

        // Law of cosines: the side A1 comes from baseLength, W and the angle between them. A2
        // adds A1 to the plane's distance when the plane sits outside the turn angle and subtracts
        // it when inside.
        if (planeAngle > angle)
        {
            A1 = Mathf.Sqrt(
                    Mathf.Pow(baseLength, 2) + 
                    Mathf.Pow(W, 2) -
                    2 * baseLength * W * Mathf.Cos(Mathf.Deg2Rad * (planeAngle - angle))
                );
            A2 = resDis + A1;
        }
        else
        {
            A1 = Mathf.Sqrt(
                            Mathf.Pow(baseLength, 2) +
                            Mathf.Pow(W, 2) -
                            2 * baseLength * W * Mathf.Cos(Mathf.Deg2Rad * (angle - planeAngle))
                        );
            A2 = resDis - A1;
        }

        float resLength = 0;
        float ShaderLength = 0;
        float T = Mathf.Tan(Mathf.Deg2Rad * (angle / 2));

        // When A2 ≤ A the plane first flies resLength straight along its current direction and the
        // arc ends exactly at forwardDir. Otherwise the arc starts at once and ends ShaderLength
        // past forwardDir, and that leftover distance is flown after the clip through the SteerEnd
        // event.
        if (A2 <= A)
        {
            resLength = A - A2;

            steer_pt1 = v + resDir.normalized * resLength;

            steer_pt3 = forwardDir;

            // Turn radius: A·tan(angle/2) here, A2·tan(angle/2) in the other branch.
            deadLength = A * T;

            steer_pt2 = steer_pt3 + HorizRotate(ref resDir, angle / 2, isClockWise).normalized * Mathf.Sqrt(deadLength * deadLength + Mathf.Pow(A, 2)) -
                                    (forwardDir - posAimTo).normalized * A;
        }
        else
        {
            ShaderLength = A2 - A;
            steer_pt1 = v;

            steer_pt3 = forwardDir + (forwardDir - posAimTo).normalized * ShaderLength;

            deadLength = A2 * T;

            steer_pt2 = steer_pt1 + HorizRotate(ref resDir, angle / 2, isClockWise).normalized * Mathf.Sqrt(deadLength * deadLength + Mathf.Pow(A2, 2)) -
                                    resDir.normalized * A2;
        }

        string animName = "Steer";
        // A clip of the same name is removed first so each call replaces the previous Steer clip.
        if (_anim.GetClip(animName) != null)
        {
            _anim.RemoveClip(animName);
        }
        AnimationClip steerAnim = new AnimationClip();
        steerAnim.wrapMode = WrapMode.Once;
        steerAnim.name = animName;
        steerAnim.legacy = true;
        var xCurve = new AnimationCurve();
        var yCurve = new AnimationCurve();
        var zCurve = new AnimationCurve();
        var axCurve = new AnimationCurve();
        var ayCurve = new AnimationCurve();
        var azCurve = new AnimationCurve();
        var awCurve = new AnimationCurve();

        // 40 segments, so 41 keys including both ends.
        int itemCount = 40;
        // The arc sweeps 360 minus the angle at steer_pt2 between pt3 and pt1, and its length is
        // degrees·π·radius/180. Example: 300° with radius 10 gives ≈ 52.36, which at speed 20
        // lasts ≈ 2.62 s.
        float allCompleteAngle = 360 - Vector3.Angle(steer_pt3 - steer_pt2, steer_pt1 - steer_pt2);

        float arcLength = allCompleteAngle * Mathf.PI * deadLength / 180;

        // Zero speed becomes 1 to avoid dividing by zero; the adjusted value is also what goes
        // into the SteerEnd event.
        if (speed == 0)
        {
            speed = 1;
        }
        float arcTime = arcLength / speed;



        // The arc is produced by rotating pt1 − pt2 about steer_pt2, so steer_pt2 is the pivot and
        // the clip starts at pt1.
        Vector3 arcForward = steer_pt1 - steer_pt2;
        for (int i = 0; i <= itemCount; ++i)
        {
            float per = (float)i / itemCount;
            var tempV3 = HorizRotate(ref arcForward, per * allCompleteAngle,isClockWise);
            var dt = steer_pt2 + tempV3;
            dt.y = officialY;
            // The curves drive localPosition, so each world point is converted into the parent's
            // space; the plane must have a parent here.
            dt = transform.parent.InverseTransformPoint(dt);
            xCurve.AddKey(per * arcTime, dt.x);
            yCurve.AddKey(per * arcTime, dt.y);
            zCurve.AddKey(per * arcTime, dt.z);
            // Heading is the radius rotated a further 90° in the turn direction, i.e. the tangent
            // of the arc.
            var t = Quaternion.LookRotation(transform.parent.InverseTransformDirection(HorizRotate( ref tempV3, 90, isClockWise).normalized));
            axCurve.AddKey(per * arcTime, t.x);
            ayCurve.AddKey(per * arcTime, t.y);
            azCurve.AddKey(per * arcTime, t.z);
            awCurve.AddKey(per * arcTime, t.w);
        }
        AnimationEvent evtt = new AnimationEvent();
        evtt.time = arcTime;
        // Parameter format is "SteerEnd:<point or 0>:<speed>"; the point is present only when a
        // straight leg remains, and OnAnimation splits it on ':' to read it back.
        evtt.stringParameter = "SteerEnd:" + (ShaderLength > 0 ? StringParser.ToString(new Vector3(forwardDir.x,officialY,forwardDir.z)) : "0") + ":" + Convert.ToString(speed);
        evtt.functionName = "OnAnimation";
        steerAnim.AddEvent(evtt);
        steerAnim.SetCurve(string.Empty, typeof(Transform), "localPosition.x", xCurve);
        steerAnim.SetCurve(string.Empty, typeof(Transform), "localPosition.y", yCurve);
        steerAnim.SetCurve(string.Empty, typeof(Transform), "localPosition.z", zCurve);
        steerAnim.SetCurve(string.Empty, typeof(Transform), "localRotation.x", axCurve);
        steerAnim.SetCurve(string.Empty, typeof(Transform), "localRotation.y", ayCurve);
        steerAnim.SetCurve(string.Empty, typeof(Transform), "localRotation.z", azCurve);
        steerAnim.SetCurve(string.Empty, typeof(Transform), "localRotation.w", awCurve);
        _anim.AddClip(steerAnim, steerAnim.name);

        // AddSpeedPer is a percentage; for example 20 plays the clip at speed 1.2.
        _anim[steerAnim.name].speed = 1 + AddSpeedPer * 0.01f;
        // IsDOTweenMove marks the straight leg so SamplePosition extrapolates instead of sampling
        // a clip; the Steer clip starts only when that move completes.
        if (resLength > 0)
        {
            IsDOTweenMove = true;
            this.transform.DOMove(new Vector3(steer_pt1.x, officialY, steer_pt1.z), resLength / speed).SetEase(Ease.Linear).OnComplete(() =>
            {
                IsDOTweenMove = false;
                _anim.Play(steerAnim.name);
            });
        }else
        {
            _anim.Play(steerAnim.name);
        }
    }

	// 战机自己动起来
	public float StartFightPlaneResetAnimation(Vector3 aimPt, Vector3 worldPt, int granularity = 30)
	{
		
		// Builds and plays a one-shot "Reset" clip that curves the plane between the local origin
		// and aimPt, both expressed in _attackParent's space, and returns its length. Speed falls
		// linearly from rush_speed to half of it, so resetTime = distance / (rush_speed/2).
		// Example: distance 10 and rush_speed 20 give resetTime 1 s; at the halfway key the speed
		// is 15, the key time 0.333 s and the slerp fraction 0.333. The granularity sets the
		// segments, so 30 gives 31 keys.
		if (_anim.GetClip("Reset") != null)
			_anim.RemoveClip("Reset");
		AnimationClip resetAnim = new AnimationClip();
		resetAnim.wrapMode = WrapMode.Once;
		resetAnim.name = "Reset";
		resetAnim.legacy = true;
		_xCurve = new AnimationCurve();
		_yCurve = new AnimationCurve();
		_zCurve = new AnimationCurve();
		Vector3 curPt = Vector3.zero;
		Vector3 oriAimPt = _attackParent.InverseTransformPoint(aimPt);
		Vector3 oriWorldPt = _attackParent.InverseTransformPoint(worldPt);
		Vector3 direction = oriAimPt - oriWorldPt;            //攻击单元指飞机的矢量
		Vector3 vecA = direction.normalized;
		float disAimCur = Vector3.Distance(curPt, oriAimPt);
		float angleCurAimTrue = Vector3.Angle(oriAimPt - oriWorldPt, curPt - oriAimPt) - 90.0f;
		Vector3 cornerPt = oriAimPt + disAimCur / Mathf.Cos(angleCurAimTrue * Mathf.Deg2Rad) * vecA
								+ Mathf.Tan(angleCurAimTrue * Mathf.Deg2Rad) * disAimCur * (curPt - oriAimPt).normalized;


		var p1 = (oriAimPt + curPt) * 0.5f;

		var v3 = p1 - cornerPt;
		// Slerping these offsets and adding v3 back swings the point around v3 instead of the
		// origin: the fraction 0 lands on oriAimPt and 1 on curPt.
		var p2new = oriAimPt - v3;
		var p3new = curPt - v3;

		float resetTime = disAimCur / ((float)base_data.rush_speed / 2.0f);
		Vector3 pos = Vector3.zero;
		for (int i = 0; i <= granularity; ++i)
		{
			float per = (float)i / granularity;
			float finalSpeed = ((float)base_data.rush_speed + (float)base_data.rush_speed - (float)base_data.rush_speed * per) * 0.5f;
			// At per = 1 this equals resetTime, so the last key meets the end event.
			float ttime = (per * disAimCur / finalSpeed);
			pos = Vector3.Slerp(p2new, p3new, ttime / resetTime) + v3;
			_xCurve.AddKey(ttime, pos.x);
			_yCurve.AddKey(ttime, pos.y);
			_zCurve.AddKey(ttime, pos.z);
		}
		resetAnim.SetCurve(string.Empty, typeof(Transform), "localPosition.x", _xCurve);
		resetAnim.SetCurve(string.Empty, typeof(Transform), "localPosition.y", _yCurve);
		resetAnim.SetCurve(string.Empty, typeof(Transform), "localPosition.z", _zCurve);
		AnimationEvent endEvent = new AnimationEvent();
		endEvent.time = resetTime;
		// "<ThisID>:ResetEnd" matches no branch in OnAnimation here and is handled by
		// base.OnAnimation.
		endEvent.stringParameter = Convert.ToString(ThisID) + ":ResetEnd";
		endEvent.functionName = "OnAnimation";
		resetAnim.AddEvent(endEvent);
		_anim.AddClip(resetAnim, resetAnim.name);
		_anim.Play("Reset");
		return resetTime;
	}
    public uint GetDamage()
    {
        // (table damage + bonus Attack) × (1 + AddAttackPer/100), truncated to uint. The sum is
        // taken as long. Example: 100 + 20 at 50% gives 180. Penetration and defence below follow
        // the same formula.
        return (uint)(((long)levelup_data.damage + Attack) * (AddAttackPer * 0.01 + 1));
    }

    public uint GetPenetrating()
    {
        return (uint)(((long)levelup_data.penetrating + Penetrating) * (AddPenetratingPer * 0.01 + 1));
    }

    public override uint GetDefence()
    {
        return (uint)(((long)levelup_data.def + Defense) * (AddDefensePer * 0.01 + 1));
    }

    public FireUnitType GetFireUnitType() { return FireUnitType.plane; }
    public void PlayAction(string strAction)
    {
        _entityAnim.Play(strAction);
    }
    protected override void OnHurtEffect(DamageEvent e)
    {
        // Level ID 0 means the hit came from no skill, so only the blink plays; otherwise the
        // plane shakes when the skill's magic row asks for it.
        if (e.skillLevelID != 0)
        {
            var magic = DataManager.skill_base[DataManager.LevelID2BaseID(e.skillLevelID)].magic_id;
            if (DataManager.skill_magic[magic].is_plane_shake)
            {
                PlayEntityAnimation("Hurt");
            }
        }
        Blink(e);   
    }
    public override void OnHurt(float dtHP)
    {
        // Reports the HP change only when the current scene is a BattleEventScene.
        var bes = SceneManager.Instance.CurrentScene as BattleEventScene;
        if (bes)
        {
            bes.UpdatePlaneHurtInfo(dtHP);
        }
    }
    public override void OnHurtFinish(DamageEvent e, float hp)
    {
        // Logs the hit on both the ship and the plane side, only in an AttackScene and only when
        // the attacker is a Cannon that has a parent ship.
        var attackScene = SceneManager.Instance.CurrentScene as AttackScene;

        if (attackScene != null)
        {
            var cannon = e.attackTarget as global::Cannon;
            if (cannon != null && cannon.ParentShip != null)
            {
                attackScene.AddShipAttackLog(cannon.ParentShip, this,(uint)hp);
                attackScene.AddPlaneAttackLog(this, (uint)hp);
            }
        }
    }
    #region 技能
    public void CastMagic(SkillContext sc)
    {
    }
    protected override void SetAniSpeed(float speed)
    {
        // Negative speeds are clamped to 0, which pauses the legacy clips and the matching tweens.
        speed = Mathf.Max(0,speed);
        base.SetAniSpeed(speed);
        if (_anim != null)
        {
            System.Collections.IEnumerator ie = _anim.GetEnumerator();
            while (ie.MoveNext())
            {
                var ac = ie.Current as AnimationState;
                ac.speed = speed;
            }
        }
        //再次对dotween处理
        List<Tween> dts;
        // Tweens are looked up by target, so this must match what the moves were started on: the
        // formation transform for heavy bombers and the plane's parent for every other type.
        if (IsHeavyBomber())
        {
            dts = DOTween.TweensByTarget(this.Formation.transform, false);
        }
        else
        {
            dts = DOTween.TweensByTarget(this.transform.parent, false);  
        }

        if (dts != null && dts.Count > 0)
        {
            for (int i = 0; i < dts.Count; i++)
            {
                dts[i].timeScale = speed;
            }
        }
    }
    #endregion

    #region 飞机的动作
    public void OnFire(uint skillLevelID)
    {

    }

    void NormalizeTransform()
    {
        // Moves the parent to the plane's current world pose and zeroes the local transform, so a
        // clip that animates local values starts from where the plane is now instead of jumping.
        Transform tParent = this.transform.parent.transform;
        Vector3 position = this.transform.position;
        Vector3 angle = this.transform.eulerAngles;
        tParent.position = position;
        tParent.eulerAngles = angle;
        this.transform.localPosition = Vector3.zero;
        this.transform.localEulerAngles = Vector3.zero;
    }

    private void StopAnimation(string name)
    {
        NormalizeTransform();
        Anim.Stop(name);
    }
    /// <summary>
    /// Stops every clip before playing name at GetAnimSpeed(); the requested speed is stored in
    /// Speed first. The clip must have been added under that name. The return value is always 0.
    /// </summary>
    public override float PlayAnimation(string name, float speed = 1.0f)
    {
        Speed = speed;
        NormalizeTransform();
        Anim.Stop();
        Anim[name].speed = GetAnimSpeed();
        Anim.Play(name);
        return 0; 
    }
    public void OnLeave()
    {
        // Attack is stopped before Leave plays at the table's leave speed; Leave's EndLeave event
        // later removes the plane.
        StopAnimation("Attack");
        PlayAnimation("Leave", base_data.leave_anim_speed);
    }
    // 动画事件
    public override void OnAnimation(string eventName)
    {
        // BeginShoot/EndShoot only toggle RequestAttack; the actual firing happens in FixedRun.
        // Every event, handled or not, is passed on to base.OnAnimation at the end.
        if (eventName == "BeginShoot")
        {
            RequestAttack = true;
        }
        else if (eventName == "EndShoot")
        {
            RequestAttack = false;
        }
        else if(eventName == "EndLeave")
        {
            // 离开结束通知动画
            //父节点卸载战机 
            ClearAllBuffer();
            // Buffs are cleared and the plane is marked for removal before the formation is told
            // it left.
            Remove = true;

            Formation.OnPlaneLeave(this);
        }
        else if (eventName == "Steer")
        {
            // 每次掉头时动画
            {
                // 检测是外围还是进入，，外围的话，，继续动画，进入的话，，，离开
                var bes = SceneManager.Instance.CurrentScene as BattleEventScene;
                // At each turn the plane leaves if its formation wants to leave, its target ship
                // is gone or dead, or the battle is over.
                if (Formation.attackState == PlaneFormation.AttackState.RequireLeave ||
                        Formation.TargetShip == null || Formation.TargetShip.IsDie || bes.isGameOver())
                {
                    OnLeave();
                }
                // 战机需要不断掉头改变方向  
                else if (CurAttackUnit != null && IsFighter())
                {
                    Vector3 curPos = (CurAttackUnit as DamageUnit).transform.position;
                    // A zero _lastAttackUnitPos means no earlier sample, so the first turn only
                    // records the position. Later, a target that moved at least 1 unit triggers a
                    // 30° re-steer at 1.5× base speed.
                    if (_lastAttackUnitPos != Vector3.zero && Vector3.Distance(_lastAttackUnitPos, curPos) >= 1.0f)
                    {
                        StopAnimation("Attack");
                        HorizSteer(_lastAttackUnitPos, curPos, 30f,base_data.speed * 1.5f);
                    }
                    _lastAttackUnitPos = curPos;
                }

            }
        }
        else if(eventName.StartsWith("SteerEnd"))
        {
            NormalizeTransform();
            string[] parts = eventName.Split(':');
            // Read into a local before the tween so the completion callback plays Attack at the
            // table speed.
            float aniSpeed = base_data.attack_anim_speed;
            // A "0" point means the arc already ended on the line, so Attack plays at once;
            // otherwise the plane flies straight to the point at the speed carried in the event,
            // then plays Attack.
            if(parts.Length == 3 && parts[1] != "0")
            {
                var vv = StringParser.ParseVector3(parts[1]);
                IsDOTweenMove = true;
                this.transform.DOMove(vv,
                    Vector3.Distance(transform.position,vv) / Convert.ToSingle(parts[2], CultureInfo.InvariantCulture)).SetEase(Ease.Linear).OnComplete(() =>
                {
                    IsDOTweenMove = false;
                    PlayAnimation("Attack", aniSpeed);
                }
                );

            }else
            {
                PlayAnimation("Attack", aniSpeed);
            }
            
        }
        base.OnAnimation(eventName);
    }
    #endregion

    #region  AI 相关
    public bool IsInAttackRange(Vector3 worldPos)
    {
        // 2D距离计算
        Vector3 pos = transform.position;
        // Only x and z count. In range means min_attack_dis ≤ distance ≤ max_attack_dis and a
        // horizontal bearing within cannot_attack_angle; for example min 5, max 50 and angle 30
        // accept a target 20 away at 10°.
        float Distance = Vector2.Distance(new Vector2(pos.x, pos.z), new Vector2(worldPos.x, worldPos.z));
        if (Distance >= base_data.min_attack_dis
            && Distance <= levelup_data.max_attack_dis
            && Mathf.Abs(HelperTool.GetTargetHoriAngleTo(transform, worldPos)) <= base_data.cannot_attack_angle)
        {
            return true;
        }
        return false;
    }

    public float FlipAngle(float yAngle)
    {
        float res = 0;
        // Folds the angle into a 0–90 triangle wave: 30 gives 30, 100 (odd quadrant) gives 90 − 10
        // = 80, and 200 (even quadrant) gives 20.
        if ((int)(((int)yAngle / 90) % 2) == 0)
        {
            res = yAngle % 90;
        }
        else
        {
            res = 90 - yAngle % 90;
        }
        return res * 1.0f;
    }

    public void StartAimShip(Vector3 pos)
    {
        // Stored only; it is read back through AimPos.
        _aimPos = pos;
    }
    public void FinishAimShip()
    {
    }


    #endregion
    public override void FixedRun()
    {
        BattlePlane bp = this;
        if (bp != null && bp.RequestAttack)
        {
            PlaneFormation pf = bp.Formation;

            // A torpedo plane fires at the formation's target position and clears RequestAttack on
            // success, so it fires at most once per request.
            if (bp.IsTorpedo())
            {
                // 在OnAnimation EndShoot中还会取消这一状态
                if (bp.FireControlSys.TryNormalAttack(pf.TargetPos))
                {
                    bp.RequestAttack = false;
                }
            }
            else if (pf != null && pf.TargetShip != null && !pf.TargetShip.IsDie)
            {
                // Other types need a living target ship; the unit is picked again only when the
                // current one is missing or dead.
                if (bp.CurAttackUnit == null || bp.CurAttackUnit.IsDie)
                {
                    // 每次开火的时候重新确定目标
                    bp.CurAttackUnit = bp.FindAttackTarget(pf.TargetShip);
                }

                if (bp.CurAttackUnit != null)
                {
                    // Bombers aim at the last recorded target position instead of the unit's live
                    // position.
                    if (bp.IsBomber())
                    {
                        // 不能动，只好记住上一个位置
                        bp.FireControlSys.TryNormalAttack(bp.LastAttackUnitPos);
                    }
                    else
                    {
                        bp.FireControlSys.TryNormalAttack(bp.CurAttackUnit.transform.position);
                    }
                    
                }
            }
        }
        // Runs every fixed step, whether or not an attack was tried.
        base.FixedRun();
    }
    protected override void OnStateChange(int state,bool value)
    {
         TestChangeNormalSkillStateChange(state, value);
         base.OnStateChange(state, value);
    }

    private void TestChangeNormalSkillStateChange(int state, bool value)
    {
        var scene = SceneManager.Instance.CurrentScene as BattleEventScene;

        // Only buff entries stored under this state are checked. A ChangeNormalSkill effect
        // switches the normal skill to its value while the state is on and back to the scene's
        // normal skill for this plane when it goes off. Lua is notified each time; break stops
        // after the first such effect in each entry.
        if (this.BufferEffect.ContainsKey((uint)state))
        {
            var beList = this.BufferEffect[(uint)state];
            for (int i = 0; i < beList.Count; i++)
            {

                var be = beList[i];
                for (int effectIndex = 0;  effectIndex < be.effects.Count;  effectIndex++)
                {
                    var bufferEffectItem = be.effects[effectIndex];

                    if (bufferEffectItem.attributeType == BufferAttributeType.ChangeNormalSkill)
                    {
                        uint newNormalSkillID = (uint)(value == true ? bufferEffectItem.value : (int)scene.GetPlaneNormalSkill(this.PlaneData.planeId));
                        this.FireControlSys.Normal_Skill.LevelID = newNormalSkillID;
                        SceneUnitLuaBridge.Invoke(this, "OnChangeNormalSkill", newNormalSkillID);
                        break;
                    }
                }
            }
        }
    }

    public void HeavyBomberTryNormalAttack()
    {
        // Aims at sea level, attack_dis units toward world −z. Example: a plane at (10, 30, 100)
        // with attack_dis 40 aims at (10, 0, 60).
        float shootToShipLength = base_data.attack_dis;
        Vector3 attackPosition = this.transform.position;
        attackPosition.y = 0;
        attackPosition.z = attackPosition.z - shootToShipLength;

        _attacked = _fireControlSys.TryNormalAttack(attackPosition);

    }

    public bool TryNormalAttack(Vector3 worldPos)
    {
        // Fires only inside the BeginShoot–EndShoot window. Fighters must also have the point
        // within attack_angle of their forward axis, measured in local space.
        if(!RequestAttack)
        {
            return false;
        }
        if (IsFighter() )
        {
            float angle = Vector3.Angle(Vector3.forward, transform.InverseTransformPoint(worldPos));
            if (Mathf.Abs(angle) > this.base_data.attack_angle)
            {
                return false;
            }
        }

        if (_fireControlSys.TryNormalAttack(worldPos))
        {
            return true;
        }
        return false;
    }

    public float cannot_attack_angle()
    {
        return base_data.cannot_attack_angle;
    }
    public float turn_attack_angle()
    {
        return base_data.turn_attack_angle;
    }
    public float attack_angle()
    {
        return base_data.attack_angle;
    }
    public uint normal_skill_id()
    {
        return _fireControlSys.Normal_Skill.LevelID;
    }
    /// <summary>
    /// Uses the fire system's current level ID, which a ChangeNormalSkill buff may have replaced,
    /// and maps it to its base row.
    /// </summary>
    public skill.base_item normal_skill_data()
    {
        return DataManager.skill_base[DataManager.LevelID2BaseID(normal_skill_id())];
    }

    public override string HeaderOffsetInfo()
    {
        return base_data.header_info_offset;
    }
    public override string HeaderIconInfo()
    {
        return base_data.head_icon_name;
    }

    /// <summary>
    /// Set while a DOTween move drives the plane, cleared in each move's completion callback;
    /// SamplePosition reads it.
    /// </summary>
    public bool IsDOTweenMove = false;
    //计算飞机投弹前的位置,move是一个世界坐标
    private Vector3 _lastAttackUnitPos = Vector3.zero;
    /// <summary>
    /// Predicts the world position dtTime ahead. During a DOTween move it extrapolates along
    /// forward at base speed; while Attack plays it samples the clip at the later time, reads the
    /// position and samples again at the current time so the visible pose is put back. Otherwise it
    /// returns the current position.
    /// </summary>
    public Vector3 SamplePosition(float dtTime)
    {
        
        var t = transform;
        if (IsDOTweenMove)
        {
            var a = t.forward;
            return t.position + a * base_data.speed * dtTime;
        }
        if (Anim != null)
        {
            if (Anim.IsPlaying("Attack"))
            {
                var aniState = Anim["Attack"];
                var now = aniState.time;
                Vector3 pos = Vector3.zero;
                aniState.clip.SampleAnimation(this.gameObject, aniState.time + dtTime);
                pos = t.position;
                aniState.clip.SampleAnimation(this.gameObject, now);
                return pos;
            }
        }
        return t.position;
    }

    Vector3 _startRushPos = Vector3.zero;
    #region 播放音效

    public override void PlayAttackSound()
    {
        // The table sound plays at the plane's position before the shared base handling.
        SoundManager.Instance.PlayEffect(this.base_data.attack_sound, 0f, false, transform.position);
        base.PlayAttackSound();
    }

    public override void PlayHitSound()
    {
        SoundManager.Instance.PlayEffect(this.base_data.hit_sound, 0f, false, transform.position);
        base.PlayHitSound();
    }
    #endregion
    #region 地煞被打下的动作
    public void MovePlane()
    {
        // Relies on _sampleObj from OnCrashDown, so it must run after it.
        Vector3 _samplePos = _sampleObj.transform.position;
        Vector3 _sampleForward = _sampleObj.transform.forward;

        float angle = Vector3.Angle(_sampleForward, Vector3.down);
        // A sampled heading further from straight down than PlaneAngleBase ends the crash with
        // immediate removal.
        if (angle > ConstTable.PlaneAngleBase)
        {
            Remove = true;
            return;
        }
        Ray _ray = new Ray(_samplePos, _sampleForward);
        RaycastHit _hit;
        if (Physics.Raycast(_ray, out _hit, float.PositiveInfinity, LayerManager.WaterMask))
        {
            Vector3 _destPos = _hit.point;
            float _distance = Vector3.Distance(_samplePos,_destPos);
            _entityAnim.Stop();
            // Fall time is distance / PlaneCrashDownSpeed, and the roll turns 200° a second.
            // Example: 30 units at speed 15 take 2 s and roll 400°.
            float _time = _distance/ConstTable.PlaneCrashDownSpeed;
            IsDOTweenMove = true;
            _entityObj.transform.DOMove(_destPos, _time)
                .SetEase(Ease.Linear)
                .OnComplete(delegate()
                {
                    IsDOTweenMove = false;
                    _entityObj.transform.DOKill(false);
                    Remove = true;
                });
            Vector3 endAngle = _entityObj.transform.localEulerAngles;

            float rotationVel = 200f;
            endAngle.z -= _time * rotationVel;
            _entityObj.transform.DOLocalRotate(endAngle, _time, RotateMode.Fast)
                .SetEase(Ease.Linear);
        }
        else
        {
            // No water below the heading also means immediate removal.
            Remove = true;
            return;
        }
    }
    void OnCrashDown()
    {
        Anim.Stop();
        MaterialType _type = MaterialType.Die_Broken;
        int _typeIndex = UnityEngine.Random.Range(0, 1);
        if (_typeIndex == 1)
        {
            _type = MaterialType.Die_Broken2;
        }
        SetMaterial(_type,true);
        // Without a Crashdown clip the plane is removed at once.
        AnimationClip _clip = GetAnimationClipByName("Crashdown");
        if (_clip == null)
        {
            Remove = true;
            return;
        }
        // A temporary object created at the entity's local pose; the crash clip's end pose is
        // sampled onto it so the landing spot is known before the clip plays.
        GameObject _sampleObjTmp = ResourcesManager.Instance.GetGameObject(gameObject, string.Empty, true,  _entityObj.transform.localPosition, _entityObj.transform.localRotation);

        _sampleObjTmp.name = "sampleObj";
        _sampleObj = _sampleObjTmp;

        _clip.SampleAnimation(_sampleObjTmp, _clip.length);

        Vector3 _samplePos = _sampleObjTmp.transform.position;
        // An end pose at or below deck height removes the plane instead of playing the fall.
        if (_samplePos.y <= ConstTable.DeckHeight)
        {
            Remove = true;
            return;
        }
        Vector3 _sampleForward = _sampleObjTmp.transform.forward;
        
        // A capsule of PlaneRadius swept along the end heading; hitting any battleship also means
        // removal instead of a crash.
        RaycastHit[] _caps = Physics.CapsuleCastAll(_samplePos, _samplePos + _sampleForward * 200.0f, ConstTable.PlaneRadius,
            _sampleForward, float.PositiveInfinity, LayerManager.BattleShipMask);
        if (_caps != null && _caps.Length > 0)
        {
            Remove = true;
            return;
        }
        PlayEntityAnimation("Crashdown");
    }

    protected override void OnRemove()
    {
        var bes = SceneManager.Instance.CurrentScene as BattleEventScene;
        // The blast callback and the death effect appear only for a plane that died while the
        // battle is still running; a plain leave skips them.
        if (bes && (!bes.isGameOver()) && IsDie)
        {
            SceneUnitLuaBridge.Invoke(this, "OnBlast");
            GameObject _dieObj = ResourcesManager.Instance.GetGameObject(null, "Prefabs/Effects/" + base_data.die_effect_prefab + ".prefab", true);
            _dieObj.transform.position = _entityObj.transform.position;
        }
        // Tweens on both the plane and its parent are killed so none keep running on a removed
        // unit.
        this.transform.DOKill(false);
        gameObject.transform.parent.DOKill(false);
        base.OnRemove();
    }
    public override void OnDie()
    {
        // The collider is disabled first so the falling plane takes no more hits.
        MeshCollider _meshCollider = gameObject.GetComponent<MeshCollider>();
        if (_meshCollider != null)
        {
            _meshCollider.enabled = false;
        }

        if (this.transform.parent != null)
		{
            // The parent's formation tweens are stopped so they do not carry the wreck along
            // during the crash.
            this.transform.parent.DOKill(false);
		}

        this.OnCrashDown();
        if (this.Formation != null)
        {
            // The formation is told of the loss after the crash has started.
            this.Formation.OnPlaneDie(this);
        }
        base.OnDie();
    }
    #endregion
}
