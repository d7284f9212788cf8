/*
 * Text subclass that rewrites its markup before drawing: link tags become color tags with recorded
 * vertex ranges, and quad tags get pooled child Images placed over their glyphs. The text setter
 * keeps the raw markup in m_orignText and stores GetOutputText's result as the displayed text.
 * Each SetVerticesDirty runs UpdateQuadImage, which matches quad tags in the displayed text,
 * assigns one pooled Image per tag and records its vertex index. OnPopulateMesh then moves those
 * Images to the recorded vertices, collapses each tag's quad, and builds per-line hit boxes for
 * every link. Pointer down recolors the touched link; pointer up raises onHrefClick with its href
 * when it is the same link.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// 支持文本特效的Text
/// </summary>
public class SuperText : Text, IPointerUpHandler, IPointerDownHandler
{
    /// <summary>
    /// 图片池
    /// </summary>
    readonly List<Image> m_ImagesPool = new List<Image>();

    /// <summary>
    /// 图片顶点下标索引
    /// </summary>
    readonly List<int> m_ImagesVertexIndex = new List<int>();

    /// <summary>
    /// Quad images are refreshed right away, so the vertex indices exist before the scheduled mesh
    /// rebuild reads them in OnPopulateMesh.
    /// </summary>
    public override void SetVerticesDirty()
    {
        base.SetVerticesDirty();
        //更新图片
        UpdateQuadImage();
    }

    #region 表情正则
    /// <summary>
    /// 正则构造器  
    /// 分组:  
    ///       0 整个表达式  
    ///       1: 图片名字  
    ///       2: 图片大小  
    /// </summary>
    static readonly Regex s_Regex =
        new Regex(@"<quad name=(.+?) size=(\d*\.?\d+%?) width=(\d*\.?\d+%?) />", RegexOptions.Singleline);

    /// <summary>
    /// 文本构造器
    /// </summary>
    static readonly StringBuilder s_TextBuilder = new StringBuilder();
    #endregion

    #region 超链接相关
    /// <summary>
    /// 超链接信息类
    /// </summary>
    private class HrefInfo
    {
        public int startIndex;

        public int endIndex;

        public string name;

        public readonly List<Rect> boxes = new List<Rect>();
    }

    /// <summary>
    /// 超链接正则
    /// </summary>
    static readonly Regex s_HrefRegex =
            new Regex(@"<a href=([^>\n\s]+) color=([^>\n\s]+) click_color=([^>\n\s]+)>(.*?)(</a>)", RegexOptions.Singleline);
    /// <summary>
    /// Raw text with link markup still in it; the text getter returns the converted string, so quad
    /// matching runs on text with links already replaced.
    /// </summary>
    string m_orignText = string.Empty;
    #endregion

    /// <summary>
    /// Reading text gives the converted string, while OrignText keeps what was assigned.
    /// </summary>
    public override string text { get { return base.text; } set { m_orignText = value; base.text = GetOutputText(); } }
    public string OrignText { get { return m_orignText; } }

    #region 表情方法
    /// <summary>
    /// 更新图片
    /// </summary>
    protected void UpdateQuadImage()
    {
        m_ImagesVertexIndex.Clear();
        //正则匹配
        var matches = s_Regex.Matches(text);
        for (var i = 0; i < matches.Count; i++)
        {
            // Each character owns four vertices, so a tag starting at character 10 ends at vertex
            // 10 × 4 + 3 = 43.
            var match = matches[i];
            //匹配的字符起始下标
            var index = match.Index;
            //计算结束下表
            var endIndex = index * 4 + 3;
            //添加到顶点索引列表
            m_ImagesVertexIndex.Add(endIndex);
            //移除空图
            m_ImagesPool.RemoveAll(image => image == null);
            // The pool is refilled from this object's existing Images only when it is empty after
            // dropping destroyed entries.
            if (m_ImagesPool.Count == 0)
            {
                //获取文本及其子类所有图片
                GetComponentsInChildren<Image>(m_ImagesPool);
            }
            // At most one new Image is created per tag, parented under this text with position,
            // rotation and scale reset.
            if (m_ImagesVertexIndex.Count > m_ImagesPool.Count)
            {
                //创建新图片
                var resources = new DefaultControls.Resources();
                var go = DefaultControls.CreateImage(resources);
                go.layer = gameObject.layer;
                var rt = go.transform as RectTransform;
                if (rt)
                {
                    //设置父节点及归零position、localEulerAngles、localScale
                    rt.SetParent(rectTransform);
                    rt.localPosition = Vector3.zero;
                    rt.localRotation = Quaternion.identity;
                    rt.localScale = Vector3.one;
                }
                //添加到图片池
                m_ImagesPool.Add(go.GetComponent<Image>());
            }
            //图片名字
            var spriteName = match.Groups[1].Value;
            // A trailing percent sign is stripped and the number parsed culture-independently;
            // size=32 gives a 32 × 32 image. The width group is not read.
            float size = float.Parse(match.Groups[2].Value.TrimEnd('%'), CultureInfo.InvariantCulture);
            // The i-th tag always uses the i-th pool entry.
            var img = m_ImagesPool[m_ImagesVertexIndex.Count - 1];
            // The sprite is loaded from Resources only when the name changes, so repeated rebuilds
            // reuse it.
            if (img.sprite == null || img.sprite.name != spriteName)
            {
                img.sprite = Resources.Load<Sprite>(spriteName);
            }
            img.rectTransform.sizeDelta = new Vector2(size, size);

            img.enabled = true;
        }
        // Pool images beyond the number of tags are hidden, not destroyed.
        for (var i = m_ImagesVertexIndex.Count; i < m_ImagesPool.Count; i++)
        {
            if (m_ImagesPool[i])
                m_ImagesPool[i].enabled = false;
        }
    }

    /// <summary>
    /// 填充网格
    /// </summary>
    /// <param name="mesh">Mesh.</param>
    protected override void OnPopulateMesh(Mesh mesh)
    {
        // When no raw text has been set through the property, the serialized m_Text is taken as
        // the raw markup before converting it.
        if (string.IsNullOrEmpty(m_orignText))
            m_orignText = m_Text;
        m_Text = GetOutputText();
        base.OnPopulateMesh(mesh);
        var vh = new VertexHelper(mesh);
        //改变顶点位置
        UIVertex dummy = new UIVertex();
        for (var i = 0; i < m_ImagesVertexIndex.Count; i++)
        {
            var endIndex = m_ImagesVertexIndex[i];
            var rt = m_ImagesPool[i].rectTransform;
            var size = rt.sizeDelta;
            // Tags whose end vertex lies beyond the generated vertices are skipped and their image
            // stays where it was.
            if (endIndex < vh.currentVertCount)
            {
                // The image center is placed half its size right of and above vertex endIndex.
                vh.PopulateUIVertex(ref dummy, endIndex);
                rt.anchoredPosition = new Vector2(dummy.position.x + size.x / 2, dummy.position.y + size.y / 2);
                // Vertices endIndex, endIndex-1 and endIndex-2 are moved onto endIndex-3 (43, 42
                // and 41 onto 40), collapsing the tag's quad so only the image shows there.
                vh.PopulateUIVertex(ref dummy, endIndex - 3);
               var pos = dummy.position;
                //遍历每个顶点
                for (int j = endIndex; j > endIndex - 3; j--)
                {
                    vh.PopulateUIVertex(ref dummy, j);
                    dummy.position = pos;
                    vh.SetUIVertex(dummy, j);
                }
            }
        }
        vh.FillMesh(mesh);
        vh.Dispose();
        // Indices are used up here, so a later rebuild without a fresh UpdateQuadImage moves no
        // images.
        if (m_ImagesVertexIndex.Count != 0)
            m_ImagesVertexIndex.Clear();

        //计算超链接的位置
        for (int i = 0; i < m_HrefInfos.Count; i++)
        {
            var href = m_HrefInfos[i];
            href.boxes.Clear();
            // A link whose first vertex is past the mesh gets no boxes and cannot be clicked.
            if (href.startIndex >= mesh.vertexCount)
            {
                continue;
            }

            var pos = mesh.vertices[href.startIndex];
            var bounds = new Bounds(pos, Vector3.zero);
            for (int j = href.startIndex, m = href.endIndex; j < m; j++)
            {
                if (j >= mesh.vertexCount)
                {
                    break;
                }

                pos = mesh.vertices[j];
                // A vertex left of the current box's right edge is taken as a wrap to a new line:
                // the box so far is saved and a new one is started there.
                if (pos.x < bounds.max.x) // 换行重新添加包围框
                {
                    href.boxes.Add(new Rect(bounds.min, bounds.size));
                    bounds = new Bounds(pos, Vector3.zero);
                }
                else
                {
                    bounds.Encapsulate(pos); // 扩展包围框
                }
            }
            // The last open box is always added, so every link that gets this far has at least one
            // box.
            href.boxes.Add(new Rect(bounds.min, bounds.size));
        }
    }
    #endregion

    #region 超链接方法

    /// <summary>
    /// 超链接点击事件
    /// </summary>
    [Serializable]
    public class HrefClickEvent : UnityEvent<string> { }

    [SerializeField] private HrefClickEvent m_OnHrefClick = new HrefClickEvent();

    public HrefClickEvent onHrefClick
    {
        get { return m_OnHrefClick; }
        set { m_OnHrefClick = value; }
    }

    /// <summary>
    /// 超级链接信息列表
    /// </summary>
    readonly List<HrefInfo> m_HrefInfos = new List<HrefInfo>();

    /// <summary>
    /// 当前点击的超链接ID
    /// </summary>
    private int m_curClickHrefID = -1;

    /// <summary>
    /// Example: "Go &lt;a href=shop color=#fff click_color=#f00&gt;here&lt;/a&gt;!" becomes "Go
    /// &lt;color=#fff&gt;here&lt;/color&gt;!" with startIndex 15 × 4 = 60 and endIndex (15 + 4 - 1)
    /// × 4 + 3 = 75, counted in characters of the output including tag characters.
    /// </summary>
    protected string GetOutputText()
    {
        if (m_orignText == null || m_orignText == string.Empty)
        {
            return string.Empty;
        }
        // The builder is static and shared, so it is emptied first; the link list is rebuilt each
        // call.
        s_TextBuilder.Length = 0;
        m_HrefInfos.Clear();
        var indexText = 0;
        var id = 0;
        foreach (Match match in s_HrefRegex.Matches(m_orignText))
        {
            s_TextBuilder.Append(m_orignText.Substring(indexText, match.Index - indexText));
            // id counts links in order; only the one whose index matches m_curClickHrefID gets its
            // click color.
            if (id++ == m_curClickHrefID)
                s_TextBuilder.Append(string.Format("<color={0}>", match.Groups[3].Value));
            else
                s_TextBuilder.Append(string.Format("<color={0}>", match.Groups[2].Value));

            var href = new HrefInfo
            {
                startIndex = s_TextBuilder.Length * 4, // 超链接里面的文本起始顶点索引
                endIndex = (s_TextBuilder.Length + match.Groups[4].Length - 1) * 4 + 3,
                name = match.Groups[1].Value
            };
            m_HrefInfos.Add(href);

            s_TextBuilder.Append(match.Groups[4].Value);
            s_TextBuilder.Append("</color>");

            indexText = match.Index + match.Length;
        }
        s_TextBuilder.Append(m_orignText.Substring(indexText, m_orignText.Length - indexText));

        return s_TextBuilder.ToString();
    }

    /// <summary>
    /// 获取点击的超链接信息
    /// </summary>
    private HrefInfo GetTouchHref(PointerEventData eventData)
    {
        // The pointer is turned into this rect's local space with the press camera, and the first
        // link with a box holding that point is returned; null when none does.
        Vector2 lp;

        RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, eventData.position, eventData.pressEventCamera, out lp);
        for (int i = 0; i < m_HrefInfos.Count; i++)
        {
            var href = m_HrefInfos[i];
            var boxes = href.boxes;
            for (var j = 0; j < boxes.Count; j++)
            {
                if (boxes[j].Contains(lp))
                {
                    return href;
                }
            }
        }
        return null;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        var href = GetTouchHref(eventData);
        if (href != null)
        {
            // Storing the index and dirtying the vertices makes the next rebuild draw this link in
            // its click color.
            m_curClickHrefID = m_HrefInfos.FindIndex(d => d == href);
            SetVerticesDirty();
        }
        else
        {
            eventData.Reset();
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        var href = GetTouchHref(eventData);
        if (href != null)
        {
            // The click is raised only when the release lands on the same link that was pressed;
            // either way the highlight is then cleared and the text redrawn.
            if (m_curClickHrefID == m_HrefInfos.FindIndex(d => d == href))
            {
                m_OnHrefClick.Invoke(href.name);
            }
        }
        else
        {
            eventData.Reset();
        }
        m_curClickHrefID = -1;
        SetVerticesDirty();
    }
    #endregion
}
