/*
 * Wraps protobuf battle messages in typed event objects that a battle scene can record, serialize
 * and replay. Each subclass holds one generated message and exposes its fields as properties,
 * converting vectors and enums on the way. Stored ids or path indices are resolved back to ships,
 * units and transforms through the current BattleEventScene, in most cases caching what is found.
 * Transforms are stored as indices into a shared path list kept by the static TransformToPath
 * table, which InitPathTable must set up first. Subclass properties read the message directly, so
 * SetData or Deserialize must run before any of them is used, and Reset clears state for reuse.
 */
using UnityEngine;
using System.Collections.Generic;
using GalvaTra;
using System;
using System.IO;
using PBBattle;
using DG.Tweening;

// 战斗事件
public class BattleEvent
{
    /// <summary>
    /// Kept apart from base_data so the type survives while no message is attached, as in the
    /// constructors, which run before SetData assigns base_data.
    /// </summary>
    private BattleEventType _type;
    protected battle_event base_data;
    /// <summary>
    /// Setting the type also writes it into the attached message's base section when there is one.
    /// The SetData overrides therefore assign base_data first and then set type, so the serialized
    /// message carries the right type.
    /// </summary>
    public BattleEventType type
    {
        get { return _type; }
        set
        {
            if (base_data != null)
            {
                base_data.type = (uint)value;
            }
            _type = value;
        }
    }

    /// <summary>
    /// Maps each transform already seen to its index in paths. Both stay null until InitPathTable,
    /// and while they are null TransformToPath records nothing.
    /// </summary>
    public static Dictionary<Transform, int> pathDic = null;
    public static List<string> paths = null;

    /// <summary>
    /// Returns the index of t's scene-relative path in paths, adding it on first sight. Names are
    /// joined upward with slashes, stopping before an ancestor named like the current scene or at
    /// the hierarchy root; e.g. Gun under Ship under an object named as the scene gives Ship/Gun.
    /// The index is paths.Count taken before the add, so it points at the new entry. Returns -1,
    /// caching nothing, when the table is not initialized.
    /// </summary>
    public static int TransformToPath(Transform t)
    {
        if (pathDic != null && pathDic.ContainsKey(t))
        {
            return pathDic[t];
        }

        string path = t.name;
        Transform parent = t.parent;

        while (parent != null && parent.name != SceneManager.Instance.CurrentScene.name)
        {
            path = string.Format("{0}/{1}", parent.name, path);
            parent = parent.parent;
        }

        if (paths != null && pathDic != null)
        {
            int index = paths.Count;
            paths.Add(path);
            pathDic.Add(t, index);
            return index;
        }

        return -1;
    }

    /// <summary>
    /// Uses the caller's list as the shared path table, so entries added later appear in it. The
    /// transform cache starts empty, so a transform met again gets a new entry even if its path is
    /// already in p.
    /// </summary>
    public static void InitPathTable(List<string> p)
    {
        paths = p;
        pathDic = new Dictionary<Transform, int>();
    }

    /// <summary>
    /// Overrides clear their own fields and then call this. The pool calls Reset each time it hands
    /// an event out.
    /// </summary>
    public virtual void Reset()
    {
        base_data = null;
    }

    /// <summary>
    /// Base events have no payload; subclasses return their message encoded through
    /// Serialize&lt;T&gt;.
    /// </summary>
    public virtual byte[] Serialize()
    {
        return null;
    }
    public virtual void Deserialize(byte[] data)
    {

    }

    public virtual void SetData(object data)
    {

    }

    /// <summary>
    /// Encodes data with protobuf-net into a new memory stream and returns its bytes; null data
    /// gives null.
    /// </summary>
    protected byte[] Serialize<T>(T data)
    {
        if (data != null)
        {
            MemoryStream ms = new MemoryStream();

            ProtoBuf.Serializer.Serialize<T>(ms, data);
            return ms.ToArray();
        }

        return null;
    }

    /// <summary>
    /// Decodes one protobuf-net message from the whole buffer; a null buffer gives default(T),
    /// which is null for the message classes used here.
    /// </summary>
    protected T Deserialize<T>(byte[] data)
    {
        if (data != null)
        {
            MemoryStream ms = new MemoryStream(data);

            T retVal = ProtoBuf.Serializer.Deserialize<T>(ms);
            return retVal;
        }

        return default(T);
    }
}

// 飞机发射
public class PlaneLaunchEvent : BattleEvent
{
    /// <summary>
    /// Only sets _type here; data stays null until SetData or Deserialize attaches a message, and
    /// until then each data-backed property throws NullReferenceException.
    /// </summary>
    public PlaneLaunchEvent()
    {
        type = BattleEventType.kPlaneLaunch;
    }
    private plane_launch_event data;
    public int teamid
    {
        get { return data.teamid; }
        set { data.teamid = value; }
    }

