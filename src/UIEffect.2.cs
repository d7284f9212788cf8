/*
 * Plays a sprite sequence on an Image. Awake fixes the frame interval from mFPS and finds the
 * Image, and Start calls Reset. Reset runs the RunSprite coroutine, which waits the optional delay
 * and then swaps sprites at that interval. After the last frame it either loops or invokes
 * mComplete once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// UI序列帧动画
/// </summary>
[RequireComponent(typeof(Image))]
[RequireComponent(typeof(RectTransform))]
public class UIEffect : MonoBehaviour
{
    #region serialized field

    [SerializeField]
    public int mFPS = 30;

    [SerializeField]
    public bool mLoop = false;

    // 播放延迟时间
    [SerializeField]
    public float mDelayTime = 0;

    [SerializeField]
    public List<Sprite> mSprites = new List<Sprite>();

    [SerializeField]
    public UnityEvent mComplete = null;

    #endregion
    #region field
    private Image mImage = null;
    private Coroutine mRun = null;
    /// <summary>
    /// Seconds per frame, set to 1 / mFPS only in Awake, so 30 fps gives about 0.033 s. Later
    /// changes to mFPS or framesPerSecond do not alter it.
    /// </summary>
    private float mInterval = 0;
    #endregion

    #region property

    /// <summary>每秒帧数</summary>
    public int framesPerSecond
    {
        get
        {
            return this.mFPS;
        }
        set
        {
            if (value > 0)
            {
                this.mFPS = value;
            }
            else
            {
                Debug.LogError("framesPerSecond can't less than 1");
            }
        }
    }

    #endregion

    #region method

    public void Reset()
    {
        if (this.mRun != null)
        {
            // Stopping the running coroutine first keeps a second Reset from leaving two loops
            // writing to the same Image.
            StopCoroutine(this.mRun);
            this.mRun = null;
        }
        this.mRun = StartCoroutine(this.RunSprite());
    }

    #region private
    void Awake()
    {
        this.mInterval = 1f / mFPS;
        this.mImage = this.GetComponentInChildren<Image>(true);
    }

    void Start()
    {
        Reset();
    }

    IEnumerator RunSprite()
    {
        if (this.mDelayTime > 0)
        {
            yield return new WaitForSeconds(mDelayTime);
        }
        for (int i = 0; i < this.mSprites.Count; i++)
        {
            this.mImage.sprite = this.mSprites[i];
            yield return new WaitForSeconds(this.mInterval);
            if (i == this.mSprites.Count - 1)
            {
                if (mLoop)
                {
                    // The loop's i++ then brings the index back to 0, so playback restarts without
                    // leaving the for loop.
                    i = -1;
                }
                else
                {
                    // Fires after the last frame's wait, and the last sprite stays shown. With an
                    // empty list the loop body never runs, so mComplete is not invoked.
                    this.OnComplete();
                }
            }
        }
        yield break;
    }

    private void OnComplete()
    {
        if (this.mComplete != null) this.mComplete.Invoke();
    }
    #endregion

    #endregion
}
