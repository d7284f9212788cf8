/*
 * Counts down to an absolute end time measured on GameManager.SystemTime, and refreshes an
 * optional progress bar and a time text as it goes. Setting EndTime captures the current time,
 * decides whether counting is needed and draws the first frame. SetTime reads UpNeedTime as the
 * bar's full span, so it is set before EndTime for that first frame to use it. FixedUpdate then
 * redraws once at least TickTime units have passed; on reaching the end it draws the final frame,
 * stops and invokes onTimeCallBack once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using GalvaTra;


public class TickTimer : MonoBehaviour
{
    /// <summary>
    /// AddListener clears earlier listeners, so only the latest callback fires; it hides
    /// UnityEvent.AddListener rather than overriding it, so a call made through a UnityEvent
    /// reference still appends.
    /// </summary>
    public class TimeCallBack : UnityEvent
    {
        public void AddListener(UnityAction call)
        {
            this.RemoveAllListeners();

            base.AddListener(call);
        }
    }

    private uint m_endTime;
    private uint m_upNeedTime;

    private uint m_curTime = 0;
    private bool m_bEnable = false;
    public ProgressBar m_progress = null;
    public Text m_timer = null;

    private TimeCallBack m_onTimeCallBack = new TimeCallBack();

    public uint TickTime=1;
    private SpeedString strTime = new SpeedString(20);

    public TimeCallBack onTimeCallBack
    {
        get { return this.m_onTimeCallBack; }
        set
        {
            this.m_onTimeCallBack = value;
        }

    }


    public uint EndTime
    {
        set
        {
            m_endTime = value;
            m_curTime = UnityAllSceneSingleton<GameManager>.Instance.SystemTime;
            // An end time at or before now leaves the timer idle and sets current to end, so
            // SetTime shows zero left instead of wrapping the unsigned subtraction.
            m_bEnable = m_endTime > m_curTime;
            if (!m_bEnable) m_curTime = m_endTime;
            SetTime();
        }
    }

    public uint UpNeedTime
    {
        set {
            m_upNeedTime = value;
        }
    }


    /// <summary>
    /// Splits seconds into hours, minutes and seconds joined by colons: 3725 gives h=1, m=2, s=5.
    /// </summary>
    string BuildTimeString(uint lefttime)
    {
        int h = Mathf.FloorToInt( lefttime / 3600);
        int m = Mathf.FloorToInt((lefttime % 3600) / 60);
        int s = (int)lefttime % 60;

        strTime.Begin();
        strTime.Append( h, 2 );
        strTime.Append(":");
        strTime.Append(m, 2);
        strTime.Append(":");
        strTime.Append(s, 2);

        return strTime.ToString();
    }

    string TimeToString(uint lefttime)
    {
        return BuildTimeString(lefttime);
    }

    void SetTime()
    {
        uint lefttime = m_endTime - m_curTime;

        if (m_progress != null)
        {
            // Fraction of the span already elapsed: with UpNeedTime 100 and 25 left, value is
            // 0.75; the clamp keeps it in 0..1 when the time left exceeds the span.
            float value = 1.0f - lefttime / (float)m_upNeedTime;
            m_progress.Value = Mathf.Min(1f, Mathf.Max(0f, value));
        }

        if (m_timer != null)
        {
            m_timer.text = TimeToString(lefttime);
        }
    }


    public void FixedUpdate()
    {
        if (m_bEnable)
        {
            if (m_curTime < m_endTime)
            {
                uint systemTime = UnityAllSceneSingleton<GameManager>.Instance.SystemTime;
                // Throttles redraws: with TickTime 1, the display changes only once SystemTime has
                // moved on by at least one unit, not on every physics step.
                if (systemTime - m_curTime >= this.TickTime)
                {
                    m_curTime = UnityAllSceneSingleton<GameManager>.Instance.SystemTime;

                    SetTime();

                }

            }
            else
            {
                // The timer is disabled right after this redraw, so the end callback fires once
                // per EndTime assignment.
                m_curTime = m_endTime;

                SetTime();
                m_bEnable = false;

                //通知触发结束
                if (this.m_onTimeCallBack != null)
                {
                    this.m_onTimeCallBack.Invoke();

                }
            }
        }
    }
}
