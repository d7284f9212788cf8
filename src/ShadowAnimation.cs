/*
 * Scrolls two bump map textures on the renderer's material by setting each offset to elapsed time
 * times its speed. Start divides the inspector speeds by 10, so a speed of (1,0) moves 0.1 UV per
 * second.
 */
using UnityEngine;

public class ShadowAnimation : MonoBehaviour {
    public Vector2 bumpMap1Speed;
    public Vector2 bumpMap2Speed;

    private Vector2 bumpMap1UV;
    private Vector2 bumpMap2UV;
    Renderer renderer2;

    // Use this for initialization
    void Start () {
        bumpMap1Speed /= 10;
        bumpMap2Speed /= 10;
        renderer2 = GetComponent<Renderer>();
    }
	
	// Update is called once per frame
	void Update () {
        bumpMap1UV.x = Time.time * bumpMap1Speed.x;
        bumpMap1UV.y = Time.time * bumpMap1Speed.y;
        bumpMap2UV.x = Time.time * bumpMap2Speed.x;
        bumpMap2UV.y = Time.time * bumpMap2Speed.y;

        renderer2.material.SetTextureOffset("_BumpMap1", bumpMap1UV);
        renderer2.material.SetTextureOffset("_BumpMap2", bumpMap2UV);
    }
}
