using System.Collections.Generic;
using UnityEngine;
using GalvaTra;

/// <summary>
/// Named groups of objects whose meshes are drawn together (the battle scenes' "ShipOutlines" and
/// "ShipShadows"). A group lives from CreateMeshGroup to RemoveMeshGroup.
/// </summary>
public class MeshCombineManager : UnityAllSceneSingleton<MeshCombineManager>
{
    private Dictionary<string, List<GameObject>> _groups = new Dictionary<string, List<GameObject>>();

    /// <summary>
    /// Starts an empty group; an existing group of that name is emptied.
    /// </summary>
    public void CreateMeshGroup(string group)
    {
        _groups[group] = new List<GameObject>();
    }

    public void RemoveMeshGroup(string group)
    {
        _groups.Remove(group);
    }

    /// <summary>
    /// Takes go out of the group (a dead unit's outline or shadow); unknown groups or objects are
    /// ignored.
    /// </summary>
    public void RemoveGameObject(string group, GameObject go)
    {
        List<GameObject> members;
        if (_groups.TryGetValue(group, out members))
        {
            members.Remove(go);
        }
    }
}
