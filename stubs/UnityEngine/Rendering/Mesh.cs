// Stand-in for UnityEngine.Mesh, MeshFilter and CombineInstance: vertex data, sub-mesh triangles, bounds and mesh combining (no GPU).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Mesh : Object
	{
		internal Vector3[] m_Vertices = new Vector3[0], m_Normals = new Vector3[0];
		internal Vector2[] m_UV = new Vector2[0];
		internal List<int[]> m_SubMeshes = new List<int[]> { new int[0] };
		internal MeshFilter m_Owner;

		public Vector3[] vertices { get { return (Vector3[])m_Vertices.Clone(); } set { m_Vertices = value == null ? new Vector3[0] : (Vector3[])value.Clone(); RecalculateBounds(); } }
		public Vector3[] normals { get { return (Vector3[])m_Normals.Clone(); } set { m_Normals = value == null ? new Vector3[0] : (Vector3[])value.Clone(); } }
		public Vector2[] uv { get { return (Vector2[])m_UV.Clone(); } set { m_UV = value == null ? new Vector2[0] : (Vector2[])value.Clone(); } }
		public int vertexCount { get { return m_Vertices.Length; } }
		public Bounds bounds { get; set; }
		public int subMeshCount
		{
			get { return m_SubMeshes.Count; }
			set { while (m_SubMeshes.Count < value) m_SubMeshes.Add(new int[0]); if (value >= 1 && value < m_SubMeshes.Count) m_SubMeshes.RemoveRange(value, m_SubMeshes.Count - value); }
		}
		public int[] triangles
		{
			get { var all = new List<int>(); foreach (var s in m_SubMeshes) all.AddRange(s); return all.ToArray(); }
			set { m_SubMeshes = new List<int[]> { value == null ? new int[0] : (int[])value.Clone() }; }
		}
		public void SetTriangles(int[] triangles, int submesh)
		{
			subMeshCount = Math.Max(subMeshCount, submesh + 1);
			// Grows subMeshCount to fit the index, while Unity reports an error for a submesh
			// index at or beyond subMeshCount.
			m_SubMeshes[submesh] = (int[])triangles.Clone();
		}
		public void RecalculateBounds()
		{
			if (m_Vertices.Length == 0) { bounds = new Bounds(); return; }
			var b = new Bounds(m_Vertices[0], Vector3.zero);
			foreach (var v in m_Vertices) b.Encapsulate(v);
			bounds = b;
		}
		internal void CopyFrom(Mesh m)
		{
			m_Vertices = (Vector3[])m.m_Vertices.Clone(); m_Normals = (Vector3[])m.m_Normals.Clone(); m_UV = (Vector2[])m.m_UV.Clone();
			m_SubMeshes = m.m_SubMeshes.ConvertAll(s => (int[])s.Clone());
			bounds = m.bounds;
		}

		// Appends every instance's vertices (moved by its matrix if useMatrices); one sub-mesh per instance unless merged.
		public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes = true, bool useMatrices = true)
		{
			var verts = new List<Vector3>(); var norms = new List<Vector3>(); var uvs = new List<Vector2>(); var subs = new List<int[]>(); var merged = new List<int>();
			foreach (var c in combine)
			{
				if (c.mesh == null) continue;
				var m = c.mesh; int b = verts.Count;
				foreach (var v in m.m_Vertices) verts.Add(useMatrices ? c.transform.MultiplyPoint3x4(v) : v);
				foreach (var n in m.m_Normals) norms.Add(useMatrices ? c.transform.MultiplyVector(n).normalized : n);
				uvs.AddRange(m.m_UV);
				// An index past the last sub-mesh takes the last one here, while Unity reports an
				// error instead.
				var tris = Array.ConvertAll(m.m_SubMeshes[Math.Min(c.subMeshIndex, m.m_SubMeshes.Count - 1)], i => i + b);
				if (mergeSubMeshes) merged.AddRange(tris); else subs.Add(tris);
			}
			m_Vertices = verts.ToArray();
			m_Normals = norms.Count == verts.Count ? norms.ToArray() : new Vector3[0];
			m_UV = uvs.Count == verts.Count ? uvs.ToArray() : new Vector2[0];
			m_SubMeshes = mergeSubMeshes || subs.Count == 0 ? new List<int[]> { merged.ToArray() } : subs;
			RecalculateBounds();
		}
	}

	public struct CombineInstance
	{
		Matrix4x4? m_Transform;
		public Mesh mesh { get; set; }
		public int subMeshIndex { get; set; }
		public Matrix4x4 transform { get { return m_Transform ?? Matrix4x4.identity; } set { m_Transform = value; } }
	}

	public sealed class MeshFilter : Component
	{
		[field: SerializeField] public Mesh sharedMesh { get; set; }
		// mesh gives a copy owned by this filter, made on first access (as Unity does).
		public Mesh mesh
		{
			get
			{
				var m = sharedMesh;
				if (m == null) return mesh = new Mesh();
				if (m.m_Owner == this) return m;
				var copy = new Mesh { name = m.name + " Instance", m_Owner = this };
				copy.CopyFrom(m);
				return sharedMesh = copy;
			}
			set { sharedMesh = value; if (value != null) value.m_Owner = this; }
		}
	}
}
