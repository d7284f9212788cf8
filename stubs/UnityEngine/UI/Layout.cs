// Stand-in for UnityEngine.UI layout components and CanvasScaler: settings are held (layout groups do not move children); CanvasScaler gives the root canvas its scale factor.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	[RequireComponent(typeof(RectTransform))]
	public abstract class LayoutGroup : UIBehaviour
	{
		[SerializeField] protected RectOffset m_Padding = new RectOffset();
		[SerializeField] protected TextAnchor m_ChildAlignment = TextAnchor.UpperLeft;
		public RectOffset padding { get { return m_Padding; } set { m_Padding = value; } }
		public TextAnchor childAlignment { get { return m_ChildAlignment; } set { m_ChildAlignment = value; } }
	}

	public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
	{
		[SerializeField] protected float m_Spacing;
		[SerializeField] protected bool m_ChildForceExpandWidth = true, m_ChildForceExpandHeight = true;
		public float spacing { get { return m_Spacing; } set { m_Spacing = value; } }
		public bool childForceExpandWidth { get { return m_ChildForceExpandWidth; } set { m_ChildForceExpandWidth = value; } }
		public bool childForceExpandHeight { get { return m_ChildForceExpandHeight; } set { m_ChildForceExpandHeight = value; } }
	}

	public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { protected HorizontalLayoutGroup() { } }
	public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { protected VerticalLayoutGroup() { } }

	public class GridLayoutGroup : LayoutGroup
	{
		public enum Corner { UpperLeft = 0, UpperRight = 1, LowerLeft = 2, LowerRight = 3 }
		public enum Axis { Horizontal = 0, Vertical = 1 }
		public enum Constraint { Flexible = 0, FixedColumnCount = 1, FixedRowCount = 2 }

		[SerializeField] Corner m_StartCorner;
		[SerializeField] Axis m_StartAxis;
		[SerializeField] Vector2 m_CellSize = new Vector2(100f, 100f), m_Spacing;
		[SerializeField] Constraint m_Constraint;
		[SerializeField] int m_ConstraintCount = 2;
		protected GridLayoutGroup() { }
		public Corner startCorner { get { return m_StartCorner; } set { m_StartCorner = value; } }
		public Axis startAxis { get { return m_StartAxis; } set { m_StartAxis = value; } }
		public Vector2 cellSize { get { return m_CellSize; } set { m_CellSize = value; } }
		public Vector2 spacing { get { return m_Spacing; } set { m_Spacing = value; } }
		public Constraint constraint { get { return m_Constraint; } set { m_Constraint = value; } }
		public int constraintCount { get { return m_ConstraintCount; } set { m_ConstraintCount = Mathf.Max(1, value); } }
	}

	[RequireComponent(typeof(RectTransform))]
	public class LayoutElement : UIBehaviour
	{
		[SerializeField] bool m_IgnoreLayout;
		[SerializeField] float m_MinWidth = -1f, m_MinHeight = -1f, m_PreferredWidth = -1f, m_PreferredHeight = -1f, m_FlexibleWidth = -1f, m_FlexibleHeight = -1f;
		protected LayoutElement() { }
		public virtual bool ignoreLayout { get { return m_IgnoreLayout; } set { m_IgnoreLayout = value; } }
		public virtual float minWidth { get { return m_MinWidth; } set { m_MinWidth = value; } }
		public virtual float minHeight { get { return m_MinHeight; } set { m_MinHeight = value; } }
		public virtual float preferredWidth { get { return m_PreferredWidth; } set { m_PreferredWidth = value; } }
		public virtual float preferredHeight { get { return m_PreferredHeight; } set { m_PreferredHeight = value; } }
		public virtual float flexibleWidth { get { return m_FlexibleWidth; } set { m_FlexibleWidth = value; } }
		public virtual float flexibleHeight { get { return m_FlexibleHeight; } set { m_FlexibleHeight = value; } }
	}

	[RequireComponent(typeof(Canvas))]
	public class CanvasScaler : UIBehaviour
	{
		public enum ScaleMode { ConstantPixelSize = 0, ScaleWithScreenSize = 1, ConstantPhysicalSize = 2 }
		public enum ScreenMatchMode { MatchWidthOrHeight = 0, Expand = 1, Shrink = 2 }
		public enum Unit { Centimeters = 0, Millimeters = 1, Inches = 2, Points = 3, Picas = 4 }

		[SerializeField] ScaleMode m_UiScaleMode;
		[SerializeField] float m_ScaleFactor = 1f, m_ReferencePixelsPerUnit = 100f, m_MatchWidthOrHeight;
		[SerializeField] Vector2 m_ReferenceResolution = new Vector2(800f, 600f);
		[SerializeField] ScreenMatchMode m_ScreenMatchMode;
		[SerializeField] Unit m_PhysicalUnit = Unit.Points;
		[SerializeField] float m_FallbackScreenDPI = 96f, m_DefaultSpriteDPI = 96f;

		protected CanvasScaler() { }
		public ScaleMode uiScaleMode { get { return m_UiScaleMode; } set { m_UiScaleMode = value; Refit(); } }
		public float scaleFactor { get { return m_ScaleFactor; } set { m_ScaleFactor = Mathf.Max(0.01f, value); Refit(); } }
		public float referencePixelsPerUnit { get { return m_ReferencePixelsPerUnit; } set { m_ReferencePixelsPerUnit = value; } }
		public Vector2 referenceResolution { get { return m_ReferenceResolution; } set { m_ReferenceResolution = value; Refit(); } }
		public ScreenMatchMode screenMatchMode { get { return m_ScreenMatchMode; } set { m_ScreenMatchMode = value; Refit(); } }
		public float matchWidthOrHeight { get { return m_MatchWidthOrHeight; } set { m_MatchWidthOrHeight = value; Refit(); } }
		public Unit physicalUnit { get { return m_PhysicalUnit; } set { m_PhysicalUnit = value; Refit(); } }
		public float fallbackScreenDPI { get { return m_FallbackScreenDPI; } set { m_FallbackScreenDPI = value; Refit(); } }
		public float defaultSpriteDPI { get { return m_DefaultSpriteDPI; } set { m_DefaultSpriteDPI = value; Refit(); } }

		/// <summary>
		/// The fit is recomputed only here and in the setters that call Refit, while Unity's
		/// CanvasScaler also recomputes it in every Update. Nothing in this class reacts to a later
		/// change of screen size.
		/// </summary>
		protected override void OnEnable() { base.OnEnable(); Refit(); }
		protected override void OnDisable() { base.OnDisable(); Refit(); }
		void Refit() { var c = GetComponent<Canvas>(); if (c != null) c.Fit(); }

		// Screen size against the reference resolution: width and height blended in log2 space by matchWidthOrHeight, or the
		// smaller (Expand) or larger (Shrink) ratio; physical size goes by the screen's dots per unit.
		internal float ComputeScaleFactor()
		{
			float w = Screen.width, h = Screen.height;
			switch (m_UiScaleMode)
			{
				case ScaleMode.ScaleWithScreenSize:
					float rx = w / m_ReferenceResolution.x, ry = h / m_ReferenceResolution.y;
					if (m_ScreenMatchMode == ScreenMatchMode.Expand) return Mathf.Min(rx, ry);
					if (m_ScreenMatchMode == ScreenMatchMode.Shrink) return Mathf.Max(rx, ry);
					return Mathf.Pow(2f, Mathf.Lerp(Mathf.Log(rx, 2f), Mathf.Log(ry, 2f), m_MatchWidthOrHeight));
				// Unity also passes referencePixelsPerUnit to the canvas in every mode, and in
				// this mode scales it by the unit's dots per inch over defaultSpriteDPI. No code
				// in this class reads those two values, so only the scale factor comes out.
				case ScaleMode.ConstantPhysicalSize:
					float dpi = Screen.dpi > 0f ? Screen.dpi : m_FallbackScreenDPI;
					float perInch = m_PhysicalUnit == Unit.Centimeters ? 2.54f : m_PhysicalUnit == Unit.Millimeters ? 25.4f : m_PhysicalUnit == Unit.Inches ? 1f : m_PhysicalUnit == Unit.Points ? 72f : 6f;
					return dpi / perInch;
				default: return m_ScaleFactor;
			}
		}
	}
}
