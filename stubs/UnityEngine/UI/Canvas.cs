// Stand-in for UnityEngine.Canvas, CanvasGroup and CanvasRenderer (no rendering): a root screen-space canvas is sized to the screen.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }

	[RequireComponent(typeof(RectTransform))]
	public sealed class Canvas : Behaviour
	{
		public delegate void WillRenderCanvases();
		public static event WillRenderCanvases willRenderCanvases;
		static readonly List<Canvas> s_Canvases = new List<Canvas>();

		[SerializeField] RenderMode m_RenderMode;
		[SerializeField] Camera m_Camera;
		[SerializeField] float m_PlaneDistance = 100f, m_ScaleFactor = 1f, m_ReferencePixelsPerUnit = 100f;
		[SerializeField] bool m_OverrideSorting, m_PixelPerfect;
		[SerializeField] int m_SortingOrder;

		public RenderMode renderMode { get { return m_RenderMode; } set { m_RenderMode = value; Fit(); } }
		public Camera worldCamera { get { return m_Camera; } set { m_Camera = value; Fit(); } }
		public float planeDistance { get { return m_PlaneDistance; } set { m_PlaneDistance = value; Fit(); } }
		public float scaleFactor { get { return m_ScaleFactor; } set { m_ScaleFactor = Mathf.Max(0.0001f, value); Fit(); } }
		public float referencePixelsPerUnit { get { return m_ReferencePixelsPerUnit; } set { m_ReferencePixelsPerUnit = value; } }
		public bool overrideSorting { get { return m_OverrideSorting; } set { m_OverrideSorting = value; } }
		/// <summary>
		/// Only stored, because nothing here snaps graphics to whole pixels as Unity does when this
		/// is set.
		/// </summary>
		public bool pixelPerfect { get { return m_PixelPerfect; } set { m_PixelPerfect = value; } }
		public int sortingOrder { get { return m_SortingOrder; } set { m_SortingOrder = value; } }
		public bool isRootCanvas { get { return Parent == null; } }
		public Canvas rootCanvas { get { var c = this; for (var p = Parent; p != null; p = p.Parent) c = p; return c; } }
		Canvas Parent
		{
			get
			{
				for (var t = transform.parent; t != null; t = t.parent)
				{
					var c = t.GetComponent<Canvas>();
					if (c != null && c.isActiveAndEnabled) return c;
				}
				return null;
			}
		}
		// The sorting order that orders this canvas's graphics: its own when root or overriding, else its parent's.
		internal int SortingOrder { get { var c = this; while (!c.m_OverrideSorting && c.Parent != null) c = c.Parent; return c.m_SortingOrder; } }

		void OnEnable() { s_Canvases.Add(this); Fit(); }
		void OnDisable() { s_Canvases.Remove(this); }

		// Lays the root canvas of a screen-space mode over the screen: pixels at scaleFactor, or the camera's view at planeDistance.
		internal void Fit()
		{
			var rt = transform as RectTransform;
			if (!isActiveAndEnabled || rt == null || m_RenderMode == RenderMode.WorldSpace || !isRootCanvas) return;
			var scaler = GetComponent<UI.CanvasScaler>();
			if (scaler != null && scaler.isActiveAndEnabled) m_ScaleFactor = scaler.ComputeScaleFactor();
			var cam = m_RenderMode == RenderMode.ScreenSpaceCamera ? m_Camera : null;
			var screen = cam != null ? cam.pixelRect.size : new Vector2(Screen.width, Screen.height);
			var size = screen / m_ScaleFactor;
			rt.anchorMin = rt.anchorMax = Vector2.zero;
			rt.pivot = new Vector2(0.5f, 0.5f);
			rt.sizeDelta = size;
			if (cam == null)
			{
				rt.position = new Vector3(screen.x / 2f, screen.y / 2f, 0f);
				rt.rotation = Quaternion.identity;
				rt.localScale = Vector3.one * m_ScaleFactor;
				return;
			}
			var ct = cam.transform;
			float height = cam.orthographic ? 2f * cam.orthographicSize : 2f * m_PlaneDistance * Mathf.Tan(cam.fieldOfView * 0.5f * Mathf.Deg2Rad);
			rt.position = ct.position + ct.forward * m_PlaneDistance;
			rt.rotation = ct.rotation;
			rt.localScale = Vector3.one * (height / size.y);
		}

		// Fits every root canvas, raises willRenderCanvases and rebuilds the graphics marked dirty.
		public static void ForceUpdateCanvases()
		{
			foreach (var c in s_Canvases.ToArray()) if (c != null) c.Fit();
			willRenderCanvases?.Invoke();
			UI.Graphic.RebuildDirty();
		}
	}

	public sealed class CanvasGroup : Component, ICanvasRaycastFilter
	{
		[SerializeField] float m_Alpha = 1f;
		[SerializeField] bool m_Interactable = true, m_BlocksRaycasts = true, m_IgnoreParentGroups;
		public float alpha { get { return m_Alpha; } set { m_Alpha = Mathf.Clamp01(value); } }
		public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }
		public bool blocksRaycasts { get { return m_BlocksRaycasts; } set { m_BlocksRaycasts = value; } }
		public bool ignoreParentGroups { get { return m_IgnoreParentGroups; } set { m_IgnoreParentGroups = value; } }
		public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera) { return m_BlocksRaycasts; }
	}

	public sealed class CanvasRenderer : Component
	{
		Color m_Color = Color.white;
		public bool cull { get; set; }
		public void SetColor(Color color) { m_Color = color; }
		public Color GetColor() { return m_Color; }
		public void SetAlpha(float alpha) { m_Color.a = alpha; }
		public float GetAlpha() { return m_Color.a; }
		/// <summary>
		/// Does nothing here, while Unity clears the geometry this renderer holds.
		/// </summary>
		public void Clear() { }
	}

	public enum TextAnchor { UpperLeft = 0, UpperCenter = 1, UpperRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, LowerLeft = 6, LowerCenter = 7, LowerRight = 8 }
	public enum HorizontalWrapMode { Wrap = 0, Overflow = 1 }
	public enum VerticalWrapMode { Truncate = 0, Overflow = 1 }

	[System.Serializable]
	public class RectOffset
	{
		[SerializeField] int m_Left, m_Right, m_Top, m_Bottom;
		public RectOffset() { }
		public RectOffset(int left, int right, int top, int bottom) { m_Left = left; m_Right = right; m_Top = top; m_Bottom = bottom; }
		public int left { get { return m_Left; } set { m_Left = value; } }
		public int right { get { return m_Right; } set { m_Right = value; } }
		public int top { get { return m_Top; } set { m_Top = value; } }
		public int bottom { get { return m_Bottom; } set { m_Bottom = value; } }
		public int horizontal { get { return m_Left + m_Right; } }
		public int vertical { get { return m_Top + m_Bottom; } }
		public override string ToString() { return "RectOffset (l:" + m_Left + " r:" + m_Right + " t:" + m_Top + " b:" + m_Bottom + ")"; }
	}
}
