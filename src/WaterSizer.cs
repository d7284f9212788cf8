/*
 * Resizes a water mesh through its X and Z scale and keeps its texture density the same by
 * multiplying each texture's tiling by the ratio of the new size to the starting scale. Start
 * records the starting scale and the tiling of six material textures, and Update reapplies both
 * only when WaterSize changes. Reading renderer.material gives this renderer its own material
 * instance, so other objects sharing that material keep their tiling.
 */
using UnityEngine;

public class WaterSizer : MonoBehaviour
{
    /// <summary>
    /// Tiling as read in Start; every resize scales from these, not from the last values applied,
    /// so repeated changes do not compound.
    /// </summary>
    private Vector2 _Texture1Tiling;
    private Vector2 _BumpMap1Tiling;
    private Vector2 _Texture2Tiling;
    private Vector2 _BumpMap2Tiling;
    private Vector2 _DistortMapTiling;
    private Vector2 _ReflectionSkyTiling;
    
    public Vector2 WaterSize = Vector2.zero;
    private Vector2 _LastWaterSize = Vector2.zero;
    private Vector2 _OriginalWaterSize = Vector2.zero;

    // Use this for initialization
    void Start ()
    {
        // The starting X and Z scale are the reference size for the tiling ratio.
        _OriginalWaterSize = new Vector2(this.transform.localScale.x, this.transform.localScale.z);

        _LastWaterSize = new Vector2(_OriginalWaterSize.x, _OriginalWaterSize.y);

        MeshRenderer renderer = this.GetComponent<MeshRenderer>();
        _Texture1Tiling = renderer.material.GetTextureScale("_Texture1");
        _BumpMap1Tiling = renderer.material.GetTextureScale("_BumpMap1");
        _Texture2Tiling = renderer.material.GetTextureScale("_Texture2");
        _BumpMap2Tiling = renderer.material.GetTextureScale("_BumpMap2");
        _DistortMapTiling = renderer.material.GetTextureScale("_DistortionMap");
        _ReflectionSkyTiling = renderer.material.GetTextureScale("_ReflectionSky");
    }
	
	// Update is called once per frame
	void Update ()
    {
	    if( WaterSize!=_LastWaterSize )
        {
            _LastWaterSize.x = WaterSize.x;
            _LastWaterSize.y = WaterSize.y;

            // Ratio against the starting scale: a 10 by 10 start with WaterSize 20 by 5 gives (2,
            // 0.5), so a tiling of (4, 4) becomes (8, 2).
            Vector2 scale = new Vector2(WaterSize.x / this._OriginalWaterSize.x, WaterSize.y / this._OriginalWaterSize.y);

            this.transform.localScale = new Vector3(WaterSize.x, 1, WaterSize.y);

            // The same material instance Start read from, so the tiling set here stays on this
            // object.
            MeshRenderer renderer = this.GetComponent<MeshRenderer>();
            renderer.material.SetTextureScale("_Texture1", new Vector2(this._Texture1Tiling.x * scale.x, this._Texture1Tiling.y * scale.y));
            renderer.material.SetTextureScale("_BumpMap1", new Vector2(this._BumpMap1Tiling.x * scale.x, this._BumpMap1Tiling.y * scale.y));
            renderer.material.SetTextureScale("_Texture2", new Vector2(this._Texture2Tiling.x * scale.x, this._Texture2Tiling.y * scale.y));
            renderer.material.SetTextureScale("_BumpMap2", new Vector2(this._BumpMap2Tiling.x * scale.x, this._BumpMap2Tiling.y * scale.y));
            renderer.material.SetTextureScale("_DistortionMap", new Vector2(this._DistortMapTiling.x * scale.x, this._DistortMapTiling.y * scale.y));
            renderer.material.SetTextureScale("_ReflectionSky", new Vector2(this._ReflectionSkyTiling.x * scale.x, this._ReflectionSkyTiling.y * scale.y));
        }
	}
}
