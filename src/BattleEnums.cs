// Gameplay enums. "Data" marks values compared with or cast from config, server or replay
// numbers; where src shows no number they are this project's choice (listed order from 1, or 0
// where a default or zero value is meant).

/// <summary>Side the planes attack from. Data (plane_launch_event.dir, Lua).</summary>
public enum AttackDirction
{
    front = 0,
    left = 1,
    right = 2,
    down = 3,
    Vertical = 4,
}

/// <summary>Replay event kind. Data (message_event.type, written and read by the client).</summary>
public enum BattleEventType
{
    kPlaneLaunch = 0,
    kFire = 1,
    kDamage = 2,
    kSkillBuffer = 3,
    kUnitTrigger = 4,
    kUseSkill = 5,
    KPFLeave = 6,
}

/// <summary>First field of a buffer effect string (DamageUnit). Data.</summary>
public enum BufferAttributeType
{
    HP = 1,
    Maxhp,
    Attack,
    Defense,
    Dodge,
    Hit,
    Penetrating,
    Speed,
    CD,
    InnerCD,
    DamageReduction,
    Silence,
    BulletSpeed,
    MinAttackDistance,
    MaxAttackDistance,
    EnergyAdd,
    DamageDrain,
    Damage,
    Skill,
    ChangeNormalSkill,
}

/// <summary>Second field of a buffer effect string. Data.</summary>
public enum BufferValueType
{
    Value = 1,
    Percent,
    Bool,
}

/// <summary>Event that pulls a unit trigger (second field of a trigger string). Data.</summary>
public enum TriggerItemType
{
    Kill = 1,
    KillMainGun,
    Dieth,
    Birth,
    Ring,
    LowHP,
    Shoot,
}

/// <summary>Who a unit trigger applies to (first field of a trigger string). Data.</summary>
public enum TriggerTargetType
{
    Self = 1,
    SelfTeam,
    SelfTeamThisTurn,
    OtherTeam,
    OtherTeamThisTurn,
    AllTeam,
    OtherPlane,
    AllPlane,
    AllShip,
    AllNotAirship,
    AirShip,
    AttackTarget,
    AllCannon,
    AllMainCannon,
    AllSubCannon,
}

/// <summary>Condition of a unit trigger. Data.</summary>
public enum UnitTriggerConditionType
{
    Random = 1,
    AttackTarget,
}

/// <summary>What a hit test or a fire event hit; stored in replays (targetType).</summary>
public enum HitTargetType
{
    empty = 0,
    ship,
    cannon,
    plane,
    planestand,
    bullet,
    water,
    island,
}

/// <summary>First field of a skill hit effect ("type_id_rate"). Data.</summary>
public enum HitEffectType
{
    buffer = 1,
    shakecamera,
    simulatemagic,
    dodamage,
}

public enum GridColor
{
    UnInit = 0,
    Gray,
    Green,
    Red,
}

/// <summary>Guild technology buff kind (guildtech type). Data.</summary>
public enum GuildUnitBuffType
{
    AllPlaneAddBuff = 1,
    AirLevel,
    AirMainCannonLevel,
    AllAddHpPer,
}

public enum FightState
{
    Pause = 0,
    Start,
    Over,
    OverAnim,
}

public enum FireUnitType
{
    plane = 0,
    cannon,
}

/// <summary>
/// Why a skill cannot be used. GetUseSkillState returns None when every check passes and
/// TryUseSkill tests that result against kSkillUseSuccess, so both are 0.
/// </summary>
public enum UseSkillError
{
    kSkillUseSuccess = 0,
    None = 0,
    Skill,
    CD,
    Energy,
    Unknown,
}

/// <summary>
/// plane_base.type. Data: 2 is the heavy bomber and 4 the torpedo plane (AttackScene.LaunchPlane);
/// the MVP type masks give main-cannon kills to type 1 only (fighters) and leave type 3 out of every
/// category, so bombers are 5. TopMost is the fallback past the last type.
/// </summary>
public enum PlaneType
{
    Fighter = 1,
    HeavyBomber = 2,
    Torpedo = 4,
    Bomber = 5,
    TopMost = 6,
}

public enum PlaneStandType
{
    Rect = 0,
    Line,
}

/// <summary>ship_base.type. Data: 1 is the carrier (not-airship tests) and 5 the work ship (BattleScene).</summary>
public enum ShipType
{
    AircraftCarrier = 1,
    BattleShip = 2,
    Destroyer = 3,
    Cruiser = 4,
    SupplyShip = 5,
}

/// <summary>artillery base type. Data: 0 is the main cannon (Cannon.IsMainCannon).</summary>
public enum CannonType
{
    Main = 0,
    Vice = 1,
}

/// <summary>artillery model_type. Data: 0 is an ordinary gun.</summary>
public enum CannonModelType
{
    Mine = 1,
}

/// <summary>Resource loaded on a work ship (WorkShip.LoadParticle: 1 steel, 2 oil).</summary>
public enum ResourceType
{
}

/// <summary>skill base attribute_plus_type. Data.</summary>
public enum AttrPlusType
{
    Attack = 1,
}

/// <summary>battery type. Data.</summary>
public enum BatteryType
{
    Artillery = 1,
}

/// <summary>skill buffer finishType. Data.</summary>
public enum BufferFinishType
{
    Fire = 1,
}

/// <summary>skill base use_type (4 is the trigger skill, DamageUnit). Data.</summary>
public enum ToUseType
{
    CrewSkill = 3,
}

/// <summary>skill magic move_type. Data.</summary>
public enum MoveType
{
    MoveType_10 = 10,
}

/// <summary>skill base use_type of a normal attack; same number as cs.SkillUseType.Normal. Data.</summary>
public enum SkillUseType
{
    UINT_NORMAL = 1,
}

/// <summary>Home sea area kind; CommonConfig lists only 0 and 1.</summary>
public enum AreaType
{
    Shallow = 0,
    Deep = 1,
}

/// <summary>Home scrolling state (MoveInfo).</summary>
public enum ShipMoveType
{
    Static = 0,
    Accelerate,
    Decelerate,
    Uniform,
}

namespace Table
{
    /// <summary>plane_base.type as the data table names it; same numbers as global PlaneType.</summary>
    public enum PlaneType
    {
        PlaneType_Fighter = 1,
        PlaneType_HeavyBomber = 2,
        PlaneType_Torpedo = 4,
        PlaneType_Bomber = 5,
    }
}

namespace cs
{
    /// <summary>skill base use_type; same number as global SkillUseType.UINT_NORMAL.</summary>
    public enum SkillUseType
    {
        Normal = 1,
    }
}
