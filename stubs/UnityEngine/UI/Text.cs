// Stand-in for UnityEngine.UI.Text (no font): a simple layout, half an em per Latin character and a full em for CJK, gives the sizes and one quad per character.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace UnityEngine.UI
{
	public class Text : MaskableGraphic
	{
		static readonly Regex s_Tag = new Regex(@"</?(b|i|size|color|material|quad)\b[^>]*>");

		[SerializeField] protected string m_Text = string.Empty;
		[SerializeField] int m_FontSize = 14, m_MinSize = 10, m_MaxSize = 40;
		[SerializeField] TextAnchor m_Alignment = TextAnchor.UpperLeft;
		[SerializeField] float m_LineSpacing = 1f;
		[SerializeField] bool m_RichText = true, m_BestFit;
		[SerializeField] HorizontalWrapMode m_HorizontalOverflow = HorizontalWrapMode.Wrap;
		[SerializeField] VerticalWrapMode m_VerticalOverflow = VerticalWrapMode.Truncate;

		protected Text() { }

		public virtual string text
		{
			get { return m_Text; }
			set { value = value ?? string.Empty; if (m_Text == value) return; m_Text = value; SetVerticesDirty(); }
		}
		public int fontSize { get { return m_FontSize; } set { m_FontSize = value; SetVerticesDirty(); } }
		public TextAnchor alignment { get { return m_Alignment; } set { m_Alignment = value; SetVerticesDirty(); } }
		public float lineSpacing { get { return m_LineSpacing; } set { m_LineSpacing = value; SetVerticesDirty(); } }
		public bool supportRichText { get { return m_RichText; } set { m_RichText = value; SetVerticesDirty(); } }
		public bool resizeTextForBestFit { get { return m_BestFit; } set { m_BestFit = value; SetVerticesDirty(); } }
		public int resizeTextMinSize { get { return m_MinSize; } set { m_MinSize = value; SetVerticesDirty(); } }
		public int resizeTextMaxSize { get { return m_MaxSize; } set { m_MaxSize = value; SetVerticesDirty(); } }
		public HorizontalWrapMode horizontalOverflow { get { return m_HorizontalOverflow; } set { m_HorizontalOverflow = value; SetVerticesDirty(); } }
		public VerticalWrapMode verticalOverflow { get { return m_VerticalOverflow; } set { m_VerticalOverflow = value; SetVerticesDirty(); } }

		public virtual float preferredWidth
		{
			get { float w = 0f; foreach (var l in Lines(float.MaxValue, out _)) w = Mathf.Max(w, l.width); return w; }
		}
		public virtual float preferredHeight { get { return Lines(WrapWidth, out _).Count * LineHeight; } }

		float LineHeight { get { return m_FontSize * m_LineSpacing; } }
		float WrapWidth { get { return m_HorizontalOverflow == HorizontalWrapMode.Wrap ? rectTransform.rect.width : float.MaxValue; } }
		float Advance(int i, bool[] tag)
		{
			char c = m_Text[i];
			return tag[i] || c == '\n' ? 0f : c < '\u2E80' ? m_FontSize * 0.5f : m_FontSize;
		}

		// Lines break at '\n' and, past maxWidth, before the character that does not fit. Rich-text tags take no width.
		List<(int start, int end, float width)> Lines(float maxWidth, out bool[] tag)
		{
			var s = m_Text;
			tag = new bool[s.Length];
			var lines = new List<(int, int, float)>();
			if (s.Length == 0) return lines;
			if (m_RichText) foreach (Match m in s_Tag.Matches(s)) for (int i = m.Index; i < m.Index + m.Length; i++) tag[i] = true;
			int start = 0;
			float w = 0f;
			for (int i = 0; i < s.Length; i++)
			{
				float a = Advance(i, tag);
				if (a > 0f && w + a > maxWidth && i > start) { lines.Add((start, i, w)); start = i; w = 0f; }
				w += a;
				if (s[i] == '\n') { lines.Add((start, i + 1, w)); start = i + 1; w = 0f; }
			}
			lines.Add((start, s.Length, w));
			return lines;
		}

		// Four vertices per character (top left, top right, bottom right, bottom left), placed by the alignment.
		protected override void OnPopulateMesh(VertexHelper vh)
		{
			vh.Clear();
			var r = rectTransform.rect;
			// resizeTextForBestFit, its min and max sizes and verticalOverflow are never read. The
			// mesh uses fontSize as set and emits every line, even past the rect. Unity's Text
			// fits the size between those bounds and, with Truncate, drops lines that do not fit.
			var lines = Lines(WrapWidth, out var tag);
			float lh = LineHeight;
			int h = (int)m_Alignment % 3, v = (int)m_Alignment / 3;
			float top = r.yMax - (r.height - lines.Count * lh) * v / 2f;
			Color32 c = color;
			for (int k = 0; k < lines.Count; k++)
			{
				var l = lines[k];
				float x = r.xMin + (r.width - l.width) * h / 2f, y = top - k * lh;
				for (int i = l.start; i < l.end; i++)
				{
					float a = Advance(i, tag);
					int n = vh.currentVertCount;
					vh.AddVert(new Vector3(x, y), c, new Vector2(0f, 1f));
					vh.AddVert(new Vector3(x + a, y), c, new Vector2(1f, 1f));
					vh.AddVert(new Vector3(x + a, y - m_FontSize), c, new Vector2(1f, 0f));
					vh.AddVert(new Vector3(x, y - m_FontSize), c, new Vector2(0f, 0f));
					vh.AddTriangle(n, n + 1, n + 2);
					vh.AddTriangle(n + 2, n + 3, n);
					x += a;
				}
			}
		}
	}
}
