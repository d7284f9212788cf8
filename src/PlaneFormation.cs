/*
 * Runs a formation of up to five planes that fights as one damage unit. Planes are mounted on
 * numbered child dummies, launched toward targets with tweens, and tracked through attackState,
 * which reports each change to the battle scene's Lua bridge. Awake must run before MountPlane,
 * since it fills the slot table and the mount-point map. Heavy bombers follow their own path:
 * SetBomberShips picks the ships under a capsule as wide as the formation, StartMoveHeavyBomber
 * flies the whole formation forward, and AttackRun bombs the chosen ships one by one on each
 * FixedRun. Buffs, state rings and skill casts are passed to every plane, and the plane leave and
 * die callbacks tell the scene when the formation is gone.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using GalvaTra;
using DG.Tweening;

public class PlaneFormation : DamageUnit, ISkillSystem, IHeroSkillSystem
{
    public enum AttackState
    {
        Init = 0,
        GoToAttack = 1,
        Attacking = 2,
        RequireLeave = 3,
        Leaving = 4,
    }

    public int TeamID { get; set; }

    private uint _maxPlaneCount = 0; //最多可挂载的飞机数
    public uint MaxPlaneCount
    {
        get { return _maxPlaneCount; }
        set { _maxPlaneCount = value; }
    }

    private uint _curPlaneLevelID = 0;
    public uint CurPlaneLevelID
    {
        get { return _curPlaneLevelID; }
        set { _curPlaneLevelID = value; }
    }

    private uint _curPlaneCount = 0; //当前装备飞机数量
    public uint CurPlaneCount { get { return _curPlaneCount; } }

    private uint _planeLeaveCount = 0;

    /// <summary>
    /// Looks up the plane base from the base id derived from the current level id, falling back to
    /// TopMost when the lookup yields null.
    /// </summary>
    public PlaneType CurPlaneType
    {
        get
        {
            var plane_base = DataManager.plane_base[DataManager.LevelID2BaseID(_curPlaneLevelID)];
            if (plane_base != null)
            {
                return (PlaneType)plane_base.type;
            }
            return PlaneType.TopMost;
        }
    }

    private AttackState _attackState = AttackState.Init;
    public AttackState attackState
    {
        get { return _attackState; }
        set
        {
            // Only a real change fires the Lua "OnPFAttackStateChange" callback, and only while
            // the current scene is a BattleEventScene.
            if (_attackState != value)
            {
                _attackState = value;
                BattleEventScene scene = (SceneManager.Instance.CurrentScene as BattleEventScene);
                if (scene)
                {
                    scene.GetSceneLuaBridge().Invoke("OnPFAttackStateChange", this);
                }
            }
        }
    }

    private AttackContext _attackContext = new AttackContext();
    public AttackContext AttackContext
    {
        get
        {
            return _attackContext;
        }
        set
        {
            _attackContext = value;
        }
    }


    public bool IsHeavyBomber()
    {
        var plane = GetPlane();
        return plane != null && plane.IsHeavyBomber();
    }
    /// <summary>
    /// Set by CalculateFMViewWidth; SetBomberShips uses half of it as the capsule radius, so it
    /// stays 0 until that method runs.
    /// </summary>
    private float _planeFMViewWidth = 0f;
    public float PlaneFMViewWidth { get { return _planeFMViewWidth; } }
    public AttackDirction AttackDir;

    //轰炸机使用成员
    public BattleShip TargetShip { get; set; }
    public Vector3 TargetPos { get; set; }
    /// <summary>
    /// Holds the previous selection so ShowSelectedShipsEffect can clear the highlight on ships
    /// that were dropped.
    /// </summary>
    protected List<BattleShip> _bomberShipsOld = new List<BattleShip>();
    protected List<BattleShip> _bomberShips = new List<BattleShip>();
    public List<BattleShip> BoomberShips { get { return _bomberShips; } }


    private Animation _anim;
    public Animation Anim
    {
        get { return _anim; }
    }

    public uint CurNormalSkillID = 0;
    private FireControlSystem _firControlSys;

    static readonly uint MAX_COUNT = 5;
    //飞机序号表
    private Dictionary<uint, uint[]> _planeMountID = new Dictionary<uint, uint[]>();
    private Dictionary<uint, BattlePlane> _planes = new Dictionary<uint, BattlePlane>();
    public FireControlSystem FirControlSys { get { return _firControlSys; } }
    public Dictionary<uint, BattlePlane> Planes { get { return _planes; } }

    private Dictionary<uint, GameObject> _planeMountPoint = new Dictionary<uint, GameObject>();

    public uint GetNormalSkillNeedEnergy()
    {
        var skill_base = DataManager.GetSkillBaseByLevelID(CurNormalSkillID);
        return skill_base.need_energy;
    }

    public bool IsNormalSkillEnergyEnough()
    {
        return GetNormalSkillNeedEnergy() <= AttackContext.energy;
    }


    private int _curBomberShipsCount;
    void Awake()
    {
        // Maps formation size to the dummy numbers filled, in mount order. For example, a 3-plane
        // formation puts planes 0, 1 and 2 on dummies 1, 3 and 4.
        _planeMountID.Add(1, new uint[] { 3 });
        _planeMountID.Add(2, new uint[] { 1, 5 });
        _planeMountID.Add(3, new uint[] { 1, 3, 4 });
        _planeMountID.Add(4, new uint[] { 1, 2, 4, 5 });
        _planeMountID.Add(5, new uint[] { 1, 2, 3, 4, 5 });

        Transform dummys = transform.Find("Dummy");
        if (dummys)
        {
            int count = dummys.childCount;
            for (int i = 0; i < count; i++)
            {
                Transform child = dummys.GetChild(i);
                // Each child of "Dummy" must be named with a number, which becomes its mount
                // index.
                _planeMountPoint.Add(Convert.ToUInt32(child.name), child.gameObject);
            }
        }

        _anim = gameObject.AddComponent<Animation>();
        _anim.playAutomatically = false;
        InitSkillSystem();
    }

    //计算Zrotate的值
    public float GetMaxZRotate(AttackDirction dir, Vector3 targetPos)
    {

        plane.base_item baseData = GetPlane().base_data;
        // Roll grows with the sideways offset to the target, measured along x for vertical attacks
        // and along z otherwise. An offset of 10 with view width 40 and max angle 60 gives 15,
        // which is doubled to 30 and capped at 60.
        float zRotate = dir == AttackDirction.Vertical ? Mathf.Abs(targetPos.x - transform.position.x) / baseData.view_width * baseData.max_turn_angle :
            Mathf.Abs(targetPos.z - transform.position.z) / baseData.view_width * baseData.max_turn_angle;
        zRotate = Mathf.Min(baseData.max_turn_angle, zRotate * 2);
        // The cross product's y equals the target's local x, so a target to the local right keeps
        // the angle and any other target gives 360 minus it.
        zRotate = Vector3.Cross(Vector3.forward, transform.InverseTransformPoint(targetPos)).y > 0 ? zRotate : 360 - zRotate;
        return zRotate;
    }

    public bool IsAllPlaneFinishPlay(string animName)
    {
        foreach (var item in Planes)
        {
            if (item.Value != null && item.Value.Anim.IsPlaying(animName))
            {
                return false;
            }
        }
        return true;
    }


    /// <summary>
    /// 飞机发射
    /// </summary>
    public void LaunchPlane(Vector3 pos)
    {
        int i = 0;
        attackState = AttackState.GoToAttack;

        foreach (var item in Planes)
        {
            BattlePlane plane = item.Value;
            var fatherDummy = plane.transform.parent;
            Vector3 worldPos = fatherDummy.position;
            // The target is set to the dummy's height so the plane flies level.
            pos.y = worldPos.y;
            fatherDummy.LookAt(pos);

            //计算飞行距离
            float distance = Vector3.Distance(pos, worldPos);
            // Each plane stops short by its own attack distance: a target 100 away with attack
            // distance 30 gives a 70-unit flight lasting 70 / speed seconds.
            float planeFlayDis = distance - plane.base_data.attack_dis;
            Vector3 direction = (pos - worldPos).normalized;

            plane.LastAttackUnitPos = pos;

            plane.IsDOTweenMove = true;
            // Launches are staggered by PlaneDelayLaunchTime per plane in dictionary order, and
            // the tween runs at timeScale 1 + AddSpeedPer.
            fatherDummy.DOMove(worldPos + direction * planeFlayDis, planeFlayDis / plane.base_data.speed, false).SetDelay(ConstTable.PlaneDelayLaunchTime * (i++)).SetEase(Ease.Linear).OnComplete(() =>
            {
                plane.IsDOTweenMove = false;
                // Torpedo planes flag RequestAttack and play Leave at once, while other planes
                // play Attack. The first arrival moves the formation from GoToAttack to Attacking.
                if (plane.IsTorpedo())
                {
                    plane.RequestAttack = true;
                    plane.PlayAnimation("Leave", plane.base_data.leave_anim_speed);
                }
                else
                {
                    plane.PlayAnimation("Attack", plane.base_data.attack_anim_speed);
                }
                if (attackState == AttackState.GoToAttack)
                {
                    attackState = AttackState.Attacking;
                }
            }).timeScale = 1f + AddSpeedPer;
        }

    }

    public void LaunchPlane(BattleShip ship, List<PBCommon.vector3> target_pos)
    {
        BattlePlane curPlane = GetPlane();
        if (curPlane == null)
        {
            UnityAllSceneSingleton<DebugInfo>.Instance.Log("can not find plane", DebugInfo.LogLevel.Warining);
            return;
        }

        if (curPlane.IsBomber())
        {
            //轰炸机移动到目标点
            attackState = AttackState.GoToAttack;

            int i = 0;
            foreach (var item in Planes)
            {
                BattlePlane plane = item.Value;

                // target_pos is indexed by the launch counter, so it needs an entry for every
                // plane in Planes. Bombers are also staggered by a fixed 0.5 s each.
                Vector3 targetPos = SceneUtility.ToVector3(target_pos[i]);
                plane.LastAttackUnitPos = targetPos;
                var fatherDummy = plane.transform.parent;
                Vector3 pos = fatherDummy.position;
                targetPos.y = pos.y;
                fatherDummy.LookAt(targetPos);

                //计算轰炸机飞行距离
                float dis = Vector3.Distance(targetPos, pos);
                float flyDis = dis - plane.base_data.attack_dis;
                Vector3 direction = (targetPos - pos).normalized;

                plane.IsDOTweenMove = true;
                fatherDummy.DOMove(pos + direction * flyDis, flyDis / plane.base_data.speed, false).SetDelay(0.5f * (i++)).SetEase(Ease.Linear).OnComplete(() =>
                {
                    plane.IsDOTweenMove = false;
                    plane.PlayAnimation("Attack", plane.base_data.attack_anim_speed);
                    if (attackState == AttackState.GoToAttack)
                    {
                        attackState = AttackState.Attacking;
                    }
                }).timeScale = 1f + AddSpeedPer;
            }
        }
        else
        {
            if (curPlane != null)
            {
                // Planes other than bombers take a target found from the given ship and fly toward
                // its position through the other overload.
                curPlane.CurAttackUnit = curPlane.FindAttackTarget(ship);
                LaunchPlane(curPlane.CurAttackUnit.transform.position);
            }
        }
    }


    private GameObject GetMountPoint(uint index)
    {
        if (_planeMountPoint.ContainsKey(index))
        {
            return _planeMountPoint[index];
        }
        return null;
    }

    //获取飞机序号
    private int GetPlaneIndex(BattlePlane plane)
    {
        foreach (var item in Planes)
        {
            if (item.Value == plane)
            {
                return (int)item.Key;
            }
        }
        return -1;
    }

    /// <summary>
    /// 获取指定下标飞机
    /// </summary>
    /// <param name="index">飞机位置序号.(0~4)</param>
    public BattlePlane GetPlane(int index = -1)
    {
        // A negative index returns the first plane in dictionary order, or null when there is
        // none. Any other index is used directly as the key, and the dictionary throws if no plane
        // has that key.
        if (index < 0)
        {
            foreach (var item in Planes)
            {
                return item.Value;
            }
        }
        else
        {
            return _planes[(uint)index];
        }

        return null;
    }

    public uint GetLivePlaneCount()
    {
        uint count = 0;
        foreach (var item in Planes)
        {
            // Planes flagged Remove are left out here, but the HP totals below still count them
            // while they are not dead.
            if (!item.Value.Remove && !item.Value.IsDie)
            {
                count++;
            }
        }
        return count;
    }

    public float GetLivePlaneTotalHP()
    {
        float value = 0;
        foreach (var item in Planes)
        {
            if (!item.Value.IsDie)
            {
                value += item.Value.HP;
            }
        }
        return value;
    }

    public float GetLivePlaneMaxHP()
    {
        float value = 0;
        foreach (var item in Planes)
        {
            if (!item.Value.IsDie)
            {
                value += item.Value.MaxHP;
            }
        }
        return value;
    }

    //重型轰炸机轰炸
    private void AttackRun()
    {
        // Targets are taken from the end of _bomberShips, which StartMoveHeavyBomber sorts by
        // ascending z, so the ship with the largest z comes first. A missing or dead target, or
        // one whose z difference from the formation is zero or less, is dropped, and the next tick
        // goes on.
        if (IsHeavyBomber())
        {
            _curBomberShipsCount = _bomberShips.Count;
            if (_curBomberShipsCount > 0)
            {
                TargetShip = _bomberShips[_curBomberShipsCount - 1];
                if (TargetShip == null || TargetShip.IsDie)
                {
                    _bomberShips.Remove(TargetShip);
                    return;
                }

                float zDisValue = transform.position.z - TargetShip.transform.position.z;
                if (zDisValue <= 0)
                {
                    _bomberShips.Remove(TargetShip);
                    return;
                }
                else if (zDisValue <= GetPlane().base_data.attack_dis)
                {
                    // Within attack distance, every live plane tries once per tick until all live
                    // planes have Attacked. The target is then dropped and the flags reset for the
                    // next ship.
                    bool all = true;
                    foreach (var item in Planes)
                    {
                        BattlePlane plane = item.Value;
                        if (!plane.IsDie)
                        {
                            if (!plane.Attacked)
                            {
                                plane.HeavyBomberTryNormalAttack();
                            }

                            if (!plane.Attacked)
                            {
                                all = false;
                            }
                        }
                    }

                    if (all)
                    {
                        _bomberShips.Remove(TargetShip);
                        foreach (var item in Planes)
                        {
                            BattlePlane plane = item.Value;
                            if (!plane.IsDie)
                            {
                                plane.Attacked = false;
                            }
                        }
                    }
                }
            }
        }
    }

    public override void FixedRun()
    {
        AttackRun();
    }


    public void CalculateFMViewWidth()
    {
        float width = GetPlane().base_data.view_width;
        float minX = 0;
        float maxX = 0;
        foreach (var item in Planes)
        {
            BattlePlane plane = item.Value;
            var fatherDummy = plane.transform.parent;
            float planeX = fatherDummy.localPosition.x;
            if (planeX < minX)
            {
                minX = planeX;
            }

            if (planeX > maxX)
            {
                maxX = planeX;
            }
        }
        // Width is the plane's view width plus the rounded x spread of the dummies. Because minX
        // and maxX start at 0, the spread always includes 0: dummies at x -3 and 5 add 8.
        _planeFMViewWidth = width + Mathf.Round((maxX - minX));
    }

    /// <summary>
    /// 挂载飞机
    /// </summary>
    public void MountPlane(BattlePlane plane)
    {
        // MaxPlaneCount must be 1 to 5 for the slot lookup. The next slot's dummy number comes
        // from _planeMountID, and the plane is keyed by the count before the increment. A plane
        // with no matching dummy is not added.
        if (plane != null && _maxPlaneCount <= MAX_COUNT && _curPlaneCount < _planeMountID[_maxPlaneCount].Length)
        {
            var mountPoint = GetMountPoint(_planeMountID[_maxPlaneCount][_curPlaneCount]);
            if (mountPoint)
            {
                plane.gameObject.ChangeParentAtOrigin(mountPoint);
                _planes.Add(_curPlaneCount++, plane);
            }
        }
    }

    /// <summary>
    /// 移除飞机
    /// </summary>
    public void RemovePlane(BattlePlane plane)
    {
        var index = GetPlaneIndex(plane);
        if (index >= 0)
        {
            // _curPlaneCount is not lowered, so later mounts keep using the next slot in order.
            _planes.Remove((uint)index);
        }
    }

    public void RemoveAllPlanes()
    {
        foreach (var item in Planes)
        {
            BattlePlane plane = item.Value;
            // Only flags each plane; the entries stay in Planes.
            plane.Remove = true;
        }
    }

    public void PlayStartAnimation()
    {
    }

    public bool TryNormalAttack(Vector3 worldPos)
    {
        bool attack = false;
        foreach (var item in Planes)
        {
            BattlePlane plane = item.Value;
            // Every plane gets a try instead of stopping at the first success; the result is true
            // if any plane attacked.
            if (plane.TryNormalAttack(worldPos))
            {
                attack = true;
            }
        }

        return attack;
    }

    public void InitSkillSystem()
    {
        _firControlSys = gameObject.AddComponent<FireControlSystem>();
        _firControlSys.HeroSkillUnit = this;
    }

    void SetPlaneStateRing(int state, bool value)
    {
        foreach (var item in Planes)
        {
            BattlePlane plane = item.Value;
            // The state id picks its magic ring from the buffer table, and the ring is set on or
            // cleared from each plane.
            int magic_ring_id = DataManager.skill_buffer[(uint)state].magic_ring_id;
            if (value)
            {
                plane.Ring.SetSingle((uint)magic_ring_id, 0);
            }
            else
            {
                plane.Ring.ClearSingle((uint)magic_ring_id);
            }
        }
    }

    protected override void OnStateChange(int state, bool value)
    {
        SetPlaneStateRing(state, value);
        base.OnStateChange(state, value);
    }

    public void CastMagic(SkillContext sc)
    {
        int skill_level = (int)DataManager.LevelID2Level(sc.LevelID);

        foreach (var item in Planes)
        {
            BattlePlane plane = item.Value;
            if (sc.Base.action != string.Empty)
            {
                // An empty action or start effect string skips that part for the plane; the
                // skill's buffers are applied once after the loop, through SetBuffer.
                plane.PlayAction(sc.Base.action);
            }
            if (sc.Magic.start_effect != string.Empty)
            {
                Bullet.AddStartEffect(plane.EntityObject, sc.Magic.start_effect);
            }
        }
        SetBuffers(sc.Base.buffer, skill_level);
    }

    public override void SetBuffer(int buffer, int buffer_level = 1, bool value = true)
    {
        foreach (var item in Planes)
        {
            // Buffers go to each plane that is neither removed nor dead; the formation's own base
            // buffer handling is not called.
            if (item.Value && !item.Value.Remove && !item.Value.IsDie)
            {
                item.Value.SetBuffer(buffer, buffer_level, value);
            }
        }
    }

    protected override void OnRemove()
    {
        // Kills tweens on the formation's own transform, such as the heavy bomber move, before the
        // base removal.
        transform.DOKill();
        base.OnRemove();
    }

    public void OnUseSkill(SkillContext sc)
    {
    }

    public bool IsEnergyEnough(uint need)
    {
        return true;
    }




    //重型轰炸机使用
    public void StartMoveHeavyBomber()
    {
        SetBomberShips();
        // With no ships selected the formation does not move. Otherwise the list is sorted by
        // ascending z for AttackRun, which takes from the end.
        if (_bomberShips.Count == 0)
        {
            UnityAllSceneSingleton<DebugInfo>.Instance.Log("重型轰炸机选择目标为空, 无法攻击！！！ ", DebugInfo.LogLevel.Normal);
            return;
        }
        _bomberShips.Sort((a, b) =>
        {
            return a.transform.position.z.CompareTo(b.transform.position.z);
        });
        Vector3 end_pos = transform.position;
        end_pos.z = -ConstTable.GridHalfPixelHeight;
        foreach (var item in Planes)
        {
            BattlePlane plane = item.Value;
            if (plane != null && !plane.IsDie)
            {
                plane.IsDOTweenMove = true;
            }
        }
        // Duration is the distance over the first plane's speed. When it ends, each live plane
        // runs OnLeave and clears its tween flag.
        var leave_time = Vector3.Distance(transform.position, end_pos) / GetPlane().base_data.speed;
        transform.DOMove(end_pos, leave_time, false).SetEase(Ease.Linear).OnComplete(() =>
        {
            foreach (var item in Planes)
            {
                BattlePlane plane = item.Value;
                if (plane != null && !plane.IsDie)
                {
                    plane.OnLeave();
                    plane.IsDOTweenMove = false;
                }
            }
        }).timeScale = 1f + AddSpeedPer;
    }

    public void OnPlaneLeave(BattlePlane plane)
    {
        // Any plane leaving sets Leaving. Only when no live plane remains is the scene told and
        // the formation flagged Remove.
        attackState = AttackState.Leaving;
        if (GetLivePlaneCount() == 0)
        {
            BattleEventScene scene = (SceneManager.Instance.CurrentScene as BattleEventScene);
            if (scene != null)
            {
                scene.OnPlaneFormationLeave(this);
            }
            Remove = true;
        }
    }

    public void OnPlaneDie(BattlePlane plane)
    {
        BattleEventScene scene = (SceneManager.Instance.CurrentScene as BattleEventScene);
        if (scene)
        {
            // The formation-die notice goes before the single plane's, and both happen only inside
            // a BattleEventScene.
            if (GetLivePlaneCount() == 0)
            {
                scene.OnPlaneFormationDie(this);
            }
            scene.OnPlaneDie(plane);
        }
    }

    /// <summary>
    /// 清除目标船
    /// </summary>
    public void Clear()
    {
        if (TargetShip != null)
        {
            TargetShip.IsSelected = false;
            TargetShip = null;
        }
    }

    public void ShowSelectedShipsEffect()
    {
        for (int i = 0; i < _bomberShips.Count; i++)
        {
            _bomberShips[i].IsSelected = true;
        }
        // Except yields ships in the old selection but not the new one, and their highlight is
        // switched off.
        var result = _bomberShipsOld.Except(_bomberShips);
        foreach (BattleShip ship in result)
        {
            ship.IsSelected = false;
        }
    }

    //设置选中的轰炸机分组
    public void SetBomberShips()
    {
        // Copies the current selection to _bomberShipsOld before rebuilding it.
        _bomberShipsOld.Clear();
        for (int i = 0; i < _bomberShips.Count; i++)
        {
            _bomberShipsOld.Add(_bomberShips[i]);
        }
        _bomberShips.Clear();
        Vector3 start_pos = transform.position;
        start_pos.y = 0;
        Vector3 end_pos = start_pos;
        end_pos.z = -ConstTable.GridHalfPixelHeight;

        float radius = PlaneFMViewWidth / 2f;
        Vector3 direction = end_pos - start_pos;
        // Sweeps a capsule with radius equal to half the formation width, from the formation's
        // ground point to z = -GridHalfPixelHeight, against the battle ship layer. Every live
        // BattleShip it hits is selected.
        var hitArray = Physics.CapsuleCastAll(start_pos, end_pos, radius, direction, Mathf.Infinity, LayerManager.BattleShipMask);

        foreach (var hit in hitArray)
        {
            var ship = hit.transform.GetComponent<BattleShip>();
            if (ship != null && !ship.IsDie)
            {
                _bomberShips.Add(ship);
            }
        }
    }
}
