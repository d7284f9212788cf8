using UnityEngine;

/// <summary>
/// Display-only plane of the Factory and Recruit scenes: the model of a plane level, without
/// combat data, skills or collider.
/// </summary>
public class ShownPlane : BattlePlane
{
    private GameObject _levelupEffect;

    /// <summary>
    /// data is a PBAttack.working_plane_data (level_id). BattlePlane.LoadUnit is not called: it
    /// needs a PBCommon.unlockPlaneInfo and sets up combat.
    /// </summary>
    public override void LoadUnit(object data)
    {
        PBAttack.working_plane_data info = (PBAttack.working_plane_data)data;
        base_data = DataManager.plane_base[DataManager.LevelID2BaseID(info.level_id)];
        levelup_data = DataManager.plane_levelup[info.level_id];
        if (EntityObject != null)
        {
            ResourcesManager.UnloadGameObject(EntityObject);
        }
        string prefab = string.IsNullOrEmpty(base_data.shown_prefab) ? base_data.prefab : base_data.shown_prefab;
        EntityObject = ResourcesManager.Instance.GetGameObject(gameObject, DataManager.PlanePrefabPath(prefab), true);
        gameObject.layer = LayerManager.BattlePlane;
    }

    public void ShowLevelupEffect()
    {
        // A running effect is replaced, so only one plays.
        if (_levelupEffect != null)
        {
            Object.DestroyImmediate(_levelupEffect);
        }
        _levelupEffect = ResourcesManager.Instance.GetGameObject(gameObject, "Prefabs/Effects/Home/Warplane_Eff_Level_Up.prefab", true);
    }
}
