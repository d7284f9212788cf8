using System.Collections.Generic;
using UnityEngine;
using GalvaTra;

/// <summary>
/// The shared fallback material of each MaterialType (Common/Materials/Shared/&lt;type name&gt;.mat,
/// used when a prefab's ObjectMaterialList has none) and the cache of tinted cannon materials,
/// one per prefab and CannonMaterial.
/// </summary>
public class MaterialManager : UnityAllSceneSingleton<MaterialManager>
{
    private const string SharedMaterialPath = "Common/Materials/Shared/{0}.mat";

    private Material[] _materials = new Material[(int)MaterialType.MaxMaterialCount];
    private Dictionary<string, Dictionary<CannonMaterial, Material>> _cannonMaterials = new Dictionary<string, Dictionary<CannonMaterial, Material>>();

    public void Load()
    {
        for (int i = 0; i < (int)MaterialType.None; ++i)
        {
            _materials[i] = ResourcesManager.Instance.LoadAsset<Material>(string.Format(SharedMaterialPath, (MaterialType)i));
        }
    }

    /// <summary>
    /// null for None, MaxMaterialCount and types whose material is missing.
    /// </summary>
    public Material GetMaterialByMaterialType(MaterialType type)
    {
        int index = (int)type;
        return index >= 0 && index < _materials.Length ? _materials[index] : null;
    }

    /// <summary>
    /// A copy of key.BaseMaterial with the mask colours set (_MaskColor, _MaskColor2), made once
    /// per prefab and key.
    /// </summary>
    public Material GetCannonMaterial(string prefab, CannonMaterial key)
    {
        if (key.BaseMaterial == null)
        {
            return null;
        }
        Dictionary<CannonMaterial, Material> cache;
        if (!_cannonMaterials.TryGetValue(prefab, out cache))
        {
            cache = new Dictionary<CannonMaterial, Material>();
            _cannonMaterials[prefab] = cache;
        }
        Material material;
        if (!cache.TryGetValue(key, out material) || material == null)
        {
            material = new Material(key.BaseMaterial);
            material.SetColor("_MaskColor", key.MaskColor);
            material.SetColor("_MaskColor2", key.MaskColor2);
            cache[key] = material;
        }
        return material;
    }

    /// <summary>
    /// Forgets the tinted materials; renderers may still use them, so they are not destroyed
    /// (Resources.UnloadUnusedAssets frees the unused ones).
    /// </summary>
    public void CleanCannonMaterials()
    {
        _cannonMaterials.Clear();
    }
}
