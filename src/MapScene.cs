/*
 * Builds a static map from an XML description. The root element configures a LightingSetttings
 * component added to the parent object. Each child element becomes a GameObject, either
 * instantiated from an asset or created empty as a group whose own children are built recursively.
 * LoadBaseScene works synchronously and remembers the root's lightMapName, which LoadBakeInfo then
 * uses to load lightmap data. LoadBaseSceneAsync loads lightmaps first, spreads the top-level
 * elements over frames, and finally static-batches the result.
 */
using System.Security;
using System.Security.Policy;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using GalvaTra;

public  class MapScene:UnitySingletonVisible<MapScene>
{
    private string _LightMapName;

    public GameObject BaseSceneRoot;

    public MapScene()
    {
    }

    void Load(GameObject parent, SecurityElement element)
    {
        GameObject gameObject = null;
        // A node with an asset is a prefab instance whose child elements patch lightmap data on
        // renderers inside it; they are never built as objects, and the recursion check below
        // keeps that so.
        if (element.Attributes.ContainsKey("asset"))
        {
            string path = element.Attribute("asset");
            gameObject = UnityAllSceneSingleton<MemoryDataManager>.Instance.LoadGameObject(path, Vector3.zero);
            if (gameObject == null)
            {
                // A failed asset load drops this node and its whole subtree.
                return;
            }
            if (element.Children == null)
            {
            }
            else
            {
                for (int i = 0; i < element.Children.Count; i++)
                {
                    
                    SecurityElement root = element.Children[i] as SecurityElement;
                    string name = root.Attribute("name");
                    // Names are looked up anywhere under the instance; unmatched names and objects
                    // without a Renderer are skipped silently.
                    Transform trans = HelperTool.FindChild(name, gameObject.transform);
                    if (trans == null)
                    {
                        continue;
                    }
                    Renderer renderer = trans.GetComponent<Renderer>();
                    if (!renderer)
                    {
                        continue;
                    }
                    renderer.lightmapIndex = int.Parse(root.Attribute("lightmapIndex"));
                    renderer.lightmapScaleOffset = StringParser.ParseVector4(root.Attribute("lightmapScaleOffset"));
                }
            }
        }
       
       	else
        {
            gameObject = new GameObject();
        }
        
        gameObject.name = element.Attribute("name");
        // Position and rotation are set while unparented, and assigning Transform.parent keeps the
        // world pose, so the XML position and rotation act as world values.
        gameObject.transform.position = StringParser.ParseVector3(element.Attribute("position"));
        gameObject.transform.rotation = StringParser.ParseQuaternion(element.Attribute("rotation"));
        gameObject.transform.localScale = StringParser.ParseVector3(element.Attribute("scale"));
        if (parent == null)
        {
            gameObject.transform.parent = null;
        }
        else
        {
            gameObject.transform.parent = parent.transform;
        }
        if (element.Children != null && element.Children.Count > 0 && !element.Attributes.ContainsKey("asset"))
        {
            for (int i = 0; i < element.Children.Count; i++)
            {
                Load(gameObject, element.Children[i] as SecurityElement);
            }
        }
    }

    public IEnumerator LoadBaseSceneAsync(string sceneName, GameObject gameObject=null)
    {
        string lightMapPath = ConstTable.SceneLightmapPath + sceneName + ".asset";

        LightMapAsset lightMap = UnityAllSceneSingleton<ResourcesManager>.Instance.GetAsset<LightMapAsset>(lightMapPath);
        if (lightMap == null)
        {
            Debug.Log("No lightMap Data found" + lightMapPath);
        }
        else
        {
            LightMapUtility.LoadLightMapInfo(lightMap);
        }
        yield return null;

        // Without a given parent the map is built under BaseSceneRoot.
        GameObject parentObj = gameObject != null ? gameObject : BaseSceneRoot;
        string path = ConstTable.SceneMapsPath + sceneName + ".xml";
        // A missing map file skips lighting and objects, but parentObj is still batched.
        byte[] data= UnityAllSceneSingleton<ResourcesManager>.Instance.GetFileData(path);
        if (data != null)
        {
            SecurityElement elementData = MiniXmlParser.Instance.ParseXml(data);
        LightingSetttings ls = parentObj.AddComponent<LightingSetttings>();
        ls.Load(elementData);

            for (int i = 0; i < elementData.Children.Count; i++)
            {
                Load(parentObj, elementData.Children[i] as SecurityElement);
                // One frame per top-level element: 30 top-level nodes take about 30 frames, while
                // a large group still builds in a single frame.
                yield return null;
            }
        }
        // Static batching merges the static renderers built under parentObj, so those objects
        // should stay in place afterwards.
        StaticBatchingUtility.Combine(parentObj);
        yield return null;
    }

    public void LoadBakeInfo(string sceneName = "")
    {
        // An empty name falls back to the name saved by LoadBaseScene, and with neither set
        // nothing is loaded.
        if (sceneName == string.Empty)
        {
            if (_LightMapName == null || _LightMapName == string.Empty)
            {
                return;
            }
        }
        if (sceneName == string.Empty)
        {
            sceneName = _LightMapName;
        }
        string lightMapPath = ConstTable.SceneLightmapPath + sceneName + ".asset";
        LightMapAsset lightMap = UnityAllSceneSingleton<ResourcesManager>.Instance.GetAsset<LightMapAsset>(lightMapPath);
        if (lightMap == null)
        {
            Debug.Log("No lightMap Data found" + lightMapPath);
        }
        else
        {
            LightMapUtility.LoadLightMapInfo(lightMap);
        }
    }
    /// <summary>
    /// Clearing _LightMapName first means that a missing map file, or one without lightMapName,
    /// makes the closing LoadBakeInfo do nothing instead of reloading the previous scene's
    /// lightmaps.
    /// </summary>
    public void LoadBaseScene(string sceneName, GameObject gameObject=null)
    {
        //加载灯光贴图和数据
        _LightMapName = null;

        GameObject parentObj = gameObject != null ? gameObject : BaseSceneRoot;

        string path = ConstTable.SceneMapsPath + sceneName + ".xml";
        byte[] data = UnityAllSceneSingleton<ResourcesManager>.Instance.GetFileData(path);
        if (data != null)
        {
            SecurityElement elementData = MiniXmlParser.Instance.ParseXml(data);
            LightingSetttings ls = parentObj.AddComponent<LightingSetttings>();
            ls.Load(elementData);
            _LightMapName = elementData.Attribute("lightMapName");
            for (int i = 0; i < elementData.Children.Count; i++)
            {
                Load(parentObj, elementData.Children[i] as SecurityElement);
            }
        }

        LoadBakeInfo(string.Empty);
    }
}
