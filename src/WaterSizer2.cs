/*
 * Resizes a water mesh through its X and Z scale and multiplies the tiling of five material
 * textures by the ratio of the new size to the starting scale, so texture density stays the same.
 * Start records the starting scale and each texture's tiling, and Update reapplies both only when
 * WaterSize differs from the last size applied. Reading renderer.material gives this renderer its
 * own material instance, so other objects sharing that material are not affected.
 */
using UnityEngine;

public class WaterSizer2 : MonoBehaviour
{
    /// <summary>
    /// Tiling as read in Start; each resize scales from these originals, so repeated changes do not
    /// compound.
    /// </summary>
    private Vector2 _Texture1Tiling;
    private Vector2 _BumpMap1Tiling;
    private Vector2 _Texture2Tiling;
    private Vector2 _BumpMap2Tiling;
    private Vector2 _DistortMapTiling;

    public Vector2 WaterSize = Vector2.zero;
    private Vector2 _LastWaterSize = Vector2.zero;
    private Vector2 _OriginalWaterSize = Vector2.zero;

    // Use this for initialization
    void Start()
    {
        // The starting X and Z scale are the reference size for the ratios below.
        this._OriginalWaterSize = new Vector2(this.transform.localScale.x, this.transform.localScale.z);

        this._LastWaterSize = new Vector2(_OriginalWaterSize.x, _OriginalWaterSize.y);

        MeshRenderer renderer = this.GetComponent<MeshRenderer>();
        this._Texture1Tiling = renderer.material.GetTextureScale("_Texture1");
        this._BumpMap1Tiling = renderer.material.GetTextureScale("_BumpMap1");
        this._Texture2Tiling = renderer.material.GetTextureScale("_Texture2");
        this._BumpMap2Tiling = renderer.material.GetTextureScale("_BumpMap2");
        this._DistortMapTiling = renderer.material.GetTextureScale("_DistortionMap");
    }

    // Update is called once per frame
    void Update()
    {
        if (this.WaterSize != this._LastWaterSize)
        {
            this._LastWaterSize.x = this.WaterSize.x;
            this._LastWaterSize.y = this.WaterSize.y;

            // A 10 by 10 start with WaterSize 5 by 20 gives (0.5, 2), so a tiling of (4, 4)
            // becomes (2, 8).
            Vector2 scale = new Vector2(this.WaterSize.x / this._OriginalWaterSize.x, this.WaterSize.y / this._OriginalWaterSize.y);

            this.transform.localScale = new Vector3(this.WaterSize.x, 1, this.WaterSize.y);

            // The same material instance Start read, so the new tiling stays on this object only.
            MeshRenderer renderer = this.GetComponent<MeshRenderer>();
            renderer.material.SetTextureScale("_Texture1", new Vector2(this._Texture1Tiling.x * scale.x, this._Texture1Tiling.y * scale.y));
            renderer.material.SetTextureScale("_BumpMap1", new Vector2(this._BumpMap1Tiling.x * scale.x, this._BumpMap1Tiling.y * scale.y));
            renderer.material.SetTextureScale("_Texture2", new Vector2(this._Texture2Tiling.x * scale.x, this._Texture2Tiling.y * scale.y));
            renderer.material.SetTextureScale("_BumpMap2", new Vector2(this._BumpMap2Tiling.x * scale.x, this._BumpMap2Tiling.y * scale.y));
            renderer.material.SetTextureScale("_DistortionMap", new Vector2(this._DistortMapTiling.x * scale.x, this._DistortMapTiling.y * scale.y));
        }
    }
}
