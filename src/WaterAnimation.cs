/*
 * Scrolls up to five texture slots on the renderer's material by setting each offset to elapsed
 * game time times a speed. Start divides every inspector speed by 10 and caches the material.
 * Update then sets a slot only when the material has that property and its speed is non-zero.
 */
using UnityEngine;

public class WaterAnimation : MonoBehaviour {
    public Vector2 texture1Speed;
    public Vector2 texture2Speed;
    public Vector2 bumpMap1Speed;
    public Vector2 bumpMap2Speed;
	public Vector2 distortSpeed;

    private Vector2 texture1UV;
    private Vector2 texture2UV;
    private Vector2 bumpMap1UV;
    private Vector2 bumpMap2UV;
	private Vector2 distortUV;
    Renderer renderer2;
    Material mat;

    // Use this for initialization
    void Start () {
        // For example, an inspector speed of (0.5, 0) becomes 0.05, so after 20 seconds the offset
        // is (1, 0).
        texture1Speed /= 10;
        texture2Speed /= 10;
        bumpMap1Speed /= 10;
        bumpMap2Speed /= 10;
		distortSpeed /= 10;
        renderer2 = GetComponent<Renderer>();
        // Renderer.material gives this renderer its own instance, so the scrolling does not change
        // other renderers that share the material.
        mat = renderer2.material;
    }
	
	// Update is called once per frame
	void Update () {
        // Each offset is computed from total time rather than added up frame by frame. A zero
        // speed skips the set, so the slot keeps its last offset.
        if (mat.HasProperty("_Texture1"))
        {
            if (texture1Speed.x != 0 || texture1Speed.y!=0)
            {
                texture1UV.x = Time.time * texture1Speed.x;
                texture1UV.y = Time.time * texture1Speed.y;
                mat.SetTextureOffset("_Texture1", texture1UV);
            }
        }
        if (mat.HasProperty("_Texture2"))
        {
            if (texture2Speed.x != 0 || texture2Speed.y !=0)
            {
                texture2UV.x = Time.time * texture2Speed.x;
                texture2UV.y = Time.time * texture2Speed.y;
                mat.SetTextureOffset("_Texture2", texture2UV);
            }
        }
        if (mat.HasProperty("_BumpMap1"))
        {
            if (bumpMap1Speed.x != 0 || bumpMap1Speed.y != 0)
            {
                bumpMap1UV.x = Time.time * bumpMap1Speed.x;
                bumpMap1UV.y = Time.time * bumpMap1Speed.y;
                mat.SetTextureOffset("_BumpMap1", bumpMap1UV);
            }
        }
        if (mat.HasProperty("_BumpMap2"))
        {
            if (bumpMap2Speed.x != 0 || bumpMap2Speed.y != 0)
            {
                bumpMap2UV.x = Time.time * bumpMap2Speed.x;
                bumpMap2UV.y = Time.time * bumpMap2Speed.y;
                mat.SetTextureOffset("_BumpMap2", bumpMap2UV);
            }
        }
		// The distortion map scrolls only vertically; its X speed is ignored and its offset X
		// stays 0.
		if (mat.HasProperty("_DistortionMap") && distortSpeed.y != 0)
		{
			distortUV.y = Time.time * distortSpeed.y;
			mat.SetTextureOffset("_DistortionMap", distortUV);
		}
    }
}
