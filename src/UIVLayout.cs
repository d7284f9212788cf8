/*
 * Stacks the active children top to bottom inside this RectTransform and resizes its height to
 * fit. IsUpdateLayout is a counter: true adds one, false takes one away but not below zero, and
 * Update lays out every frame while the count is above zero. UpdateLayout wraps a direct Update
 * call in one increment and one decrement for a single pass. Each pass also renames every child to
 * its index, which DestoryItem relies on to find a child by id.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;



public class UIVLayout : MonoBehaviour
{

    /// <summary> 更新布局 </summary>
    public bool IsUpdateLayout
    {
        set
        {
            // Counting lets separate callers keep layout running; it stops only after every true
            // has been matched by a false.
            if (value)
                _reqUpdateCount++;
            else
                _reqUpdateCount = Mathf.Max(0, _reqUpdateCount - 1);
        }
    }

    /// <summary> 更新布局 </summary>
    public void UpdateLayout()
    {
        IsUpdateLayout = true;

        Update();

        IsUpdateLayout = false;
    }

    /// <summary>
    /// Names come from the last layout pass, so an id is a child's index at that time.
    /// Object.Destroy takes effect at the end of the frame, so the child is still counted until
    /// then.
    /// </summary>
    public void DestoryItem(uint id)
    {
        var rect = transform.rectTransform();

        Transform t = rect.Find(System.Convert.ToString(id));

        if (t != null)
            Object.Destroy(t.gameObject);
    }

    void Update()
    {
        if (_reqUpdateCount > 0)
        {
            var rect = transform.rectTransform();

            float width = rect.sizeDelta.x;

            int n = rect.childCount;

            float high = TopMargin;
            int visualCount = 0;
            for (int i = 0; i < n; ++i)
            {
                var childRect = rect.GetChild(i).rectTransform();

                // Inactive children are renamed as well, keeping names equal to sibling indices.
                childRect.gameObject.name = System.Convert.ToString(i);

                if (!childRect.gameObject.activeSelf)
                    continue;

                // Spacing goes only between visible items: three active children 50 high, with
                // TopMargin 10, Spacing 5 and BottomMargin 10, give 10+50+5+50+5+50+10 = 180.
                if (++visualCount != 1)
                    high += Spacing;

                // Height is sizeDelta times the child's Y scale.
                float childHigh = childRect.sizeDelta.y * childRect.localScale.y; // 高度


                Vector2 pivot = childRect.pivot;
                // The child's current pivot x picks the alignment: 0 pins it top-left at
                // LeftMargin, 1 pins it top-right at RightMargin, and any other value centres it.
                // Anchors and pivot are moved to the top edge on that side, and y is the running
                // offset down from the top.
                if (pivot.x == 0)
                {
                    childRect.anchorMin = new Vector2(0f, 1f);
                    childRect.anchorMax = childRect.anchorMin;
                    childRect.pivot = childRect.anchorMin;

                    childRect.anchoredPosition = new Vector2(LeftMargin, -high);
                }
                else if (pivot.x == 1)
                {
                    childRect.anchorMin = new Vector2(1f, 1f);
                    childRect.anchorMax = childRect.anchorMin;
                    childRect.pivot = childRect.anchorMin;

                    childRect.anchoredPosition = new Vector2(-RightMargin, -high);
                }
                else
                {
                    childRect.anchorMin = new Vector2(0.5f, 1f);
                    childRect.anchorMax = childRect.anchorMin;
                    childRect.pivot = new Vector2(0.5f, 1f);

                    // Centre anchor is already mid-width, so no horizontal offset is needed.
                    childRect.anchoredPosition = new Vector2(0f, -high);
                }

                high = high + childHigh;
            }

            high = high + BottomMargin;

            // Width is kept; only the height changes to the stacked total.
            rect.sizeDelta = new Vector2(width, high);
        }
    }

    public float TopMargin;
    public float BottomMargin;
    public float LeftMargin;
    public float RightMargin;
    public float Spacing;

    private int _reqUpdateCount;
}
