/*
 * Places an island unit on the world map. LoadUnit finds the scene's island slot for the unit's
 * grid position, links the map cell back to this unit, looks up the island's table row, parents
 * the unit under the slot and loads its model. The factory and port units build an island record
 * from their own data and pass it through here, and the factory overrides LoadEntity.
 */
using UnityEngine;
using GalvaTra;

public class WorldMapIsLand : WorldMapUnit
{
    public WorldMapIsLand()
    {
        this.UnitType = WorldMapUnitType.island;
    }

    /// <summary>
    /// 剧本资源岛数据
    /// </summary>
    private PBMap.object_island _islandData;
    public PBMap.object_island IslandData
    {
        get { return this._islandData; }
    }

    public worldmap.island_point_base_item BaseData;

    private WorldMapScene.IsLandInfo _islandInfo;

    protected virtual void LoadEntity()
    {
        if (EntityObject == null)
        {
            var obj = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(this.gameObject,
                string.Format("Prefabs/Scene/NewWorldIsland/{0}.prefab", BaseData.prefab));
            obj.transform.localPosition = new UnityEngine.Vector3(0, 2, 0);
            EntityObject = obj;
        }
    }

    public override void LoadUnit(object data)
    {
        this._islandData = data as PBMap.object_island;

        GridPos = SceneUtility.ToVector2(this._islandData.@base.pos);
        WorldMapScene.IsLandInfo info = Scene.GetIsLandInfo(GridPos);
        if (info != null)
        {
            //mapCell设置island
            if(info.mapCell != null)
            {
                // This link is made before the table check, so the cell points to this unit even
                // if the lookup below fails.
                info.mapCell.island = this;
            }

            if (DataManager.island_point.ContainsKey(_islandData.islandId))
            {
                ThisID = _islandData.@base.objectId;
                // The lookup has two steps: the island id maps to a point row, whose index selects
                // the base row that holds the prefab.
                BaseData = DataManager.island_point_base[DataManager.island_point[_islandData.islandId].index];
                if(info.obj != null)
                {
                    this.transform.SetParent(info.obj);
                }
                this.transform.localPosition = info.cell.res_position;
                // LoadEntity runs after BaseData is set because the default version reads
                // BaseData.prefab.
                LoadEntity();
                // Reached only when both the slot and the table row exist. On either failure an
                // error is logged and the base unit load is skipped.
                base.LoadUnit(IslandData.@base);
            }
            else
            {
                GalvaTra.UnityAllSceneSingleton<DebugInfo>.Instance.Log(string.Format("没有找到id为:{0}的资源岛配表", _islandData.islandId), DebugInfo.LogLevel.Error);
            }
        }
        else
        {
            GalvaTra.UnityAllSceneSingleton<DebugInfo>.Instance.Log(string.Format("没有找到id为:{0}的资源岛", _islandData.islandId), DebugInfo.LogLevel.Error);
        }
    }
}
