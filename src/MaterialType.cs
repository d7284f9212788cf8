/// <summary>
/// Display state of a unit. Normal..Die_Broken2 index the per-prefab material list
/// (ObjectMaterialList) and BattleUnit's request flags; None (data: no material change) and
/// MaxMaterialCount (no pending request) follow them.
/// </summary>
public enum MaterialType
{
    Normal,
    Shown,
    HightLighted,
    TargetHightLighted,
    RedBlink,
    IceFrozen,
    Die_Broken,
    Die_Broken2,
    None,
    MaxMaterialCount,
}
