/*
 * Toggle that flips on pointer down, shows the check or uncheck image, and slides switchImage to
 * one side with a DOTween anchored-x tween. Start hooks the press through UIEventListener; the
 * press is ignored while interactable is false or a slide is running, which _isMove tracks until
 * the tween completes. IsOn reacts only to a real change, and IsOn_NoAni does the same with a
 * zero-length tween. onSwitch is called only from the press path, never from the property setters.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


[ExecuteInEditMode]
public class Switch : UIBehaviour
{
    public delegate void OnSwitchDelegate(bool bOn);

    public OnSwitchDelegate onSwitch;

    public Image checkImage;

    public Image uncheckImage;

    public Image switchImage;

    public float aniTime = 0.1f;

    [SerializeField]
    private bool _isOn = true;

    public bool IsOn
    {
        get
        {
            return _isOn;
        }
        set
        {
            if (value != _isOn)
            {
                _isOn = value;
                OnStateChange();
            }
        }
    }

    public float switchOffset = 5;
    public bool IsOn_NoAni
    {
        set
        {
            if (value != _isOn)
            {
                // enableAni is cleared around the call so the tween duration is zero, then
                // restored so later changes still animate.
                _isOn = value;
                var t = enableAni;
                enableAni = false;
                OnStateChange();
                enableAni = t;
            }
        }
    }
    public bool interactable = true;

    #region 动画控制
    public bool enableAni = true;
    private bool _isMove;
    #endregion

    protected override void Start()
    {
        //点击开始移动滑块
        UIEventListener.Get(gameObject).onDown = (p) =>
        {
            // _isMove stays true until the previous tween's OnComplete, so presses during a slide
            // are dropped.
            if (!_isMove && interactable)
            {
                IsOn = !IsOn;
                if (onSwitch != null)
                {
                    onSwitch(IsOn);
                }
            }
        };
        base.Start();
    }

    private void OnStateChange()
    {
        // Without all three images the state still changes but nothing is shown or moved, and
        // _isMove is left as it was.
        if (switchImage && checkImage && uncheckImage)
        {
            checkImage.gameObject.SetActive(IsOn);
            uncheckImage.gameObject.SetActive(!IsOn);

            float pos = 0;

            // checkImage's width is used as the track width.
            Vector2 parentSize = checkImage.rectTransform().sizeDelta;
            Vector2 switchSize = switchImage.rectTransform().sizeDelta;
            if (IsOn)
            {
                // Example: track 100, offset 5, knob 40 gives 50 - 5 - 20 = 25 when on and -25
                // when off.
                pos = parentSize.x / 2 - switchOffset - switchSize.x / 2;
            }
            else
            {
                pos = -(parentSize.x / 2 - switchOffset - switchSize.x / 2);
            }

            _isMove = true;
            switchImage.rectTransform().DOAnchorPosX(pos, (!enableAni ? 0 : aniTime)).OnComplete(() =>
            {
                _isMove = false;
            });
        }
    }

}
