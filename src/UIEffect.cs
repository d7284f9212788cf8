/*
 * Plays a sprite sequence on an Image at mFPS frames per second, adding an Image when the object
 * has none. Start records the start time and hides the image while mDelayTime is pending; Update
 * shows it once the delay has passed, then advances a frame whenever the accumulated time exceeds
 * the frame period. When a non-looping sequence wraps past its last sprite, it deactivates the
 * object, invokes mComplete and passes the object to ResourcesManager.UnloadGameObject. Reset
 * rewinds to the first sprite.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Events;

public class UIEffect : MonoBehaviour
{
    public int mFPS = 30;

    public bool mLoop = true;

	public List<Sprite> mSprites = new List<Sprite>();

    public UnityEvent mComplete = new UnityEvent();

    public int framesPerSecond
    {
        get { return mFPS; }
        set { mFPS = value; }
    }

    float mDelta = 0f;

    int mIndex = 0;

    Image mImage;

    public float mDelayTime = 0f;
    protected float mStartTime = 0f;

    private void OnDestroy()
    {
        mSprites.Clear();
        mSprites = null;
        mComplete = null;
    }

    void Start()
    {
        mStartTime = Time.time;

        mImage = GetComponent<Image>();
        if (mImage == null)
        {
            mImage = gameObject.AddComponent<Image>();
        }

        if (mDelayTime > 0f)
        {
            mImage.enabled = false;
        }
    }

    void OnEnable()
    {
        mDelta = 0f;
    }

    void Update()
    {
        // The delay is used up once: after it elapses mDelayTime is zeroed, so later frames skip
        // this check.
        if (mDelayTime != 0)
        {
            if (Time.time < mStartTime + this.mDelayTime)
            {
                return;
            }

            this.mDelayTime = 0;
            mImage.enabled = true;

        }

        // A list with zero or one sprite never animates and so never completes.
        if (gameObject.activeInHierarchy && mSprites.Count > 1)
        {
            mDelta += Time.deltaTime;
            // Zero or negative FPS gives a period of 0, so any positive delta advances one frame
            // per Update and clears the accumulator.
            float period = mFPS > 0f ? 1f / mFPS : 0f;

            if (period < mDelta)
            {
                // Keeps the remainder: at 30 FPS (period about 0.0333) with mDelta 0.05, about
                // 0.0167 carries over, and at most one frame advances per Update however much time
                // has built up.
                mDelta = period > 0f ? mDelta - period : 0f;

                // The index wraps to 0 before the completion check, so a finished non-looping
                // sequence is left showing its first sprite.
                if (++mIndex >= mSprites.Count)
                {
                    mIndex = 0;

                    if (!mLoop)
                    {
                        gameObject.SetActive(false);

                        // 完成
                        if (mComplete != null)
                        {
                            mComplete.Invoke();
                        }

                        ResourcesManager.UnloadGameObject(gameObject);
                    }
                }

                mImage.sprite = mSprites[mIndex];
            }
        }
    }

    public void Reset()
    {
        mDelta = 0f;
        mIndex = 0;

        if (mSprites.Count > 0 && mImage != null)
        {
            mImage.sprite = mSprites[0];
        }
    }
}
