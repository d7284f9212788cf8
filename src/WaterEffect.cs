/*
 * On Start, sets the current scene's camera to render a depth texture that shaders can sample. It
 * does nothing when there is no current scene or camera, and Update is empty.
 */
using UnityEngine;
using GalvaTra;

public class WaterEffect : MonoBehaviour
{
    public void Start()
    {
        if (UnityAllSceneSingleton<SceneManager>.Instance.CurrentScene)
        {
            SceneBase scene = UnityAllSceneSingleton<SceneManager>.Instance.CurrentScene;
            if (scene)
            {
                Camera cam = scene.GetCamera();
                if (cam != null)
                    cam.depthTextureMode = DepthTextureMode.Depth;  
            }

        }

    }

    public void Update()
    {
    }
}
