/*
 * Wraps one asset bundle loaded from a file path, caches the assets taken from it by name, and
 * records the GameObjects that use it. The constructor loads the bundle; LoadAsset and LoadAll
 * fill AssetbundleContents, which LoadAsset checks before touching the bundle. Unload empties the
 * cache and releases the bundle, after which LoadAsset logs an error and returns null. CanBeUnload
 * reports whether every object registered through AddRelatedGameObjects has since been destroyed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GalvaTra;

public class AssetBundleData
{
    /// <summary>
    /// Created on the first AddRelatedGameObjects call; while it is still null, CanBeUnload returns
    /// false, so a bundle nobody registered for is never reported unloadable.
    /// </summary>
    public List<GameObject> _GameObjects;
    /// <summary>
    /// 这个字段很关键 记录目标包是不是被依赖包 在进行gc的时候 必须要 和它依赖的所有包一起进行释放
    /// </summary>
    public bool IsBaseDependicy;
    /// <summary>
    /// 该路径对应的已加载ab包
    /// </summary>
    private AssetBundle AssetbundleFile;
  
    private string _path = String.Empty;
    public Dictionary<string, UnityEngine.Object> AssetbundleContents;
    public AssetBundleData(string path)
    {
        _path = path;
        AssetbundleFile = AssetBundle.CreateFromFile(_path);
        AssetbundleContents = new Dictionary<string, UnityEngine.Object>();
    }

    /// <summary>
    /// 保存目标对象调用该路径对应ab的记录
    /// </summary>
    /// <param name="ga"></param>
    public void AddRelatedGameObjects(GameObject ga)
    {
        if (_GameObjects == null)
        {
            _GameObjects = new List<GameObject>();
        }
        _GameObjects.Add(ga);
    }

    /// <summary>
    /// 判断当前ab包是否可以进行卸载 
    /// </summary>
    /// <returns></returns>
    public bool CanBeUnload()
    {
        if (_GameObjects == null)
        {
            return false;
        }
        for (int i = 0; i < _GameObjects.Count; i++)
        {
            // Unity's overloaded != treats destroyed objects as null, so only live users block
            // unloading; e.g. two registered objects, one destroyed and one alive, give false.
            if (_GameObjects[i] != null)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 从ab包中加载资源
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="path"></param>
    /// <returns></returns>
    public T LoadAsset<T>(string path) where T : UnityEngine.Object
    {
        // LoadAll stores its keys lowercased, so its entries are hit here only when path is lower
        // case.
        if (AssetbundleContents != null && AssetbundleContents.ContainsKey(path))
        {
            if (AssetbundleContents[path] != null)
            {
                UnityEngine.Object co = AssetbundleContents[path];
                T t = co as T;
                // A cached asset of another type yields null after the log, without a fresh load
                // from the bundle.
                if (t == null)
                {
                    UnityAllSceneSingleton<DebugInfo>.Instance.Log("Invalid AssetBundleFile in path " + path, DebugInfo.LogLevel.Error);
                }
                return t;
            }
            else
            {
                // Dropping the null entry lets the Add below store the reloaded asset under the
                // same key without a duplicate-key exception.
                AssetbundleContents.Remove(path);
            }

        }
        if (AssetbundleFile == null)
        {
            UnityAllSceneSingleton<DebugInfo>.Instance.Log("Invalid AssetBundleFile in path " + path, DebugInfo.LogLevel.Error);
            return null;
        }
        T rtn = AssetbundleFile.LoadAsset<T>(path);
        if (rtn == null)
        {
            UnityAllSceneSingleton<DebugInfo>.Instance.Log("Cannot load data from assetbundle " + path + " file:" + path, DebugInfo.LogLevel.Error);
        }
        if (AssetbundleContents != null)
        {
            // The result is cached even when null, so the next call for this path removes it and
            // tries the bundle again.
            AssetbundleContents.Add(path, rtn);
        }
        return rtn;
    }

    /// <summary>
    /// 从ab包中将加载资源 
    /// </summary>
    public void LoadAll()
    {
        if (AssetbundleFile != null)
        {
            string[] names = AssetbundleFile.GetAllAssetNames();
            for (int i = 0; i < names.Length; i++)
            {
                if (AssetbundleContents == null)
                {
                    AssetbundleContents = new Dictionary<string, UnityEngine.Object>();
                }
                string fname = names[i].ToLower();
                if (AssetbundleContents.ContainsKey(fname) == false)
                {
                    // Each name is loaded on its own so sub-assets cannot shift the pairing.
                    AssetbundleContents.Add(fname, AssetbundleFile.LoadAsset(names[i]));
                }
            }
        }
    }

    /// <summary>
    /// 进行卸载 传入参数是 在该文件中存在的 正处在被实例化的对象时 是否要将该对象进行卸载
    /// </summary>
    /// <param name="clearAll"></param>
    public void Unload(bool clearAll = true)
    {
        if (AssetbundleContents != null)
        {
            AssetbundleContents.Clear();

            AssetbundleContents = null;
        }
        if (AssetbundleFile == null)
        {
            return;
        }
        // clearAll goes straight to AssetBundle.Unload: true also destroys objects already loaded
        // from the bundle, false keeps them alive and frees only the bundle data.
        AssetbundleFile.Unload(clearAll);

        // Clearing the handle makes a second Unload return early and makes later LoadAsset calls
        // log and return null.
        AssetbundleFile = null;
    }
}
