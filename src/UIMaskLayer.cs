/*
 * Sizes its RectTransform to a 1024x768 reference frame, widened or heightened to match the
 * screen's aspect ratio, then centres it at unit scale. It runs once in Start, so later resolution
 * changes are not followed.
 */
using UnityEngine;
using UnityEngine.UI;
using GalvaTra;

public class UIMaskLayer : MonoBehaviour
{
    void Start()
    {
        int screenWidth = Screen.width;
        int screenHeight = Screen.height;

        int uiWidth = 1024;
        int uiHeight = 768;

        float uiRatio = (float)uiWidth / (float)uiHeight;
        float screenRatio = (float)screenWidth / (float)screenHeight;

        // On a 1920x1080 screen the ratio 1.78 exceeds 1.33, so width becomes floor(768 * 1.78) =
        // 1365 while height stays 768.
        if (uiRatio < screenRatio)
        {
            // UI画布太窄（宽度不足）
            // 增加宽度
            uiWidth = Mathf.FloorToInt(uiHeight * screenRatio);
        }
        else if (uiRatio > screenRatio)
        {
            // UI画布太宽（高度不足）
            // 增加高度
            uiHeight = Mathf.FloorToInt(uiWidth / screenRatio);
        }

        RectTransform thisRect = transform as RectTransform;

        if (thisRect != null)
        {
            // 设置尺寸
            thisRect.sizeDelta = new Vector2(uiWidth, uiHeight);
            thisRect.anchoredPosition = Vector2.zero;
            thisRect.localScale = Vector3.one;
        }
    }
}
