using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using DG.Tweening;

/// <summary>
/// 进度条
/// </summary>
public class ProgressBar : UIBehaviour
{
    public float aniTime = 3f;
    public UnityEvent mComplete = new UnityEvent();//当进度条加载完成调用事件

    /// <summary>
    /// 当前程度条进度
    /// </summary>
    public float Value
    {
        get { return _value; }
        set
        {
            // Out-of-range targets are ignored entirely, leaving fill and tweens unchanged; 0 and
            // _maxValue themselves are accepted.
            if(value < 0 || value > _maxValue) return;
            //当前进度的反作用力值
            float _backforce = value / _maxValue;
            // The front image jumps straight to the target ratio, e.g. 40 of 100 gives fillAmount
            // 0.4; only _value and _aniValue animate over aniTime seconds.
            _frontImg.fillAmount = _backforce;

            //设置动画
            DOTween.To(()=>_value,x=>_value = x,value,aniTime);
            if (_aniFrontImg != null)
            {
                // mComplete fires only when an animated front image is assigned, once this tween
                // ends.
                DOTween.To(()=>_aniValue,x=>_aniValue = x,value,aniTime).OnComplete(()=>aniComplete());
            };
            StopCoroutine(UpdateImage());
            // The coroutine raises AniFrontImage's fill, if one is assigned, until it reaches the
            // front fill, so a falling value leaves it as it was.
            StartCoroutine(UpdateImage());
        }
    }

    /// <summary>
    /// 当前进度条的预设值（不带动画）
    /// </summary>
    public float ValueNoAnim {
        set {
            // Both values jump together without tweens, so no completion event fires, and the
            // range is not checked here.
            _value = _aniValue = value;
            //当前进度的反作用力值
            float _backforce = value / _maxValue;
            _frontImg.fillAmount = _backforce;
        }
    }

    /// <summary>
    /// 当前进度条的最大值
    /// </summary>
    public float MaxValue
    {
        get { return _maxValue; }
    }

    /// <summary>
    /// 进度条进度值
    /// </summary>
    public int ProgressValue {
        set { 
            _count = value;
            _frontImg.fillAmount = value / _maxValue;
            DOTween.To(()=>_value,x=>_value = x,value,aniTime);
            if (_aniFrontImg != null)
            {
                DOTween.To(()=>_aniValue,x=>_aniValue = x,value,aniTime).OnComplete(()=>aniComplete());
            }
        }
        // Truncates toward zero, so 99.9 reads as 99.
        get { return (int)_value; }
        
    }
    
    /// <summary>
    /// 背景图
    /// </summary>
    public Image BackImage
    {
        get { return _backImg; }
        set { _backImg = value; }
    }

    /// <summary>
    /// 前景图
    /// </summary>
    public Image FrontImage
    {
        get { return _frontImg; }
        set { _frontImg = value; }
    }

    /// <summary>
    /// 过渡前景图
    /// </summary>
    public Image AniFrontImage
    {
        get { return _aniFrontImg; }
        set { _aniFrontImg = value; }
    }

    //当前程度条进度
    private float _value;

    //当前过渡动画进度值
    private float _aniValue;

    //进度条最大值
    private float _maxValue ;

    //进度条背景
    private Image _backImg;

    //进度条前景图
    private Image _frontImg;

    //进度条过渡前景图
    private Image _aniFrontImg;

    /// <summary>
    /// 进度值（加载9次后跳到10%，以设置为10）
    /// </summary>
    private int _count;

    void Awake()
    {
        // Fixed maximum, so every fill is value divided by 100.
        _maxValue = 100;
    }

    //图片更新
    IEnumerator UpdateImage() {
        while (_aniFrontImg != null && _aniFrontImg.fillAmount < _frontImg.fillAmount)
        {
            _aniFrontImg.fillAmount =  _value / _maxValue;
            yield return null;
        }
    }

    //动画完成回调
    void aniComplete() {
        mComplete.Invoke();
    }
}
