// Stand-in for UnityEngine.UI Graphic, MaskableGraphic, Image, RawImage, Mask, VertexHelper, UIVertex and GraphicRaycaster (no rendering; meshes are built for the overrides).
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine
{
	public struct UIVertex
	{
		public Vector3 position, normal;
		public Color32 color;
		public Vector2 uv0, uv1;
		public Vector4 tangent;
		public static UIVertex simpleVert = new UIVertex { normal = Vector3.back, color = new Color32(255, 255, 255, 255), tangent = new Vector4(1f, 0f, 0f, -1f) };
	}
}

namespace UnityEngine.UI
{
	public class VertexHelper : IDisposable
	{
		readonly List<UIVertex> m_Verts = new List<UIVertex>();
		readonly List<int> m_Indices = new List<int>();

		public VertexHelper() { }
		// Starts from the mesh's vertices, UVs and triangles.
		public VertexHelper(Mesh m)
		{
			Vector3[] pos = m.vertices;
			Vector2[] uv = m.uv;
			// Colors become white and only the first UV channel is read, unlike Unity, which also
			// copies the mesh's colors, second UVs, normals and tangents.
			for (int i = 0; i < pos.Length; i++) AddVert(pos[i], Color.white, i < uv.Length ? uv[i] : Vector2.zero);
			m_Indices.AddRange(m.triangles);
		}
		public int currentVertCount { get { return m_Verts.Count; } }
		public int currentIndexCount { get { return m_Indices.Count; } }
		public void Clear() { m_Verts.Clear(); m_Indices.Clear(); }
		public void PopulateUIVertex(ref UIVertex vertex, int i) { vertex = m_Verts[i]; }
		public void SetUIVertex(UIVertex vertex, int i) { m_Verts[i] = vertex; }
		public void AddVert(Vector3 position, Color32 color, Vector2 uv0)
		{
			var v = UIVertex.simpleVert;
			v.position = position; v.color = color; v.uv0 = uv0;
			m_Verts.Add(v);
		}
		public void AddVert(UIVertex v) { m_Verts.Add(v); }
		public void AddTriangle(int idx0, int idx1, int idx2) { m_Indices.Add(idx0); m_Indices.Add(idx1); m_Indices.Add(idx2); }
		public void AddUIVertexQuad(UIVertex[] verts)
		{
			int s = m_Verts.Count;
			for (int i = 0; i < 4; i++) m_Verts.Add(verts[i]);
			AddTriangle(s, s + 1, s + 2);
			AddTriangle(s + 2, s + 3, s);
		}
		public void FillMesh(Mesh mesh)
		{
			var pos = new Vector3[m_Verts.Count];
			var uv = new Vector2[m_Verts.Count];
			// Only positions, first UVs and triangles reach the mesh; Unity also writes colors,
			// the other UV channels, normals and tangents.
			for (int i = 0; i < pos.Length; i++) { pos[i] = m_Verts[i].position; uv[i] = m_Verts[i].uv0; }
			mesh.vertices = pos;
			mesh.uv = uv;
			mesh.triangles = m_Indices.ToArray();
		}
		public void Dispose() { Clear(); }
	}

	// Vertices and material are rebuilt when marked dirty, once per frame in Canvas.ForceUpdateCanvases, through the
	// overridable OnPopulateMesh(Mesh), whose base fills the mesh from OnPopulateMesh(VertexHelper).
	[RequireComponent(typeof(CanvasRenderer), typeof(RectTransform))]
	public abstract class Graphic : UIBehaviour
	{
		static readonly List<Graphic> s_Dirty = new List<Graphic>();
		static Mesh s_Mesh;
		static Material s_DefaultMaterial;

		[SerializeField] protected Material m_Material;
		[SerializeField] Color m_Color = Color.white;
		[SerializeField] bool m_RaycastTarget = true;
		bool m_VertsDirty;

