/*
 * Reads the lightmap index and scale-offset of each child node into a list during Awake, then
 * destroys those child objects. The constructor sets a static Instance, and GetLightMapData
 * returns entries from the list by position.
 */
using UnityEngine;
using System.Collections.Generic;

public class LightMapData
{
    public int index;
    public Vector4 offset;
}

public class LightMapSaver : MonoBehaviour
{
    public static LightMapSaver Instance;
    List<LightMapData> dataList = new List<LightMapData>();

    /// <summary>
    /// Each constructed LightMapSaver overwrites Instance, so the one constructed last is the one
    /// Instance refers to.
    /// </summary>
    public LightMapSaver()
    {
        Instance = this;
    }

    void Awake()
    {
        // already inited
        if (dataList.Count > 0)
            return;
        
        for (int i = 0, imax = transform.childCount; i < imax; i++)
        {
            // Children are found by the names "node0" up to "node(childCount-1)", not by their
            // sibling order.
            Transform child = transform.FindChild("node" + i);
            MeshRenderer renderer = child.GetComponent<MeshRenderer>();
            LightMapData data = new LightMapData();
            // A node without a MeshRenderer adds nothing, so later entries move down: if node1 has
            // no renderer, node2's data sits at index 1.
            if (renderer)
            {
                data.index = renderer.lightmapIndex;
                data.offset = renderer.lightmapScaleOffset;

                // Appending keeps order: with node0..node2 all having renderers,
                // node0 ends up at index 0.
                dataList.Add(data);
            }
            // 美术说删掉，不然会很麻烦
            DestroyObject(child.gameObject);
        }
    }

    void Start()
    {

    }

    public LightMapData GetLightMapData(int index)
    {
        // The index is a list position, not a node number. An index outside the list throws
        // ArgumentOutOfRangeException.
        return dataList[index];
    }
}
