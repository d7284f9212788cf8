using UnityEngine;

/// <summary>
/// Settings of one home sea tile, on the tile's "area_attribute" child: its type, its size in water
/// plane units (a plane is 10 world units, so _AreaSize.y * 10 is the tile length) and the scroll
/// speed the sea reaches over the tile.
/// </summary>
public class AreaAttribute : MonoBehaviour
{
    public AreaType _type = AreaType.Shallow;
    public Vector2 _AreaSize = Vector2.zero;
    public float _finalSpeed;
    public float _acceleration;

    /// <summary>
    /// Sizes the tile's water surfaces to _AreaSize.
    /// </summary>
    public void SetMapSizeInfo()
    {
        Transform tile = transform.parent != null ? transform.parent : transform;
        foreach (WaterSizer water in tile.GetComponentsInChildren<WaterSizer>(true))
        {
            water.WaterSize = _AreaSize;
        }
        foreach (WaterSizer2 water in tile.GetComponentsInChildren<WaterSizer2>(true))
        {
            water.WaterSize = _AreaSize;
        }
    }

    /// <summary>
    /// Sizes the tile's underwater planes to _AreaSize. The plane of a deep tile that follows a
    /// shallow one shows the drop, so underwater planes are shown only when this tile or the one
    /// before it (lastType) is deep.
    /// </summary>
    public void SetUnderWaterInfo(AreaType lastType)
    {
        Transform tile = transform.parent != null ? transform.parent : transform;
        bool show = _type != AreaType.Shallow || lastType != AreaType.Shallow;
        foreach (UnderWaterSizer underWater in tile.GetComponentsInChildren<UnderWaterSizer>(true))
        {
            underWater.WaterSize = _AreaSize;
            underWater.gameObject.SetActive(show);
        }
    }
}
