using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Recycling list for a vertical ScrollRect. Items are copies of the content's first child (the
/// template, anchored top-left), Columns to a row, rows running down from the top of the content.
/// Only the rows that fit this object's rect, plus one, exist; whenever an item is shown for an
/// index, OnChange(item, index) fills it.
/// </summary>
public class GridScroller : MonoBehaviour
{
    public delegate void OnChange(Transform item, int index);

    public RectTransform Content;
    public Vector2 CellSize = new Vector2(100, 100);
    public Vector2 Spacing;
    public int Columns = 1;

    private OnChange _onChange;
    private int _itemCount;
    private int _firstRow = -1;
    private RectTransform _template;
    private List<RectTransform> _items = new List<RectTransform>();

    public int ItemCount
    {
        get { return _itemCount; }
    }

    private int ColumnCount
    {
        get { return Mathf.Max(1, Columns); }
    }

    private float RowHeight
    {
        get { return CellSize.y + Spacing.y; }
    }

    private float ViewHeight
    {
        get { return ((RectTransform)transform).rect.height; }
    }

    void Awake()
    {
        ScrollRect scroll = GetComponent<ScrollRect>();
        if (scroll != null)
        {
            if (Content == null)
            {
                Content = scroll.content;
            }
            scroll.onValueChanged.AddListener(OnValueChanged);
        }
    }

    public void Init(OnChange onChange, int count)
    {
        _onChange = onChange;
        _itemCount = Mathf.Max(0, count);
        if (_template == null && Content != null && Content.childCount > 0)
        {
            _template = (RectTransform)Content.GetChild(0);
            _template.gameObject.SetActive(false);
        }
        RefreshCurrent();
    }

    /// <summary>
    /// Sizes the content for ItemCount, makes or drops items to fit the view and shows them all
    /// again.
    /// </summary>
    public void RefreshCurrent()
    {
        if (Content == null || _template == null)
        {
            return;
        }
        int rows = (_itemCount + ColumnCount - 1) / ColumnCount;
        Content.sizeDelta = new Vector2(Content.sizeDelta.x, Mathf.Max(0, rows * RowHeight - Spacing.y));

        int size = Mathf.Min(_itemCount, (Mathf.CeilToInt(ViewHeight / RowHeight) + 1) * ColumnCount);
        while (_items.Count < size)
        {
            GameObject go = (GameObject)Instantiate(_template.gameObject);
            RectTransform item = (RectTransform)go.transform;
            item.SetParent(Content);
            item.localScale = Vector3.one;
            _items.Add(item);
        }
        while (_items.Count > size)
        {
            Destroy(_items[_items.Count - 1].gameObject);
            _items.RemoveAt(_items.Count - 1);
        }
        _firstRow = -1;
        Layout();
    }

    /// <summary>
    /// Fills the shown items again (the data changed, the count did not).
    /// </summary>
    public void RefreshCurrentData()
    {
        for (int i = 0; i < _items.Count; ++i)
        {
            int index = _firstRow * ColumnCount + i;
            if (_firstRow >= 0 && index < _itemCount && _onChange != null)
            {
                _onChange(_items[i], index);
            }
        }
    }

    /// <summary>
    /// The item showing index, or null when it is not shown.
    /// </summary>
    public RectTransform GetItemRectTransform(int index)
    {
        int i = index - _firstRow * ColumnCount;
        return _firstRow >= 0 && index < _itemCount && i >= 0 && i < _items.Count ? _items[i] : null;
    }

    /// <summary>
    /// Scrolls so that the row of index is at the top, as far as the content allows.
    /// </summary>
    public void ScrollToItemByIndex(int index)
    {
        if (Content == null)
        {
            return;
        }
        float y = Mathf.Clamp(index / ColumnCount * RowHeight, 0, Mathf.Max(0, Content.sizeDelta.y - ViewHeight));
        Content.anchoredPosition = new Vector2(Content.anchoredPosition.x, y);
        Layout();
    }

    /// <summary>
    /// One more item, inserted at index; the shown items are filled again.
    /// </summary>
    public void AddItem(int index)
    {
        _itemCount++;
        RefreshCurrent();
    }

    /// <summary>
    /// The item at index is gone; an index outside the list is ignored.
    /// </summary>
    public void DeleteItem(int index)
    {
        if (index < 0 || index >= _itemCount)
        {
            return;
        }
        _itemCount--;
        RefreshCurrent();
    }

    /// <summary>
    /// ScrollRect.onValueChanged: shows other items once the first visible row has changed.
    /// </summary>
    public void OnValueChanged(Vector2 position)
    {
        Layout();
    }

    private void Layout()
    {
        if (Content == null || _items.Count == 0)
        {
            return;
        }
        int rows = (_itemCount + ColumnCount - 1) / ColumnCount;
        int firstRow = Mathf.Clamp(Mathf.FloorToInt(Content.anchoredPosition.y / RowHeight), 0, Mathf.Max(0, rows - _items.Count / ColumnCount));
        if (firstRow == _firstRow)
        {
            return;
        }
        _firstRow = firstRow;
        for (int i = 0; i < _items.Count; ++i)
        {
            int index = _firstRow * ColumnCount + i;
            RectTransform item = _items[i];
            item.gameObject.SetActive(index < _itemCount);
            if (index < _itemCount)
            {
                item.anchoredPosition = new Vector2(index % ColumnCount * (CellSize.x + Spacing.x), -(index / ColumnCount) * RowHeight);
                if (_onChange != null)
                {
                    _onChange(item, index);
                }
            }
        }
    }
}
