/*
 * Shows a player's factory on the world map as an island. LoadUnit looks up the factory's base and
 * level-up table rows, then copies its id, position and factory id into an island record and hands
 * that to the island loader. LoadEntity is overridden to use the level-up row's prefab instead of
 * the island table's.
 */
using UnityEngine;

/// <summary>
/// 工厂
/// </summary>
public class WorldMapFactory : WorldMapIsLand
{
    public WorldMapFactory()
    {
        this.UnitType = WorldMapUnitType.factory;
    }

    private PBMap.my_factory_info _factoryInfo;
    public PBMap.my_factory_info FactoryInfo
    {
        get { return _factoryInfo; }
    }

    private factory.base_item _baseItem;
    public factory.base_item BaseItem
    {
        get { return _baseItem; }
    }

    private factory.levelUp_item _levelupItem;
    public factory.levelUp_item LevelupItem
    {
        get { return _levelupItem; }
    }

    public override void LoadUnit(object data)
    {
        _factoryInfo = data as PBMap.my_factory_info;
        // A level of 0 is treated as level 1 for the level-up table lookup.
        uint level = _factoryInfo.level == 0 ? 1 : _factoryInfo.level;
        _baseItem = DataManager.factory_base[_factoryInfo.objectId];
        _levelupItem = DataManager.factory_levelup[DataManager.BaseID2LevelID(_factoryInfo.objectId, level)];
        // Reuses the existing island record when reloading, so only its fields are overwritten.
        PBMap.object_island factory = IslandData;
        if (factory == null)
        {   
            factory = new PBMap.object_island();
            factory.@base = new PBMap.object_base();
        }
        factory.@base.objectId = FactoryInfo.objectId;
        factory.@base.pos = _factoryInfo.pos;
        factory.@base.type = PBMap.object_type.ot_island;
        factory.islandId = _factoryInfo.facoryId;
        base.LoadUnit(factory);
    }

    protected override void LoadEntity()
    {
        // When the level's prefab differs from the loaded entity's name, as after a level change,
        // the old model is unloaded so a new one is built below. The name is set to the prefab
        // name at creation so that this comparison works.
        if (EntityObject != null && LevelupItem.prefab != EntityObject.name)
        {
            ResourcesManager.UnloadGameObject(EntityObject);
            EntityObject = null;
        }
        if (EntityObject == null)
        {
            string strPrefab = this.LevelupItem.prefab;
            GameObject obj = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(this.gameObject, string.Format("Prefabs/Scene/NewWorldIsland/{0}", strPrefab)); ;

            obj.transform.localPosition = Vector3.zero;
            obj.name = strPrefab;
            this.EntityObject = obj;
        }
    }
}
