/*
 * Invokes OnDragEndCallBack when a drag on a ScrollRect ends with its scrollbar at the far end.
 * Start finds the ScrollRect among the parents and picks the scrollbar and threshold for its
 * direction: a value of 1 or more for a horizontal rect, 0 or less for a vertical-only one.
 * OnEndDrag compares the scrollbar's current value with that threshold; when there is no scrollbar
 * it only logs.
 */
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// ScrollRect拖动结束且已滚动到末端时触发回调
/// </summary>

public class UIScrollRectControl : UnityEngine.MonoBehaviour, IEndDragHandler
{
    public Scrollbar mBar;

    /// <summary>
    /// Private and not serialized, so Start looks it up from the parents.
    /// </summary>
    ScrollRect mScrollRect;
    float mValue;

    private UnityEvent _dragEndCallBack=new UnityEvent();
    public UnityEvent OnDragEndCallBack
    {
        get
        {
            return this._dragEndCallBack;
        }
        set
        {
            this._dragEndCallBack = value;
        }
    }

    void Start()
    {
        if (this.mScrollRect == null)
        {
            this.mScrollRect = this.transform.GetComponentInParent<ScrollRect>();
        }

        if (this.mScrollRect != null)
        {
            if (this.mScrollRect.horizontal)
            {
                mValue = 1f;

                if (this.mBar == null)
                {
                    this.mBar = this.mScrollRect.horizontalScrollbar;
                }
            }
            else if (this.mScrollRect.vertical)
            {
                mValue = 0f;

                if (this.mBar == null)
                {
                    this.mBar = this.mScrollRect.verticalScrollbar;
                }
            }
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (this.mBar != null)
        {
            // Horizontal wins: a rect that scrolls both ways is judged only on its horizontal bar.
            if ( this.mScrollRect.horizontal && this.mBar.value >= mValue )
            {
                this._dragEndCallBack.Invoke();

                return;
            }
            else if ( !this.mScrollRect.horizontal && this.mScrollRect.vertical && this.mBar.value <= mValue )
            {
                this._dragEndCallBack.Invoke();

                return;
            }

        }
        else
        {
            Util.Log("The ScrollRect No ScrollBar!!!");
        }
    }
}
