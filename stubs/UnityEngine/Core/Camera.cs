// Stand-in for UnityEngine.Camera (no rendering): settings, Camera.main and projection maths with Unity's conventions.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Color = 2, Depth = 3, Nothing = 4 }
	[System.Flags] public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2, MotionVectors = 4 }

	public partial class Camera : Behaviour
	{
		public delegate void CameraCallback(Camera cam);
		static readonly List<Camera> s_Cameras = new List<Camera>();

		public Camera() { s_Cameras.Add(this); }
		internal override void Destroyed() { s_Cameras.Remove(this); }

		[field: SerializeField] public float fieldOfView { get; set; } = 60f;
		[field: SerializeField] public float nearClipPlane { get; set; } = 0.3f;
		[field: SerializeField] public float farClipPlane { get; set; } = 1000f;
		[field: SerializeField] public bool orthographic { get; set; }
		[field: SerializeField] public float orthographicSize { get; set; } = 5f;
		[field: SerializeField] public int cullingMask { get; set; } = -1;
		[field: SerializeField] public float depth { get; set; }
		[field: SerializeField] public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		[field: SerializeField] public Color backgroundColor { get; set; } = new Color(0.192f, 0.302f, 0.475f, 0f);
		[field: SerializeField] public DepthTextureMode depthTextureMode { get; set; }
		[field: SerializeField] public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

		// Rendering/ may supply the size of a target texture.
		partial void GetTargetSize(ref int width, ref int height);
		Vector2 TargetSize()
		{
			int w = Screen.width, h = Screen.height;
			GetTargetSize(ref w, ref h);
			return new Vector2(w, h);
		}
		public Rect pixelRect
		{
			get { var s = TargetSize(); var r = rect; return new Rect(r.x * s.x, r.y * s.y, r.width * s.x, r.height * s.y); }
			set { var s = TargetSize(); rect = new Rect(value.x / s.x, value.y / s.y, value.width / s.x, value.height / s.y); }
		}
		public int pixelWidth { get { return (int)pixelRect.width; } }
		public int pixelHeight { get { return (int)pixelRect.height; } }
		/// <summary>
		/// This is read only in this stub and is always derived from pixelRect; Unity's
		/// Camera.aspect can also be set, which overrides that ratio until ResetAspect is called.
		/// </summary>
		public float aspect { get { var r = pixelRect; return r.height == 0f ? 1f : r.width / r.height; } }

		public static Camera main
		{
			get
			{
				foreach (var c in s_Cameras) if (c.isActiveAndEnabled && c.m_GameObject.tag == "MainCamera") return c;
				return null;
			}
		}
		public static Camera[] allCameras { get { return s_Cameras.FindAll(c => c.isActiveAndEnabled).ToArray(); } }
		public static int allCamerasCount { get { return s_Cameras.FindAll(c => c.isActiveAndEnabled).Count; } }

		// Camera space looks down -Z; the transform's scale is ignored.
		public Matrix4x4 worldToCameraMatrix
		{
			get
			{
				var m = Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse;
				m.m20 = -m.m20; m.m21 = -m.m21; m.m22 = -m.m22; m.m23 = -m.m23;
				return m;
			}
		}
		public Matrix4x4 projectionMatrix
		{
			get
			{
				if (!orthographic) return Matrix4x4.Perspective(fieldOfView, aspect, nearClipPlane, farClipPlane);
				float h = orthographicSize, w = h * aspect;
				return Matrix4x4.Ortho(-w, w, -h, h, nearClipPlane, farClipPlane);
			}
		}

		// Viewport: (0,0) bottom left to (1,1) top right of the camera rect; z is the depth in world units.
		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			var view = worldToCameraMatrix.MultiplyPoint3x4(position);
			var clip = projectionMatrix * new Vector4(view.x, view.y, view.z, 1f);
			return new Vector3((clip.x / clip.w + 1f) * 0.5f, (clip.y / clip.w + 1f) * 0.5f, -view.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			var p = projectionMatrix;
			float nx = position.x * 2f - 1f, ny = position.y * 2f - 1f, d = position.z;
			var view = orthographic
				? new Vector3((nx - p.m03) / p.m00, (ny - p.m13) / p.m11, d)
				: new Vector3((nx + p.m02) * d / p.m00, (ny + p.m12) * d / p.m11, d);
			return transform.position + transform.rotation * view;
		}
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			var v = WorldToViewportPoint(position);
			var r = pixelRect;
			return new Vector3(r.x + v.x * r.width, r.y + v.y * r.height, v.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			var r = pixelRect;
			return ViewportToWorldPoint(new Vector3((position.x - r.x) / r.width, (position.y - r.y) / r.height, position.z));
		}
		public Ray ViewportPointToRay(Vector3 position)
		{
			var near = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
			return new Ray(near, ViewportToWorldPoint(new Vector3(position.x, position.y, farClipPlane)) - near);
		}
		public Ray ScreenPointToRay(Vector3 position)
		{
			var r = pixelRect;
			return ViewportPointToRay(new Vector3((position.x - r.x) / r.width, (position.y - r.y) / r.height, 0f));
		}
	}
}
