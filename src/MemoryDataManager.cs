using System.Collections.Generic;
using UnityEngine;
using GalvaTra;

/// <summary>
/// Kind of pooled object. GOT_NULL means "work it out from the path"
/// (ResourcesManager.GetGameObjectTypeByPath).
/// </summary>
public enum GameObjectType
{
    GOT_NULL,
    GOT_Normal,
    GOT_Effect,
    GOT_UI,
    GOT_SpriteList,
}

/// <summary>
/// Pool of prefab instances keyed by prefab path. Instances are made by
/// ResourcesManager.LoadGameObject and get a recycler (EffectRecycle for effects, UIRecycle for
/// UI, IRecycle otherwise) that resets them to the prefab and parks them, inactive, under this
/// object. Cached pools (CacheGameObject) survive RemoveAllUnUsedGameObjects.
/// </summary>
public class MemoryDataManager : UnityAllSceneSingleton<MemoryDataManager>
{
    private Dictionary<string, GameObjectPool> _pools = new Dictionary<string, GameObjectPool>();
    private Dictionary<string, GameObjectType> _poolTypes = new Dictionary<string, GameObjectType>();
    private HashSet<string> _cached = new HashSet<string>();
    private List<string> _removed = new List<string>();

    /// <summary>
    /// Battles are recorded with their events (Replay.PushEvent, AttackScene.AddEvent).
    /// </summary>
    public bool UseBulliet
    {
        get { return true; }
    }

    private GameObjectPool GetPool(string path, GameObjectType type)
    {
        GameObjectPool pool;
        if (!_pools.TryGetValue(path, out pool))
        {
            pool = new GameObjectPool(transform);
            pool.PrefabName = path;
            pool.PrefabGameObject = ResourcesManager.Instance.LoadAsset<GameObject>(path);
            _pools[path] = pool;
            _poolTypes[path] = type != GameObjectType.GOT_NULL ? type : ResourcesManager.Instance.GetGameObjectTypeByPath(path);
        }
        return pool;
    }

    private GameObject CreateInstance(GameObjectPool pool, Vector3 pos, Quaternion rot)
    {
        GameObject go = ResourcesManager.Instance.LoadGameObject(pool.PrefabName, pos, rot);
        if (go == null)
        {
            return null;
        }
        IRecycle recycle = go.GetComponent<IRecycle>();
        if (recycle == null)
        {
            GameObjectType type = _poolTypes[pool.PrefabName];
            if (type == GameObjectType.GOT_Effect)
            {
                recycle = go.AddComponent<EffectRecycle>();
            }
            else if (type == GameObjectType.GOT_UI)
            {
                recycle = go.AddComponent<UIRecycle>();
            }
            else
            {
                recycle = go.AddComponent<IRecycle>();
            }
        }
        recycle.Pool = pool;
        pool.activeList.Add(go);
        return go;
    }

    /// <summary>
    /// A free pooled instance if there is one, else a new one. As in ResourcesManager, a zero
    /// position or rotation leaves the prefab's own.
    /// </summary>
    public GameObject LoadGameObject(string path, Vector3 pos, Quaternion rot = default(Quaternion), GameObjectType type = GameObjectType.GOT_NULL)
    {
        GameObjectPool pool = GetPool(path, type);
        GameObject go = null;
        while (go == null && pool.inactiveList.Count > 0)
        {
            go = pool.inactiveList[pool.inactiveList.Count - 1];
            pool.inactiveList.RemoveAt(pool.inactiveList.Count - 1);
        }
        if (go == null)
        {
            return CreateInstance(pool, pos, rot);
        }

        go.transform.parent = null;
        if (pos != Vector3.zero)
        {
            go.transform.position = pos;
        }
        if (rot.eulerAngles != ConstTable.ZeroQuaternion.eulerAngles)
        {
            go.transform.rotation = rot;
        }
        pool.activeList.Add(go);
        go.SetActive(true);
        go.GetComponent<IRecycle>().OnUse();
        return go;
    }

    /// <summary>
    /// Makes sure at least count free instances of path are ready.
    /// </summary>
    public void PreloadGameObject(string path, int count = 1)
    {
        GameObjectPool pool = GetPool(path, GameObjectType.GOT_NULL);
        while (pool.inactiveList.Count < count)
        {
            GameObject go = CreateInstance(pool, Vector3.zero, ConstTable.ZeroQuaternion);
            if (go == null || !UnloadGameObject(go))
            {
                ResourcesManager.UnloadGameObject(go);
                break;
            }
        }
    }

    /// <summary>
    /// Preloads one instance and keeps the pool through RemoveAllUnUsedGameObjects.
    /// </summary>
    public void CacheGameObject(string path)
    {
        _cached.Add(path);
        PreloadGameObject(path, 1);
    }

    /// <summary>
    /// true: go was reset and parked in its pool. false: it does not come from a live pool, or it
    /// no longer matches its prefab; the caller destroys it.
    /// </summary>
    public bool UnloadGameObject(GameObject go)
    {
        if (go == null)
        {
            return false;
        }
        IRecycle recycle = go.GetComponent<IRecycle>();
        if (recycle == null || recycle.Pool == null)
        {
            return false;
        }
        GameObjectPool pool = recycle.Pool;
        if (pool.inactiveList.Contains(go))
        {
            return true;
        }
        if (!recycle.OnRecycle())
        {
            pool.activeList.Remove(go);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Destroys the free instances of every pool that is not cached; without force only of the
    /// pools that have nothing in use. Pools left empty are dropped.
    /// </summary>
    public void RemoveAllUnUsedGameObjects(bool force)
    {
        _removed.Clear();
        foreach (KeyValuePair<string, GameObjectPool> p in _pools)
        {
            GameObjectPool pool = p.Value;
            pool.activeList.RemoveAll(go => go == null);
            if (_cached.Contains(p.Key) || (!force && pool.activeList.Count > 0))
            {
                continue;
            }
            DestroyFree(pool);
            if (pool.activeList.Count == 0)
            {
                _removed.Add(p.Key);
            }
        }
        for (int i = 0; i < _removed.Count; ++i)
        {
            _pools.Remove(_removed[i]);
            _poolTypes.Remove(_removed[i]);
        }
    }

    /// <summary>
    /// Drops the pools of type t whose path starts with pathPrefix: free instances are destroyed,
    /// instances in use leave the pool (they are destroyed when unloaded).
    /// </summary>
    public void ClearPoolData(GameObjectType t, string pathPrefix)
    {
        _removed.Clear();
        foreach (KeyValuePair<string, GameObjectPool> p in _pools)
        {
            if (_poolTypes[p.Key] != t || !p.Key.StartsWith(pathPrefix))
            {
                continue;
            }
            DestroyFree(p.Value);
            for (int i = 0; i < p.Value.activeList.Count; ++i)
            {
                GameObject go = p.Value.activeList[i];
                if (go != null)
                {
                    go.GetComponent<IRecycle>().Pool = null;
                }
            }
            _removed.Add(p.Key);
        }
        for (int i = 0; i < _removed.Count; ++i)
        {
            _pools.Remove(_removed[i]);
            _poolTypes.Remove(_removed[i]);
            _cached.Remove(_removed[i]);
        }
    }

    private static void DestroyFree(GameObjectPool pool)
    {
        for (int i = 0; i < pool.inactiveList.Count; ++i)
        {
            if (pool.inactiveList[i] != null)
            {
                Destroy(pool.inactiveList[i]);
            }
        }
        pool.inactiveList.Clear();
    }
}