    public uint count
    {
        get { return data.count; }
        set { data.count = value; }
    }

    public uint levelid
    {
        get { return data.levelid; }
        set { data.levelid = value; }
    }

    /// <summary>
    /// Converts between the message's vector3 and a Unity Vector3 on each access. The getter
    /// returns a struct copy, so changing its fields does not update the message.
    /// </summary>
    public Vector3 start_pos
    {
        get { return SceneUtility.ToVector3(data.start_pos); }
        set { data.start_pos = SceneUtility.ToVector3(value); }
    }
    public Vector3 rotate
    {
        get { return SceneUtility.ToVector3(data.rotate); }
        set { data.rotate = SceneUtility.ToVector3(value); }
    }

    public uint shipid
    {
        get { return data.shipid; }
        set { data.shipid = value; }
    }

    /// <summary>
    /// Exposes the message's own list, so adding or editing entries changes what gets serialized.
    /// </summary>
    public List<PBCommon.vector3> target_pos
    {
        get { return data.target_pos; }
    }

    /// <summary>
    /// Looked up again on each access by shipid; null when the current scene is not a
    /// BattleEventScene.
    /// </summary>
    public BattleShip ship
    {
        get
        {
            var scene = SceneManager.Instance.CurrentScene as BattleEventScene;
            if (scene)
            {
                return scene.GetShip<BattleShip>(shipid);
            }

            return null;
        }
    }

    public AttackDirction dir
    {
        get { return (AttackDirction)data.dir; }
        set { data.dir = (uint)value; }
    }

    /// <summary>
    /// Attaches the message and its base section, then sets the type so it is written into that
    /// section. An empty target_pos list is filled with ConstTable.MaxTeamPlaneCount default
    /// vectors, so indices up to that count exist. A list that already has entries, as from a
    /// decoded message, is left as it is.
    /// </summary>
    public override void SetData(object data)
    {
        this.data = data as plane_launch_event;
        base_data = this.data.@base;
        base.type = BattleEventType.kPlaneLaunch;

        if (target_pos.Count == 0)
        {
            for (uint i = 0; i < ConstTable.MaxTeamPlaneCount; ++i)
            {
                target_pos.Add(new PBCommon.vector3());
            }
        }
    }

    public override void Reset()
    {
        data = null;
        base.Reset();
    }

    /// <summary>
    /// Returns null when no message is attached.
    /// </summary>
    public override byte[] Serialize()
    {
        return Serialize<plane_launch_event>(data);
    }
    /// <summary>
    /// Decodes the buffer and attaches the result, which also restores the type and pads
    /// target_pos.
    /// </summary>
    public override void Deserialize(byte[] buff)
    {
        SetData(Deserialize<plane_launch_event>(buff));
    }
}

// 开火
public class FireEvent : BattleEvent
{
    private fire_event data;
    public FireEvent()
    {
        type = BattleEventType.kFire;
    }

    public HitTargetType targetType
    {
        get { return (HitTargetType)data.targetType; }
        set { data.targetType = (uint)value; }
    }
    public UnityEngine.Vector3 firePosition
    {
        get { return SceneUtility.ToVector3(data.firePosition); }
        set { data.firePosition = SceneUtility.ToVector3(value); }
    }

    public UnityEngine.Vector3 fireStartPos
    {
        get { return SceneUtility.ToVector3(data.fireStartPos); }
        set { data.fireStartPos = SceneUtility.ToVector3(value); }
    }

    public UnityEngine.Vector3 fireStartDir
    {
        get { return SceneUtility.ToVector3(data.fireStartDir); }
        set { data.fireStartDir = SceneUtility.ToVector3(value); }
    }
    public UnityEngine.Vector3 subfireDir
    {
        get { return SceneUtility.ToVector3(data.subfireDir); }
        set { data.subfireDir = SceneUtility.ToVector3(value); }
    }
    public bool isMidFire
    {
        get { return data.isMidFire; }
        set { data.isMidFire = value; }
    }

