// Stand-in for UnityEngine's renderers, materials, shaders, textures and sprites (nothing is drawn): holders of the values set on them.
using System;
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine.Rendering
{
	public enum ShadowCastingMode { Off = 0, On = 1, TwoSided = 2, ShadowsOnly = 3 }
	public enum AmbientMode { Skybox = 0, Trilight = 1, Flat = 3, Custom = 4 }
}

namespace UnityEngine
{
	public class Renderer : Component
	{
		[SerializeField] Material[] m_Materials = new Material[0];
		[field: SerializeField] public bool enabled { get; set; } = true;
		[field: SerializeField] public int lightmapIndex { get; set; } = -1;
		[field: SerializeField] public Vector4 lightmapScaleOffset { get; set; } = new Vector4(1f, 1f, 0f, 0f);
		[field: SerializeField] public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;
		[field: SerializeField] public int sortingOrder { get; set; }
		/// <summary>
		/// True here whenever the renderer is enabled and its object active, while Unity reports
		/// whether any camera actually renders it.
		/// </summary>
		public bool isVisible { get { return enabled && m_GameObject.activeInHierarchy; } }

		public Material sharedMaterial
		{
			get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
			set { if (m_Materials.Length == 0) m_Materials = new Material[1]; m_Materials[0] = value; }
		}
		public Material[] sharedMaterials
		{
			get { return (Material[])m_Materials.Clone(); }
			set { m_Materials = value == null ? new Material[0] : (Material[])value.Clone(); }
		}
		// material/materials give copies owned by this renderer, made on first access (as Unity does).
		public Material material { get { return Own(0); } set { sharedMaterial = value; } }
		public Material[] materials
		{
			get { for (int i = 0; i < m_Materials.Length; i++) Own(i); return sharedMaterials; }
			set { sharedMaterials = value; }
		}
		Material Own(int i)
		{
			var m = i < m_Materials.Length ? m_Materials[i] : null;
			if (m == null || m.m_Owner == this) return m;
			return m_Materials[i] = new Material(m) { m_Owner = this, name = m.name + " (Instance)" };
		}
	}

	public class MeshRenderer : Renderer { }

	public class SkinnedMeshRenderer : Renderer
	{
		[field: SerializeField] public Mesh sharedMesh { get; set; }
		[field: SerializeField] public Transform[] bones { get; set; } = new Transform[0];
		[field: SerializeField] public Transform rootBone { get; set; }
		/// <summary>
		/// Copies the shared mesh as stored, with no bone pose applied, while Unity bakes the
		/// current skinned pose into the mesh.
		/// </summary>
		public void BakeMesh(Mesh mesh) { if (sharedMesh != null) mesh.CopyFrom(sharedMesh); }
	}

	public class LineRenderer : Renderer
	{
		[SerializeField] internal Vector3[] m_Positions = new Vector3[0];
		internal Color m_StartColor = Color.white, m_EndColor = Color.white;
		internal float m_StartWidth = 1f, m_EndWidth = 1f;
		public void SetVertexCount(int count) { Array.Resize(ref m_Positions, Math.Max(0, count)); }
		public void SetPosition(int index, Vector3 position) { m_Positions[index] = position; }
		public void SetColors(Color start, Color end) { m_StartColor = start; m_EndColor = end; }
		public void SetWidth(float start, float end) { m_StartWidth = start; m_EndWidth = end; }
	}

	public sealed class Shader : Object
	{
		static readonly Dictionary<string, Shader> s_Found = new Dictionary<string, Shader>();
		internal Shader() { }
		public static Shader Find(string name)
		{
			// Always returns a shader, making one for any new name, while Unity returns null for a
			// name that matches no shader.
			if (!s_Found.TryGetValue(name, out var s) || s == null) s_Found[name] = s = new Shader { name = name };
			return s;
		}
	}

	// Properties are stored per name; HasProperty is true for a property that was set.
	public class Material : Object
	{
		internal Renderer m_Owner;
		readonly Dictionary<string, object> m_Props = new Dictionary<string, object>();