		public static Material defaultGraphicMaterial
		{
			get
			{
				if (s_DefaultMaterial == null) s_DefaultMaterial = new Material(Shader.Find("UI/Default")) { name = "Default UI Material" };
				return s_DefaultMaterial;
			}
		}
		public virtual Material defaultMaterial { get { return defaultGraphicMaterial; } }
		public virtual Material material
		{
			get { return m_Material != null ? m_Material : defaultMaterial; }
			set { if (m_Material == value) return; m_Material = value; SetMaterialDirty(); }
		}
		public virtual Color color { get { return m_Color; } set { if (m_Color == value) return; m_Color = value; SetVerticesDirty(); } }
		public virtual bool raycastTarget { get { return m_RaycastTarget; } set { m_RaycastTarget = value; } }
		public virtual Texture mainTexture { get { return null; } }
		public RectTransform rectTransform { get { return transform as RectTransform; } }
		public CanvasRenderer canvasRenderer { get { return GetComponent<CanvasRenderer>() ?? gameObject.AddComponent<CanvasRenderer>(); } }
		public Canvas canvas
		{
			get
			{
				for (var t = transform; t != null; t = t.parent)
				{
					var c = t.GetComponent<Canvas>();
					if (c != null && c.isActiveAndEnabled) return c;
				}
				return null;
			}
		}

		public virtual void SetAllDirty() { SetVerticesDirty(); SetMaterialDirty(); }
		public virtual void SetVerticesDirty() { m_VertsDirty = true; Queue(); }
		/// <summary>
		/// Does nothing in this stub; Unity queues a material rebuild for the next canvas update.
		/// </summary>
		public virtual void SetMaterialDirty() { }
		void Queue() { if (!s_Dirty.Contains(this)) s_Dirty.Add(this); }
		internal static void RebuildDirty()
		{
			var list = s_Dirty.ToArray();
			s_Dirty.Clear();
			foreach (var g in list) if (g != null && g.IsActive()) g.Rebuild();
		}
		void Rebuild()
		{
			if (!m_VertsDirty) return;
			m_VertsDirty = false;
			if (s_Mesh == null) s_Mesh = new Mesh();
			OnPopulateMesh(s_Mesh);
		}

		protected override void OnEnable() { base.OnEnable(); SetAllDirty(); }
		protected override void OnDisable() { s_Dirty.Remove(this); base.OnDisable(); }

		protected virtual void OnPopulateMesh(Mesh m)
		{
			using (var vh = new VertexHelper())
			{
				OnPopulateMesh(vh);
				vh.FillMesh(m);
			}
		}
		// One quad over the rect in the graphic's color.
		protected virtual void OnPopulateMesh(VertexHelper vh)
		{
			var r = rectTransform.rect;
			Color32 c = color;
			vh.Clear();
			vh.AddVert(new Vector3(r.xMin, r.yMin), c, new Vector2(0f, 0f));
			vh.AddVert(new Vector3(r.xMin, r.yMax), c, new Vector2(0f, 1f));
			vh.AddVert(new Vector3(r.xMax, r.yMax), c, new Vector2(1f, 1f));
			vh.AddVert(new Vector3(r.xMax, r.yMin), c, new Vector2(1f, 0f));
			vh.AddTriangle(0, 1, 2);
			vh.AddTriangle(2, 3, 0);
		}

		// The point must pass every ICanvasRaycastFilter up the hierarchy (CanvasGroups above one that ignores parent
		// groups do not count; an override-sorting canvas ends the walk).
		public virtual bool Raycast(Vector2 sp, Camera eventCamera)
		{
			if (!isActiveAndEnabled) return false;
			bool skipGroups = false;
			for (var t = transform; t != null; t = t.parent)
			{
				bool last = false;
				foreach (var c in t.gameObject.m_Components.ToArray())
				{
					if (c is Canvas cv && cv.overrideSorting && cv.isActiveAndEnabled) last = true;
					if (!(c is ICanvasRaycastFilter f) || (c is Behaviour b && !b.isActiveAndEnabled)) continue;
					if (c is CanvasGroup g) { if (skipGroups) continue; skipGroups = g.ignoreParentGroups; }
					if (!f.IsRaycastLocationValid(sp, eventCamera)) return false;
				}
				if (last) break;
			}
			return true;
		}

