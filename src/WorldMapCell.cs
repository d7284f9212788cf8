/*
 * Map cell that creates its asset from cellMapInfo.path under itself on Load, and releases it on
 * UnLoad, flagging any linked island for removal.
 */
using GalvaTra;

public class WorldMapCell : WorldMapItem
{
    public WorldMapBlock parentItem { get; set; }
    public WorldMapScene.Cell cellMapInfo { get; set; }
    private UnityEngine.GameObject _entity;
    public WorldMapIsLand island = null;

    /// <summary>
    /// 地图切割块上的地图单元加载本身资产
    /// </summary>
    public override void Load()
    {
        // UnLoad resets the state, so a pooled cell reused with new map info loads its new path.
        if (loadState == LoadState.Unload)
        {
            _entity = ResourcesManager.Instance.GetGameObject(this.gameObject, cellMapInfo.path);
            _entity.transform.localPosition = UnityEngine.Vector3.zero;
            loadState = LoadState.Loaded;
        }
    }

    /// <summary>
    /// 地图单元卸载资产
    /// </summary>
    public override void UnLoad()
    {
        if (_entity != null)
        {
			if(island != null)
				island.Remove = true;
			ResourcesManager.UnloadGameObject(_entity);
            _entity = null;
            loadState = LoadState.Unload;
        }
    }
}
