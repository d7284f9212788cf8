/*
 * Shows a sea resource point on the world map. LoadUnit reads the point and its shared type row
 * from the tables, moves the unit to its grid position, creates the model once on the world map
 * unit layer, then passes the base object on. The unit marks itself for removal when the lost ship
 * ring times out.
 */
using UnityEngine;
using GalvaTra;

public class WorldMapRes : WorldMapUnit
{
    public WorldMapRes()
    {
        this.UnitType = WorldMapUnitType.sea_res;
    }

    private PBMap.object_resource _resData;
    public PBMap.object_resource ResData
    {
        get { return _resData; }
    }

    public worldmap.sea_point_item sea_point_data;
    public worldmap.sea_point_base_item sea_point_baseData;

    public override void LoadUnit(object data)
    {
        _resData = data as PBMap.object_resource;
        ThisID = _resData.@base.objectId;
        //boss数据
        sea_point_data = DataManager.sea_point[_resData.seapointId];
        //相关公用数据
        sea_point_baseData = DataManager.sea_point_base[sea_point_data.type];

        UpdateGridPos(SceneUtility.ToVector2(_resData.@base.pos));

        if (EntityObject == null)
        {
            var obj = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(this.gameObject,
                string.Format("Prefabs/Scene/NewWorldIsland/{0}.prefab", sea_point_data.prefab));
            obj.layer = LayerManager.WorldMapUnit;
            EntityObject = obj;
        }
        base.LoadUnit(ResData.@base);
    }

    public override void OnMagicRingTimeOut(uint ringid)
    {
        if (ringid == ConstTable.LostShipRingID)
        {
            // Other ring ids are ignored here.
            Remove = true;
        }
    }
}
