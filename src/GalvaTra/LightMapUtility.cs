/*
 * Copies the scene's lightmap textures into a LightMapAsset and restores them from one. Slot order
 * is kept, so each index maps back to the same lightmap.
 */
using UnityEngine;

namespace GalvaTra
{
    public class LightMapUtility
    {
        //场景保存的图集信息不一致，经常会导致场景无法显示
        public static LightMapAsset SaveLightMapInfo()
        {
            // Returns null when the scene has no lightmaps, so nothing is saved.
            int count = LightmapSettings.lightmaps.Length;
            if (count == 0)
            {
                return null;
            }
            LightMapAsset lightMapAsset = ScriptableObject.CreateInstance<LightMapAsset>();
            lightMapAsset.lightmapFar = new Texture2D[count];
            lightMapAsset.lightmapNear = new Texture2D[count];
            //save
            for (int i = 0; i < count; i++)
            {
                lightMapAsset.lightmapFar[i] = LightmapSettings.lightmaps[i].lightmapFar;
                lightMapAsset.lightmapNear[i] = LightmapSettings.lightmaps[i].lightmapNear;
            }
            return lightMapAsset;
        }
        /// <summary>
        /// A null asset leaves the scene unchanged. Otherwise the whole lightmap array is replaced
        /// and sized by lightmapFar, so lightmapNear must be at least that long.
        /// </summary>
        public static void LoadLightMapInfo(LightMapAsset lightmapAsset)
        {
            if (lightmapAsset == null)
            {
                return;
            }
            int count = lightmapAsset.lightmapFar.Length;
            LightmapData[] lightmapDatas = new LightmapData[count];

            for (int i = 0; i < count; i++)
            {
                LightmapData lightmapData = new LightmapData();
                lightmapData.lightmapFar = lightmapAsset.lightmapFar[i];
                lightmapData.lightmapNear = lightmapAsset.lightmapNear[i];//对二者同时有效
                lightmapDatas[i] = lightmapData;
            }
            LightmapSettings.lightmaps = lightmapDatas;
        }
    }
}