    public uint skillLevelID
    {
        get { return data.skillLevelID; }
        set { data.skillLevelID = value; }
    }
    public uint fireObjectDamage
    {
        get { return data.fireObjectDamage; }
        set { data.fireObjectDamage = value; }
    }
    public uint fireObjectPenetrating
    {
        get { return data.fireObjectPenetrating; }
        set { data.fireObjectPenetrating = value; }
    }
    public uint damageUnitID
    {
        get { return data.damageUnitID; }
        set { data.damageUnitID = value; }
    }
    public float speedFloat
    {
        get
        {
            return data.speedFloat;
        }
        set
        {
            data.speedFloat = value;
        }
    }
    /// <summary>
    /// Resolves the stored index through the shared path table. An index outside the table, such as
    /// the -1 stored when the table was not initialized, gives an empty string.
    /// </summary>
    public string fireObjectPath
    {
        get
        {
            if (data.fireObjectPath >= 0
                && data.fireObjectPath < paths.Count)
            {
                return paths[data.fireObjectPath];
            }
            else
            {
                return string.Empty;
            }
        }
    }

    /// <summary>
    /// Write-only: stores a path index as returned by TransformToPath; read it back through
    /// fireObjectPath.
    /// </summary>
    public int fireObjectPathID
    {
        set { data.fireObjectPath = value; }
    }

    public string targetObjectPath
    {
        get
        {
            if (data.targetObjectPath >= 0
                && data.targetObjectPath < paths.Count)
            {
                return paths[data.targetObjectPath];
            }
            else
            {
                return string.Empty;
            }
        }
    }

    public int targetObjectPathID
    {
        set { data.targetObjectPath = value; }
    }

    /// <summary>
    /// Cached after the first lookup by damageUnitID in the current scene. Assigning a unit stores
    /// its ThisID and caches it; assigning null changes nothing.
    /// </summary>
    public DamageUnit fireUnit
    {
        get
        {
            if (_fireUnit != null)
            {
                return _fireUnit;
            }

            var scene = SceneManager.Instance.CurrentScene as BattleEventScene;
            if (scene)
            {
                _fireUnit = scene.GetDamageUnit(damageUnitID);
                return _fireUnit;
            }
            return null;
        }
        set
        {
            if (value != null)
            {
                damageUnitID = value.ThisID;
                _fireUnit = value;
            }
        }
    }

    private DamageUnit _fireUnit = null;

    /// <summary>
    /// Cache for fireObject. It is public, so writing it directly skips the setter's recording of
    /// start position, direction and path.
    /// </summary>
    public UnityEngine.Transform _fireObject = null;

    /// <summary>
    /// The getter returns the cached transform while Unity still counts it as alive. Otherwise it
    /// finds the transform under the scene's transform by the stored path, which matches the
    /// scene-relative paths TransformToPath builds.
    /// </summary>
    public UnityEngine.Transform fireObject
    {
        get
        {
            if (_fireObject)
            {
                return _fireObject;
            }
            var scene = SceneManager.Instance.CurrentScene as BattleEventScene;
            if (scene)
            {
                if (fireObjectPath != string.Empty)
                {
                    _fireObject = scene.transform.Find(fireObjectPath);
                    return _fireObject;
                }
                else
                    return null;
            }
            return null;
        }
        set
        {
            if (value != null)
            {
                _fireObject = value;
                fireStartPos = value.transform.position;
                // skillLevelID must already be set, because the skill's magic data, and from it
                // max_start_offset, is looked up through it.
                var magic = DataManager.skill_magic[DataManager.GetSkillBaseByLevelID(skillLevelID).magic_id];
                // The start direction is the object's right axis scaled by a random value between
                // minus and plus max_start_offset. With an offset of 0.5 this is a vector along
                // right, of length at most 0.5, pointing either way.
                fireStartDir = value.transform.right.normalized * UnityEngine.Random.Range(-magic.max_start_offset, magic.max_start_offset);
                // Records the path index so a decoded copy can find the same transform again by
                // name.
                fireObjectPathID = BattleEvent.TransformToPath(value);
            }
        }
    }
    public UnityEngine.Transform _targetObject = null;
    /// <summary>
    /// Same caching and path lookup as fireObject, but the setter only records the path index.
    /// </summary>
    public UnityEngine.Transform targetObject
    {
        get
        {
            if (_targetObject)
            {
                return _targetObject;
            }
            var scene = SceneManager.Instance.CurrentScene as BattleEventScene;
            if (scene && targetObjectPath != string.Empty)
            {
                _targetObject = scene.transform.Find(targetObjectPath);
                return _targetObject;
            }
            return null;
        }
        set
        {
            if (value != null)
            {
                _targetObject = value;
                targetObjectPathID = BattleEvent.TransformToPath(value);
            }
        }
    }

    /// <summary>
    /// Clears the cached scene objects too. Otherwise a pooled event reused for another shot would
    /// return the previous shot's unit and transforms.
    /// </summary>
    public override void Reset()
    {
        _fireUnit = null;
        _fireObject = null;
        _targetObject = null;
        data = null;
        base.Reset();
    }

