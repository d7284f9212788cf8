/*
 * Draws a horizontal fill bar whose 0–1 Value is stored as an integer target out of MaxValue
 * (1000), then either snapped to at once or, when aniTime is above zero, stepped toward by Update.
 * The Value setter clamps, computes the target _curValue and calls updateProgress; the
 * ProgressValue setter clamps the displayed position and redraws through setProgress. Awake
 * records the front image's offset and height as fractions of this bar's rect, and UpdateProgress
 * uses them in play mode so the fill scales with the bar. The animated front image is shown only
 * while the displayed position lags the target, and mComplete fires when an animated step reaches
 * it.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[ExecuteInEditMode]
public class ProgressBar : UIBehaviour
{
    [SerializeField]
    [Range(0, 1)]
    private float _value;
    [SerializeField]
    private Image _backImage;
    [SerializeField]
    private Image _frontImage;
    [SerializeField]
    private Image _aniFrontImage;

    public float aniTime;  //动画需要的时间

    public float Value
    {
        get
        {
            return _value;
        }
        set
        {
            // Example: Value = 0.25 gives _curValue 250; with aniTime 0 the display jumps to 250
            // here, otherwise Update walks ProgressValue to 250.
            _value = Mathf.Clamp(value, 0, 1);
            _curValue = (int)(_value * _maxValue);
            updateProgress();
        }
    }

    public float ValueNoAnim
    {
        set
        {
            // Zeroing aniTime makes updateProgress snap the display to the new target; the saved
            // time is put back so later Value sets still animate.
            float t = aniTime;
            aniTime = 0;
            Value = value;
            aniTime = t;
        }
    }

    private int _maxValue = 1000;
    public int MaxValue
    {
        get
        {
            return _maxValue;
        }
    }

    /// <summary>
    /// Fractions of this bar's rect set in Awake: the front image's anchored x over the width, and
    /// its sizeDelta.y over the height.
    /// </summary>
    private float xPaddingPer;
    private float yPaddingPer;

    //进度条应移动到的位置
    private int _curValue;

    //进度条目前移动到的位置
    private int _ProgressValue;
    public int ProgressValue
    {
        get
        {
            return _ProgressValue;
        }
        set
        {
            _ProgressValue = Mathf.Clamp(value, 0, _maxValue);

            setProgress();
        }
    }

    public UnityEvent mComplete = new UnityEvent();

    protected override void Awake()
    {
        // Needs _frontImage assigned, and reads its layout before any redraw so the ratios come
        // from the authored layout rather than a resized one.
        var sizeDelta = _frontImage.rectTransform.sizeDelta;

        var pos = _frontImage.rectTransform.anchoredPosition;

        var rectSize = transform.rectTransform().rect.size;

        xPaddingPer = pos.x / rectSize.x;
        yPaddingPer = sizeDelta.y / rectSize.y;

        updateProgress();

        base.Awake();
    }

    void Update()
    {
        if (aniTime > 0 && ProgressValue != _curValue)
        {
            // Example: fixedDeltaTime 0.02 and aniTime 0.5 give ceil(0.04 × 1000) = 40 units per
            // Update, so a full sweep takes 25 Updates whatever the real frame time is.
            var Spacing = Mathf.Ceil(Time.fixedDeltaTime / aniTime * _maxValue);
            ProgressValue = (int)Mathf.MoveTowards(ProgressValue, _curValue, Spacing);

            // mComplete fires only on this animated path; instant sets made through updateProgress
            // never invoke it.
            if (ProgressValue == _curValue)
            {
                mComplete.Invoke();
            }
        }
    }

    public Image BackImage
    {
        get { return _backImage; }
        set
        {
            _backImage = value;
            ResetTransform(_backImage);
            updateProgress();
        }
    }

    public Image FrontImage
    {
        get { return _frontImage; }
        set
        {
            _frontImage = value;
            ResetTransform(_frontImage);
            updateProgress();
        }
    }

    public Image AniFrontImage
    {
        get { return _aniFrontImage; }
        set
        {
            _aniFrontImage = value;
            ResetTransform(_aniFrontImage);
            updateProgress();
        }
    }

    /// <summary>
    /// Stretches the image over the whole parent with a left-middle pivot and zero offsets, so the
    /// sizeDelta math in UpdateProgress starts from the full rect.
    /// </summary>
    private void ResetTransform(Image image)
    {
        if (image)
        {
            image.rectTransform.anchorMin = new Vector2(0, 0);
            image.rectTransform.anchorMax = new Vector2(1, 1);
            image.rectTransform.pivot = new Vector2(0, 0.5f);
            image.rectTransform.anchoredPosition = Vector2.zero;
            image.rectTransform.sizeDelta = Vector2.zero;
            //恢复缩放
            image.rectTransform.localScale = Vector3.one;
        }
    }

    void UpdateProgress(Image img)
    {
        if (img != null)
        {
            Vector2 rightSize = img.rectTransform.sizeDelta;
            Vector2 pos = img.rectTransform.anchoredPosition;

            Rect rt = transform.rectTransform().rect;
            // In play mode the x offset and height are rebuilt from the Awake ratios; in the
            // editor the current anchored x is reused and the height is left alone.
            if (Application.isPlaying)
            {
                pos.x = xPaddingPer * rt.size.x;
                float padding = pos.x * 2;
                img.rectTransform.anchoredPosition = pos;
                // Negative sizeDelta shrinks the stretched image. Example: width 200, anchored x 5
                // (padding 10), progress 500: -10 + (10 - 200) × 0.5 = -105, leaving 95 wide; at
                // 1000 it is -10 (190 wide), at 0 it is -200 (zero width).
                rightSize.x = -padding + (padding - rt.width) * (1 - ((float)_ProgressValue / _maxValue));
                rightSize.y = rt.size.y * yPaddingPer;
            }
            else
            {
                float padding = pos.x * 2;
                rightSize.x = -padding + (padding - rt.width) * (1 - ((float)_ProgressValue / _maxValue));
            }
            img.rectTransform.sizeDelta = rightSize;
        }
    }

    void updateProgress()
    {
        // Only an aniTime of exactly zero snaps the display; any other value leaves the catch-up
        // to Update.
        if (aniTime == 0)
            ProgressValue = _curValue;
    }

    void setProgress()
    {
        // Both images are sized from the same displayed value; the animated one is active only
        // while that value differs from the target.
        if (_aniFrontImage != null)
        {
            if (ProgressValue != _curValue)
            {
                if (!_aniFrontImage.gameObject.activeSelf)
                {
                    _aniFrontImage.gameObject.SetActive(true);
                }
            }
            else
            {
                if (_aniFrontImage.gameObject.activeSelf)
                {
                    _aniFrontImage.gameObject.SetActive(false);
                }
            }

            UpdateProgress(_aniFrontImage);
        }

        if (FrontImage)
        {
            UpdateProgress(_frontImage);
        }
    }
}