		public virtual void SetNativeSize() { }
		public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha)
		{
			// The color is applied at once, with duration and ignoreTimeScale ignored; Unity
			// tweens it over the duration.
			if (!useAlpha) targetColor.a = canvasRenderer.GetAlpha();
			canvasRenderer.SetColor(targetColor);
		}
		/// <summary>
		/// Set at once as well, not tweened as in Unity.
		/// </summary>
		public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { canvasRenderer.SetAlpha(alpha); }
	}

	public abstract class MaskableGraphic : Graphic
	{
		[SerializeField] bool m_Maskable = true;
		public bool maskable { get { return m_Maskable; } set { if (m_Maskable == value) return; m_Maskable = value; SetMaterialDirty(); } }
	}

	/// <summary>
	/// With no OnPopulateMesh override, every image type draws the base single quad with UVs from 0
	/// to 1, so type, fill settings, preserveAspect and the sprite's UVs do not shape the mesh as
	/// they do in Unity.
	/// </summary>
	public class Image : MaskableGraphic
	{
		public enum Type { Simple = 0, Sliced = 1, Tiled = 2, Filled = 3 }
		public enum FillMethod { Horizontal = 0, Vertical = 1, Radial90 = 2, Radial180 = 3, Radial360 = 4 }
		public enum OriginHorizontal { Left = 0, Right = 1 }
		public enum OriginVertical { Bottom = 0, Top = 1 }
		public enum Origin90 { BottomLeft = 0, TopLeft = 1, TopRight = 2, BottomRight = 3 }
		public enum Origin180 { Bottom = 0, Left = 1, Top = 2, Right = 3 }
		public enum Origin360 { Bottom = 0, Right = 1, Top = 2, Left = 3 }

		[SerializeField] Sprite m_Sprite;
		[NonSerialized] Sprite m_OverrideSprite;
		[SerializeField] Type m_Type;
		[SerializeField] bool m_PreserveAspect, m_FillCenter = true, m_FillClockwise = true;
		[SerializeField] FillMethod m_FillMethod = FillMethod.Radial360;
		[SerializeField] float m_FillAmount = 1f;
		[SerializeField] int m_FillOrigin;

		protected Image() { }
		public Sprite sprite { get { return m_Sprite; } set { if (m_Sprite == value) return; m_Sprite = value; SetAllDirty(); } }
		public Sprite overrideSprite { get { return m_OverrideSprite != null ? m_OverrideSprite : m_Sprite; } set { m_OverrideSprite = value; SetAllDirty(); } }
		public Type type { get { return m_Type; } set { m_Type = value; SetVerticesDirty(); } }
		public bool preserveAspect { get { return m_PreserveAspect; } set { m_PreserveAspect = value; SetVerticesDirty(); } }
		public bool fillCenter { get { return m_FillCenter; } set { m_FillCenter = value; SetVerticesDirty(); } }
		public FillMethod fillMethod { get { return m_FillMethod; } set { m_FillMethod = value; m_FillOrigin = 0; SetVerticesDirty(); } }
		public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); SetVerticesDirty(); } }
		public bool fillClockwise { get { return m_FillClockwise; } set { m_FillClockwise = value; SetVerticesDirty(); } }
		public int fillOrigin { get { return m_FillOrigin; } set { m_FillOrigin = value; SetVerticesDirty(); } }
		public override Texture mainTexture { get { var s = overrideSprite; return s == null ? null : s.texture; } }

		// The sprite's pixel size, with the anchors collapsed so that sizeDelta is the size.
		public override void SetNativeSize()
		{
			var s = overrideSprite;
			if (s == null) return;
			var rt = rectTransform;
			rt.anchorMax = rt.anchorMin;
			// Uses the sprite's raw pixel size; Unity divides it by the ratio of the sprite's
			// pixels per unit to the canvas's reference pixels per unit.
			rt.sizeDelta = s.rect.size;
		}
	}

	public class RawImage : MaskableGraphic
	{
		[SerializeField] Texture m_Texture;
		[SerializeField] Rect m_UVRect = new Rect(0f, 0f, 1f, 1f);
		protected RawImage() { }
		public Texture texture { get { return m_Texture; } set { if (m_Texture == value) return; m_Texture = value; SetAllDirty(); } }
		/// <summary>
		/// The quad built by the base class ignores uvRect, unlike Unity's RawImage, which takes
		/// its UVs from it.
		/// </summary>
		public Rect uvRect { get { return m_UVRect; } set { m_UVRect = value; SetVerticesDirty(); } }
		public override Texture mainTexture { get { return m_Texture; } }
		public override void SetNativeSize()
		{
			if (m_Texture == null) return;
			var rt = rectTransform;
			rt.anchorMax = rt.anchorMin;
			rt.sizeDelta = new Vector2(m_Texture.width * m_UVRect.width, m_Texture.height * m_UVRect.height);
		}
	}

	// Raycasts reach its children only inside its rect.
	[RequireComponent(typeof(RectTransform))]
	public class Mask : UIBehaviour, ICanvasRaycastFilter
	{
		[SerializeField] bool m_ShowMaskGraphic = true;
		protected Mask() { }
		public bool showMaskGraphic { get { return m_ShowMaskGraphic; } set { m_ShowMaskGraphic = value; Refresh(); } }
		public RectTransform rectTransform { get { return transform as RectTransform; } }
		public Graphic graphic { get { return GetComponent<Graphic>(); } }
		public virtual bool MaskEnabled() { return IsActive() && graphic != null; }
		public virtual bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
		{
			return !isActiveAndEnabled || RectTransformUtility.RectangleContainsScreenPoint(rectTransform, sp, eventCamera);
		}
		protected override void OnEnable() { base.OnEnable(); Refresh(); }
		protected override void OnDisable() { Refresh(); base.OnDisable(); }
		void Refresh() { var g = graphic; if (g != null) g.SetMaterialDirty(); }
	}

	// Hits the graphics of its own canvas (not those of nested canvases), topmost first.
	[RequireComponent(typeof(Canvas))]
	public class GraphicRaycaster : BaseRaycaster
	{
		public enum BlockingObjects { None = 0, TwoD = 1, ThreeD = 2, All = 3 }

		[SerializeField] bool m_IgnoreReversedGraphics = true;
		[SerializeField] BlockingObjects m_BlockingObjects = BlockingObjects.None;
		protected GraphicRaycaster() { }

		public bool ignoreReversedGraphics { get { return m_IgnoreReversedGraphics; } set { m_IgnoreReversedGraphics = value; } }
		/// <summary>
		/// Stored but never read by Raycast here; in Unity it lets 2D or 3D physics hits in front
		/// of the graphics block them.
		/// </summary>
		public BlockingObjects blockingObjects { get { return m_BlockingObjects; } set { m_BlockingObjects = value; } }
		Canvas TargetCanvas { get { return GetComponent<Canvas>(); } }
		bool Overlay { get { var c = TargetCanvas; return c != null && (c.renderMode == RenderMode.ScreenSpaceOverlay || (c.renderMode == RenderMode.ScreenSpaceCamera && c.worldCamera == null)); } }
		public override int sortOrderPriority { get { return Overlay ? TargetCanvas.SortingOrder : int.MinValue; } }
		public override int renderOrderPriority { get { return Overlay ? 0 : int.MinValue; } }
		public override Camera eventCamera
		{
			get
			{
				var c = TargetCanvas;
				if (c == null || Overlay) return null;
				return c.worldCamera != null ? c.worldCamera : Camera.main;
			}
		}

		public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
		{
			var canvas = TargetCanvas;
			if (canvas == null || !canvas.isActiveAndEnabled) return;
			var cam = eventCamera;
			var sp = eventData.position;
			if (cam != null && !cam.pixelRect.Contains(sp)) return;
			var hits = new List<RaycastResult>();
			int depth = 0;
			Collect(canvas.rootCanvas.transform, canvas, cam, RectTransformUtility.ScreenPointToRay(cam, sp), sp, ref depth, hits);
			hits.Sort((a, b) => b.depth.CompareTo(a.depth));
			foreach (var h in hits)
			{
				var r = h;
				r.index = resultAppendList.Count;
				resultAppendList.Add(r);
			}
		}

		// Depth counts graphics in hierarchy order under the root canvas, so later siblings and children lie on top.
		void Collect(Transform t, Canvas canvas, Camera cam, Ray ray, Vector2 sp, ref int depth, List<RaycastResult> hits)
		{
			if (!t.gameObject.activeInHierarchy) return;
			foreach (var g in t.GetComponents<Graphic>())
			{
				depth++;
				if (!g.isActiveAndEnabled || !g.raycastTarget || g.canvas != canvas || g.canvasRenderer.cull) continue;
				if (!RectTransformUtility.RectangleContainsScreenPoint(g.rectTransform, sp, cam) || !g.Raycast(sp, cam)) continue;
				var fwd = g.transform.rotation * Vector3.forward;
				float facing = Vector3.Dot(fwd, ray.direction);
				if ((m_IgnoreReversedGraphics && facing <= 0f) || facing == 0f) continue;
				float distance = cam == null ? 0f : Vector3.Dot(fwd, g.transform.position - ray.origin) / facing;
				if (distance < 0f) continue;
				hits.Add(new RaycastResult
				{
					gameObject = g.gameObject, module = this, distance = distance, depth = depth, sortingOrder = canvas.SortingOrder,
					screenPosition = sp, worldPosition = ray.GetPoint(distance), worldNormal = -fwd
				});
			}
			foreach (Transform c in t) Collect(c, canvas, cam, ray, sp, ref depth, hits);
		}
	}
}
