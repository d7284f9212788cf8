/*
 * Requests a GameObject for AssetPath from ResourcesManager on each enable, and passes it to
 * ResourcesManager.UnloadGameObject on disable.
 */
using UnityEngine;
using GalvaTra;

public class GameObjectLoader : MonoBehaviour {

    public string AssetPath = string.Empty;
    GameObject ga;
    void OnEnable()
    {
        ga = UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(gameObject, AssetPath, true);
    }

    void OnDisable()
    {
        ResourcesManager.UnloadGameObject(ga);
    }

}
