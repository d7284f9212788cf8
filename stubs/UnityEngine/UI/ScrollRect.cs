// Stand-in for UnityEngine.UI.ScrollRect: dragging moves the content in the view (clamped, elastic or free), with elastic return and inertia in LateUpdate.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	// The content is expected to be a child of the view, so the view's local space is the space of content.anchoredPosition.
	public class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
	{
		public enum MovementType { Unrestricted = 0, Elastic = 1, Clamped = 2 }
		[Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }

		[SerializeField] RectTransform m_Content, m_Viewport;
		[SerializeField] bool m_Horizontal = true, m_Vertical = true, m_Inertia = true;
		[SerializeField] MovementType m_MovementType = MovementType.Elastic;
		[SerializeField] float m_Elasticity = 0.1f, m_DecelerationRate = 0.135f, m_ScrollSensitivity = 1f;
		[SerializeField] Scrollbar m_HorizontalScrollbar, m_VerticalScrollbar;
		[SerializeField] ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();
		Vector2 m_PointerStart, m_ContentStart, m_Velocity, m_PrevPosition;
		bool m_Dragging;

		protected ScrollRect() { }
		public RectTransform content { get { return m_Content; } set { m_Content = value; } }
		public RectTransform viewport { get { return m_Viewport; } set { m_Viewport = value; } }
		public bool horizontal { get { return m_Horizontal; } set { m_Horizontal = value; } }
		public bool vertical { get { return m_Vertical; } set { m_Vertical = value; } }
		public MovementType movementType { get { return m_MovementType; } set { m_MovementType = value; } }
		public float elasticity { get { return m_Elasticity; } set { m_Elasticity = value; } }
		public bool inertia { get { return m_Inertia; } set { m_Inertia = value; } }
		public float decelerationRate { get { return m_DecelerationRate; } set { m_DecelerationRate = value; } }
		/// <summary>
		/// This value is stored only. This class implements no scroll-wheel handler, unlike Unity's
		/// ScrollRect, which implements IScrollHandler, so the setting has no effect here.
		/// </summary>
		public float scrollSensitivity { get { return m_ScrollSensitivity; } set { m_ScrollSensitivity = value; } }
		public Vector2 velocity { get { return m_Velocity; } set { m_Velocity = value; } }
		public ScrollRectEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
		public Scrollbar horizontalScrollbar
		{
			get { return m_HorizontalScrollbar; }
			set { Listen(m_HorizontalScrollbar, false, SetH); m_HorizontalScrollbar = value; Listen(value, IsActive(), SetH); UpdateScrollbars(); }
		}
		public Scrollbar verticalScrollbar
		{
			get { return m_VerticalScrollbar; }
			set { Listen(m_VerticalScrollbar, false, SetV); m_VerticalScrollbar = value; Listen(value, IsActive(), SetV); UpdateScrollbars(); }
		}
		RectTransform viewRect { get { return m_Viewport != null ? m_Viewport : (RectTransform)transform; } }

		// Normalized positions run from 0 (content at its left or bottom end) to 1 (right or top end).
		public Vector2 normalizedPosition
		{
			get { return new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); }
			set { SetNormalized(value.x, 0); SetNormalized(value.y, 1); }
		}
		public float horizontalNormalizedPosition { get { return GetNormalized(0); } set { SetNormalized(value, 0); } }
		public float verticalNormalizedPosition { get { return GetNormalized(1); } set { SetNormalized(value, 1); } }

		static void Listen(Scrollbar bar, bool on, UnityAction<float> call)
		{
			if (bar == null) return;
			bar.onValueChanged.RemoveListener(call);
			if (on) bar.onValueChanged.AddListener(call);
		}
		void SetH(float value) { SetNormalized(value, 0); }
		void SetV(float value) { SetNormalized(value, 1); }

		// Content bounds (moved by delta) and the view rect, both in the view's space.
		void Bounds(Vector2 delta, out Vector2 cMin, out Vector2 cMax, out Rect view)
		{
			var v = viewRect;
			view = v.rect;
			cMin = view.min; cMax = view.max;
			if (m_Content == null) return;
			var corners = new Vector3[4];
			m_Content.GetWorldCorners(corners);
			cMin = new Vector2(float.MaxValue, float.MaxValue); cMax = -cMin;
			foreach (var w in corners)
			{
				Vector2 p = v.InverseTransformPoint(w);
				cMin = Vector2.Min(cMin, p + delta); cMax = Vector2.Max(cMax, p + delta);
			}
		}
		float GetNormalized(int axis)
		{
			Bounds(Vector2.zero, out var cMin, out var cMax, out var view);
			float range = (cMax[axis] - cMin[axis]) - view.size[axis];
			if (range <= 0f) return view.min[axis] > cMin[axis] ? 1f : 0f;
			return (view.min[axis] - cMin[axis]) / range;
		}
		void SetNormalized(float value, int axis)
		{
			if (m_Content == null) return;
			Bounds(Vector2.zero, out var cMin, out var cMax, out var view);
			float range = (cMax[axis] - cMin[axis]) - view.size[axis];
			float d = view.min[axis] - value * range - cMin[axis];
			if (Mathf.Abs(d) < 0.01f) return;
			var p = m_Content.anchoredPosition;
			p[axis] += d;
			m_Content.anchoredPosition = p;
			m_Velocity[axis] = 0f;
		}

		// How far the content (moved by delta) must move back to stay over the view; content smaller than the view keeps its pivot side.
		Vector2 Offset(Vector2 delta)
		{
			var off = Vector2.zero;
			if (m_MovementType == MovementType.Unrestricted || m_Content == null) return off;
			Bounds(delta, out var cMin, out var cMax, out var view);
			for (int a = 0; a < 2; a++)
			{
				if (a == 0 ? !m_Horizontal : !m_Vertical) continue;
				float extra = view.size[a] - (cMax[a] - cMin[a]);
				if (extra > 0f) { cMin[a] -= extra * m_Content.pivot[a]; cMax[a] += extra * (1f - m_Content.pivot[a]); }
				if (cMin[a] > view.min[a]) off[a] = view.min[a] - cMin[a];
				else if (cMax[a] < view.max[a]) off[a] = view.max[a] - cMax[a];
			}
			return off;
		}
		void SetContent(Vector2 pos)
		{
			var cur = m_Content.anchoredPosition;
			if (!m_Horizontal) pos.x = cur.x;
			if (!m_Vertical) pos.y = cur.y;
			if (pos != cur) m_Content.anchoredPosition = pos;
		}

		public virtual void OnInitializePotentialDrag(PointerEventData eventData)
		{
			if (eventData.button == PointerEventData.InputButton.Left) m_Velocity = Vector2.zero;
		}
		public virtual void OnBeginDrag(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left || !IsActive() || m_Content == null) return;
			RectTransformUtility.ScreenPointToLocalPointInRectangle(viewRect, eventData.position, eventData.pressEventCamera, out m_PointerStart);
			m_ContentStart = m_Content.anchoredPosition;
			m_Dragging = true;
		}
		// Past the edges the content follows the pointer with growing resistance (Elastic) or stops (Clamped).
		public virtual void OnDrag(PointerEventData eventData)
		{
			if (!m_Dragging || eventData.button != PointerEventData.InputButton.Left || !IsActive()) return;
			if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(viewRect, eventData.position, eventData.pressEventCamera, out var local)) return;
			var pos = m_ContentStart + (local - m_PointerStart);
			var off = Offset(pos - m_Content.anchoredPosition);
			pos += off;
			if (m_MovementType == MovementType.Elastic)
			{
				var size = viewRect.rect.size;
				// This rubber band differs from Unity's, which multiplies the overshoot by 0.55
				// before dividing by the view size. Here an overshoot o ends the content
				// size·o/(size+|o|) past the edge. For example, a 200-wide view dragged 100 past
				// its edge ends 200·100/300 ≈ 67 past it.
				for (int a = 0; a < 2; a++) if (off[a] != 0f) pos[a] -= off[a] * size[a] / (size[a] + Mathf.Abs(off[a]));
			}
			SetContent(pos);
		}
		public virtual void OnEndDrag(PointerEventData eventData)
		{
			if (eventData.button == PointerEventData.InputButton.Left) m_Dragging = false;
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			Listen(m_HorizontalScrollbar, true, SetH);
			Listen(m_VerticalScrollbar, true, SetV);
			if (m_Content != null) m_PrevPosition = m_Content.anchoredPosition;
			UpdateScrollbars();
		}
		protected override void OnDisable()
		{
			Listen(m_HorizontalScrollbar, false, SetH);
			Listen(m_VerticalScrollbar, false, SetV);
			m_Dragging = false;
			m_Velocity = Vector2.zero;
			base.OnDisable();
		}

		protected virtual void LateUpdate()
		{
			if (m_Content == null) return;
			float dt = Time.unscaledDeltaTime;
			var off = Offset(Vector2.zero);
			if (!m_Dragging && (off != Vector2.zero || m_Velocity != Vector2.zero))
			{
				var pos = m_Content.anchoredPosition;
				for (int a = 0; a < 2; a++)
				{
					if (m_MovementType == MovementType.Elastic && off[a] != 0f)
					{
						float v = m_Velocity[a];
						pos[a] = Mathf.SmoothDamp(pos[a], pos[a] + off[a], ref v, m_Elasticity, Mathf.Infinity, dt);
						m_Velocity[a] = v;
					}
					else if (m_Inertia)
					{
						m_Velocity[a] *= Mathf.Pow(m_DecelerationRate, dt);
						if (Mathf.Abs(m_Velocity[a]) < 1f) m_Velocity[a] = 0f;
						pos[a] += m_Velocity[a] * dt;
					}
					else m_Velocity[a] = 0f;
				}
				if (m_MovementType == MovementType.Clamped) pos += Offset(pos - m_Content.anchoredPosition);
				SetContent(pos);
			}
			if (m_Dragging && m_Inertia && dt > 0f) m_Velocity = Vector2.Lerp(m_Velocity, (m_Content.anchoredPosition - m_PrevPosition) / dt, dt * 10f);
			if (m_Content.anchoredPosition != m_PrevPosition)
			{
				UpdateScrollbars();
				m_OnValueChanged.Invoke(normalizedPosition);
				m_PrevPosition = m_Content.anchoredPosition;
			}
		}

		void UpdateScrollbars()
		{
			if (m_Content == null) return;
			Bounds(Vector2.zero, out var cMin, out var cMax, out var view);
			var bars = new[] { m_HorizontalScrollbar, m_VerticalScrollbar };
			for (int a = 0; a < 2; a++)
			{
				if (bars[a] == null) continue;
				float cs = cMax[a] - cMin[a];
				// Unity subtracts the current out-of-bounds offset from the view size before
				// dividing, so its bar shrinks while the content is stretched past an edge. Here
				// the size uses the view size alone.
				bars[a].size = cs > 0f ? Mathf.Clamp01(view.size[a] / cs) : 1f;
				bars[a].value = GetNormalized(a);
			}
		}
	}
}