		internal Material() { }
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source)
		{
			shader = source.shader;
			renderQueue = source.renderQueue;
			name = source.name;
			foreach (var p in source.m_Props) m_Props[p.Key] = p.Value;
		}
		public Shader shader { get; set; }
		public int renderQueue { get; set; } = 2000;
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

		/// <summary>
		/// Unity answers from the properties the shader declares, so a declared property that was
		/// never set is true there but false here.
		/// </summary>
		public bool HasProperty(string propertyName) { return m_Props.ContainsKey(propertyName) || m_Props.ContainsKey(propertyName + "_ST"); }
		T Get<T>(string name, T fallback) { return m_Props.TryGetValue(name, out var v) && v is T t ? t : fallback; }
		public void SetFloat(string propertyName, float value) { m_Props[propertyName] = value; }
		public float GetFloat(string propertyName) { return Get(propertyName, 0f); }
		public void SetInt(string propertyName, int value) { m_Props[propertyName] = (float)value; }
		public int GetInt(string propertyName) { return (int)Get(propertyName, 0f); }
		public void SetColor(string propertyName, Color value) { m_Props[propertyName] = value; }
		public Color GetColor(string propertyName) { return Get(propertyName, Color.white); }
		public void SetTexture(string propertyName, Texture value) { m_Props[propertyName] = value; }
		public Texture GetTexture(string propertyName) { return Get<Texture>(propertyName, null); }
		// Scale and offset live together in "<name>_ST" as (scale.x, scale.y, offset.x, offset.y).
		Vector4 ST(string name) { return Get(name + "_ST", new Vector4(1f, 1f, 0f, 0f)); }
		public void SetTextureScale(string propertyName, Vector2 value) { var st = ST(propertyName); m_Props[propertyName + "_ST"] = new Vector4(value.x, value.y, st.z, st.w); }
		public Vector2 GetTextureScale(string propertyName) { var st = ST(propertyName); return new Vector2(st.x, st.y); }
		public void SetTextureOffset(string propertyName, Vector2 value) { var st = ST(propertyName); m_Props[propertyName + "_ST"] = new Vector4(st.x, st.y, value.x, value.y); }
		public Vector2 GetTextureOffset(string propertyName) { var st = ST(propertyName); return new Vector2(st.z, st.w); }
	}

	public class Texture : Object
	{
		internal int m_Width, m_Height;
		public virtual int width { get { return m_Width; } }
		public virtual int height { get { return m_Height; } }
	}

	public sealed class Texture2D : Texture
	{
		public Texture2D(int width, int height) { m_Width = width; m_Height = height; }
		// Packs the textures side by side in one row; returns each one's rect in UV space.
		public Rect[] PackTextures(Texture2D[] textures, int padding, int maximumAtlasSize = 2048)
		{
			int w = 0, h = 0;
			foreach (var t in textures) { w += t.width + padding; h = Math.Max(h, t.height); }
			// The width is cut at maximumAtlasSize without shrinking the inputs, so the later
			// rects can run past 1; Unity scales the textures down so that they fit.
			m_Width = Math.Max(1, Math.Min(w - padding, maximumAtlasSize));
			m_Height = Math.Max(1, Math.Min(h, maximumAtlasSize));
			var rects = new Rect[textures.Length];
			float x = 0;
			for (int i = 0; i < textures.Length; i++)
			{
				rects[i] = new Rect(x / m_Width, 0f, (float)textures[i].width / m_Width, (float)textures[i].height / m_Height);
				x += textures[i].width + padding;
			}
			return rects;
		}
	}

	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth) { m_Width = width; m_Height = height; this.depth = depth; }
		public int depth { get; set; }
	}

	public sealed class Sprite : Object
	{
		internal Sprite() { }
		public Texture2D texture { get; internal set; }
		public Rect rect { get; internal set; }
		internal static Sprite Create(string name, Texture2D texture)
		{
			return new Sprite { name = name, texture = texture, rect = new Rect(0f, 0f, texture.width, texture.height) };
		}
	}

	public partial class Camera
	{
		[field: SerializeField] public RenderTexture targetTexture { get; set; }
		partial void GetTargetSize(ref int width, ref int height)
		{
			if (targetTexture != null) { width = targetTexture.width; height = targetTexture.height; }
		}
	}
}
