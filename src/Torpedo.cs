/*
 * A bullet whose hit points come from torpedo tables, selected through its skill's magic entry and
 * level; Kill stops its tweens before running the hit logic.
 */
using UnityEngine;
using GalvaTra;

/// <summary>
/// 鱼雷
/// </summary>
public class Torpedo : Bullet
{
    /// <summary>
    /// 基础配置数据
    /// </summary>
    public torpedo.base_item TorpedoBaseData;
    /// <summary>
    /// 升级后数据
    /// </summary>
    public torpedo.levelup_item TorpedoLevelupData;

    public override void LoadUnit(object data)
    {
        gameObject.layer = LayerManager.Bullet;
        base.LoadUnit(data);
        skill.magic_item magicdata = DataManager.skill_magic[base.BaseData.magic_id];
        // The level-specific row id is derived from the torpedo base id and the bullet's level.
        uint levelID = DataManager.BaseID2LevelID(magicdata.torpedo_base_id, LevelData.level);
        TorpedoBaseData = DataManager.torpedo_base[magicdata.torpedo_base_id];
        TorpedoLevelupData = DataManager.torpedo_levelup[levelID];
        _curHP = (int)TorpedoLevelupData.hp;
        _maxHP = _curHP;
        // The torpedo is flattened onto the y = 0 plane before its collider info is loaded.
        Vector3 pos = transform.position;
        pos.y = 0;
        transform.position = pos;
        LoadColliderInfo();
    }

    public override void Kill()
    {
        DG.Tweening.DOTween.Kill(this);
        OnHitTarget();
    }
}
