using System.Collections.Generic;
using System.Security;
using UnityEngine;
using GalvaTra;

/// <summary>
/// Builds the sea: the home random-area tiles, the fixed battle maps and the common layer, from
/// the prefabs named in Data/Config/MapConfig.xml:
///   &lt;MapConfig&gt;
///     &lt;MapSet name="normal"&gt;
///       &lt;Common prefab="Prefabs/Scene/Map/common.prefab"/&gt;
///       &lt;Area type="0" prefab="Prefabs/Scene/Map/area_0.prefab"/&gt;   one per AreaType value
///       &lt;Map id="0" prefab="Prefabs/Scene/Map/map_0.prefab"/&gt;       id 0 is the default battle map
///     &lt;/MapSet&gt;
///   &lt;/MapConfig&gt;
/// Random areas follow the CommonConfigManager.RandomAreaTypes queue in turn, from its start
/// after each Clear, so the first layer has type RandomAreaTypes[0] as the scenes expect.
/// </summary>
public class MapManager : UnityAllSceneSingleton<MapManager>
{
    private class MapSet
    {
        public string common;
        public Dictionary<int, string> areas = new Dictionary<int, string>();
        public Dictionary<uint, string> maps = new Dictionary<uint, string>();
    }

    private Dictionary<string, MapSet> _sets = new Dictionary<string, MapSet>();
    private MapSet _current = new MapSet();
    private List<GameObject> _created = new List<GameObject>();
    private int _areaIndex;

    public void Load(string xmlPath)
    {
        _sets.Clear();
        byte[] data = ResourcesManager.Instance.GetFileData(xmlPath);
        if (data == null)
        {
            return;
        }
        SecurityElement root = MiniXmlParser.Instance.ParseXml(data);
        if (root.Children == null)
        {
            return;
        }
        foreach (SecurityElement setElem in root.Children)
        {
            if (setElem.Tag != "MapSet" || setElem.Children == null)
            {
                continue;
            }
            MapSet set = new MapSet();
            foreach (SecurityElement elem in setElem.Children)
            {
                string prefab = elem.Attribute("prefab");
                if (elem.Tag == "Common")
                {
                    set.common = prefab;
                }
                else if (elem.Tag == "Area")
                {
                    set.areas[int.Parse(elem.Attribute("type"))] = prefab;
                }
                else if (elem.Tag == "Map")
                {
                    set.maps[uint.Parse(elem.Attribute("id"))] = prefab;
                }
            }
            _sets[setElem.Attribute("name")] = set;
        }
    }

    /// <summary>
    /// Makes the named set current and loads its prefab assets ahead of the first map.
    /// </summary>
    public void LoadMapPrefabs(string set)
    {
        if (!_sets.TryGetValue(set, out _current))
        {
            _current = new MapSet();
            return;
        }
        List<string> prefabs = new List<string>(_current.areas.Values);
        prefabs.AddRange(_current.maps.Values);
        prefabs.Add(_current.common);
        foreach (string prefab in prefabs)
        {
            if (!string.IsNullOrEmpty(prefab))
            {
                ResourcesManager.Instance.LoadAsset<GameObject>(prefab);
            }
        }
    }

    public GameObject CreateAttackMap(Transform parent = null)
    {
        return CreateAttackMap(0, parent);
    }

    /// <summary>
    /// An id with no map of its own gets the default map (id 0).
    /// </summary>
    public GameObject CreateAttackMap(uint mapId, Transform parent = null)
    {
        string prefab;
        if (!_current.maps.TryGetValue(mapId, out prefab))
        {
            _current.maps.TryGetValue(0, out prefab);
        }
        return CreateMap(prefab, parent, "AttackMap");
    }

    /// <summary>
    /// The next area of the RandomAreaTypes queue (Shallow when it is empty); step is how far the
    /// queue advances.
    /// </summary>
    public GameObject CreateMapWithRandomArea(Transform parent = null, int step = 1)
    {
        List<AreaType> queue = CommonConfigManager.Instance != null ? CommonConfigManager.Instance.RandomAreaTypes : null;
        AreaType type = AreaType.Shallow;
        if (queue != null && queue.Count > 0)
        {
            type = queue[_areaIndex % queue.Count];
            _areaIndex += step;
        }
        string prefab;
        _current.areas.TryGetValue((int)type, out prefab);
        return CreateMap(prefab, parent, "AreaMap");
    }

    /// <summary>
    /// The common layer lasts as long as the scene that made it (HomeScene makes it in OnInit,
    /// before its load's Clear), so Clear leaves it.
    /// </summary>
    public GameObject CreateMapCommonLayer()
    {
        GameObject go = CreateMap(_current.common, null, "CommonLayer");
        _created.Remove(go);
        return go;
    }

    /// <summary>
    /// Destroys the maps made so far and restarts the random-area queue.
    /// </summary>
    public void Clear()
    {
        for (int i = 0; i < _created.Count; ++i)
        {
            if (_created[i] != null)
            {
                Destroy(_created[i]);
            }
        }
        _created.Clear();
        _areaIndex = 0;
    }

    /// <summary>
    /// A missing prefab gives an empty object, so callers always get a layer.
    /// </summary>
    private GameObject CreateMap(string prefab, Transform parent, string name)
    {
        GameObject go = string.IsNullOrEmpty(prefab) ? null : ResourcesManager.Instance.LoadGameObject(prefab);
        if (go == null)
        {
            go = new GameObject(name);
        }
        if (parent != null)
        {
            HelperTool.ChangeParentAtOrigin(go, parent.gameObject);
        }
        // Scenes destroy their scrolled-out layers themselves.
        _created.RemoveAll(map => map == null);
        _created.Add(go);
        return go;
    }
}
