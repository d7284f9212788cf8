using UnityEngine;

/// <summary>
/// A home-scene environment prop: holds one prefab instance as its child.
/// </summary>
public class EnvUnit : MonoBehaviour
{
    private GameObject _entity;

    public void LoadUnit(string prefabPath)
    {
        ResourcesManager.UnloadGameObject(_entity);
        _entity = ResourcesManager.Instance.GetGameObject(gameObject, prefabPath, true);
    }
}
