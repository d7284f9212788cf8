using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A model's own materials, indexed by (int)MaterialType; empty slots fall back to MaterialManager.
/// </summary>
public class ObjectMaterialList : MonoBehaviour
{
    public List<Material> Materials = new List<Material>();
}