    /// <summary>
    /// Same order as the other events: the message and its base section are attached before type is
    /// set.
    /// </summary>
    public override void SetData(object fire)
    {
        data = fire as fire_event;
        base_data = data.@base;
        type = BattleEventType.kFire;
    }

    public override byte[] Serialize()
    {
        return Serialize<fire_event>(data);
    }

    public override void Deserialize(byte[] buff)
    {
        SetData(Deserialize<fire_event>(buff));
    }
}

// 伤害
public class DamageEvent : BattleEvent
{
    public DamageEvent()
    {
        type = BattleEventType.kDamage;
    }
    /// <summary>
    /// Reset below clears only the cached units; this message is replaced by the next SetData.
    /// </summary>
    public damage_event data;
    public uint skillLevelID
    {
        get { return data.skillLevelID; }
        set { data.skillLevelID = value; }
    }
    public uint damage
    {
        get { return data.damage; }
        set { data.damage = value; }
    }
    public uint penetrating
    {
        get { return data.penetrating; }
        set { data.penetrating = value; }
    }

    public uint damageTargetID
    {
        get { return data.damageTargetID; }
        set { data.damageTargetID = value; }
    }

    public uint attackTargetID
    {
        get { return data.attackTargetID; }
        set { data.attackTargetID = value; }
    }

    private DamageUnit _damageTarget;

    /// <summary>
    /// Resolved lazily by damageTargetID from the current scene and cached; attackTarget below
    /// works the same way with attackTargetID. Assigning null is ignored.
    /// </summary>
    public DamageUnit damageTarget
    {
        get
        {
            if (_damageTarget != null)
            {
                return _damageTarget;
            }
            var scene = SceneManager.Instance.CurrentScene as BattleEventScene;
            if (scene)
            {
                _damageTarget = scene.GetDamageUnit(damageTargetID);
                return _damageTarget;
            }
            return null;
        }
        set
        {
            if (value != null)
            {
                damageTargetID = value.ThisID;
                _damageTarget = value;
            }
        }
    }

    private DamageUnit _attackTarget;

    public DamageUnit attackTarget
    {
        get
        {
            if (_attackTarget != null)
            {
                return _attackTarget;
            }
            var scene = SceneManager.Instance.CurrentScene as BattleEventScene;
            if (scene)
            {
                _attackTarget = scene.GetDamageUnit(attackTargetID);
                return _attackTarget;
            }
            return null;
        }
        set
        {
            if (value != null)
            {
                attackTargetID = value.ThisID;
                _attackTarget = value;
            }
        }
    }

    public override void Reset()
    {
        _damageTarget = null;
        _attackTarget = null;
        base.Reset();
    }

    public override void SetData(object data)
    {
        this.data = data as damage_event;
        base_data = this.data.@base;
        type = BattleEventType.kDamage;
    }

    public override byte[] Serialize()
    {
        // The type argument is inferred as damage_event from the field.
        return Serialize(data);
    }

    public override void Deserialize(byte[] buff)
    {
        SetData(Deserialize<damage_event>(buff));
    }
}

/// <summary>
/// 技能buffer事件
/// </summary>
public class SkillBufferEvent : BattleEvent
{
    private skill_buffer_event data;

    public SkillBufferEvent()
    {
        type = BattleEventType.kSkillBuffer;
    }

    public string strEffect
    {
        get { return this.data.strEffect; }
        set { this.data.strEffect = value; }
    }

    public HitEffectType bufferType
    {
        get { return (HitEffectType)this.data.bufferType; }
        set { this.data.bufferType = (uint)value; }
    }

    public uint skillid
    {
        get { return data.skillid; }
        set { data.skillid = value; }
    }

    public uint bufferid
    {
        get { return data.bufferid; }
        set { data.bufferid = value; }
    }
    public Vector3 bufferPos
    {
        get { return SceneUtility.ToVector3(data.bufferPos); }
        set { data.bufferPos = SceneUtility.ToVector3(value); }
    }

    public uint unitid
    {
        get { return data.unitid; }
        set { data.unitid = value; }
    }

    private DamageUnit _unit;

    /// <summary>
    /// Cached lookup by unitid, like the other unit properties; assigning null is ignored.
    /// </summary>
    public DamageUnit unit
    {
        get
        {
            if (_unit != null)
            {
                return _unit;
            }

            var scene = SceneManager.Instance.CurrentScene as BattleEventScene;
            if (scene)
            {
                _unit = scene.GetDamageUnit(unitid);
                return _unit;
            }
            return null;
        }
        set
        {
            if (value != null)
            {
                unitid = value.ThisID;
                _unit = value;
            }
        }
    }

