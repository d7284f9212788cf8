/*
 * Holds one prefab's pool state: the template prefab, the parent that recycled objects move under,
 * and the active and inactive lists that IRecycle moves objects between.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameObjectPool
{
    public System.Type CachedType;
    public List<GameObject> activeList;
    public List<GameObject> inactiveList;
    public GameObject PrefabGameObject;
    public Transform Parent;

    public string PrefabName;

    public GameObjectPool( Transform parent)
    {
        activeList = new List<GameObject>();
        inactiveList = new List<GameObject>();
        Parent = parent;
    }
}
