/*
 * Shows a full-screen black loading overlay. Awake builds a UI prefab, stretches its images to the
 * screen, shows the scene manager's texture and fades the group in over 0.3 s. A coroutine checks
 * every 0.1 s until loading is over and the fade-in has ended, then hides the texture and fades
 * out over 0.1 s before destroying this object.
 */
using UnityEngine;
using System.Collections;
using GalvaTra;
using UnityEngine.UI;
using DG.Tweening;

public class BlackLoading : SceneBase
{
    private RawImage _Background;
    private GameObject _LoadingControl;
    private CanvasGroup _CanvasGroup;
    /// <summary>
    /// Becomes 1 when the fade-in completes; LoadingCallBack waits for it.
    /// </summary>
    private int _AniOver = 0;
    public BlackLoading()
    {
        ID = SceneID.Black;
    }
    /// <summary>
    /// Does nothing, so outside SetActive calls do not hide the overlay.
    /// </summary>
    public override void SetActive(bool flag)
    {
    }

    void Awake()
    {
        _LoadingControl = ResourcesManager.Instance.GetGameObject(gameObject, "2D/Gui/UIBlackLoading.prefab");
        CanvasScaler scaler = _LoadingControl.transform.GetComponent<CanvasScaler>();
        if (scaler != null)
        {
            scaler.matchWidthOrHeight = 1.0f;
            scaler.screenMatchMode = CanvasScaler.ScreenMatchMode.MatchWidthOrHeight;
            // With the reference size equal to the screen and height matching, the canvas keeps a
            // scale of 1.
            scaler.referenceResolution = new Vector2(Screen.width, Screen.height);
        }

        _Background = _LoadingControl.GetComponentInChildren<RawImage>();
        _Background.texture = SceneManager.Instance.SceneTexture;
        _Background.rectTransform.sizeDelta = new Vector2(Screen.width, Screen.height);
        Image bg = _LoadingControl.GetComponentInChildren<Image>();
        bg.rectTransform.sizeDelta = new Vector2(Screen.width, Screen.height);
        Canvas can = _LoadingControl.GetComponent<Canvas>();
        if (can != null)
        {
            // Sort order 100 draws the overlay above canvases with lower orders.
            can.sortingOrder = 100;
        }
        DontDestroyOnLoad();

        float alpha = 0f;
        _CanvasGroup = _LoadingControl.GetComponentInChildren<CanvasGroup>();
        _CanvasGroup.alpha = alpha;
        if (_CanvasGroup)
        {
            DOTween.To(v => _CanvasGroup.alpha = v, alpha, 1f, 0.3f).OnComplete(() =>
            {
                _AniOver = 1;
            });
        }

        StartCoroutine(LoadingCallBack());
    }

    IEnumerator LoadingCallBack()
    {
        while (!SceneManager.Instance.LoadingOver || _AniOver < 1)
        {
            yield return new WaitForSeconds(0.1f);
        }
        _Background.gameObject.SetActive(false);

        if (_CanvasGroup)
        {
            DOTween.To(v => _CanvasGroup.alpha = v, 1f, 0f, 0.1f).OnComplete(() =>
            {
                DestroyObject(gameObject);
            });
        }

        yield return null;
    }
}