    public override void Reset()
    {
        _unit = null;
        data = null;
        base.Reset();
    }

    public override void SetData(object data)
    {
        this.data = data as skill_buffer_event;
        base_data = this.data.@base;
        type = BattleEventType.kSkillBuffer;
    }

    public override byte[] Serialize()
    {
        return Serialize<skill_buffer_event>(data);
    }
    public override void Deserialize(byte[] buff)
    {
        SetData(Deserialize<skill_buffer_event>(buff));
    }
}

/// <summary>
/// 舰长使用技能
/// </summary>
public class UseSkillEvent : BattleEvent
{
    private use_skill_event data;
    public UseSkillEvent()
    {
        type = BattleEventType.kUseSkill;
    }

    public uint skillid
    {
        get { return data.skillid; }
        set { data.skillid = value; }
    }

    public uint shipid
    {
        get { return data.shipid; }
        set { data.shipid = value; }
    }

    /// <summary>
    /// Not cached: every read looks the ship up again by shipid through GetShipByLevelID.
    /// </summary>
    public BattleShip ship
    {
        get
        {
            var scene = SceneManager.Instance.CurrentScene as BattleEventScene;
            if (scene)
            {
                return scene.GetShipByLevelID(shipid);
            }
            return null;
        }
    }
    public override void SetData(object data)
    {
        this.data = data as use_skill_event;
        base_data = this.data.@base;
        type = BattleEventType.kUseSkill;
    }

    public override byte[] Serialize()
    {
        return this.Serialize<use_skill_event>(data);
    }
    public override void Deserialize(byte[] buff)
    {
        SetData(Deserialize<use_skill_event>(buff));
    }
}

// 触发类事件
public class UnitTriggerEvent : BattleEvent
{
    private unit_trigger_event data;
    public UnitTriggerEvent()
    {
        type = BattleEventType.kUnitTrigger;
    }

    public uint unitid
    {
        get { return data.unitid; }
        set { data.unitid = value; }
    }

    public TriggerTargetType targetType
    {
        get { return (TriggerTargetType)data.targetType; }
        set { data.targetType = (uint)value; }
    }

    public uint bufferid
    {
        get { return data.bufferid; }
        set { data.bufferid = value; }
    }

    public uint level
    {
        get { return data.level; }
        set { data.level = value; }
    }

    public override void SetData(object data)
    {
        this.data = data as unit_trigger_event;
        base_data = this.data.@base;
        type = BattleEventType.kUnitTrigger;
    }

    public override void Reset()
    {
        _unit = null;
        data = null;
        base.Reset();
    }

    public override byte[] Serialize()
    {
        return this.Serialize<unit_trigger_event>(data);
    }
    public override void Deserialize(byte[] buff)
    {
        SetData(Deserialize<unit_trigger_event>(buff));
    }

    private DamageUnit _unit;

    /// <summary>
    /// Looks for a plane with unitid first and falls back to a ship with the same id, so when both
    /// exist the plane is returned. A found unit is cached until Reset.
    /// </summary>
    public DamageUnit unit
    {
        get
        {
            if (_unit != null)
            {
                return _unit;
            }
            var scene = SceneManager.Instance.CurrentScene as BattleEventScene;
            if (scene)
            {
                _unit = scene.GetPlane<BattlePlane>(unitid);
                if (_unit == null)
                {
                    _unit = scene.GetShip<BattleShip>(unitid);
                }
                return _unit;
            }
            return null;
        }
        set
        {
            if (value != null)
            {
                unitid = value.ThisID;
                _unit = value;
            }
        }
    }
}

/// <summary>
/// PFCD结束事件
/// </summary>
public class PFLeaveEvent : BattleEvent
{
    public PF_leave_event data;

    public PFLeaveEvent()
    {
        type = BattleEventType.KPFLeave;
    }


    public uint PF_id
    {
        get { return data.PF_id; }
        set { data.PF_id = value; }
    }

    /// <summary>
    /// Attaches the message and writes KPFLeave into its base section.
    /// </summary>
    public override void SetData(object data)
    {
        this.data = data as PF_leave_event;
        base_data = this.data.@base;
        type = BattleEventType.KPFLeave;
    }

    public override void Reset()
    {
        data = null;
        base.Reset();
    }

    public override byte[] Serialize()
    {
        return this.Serialize(data);
    }

    public override void Deserialize(byte[] buff)
    {
        SetData(Deserialize<PF_leave_event>(buff));
    }
}
