/*
 * Serializable asset storing far and near lightmap textures as parallel arrays.
 */
using UnityEngine;

namespace GalvaTra
{
    [System.Serializable]
    public class LightMapAsset : ScriptableObject
    {
        [SerializeField]
        public Texture2D[] lightmapFar;
        [SerializeField]
        public Texture2D[] lightmapNear;
    }
}
