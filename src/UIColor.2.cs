using UnityEngine;
using UnityEngine.UI;

#if ENABLE_TEXT_MESH_PRO
using TMPro;
#endif

[AddComponentMenu("UI/Color")]
public class UIColor : MonoBehaviour
{
    public enum eEffectType {
        /// <summary>
        /// 不变灰
        /// </summary>
        None,

        /// <summary>
        /// 亮
        /// </summary>
        Light,

        /// <summary>
        /// 暗
        /// </summary>
        Dark,

        /// <summary>
        /// 灰
        /// </summary>
        Gray
    }

    public eEffectType EffectType = eEffectType.None;

}
