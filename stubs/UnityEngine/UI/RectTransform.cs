// Stand-in for UnityEngine.RectTransform and RectTransformUtility: a rect from anchors, pivot and size in the parent's rect, over Transform's localPosition.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public interface ICanvasRaycastFilter
	{
		bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
	}

	// localPosition stays the stored value; anchoredPosition is the pivot's offset from the anchor point that the pivot picks
	// between the anchors. Changing anchors, pivot or size keeps the anchoredPosition of this rect (anchors, pivot) and of every
	// RectTransform below it, as in Unity, where children follow their anchors.
	public sealed class RectTransform : Transform
	{
		public delegate void ReapplyDrivenProperties(RectTransform driven);

		[SerializeField] Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f), m_AnchorMax = new Vector2(0.5f, 0.5f);
		[SerializeField] Vector2 m_SizeDelta = new Vector2(100f, 100f), m_Pivot = new Vector2(0.5f, 0.5f);

		internal RectTransform() { }

		Rect ParentRect { get { return m_Parent is RectTransform p ? p.rect : new Rect(); } }
		Vector2 AnchorPoint
		{
			get { var pr = ParentRect; return pr.position + Vector2.Scale(m_AnchorMin + Vector2.Scale(m_AnchorMax - m_AnchorMin, m_Pivot), pr.size); }
		}

		public Rect rect
		{
			get
			{
				var s = Vector2.Scale(m_AnchorMax - m_AnchorMin, ParentRect.size) + m_SizeDelta;
				return new Rect(-m_Pivot.x * s.x, -m_Pivot.y * s.y, s.x, s.y);
			}
		}
		public Vector2 anchoredPosition
		{
			get { return (Vector2)m_Pos - AnchorPoint; }
			set { var p = AnchorPoint + value; m_Pos = new Vector3(p.x, p.y, m_Pos.z); }
		}
		public Vector3 anchoredPosition3D
		{
			get { Vector3 p = anchoredPosition; p.z = m_Pos.z; return p; }
			set { anchoredPosition = value; m_Pos.z = value.z; }
		}
		public Vector2 anchorMin { get { return m_AnchorMin; } set { if (m_AnchorMin != value) Keep(() => m_AnchorMin = value, true); } }
		public Vector2 anchorMax { get { return m_AnchorMax; } set { if (m_AnchorMax != value) Keep(() => m_AnchorMax = value, true); } }
		public Vector2 pivot { get { return m_Pivot; } set { if (m_Pivot != value) Keep(() => m_Pivot = value, true); } }
		public Vector2 sizeDelta { get { return m_SizeDelta; } set { if (m_SizeDelta != value) Keep(() => m_SizeDelta = value, false); } }
		public Vector2 offsetMin
		{
			get { return anchoredPosition - Vector2.Scale(m_SizeDelta, m_Pivot); }
			set { var d = value - offsetMin; sizeDelta -= d; anchoredPosition += Vector2.Scale(d, Vector2.one - m_Pivot); }
		}
		public Vector2 offsetMax
		{
			get { return anchoredPosition + Vector2.Scale(m_SizeDelta, Vector2.one - m_Pivot); }
			set { var d = value - offsetMax; sizeDelta += d; anchoredPosition += Vector2.Scale(d, m_Pivot); }
		}

		internal override Action KeepLayout() { var p = anchoredPosition; return () => anchoredPosition = p; }

		void Keep(Action change, bool self)
		{
			var kept = new List<KeyValuePair<RectTransform, Vector2>>();
			if (self) kept.Add(new KeyValuePair<RectTransform, Vector2>(this, anchoredPosition));
			Collect(this, kept);
			change();
			foreach (var k in kept) k.Key.anchoredPosition = k.Value;
		}
		static void Collect(Transform t, List<KeyValuePair<RectTransform, Vector2>> kept)
		{
			foreach (var c in t.m_Children)
				if (c is RectTransform r) { kept.Add(new KeyValuePair<RectTransform, Vector2>(r, r.anchoredPosition)); Collect(r, kept); }
		}

		// Bottom left, top left, top right, bottom right.
		public void GetLocalCorners(Vector3[] fourCornersArray)
		{
			// There is no check on the array here, so a null or short array throws. Unity logs an
			// error and returns instead.
			var r = rect;
			fourCornersArray[0] = new Vector3(r.xMin, r.yMin);
			fourCornersArray[1] = new Vector3(r.xMin, r.yMax);
			fourCornersArray[2] = new Vector3(r.xMax, r.yMax);
			fourCornersArray[3] = new Vector3(r.xMax, r.yMin);
		}
		public void GetWorldCorners(Vector3[] fourCornersArray)
		{
			GetLocalCorners(fourCornersArray);
			for (int i = 0; i < 4; i++) fourCornersArray[i] = TransformPoint(fourCornersArray[i]);
		}
	}

	// Screen points: with no camera (screen-space overlay) world space is in screen pixels and rays run along +z.
	public sealed class RectTransformUtility
	{
		RectTransformUtility() { }

		internal static Ray ScreenPointToRay(Camera cam, Vector2 screenPos)
		{
			return cam != null ? cam.ScreenPointToRay(screenPos) : new Ray(new Vector3(screenPos.x, screenPos.y, -100f), Vector3.forward);
		}
		public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
		{
			worldPoint = Vector3.zero;
			var ray = ScreenPointToRay(cam, screenPoint);
			if (!new Plane(rect.rotation * Vector3.back, rect.position).Raycast(ray, out float d)) return false;
			worldPoint = ray.GetPoint(d);
			return true;
		}
		public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
		{
			localPoint = Vector2.zero;
			if (!ScreenPointToWorldPointInRectangle(rect, screenPoint, cam, out var world)) return false;
			localPoint = rect.InverseTransformPoint(world);
			return true;
		}
		public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
		{
			return cam == null ? new Vector2(worldPoint.x, worldPoint.y) : (Vector2)cam.WorldToScreenPoint(worldPoint);
		}
		public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
		{
			return ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out var local) && rect.rect.Contains(local);
		}
	}
}
