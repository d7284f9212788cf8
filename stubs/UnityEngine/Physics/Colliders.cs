// Stand-in for UnityEngine's colliders, Rigidbody and CharacterController: collider shapes in world space for the Physics queries (no simulation).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		internal static readonly List<Collider> s_Colliders = new List<Collider>();
		internal Collider() { s_Colliders.Add(this); }
		internal override void Destroyed() { s_Colliders.Remove(this); }

		[field: SerializeField] public bool enabled { get; set; } = true;
		public Bounds bounds
		{
			// Computed whether or not the collider is enabled or its object active; Unity gives an
			// empty box for a disabled collider or an inactive object.
			get
			{
				var shapes = new List<Shape>();
				Shapes(shapes);
				if (shapes.Count == 0) return new Bounds(transform.position, Vector3.zero);
				var b = shapes[0].Bounds();
				foreach (var s in shapes) b.Encapsulate(s.Bounds());
				return b;
			}
		}
		// The collider's solid pieces in world space (a mesh gives its triangles).
		internal virtual void Shapes(List<Shape> into) { }
		internal bool Hittable(int layerMask) { return enabled && m_GameObject.activeInHierarchy && ((1 << m_GameObject.layer) & layerMask) != 0; }
	}

	public class BoxCollider : Collider
	{
		[field: SerializeField] public Vector3 center { get; set; }
		[field: SerializeField] public Vector3 size { get; set; } = Vector3.one;
		internal override void Shapes(List<Shape> into)
		{
			var t = transform; var r = t.rotation; var s = t.lossyScale;
			var h = Vector3.Scale(new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)), size * 0.5f);
			into.Add(new Shape { kind = Shape.Box, c = t.TransformPoint(center), a0 = r * Vector3.right, a1 = r * Vector3.up, a2 = r * Vector3.forward, h = new Vector3(Math.Abs(h.x), Math.Abs(h.y), Math.Abs(h.z)) });
		}
	}

	public class SphereCollider : Collider
	{
		[field: SerializeField] public Vector3 center { get; set; }
		[field: SerializeField] public float radius { get; set; } = 0.5f;
		internal override void Shapes(List<Shape> into)
		{
			var s = transform.lossyScale;
			into.Add(new Shape { kind = Shape.Capsule, c = transform.TransformPoint(center), a0 = transform.TransformPoint(center), r = radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))) });
		}
	}

	public class CapsuleCollider : Collider
	{
		[field: SerializeField] public Vector3 center { get; set; }
		[field: SerializeField] public float radius { get; set; } = 0.5f;
		[field: SerializeField] public float height { get; set; } = 2f;
		[field: SerializeField] public int direction { get; set; } = 1;
		internal override void Shapes(List<Shape> into)
		{
			var s = transform.lossyScale;
			float sa = Math.Abs(s[direction]), r = radius * Math.Max(Math.Abs(s[(direction + 1) % 3]), Math.Abs(s[(direction + 2) % 3]));
			var axis = Vector3.zero; axis[direction] = 1f;
			var half = transform.rotation * axis * Math.Max(0f, height * 0.5f * sa - r);
			var c = transform.TransformPoint(center);
			into.Add(new Shape { kind = Shape.Capsule, c = c - half, a0 = c + half, r = r });
		}
	}

	public class MeshCollider : Collider
	{
		[field: SerializeField] public Mesh sharedMesh { get; set; }
		internal override void Shapes(List<Shape> into)
		{
			var m = sharedMesh;
			if (m == null) return;
			var w = transform.localToWorldMatrix;
			var v = Array.ConvertAll(m.m_Vertices, w.MultiplyPoint3x4);
			foreach (var tris in m.m_SubMeshes)
				for (int i = 0; i + 2 < tris.Length; i += 3)
					into.Add(new Shape { kind = Shape.Triangle, c = v[tris[i]], a0 = v[tris[i + 1]], a1 = v[tris[i + 2]] });
		}
	}

	/// <summary>
	/// Adds no shapes, so its bounds is a zero-size box at the transform position; in Unity a
	/// CharacterController has capsule-sized bounds.
	/// </summary>
	public class CharacterController : Collider
	{
		[field: SerializeField] public Vector3 center { get; set; }
		[field: SerializeField] public float radius { get; set; } = 0.5f;
		[field: SerializeField] public float height { get; set; } = 2f;
	}

	public class Rigidbody : Component
	{
		[field: SerializeField] public bool useGravity { get; set; } = true;
		[field: SerializeField] public bool isKinematic { get; set; }
	}

	public struct RaycastHit
	{
		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public float distance { get; set; }
		public Collider collider { get; internal set; }
		/// <summary>
		/// Always the collider's own transform here; Unity returns the attached Rigidbody's
		/// transform when the collider has one.
		/// </summary>
		public Transform transform { get { return collider != null ? collider.transform : null; } }
	}

	// A convex piece in world space: Box (centre c, unit axes a0..a2, half extents h), Capsule (segment c..a0, radius r; a sphere when c == a0) or Triangle (c, a0, a1).
	internal sealed class Shape
	{
		internal const int Box = 0, Capsule = 1, Triangle = 2;
		internal int kind;
		internal Vector3 c, a0, a1, a2, h;
		internal float r;

		internal Vector3 Closest(Vector3 p)
		{
			switch (kind)
			{
				case Box:
					var q = p - c;
					return c + a0 * Mathf.Clamp(Vector3.Dot(q, a0), -h.x, h.x) + a1 * Mathf.Clamp(Vector3.Dot(q, a1), -h.y, h.y) + a2 * Mathf.Clamp(Vector3.Dot(q, a2), -h.z, h.z);
				case Capsule:
					var s = OnSegment(c, a0, p); var d = p - s; float m = d.magnitude;
					return m <= r ? p : s + d * (r / m);
				default: return OnTriangle(p, c, a0, a1);
			}
		}
		// Bounding sphere.
		internal void Sphere(out Vector3 centre, out float radius)
		{
			switch (kind)
			{
				case Box: centre = c; radius = h.magnitude; break;
				case Capsule: centre = (c + a0) * 0.5f; radius = (a0 - c).magnitude * 0.5f + r; break;
				default: centre = (c + a0 + a1) / 3f; radius = Math.Max((c - centre).magnitude, Math.Max((a0 - centre).magnitude, (a1 - centre).magnitude)); break;
			}
		}
		internal Bounds Bounds()
		{
			if (kind == Box) return new Bounds(c, 2f * new Vector3(Ext(0), Ext(1), Ext(2)));
			var b = new Bounds(c, Vector3.one * 2f * r);
			b.Encapsulate(new Bounds(a0, Vector3.one * 2f * r));
			if (kind == Triangle) b.Encapsulate(a1);
			return b;
		}
		float Ext(int i) { return Math.Abs(a0[i]) * h.x + Math.Abs(a1[i]) * h.y + Math.Abs(a2[i]) * h.z; }

		internal static Vector3 OnSegment(Vector3 a, Vector3 b, Vector3 p)
		{
			var ab = b - a; float l = ab.sqrMagnitude;
			return l < 1e-12f ? a : a + ab * Mathf.Clamp01(Vector3.Dot(p - a, ab) / l);
		}
		// Closest point of triangle abc to p (Voronoi regions of the vertices, edges and face).
		static Vector3 OnTriangle(Vector3 p, Vector3 a, Vector3 b, Vector3 c)
		{
			Vector3 ab = b - a, ac = c - a, ap = p - a;
			float d1 = Vector3.Dot(ab, ap), d2 = Vector3.Dot(ac, ap);
			if (d1 <= 0f && d2 <= 0f) return a;
			var bp = p - b; float d3 = Vector3.Dot(ab, bp), d4 = Vector3.Dot(ac, bp);
			if (d3 >= 0f && d4 <= d3) return b;
			float vc = d1 * d4 - d3 * d2;
			if (vc <= 0f && d1 >= 0f && d3 <= 0f) return a + ab * (d1 / (d1 - d3));
			var cp = p - c; float d5 = Vector3.Dot(ab, cp), d6 = Vector3.Dot(ac, cp);
			if (d6 >= 0f && d5 <= d6) return c;
			float vb = d5 * d2 - d1 * d6;
			if (vb <= 0f && d2 >= 0f && d6 <= 0f) return a + ac * (d2 / (d2 - d6));
			float va = d3 * d6 - d5 * d4;
			if (va <= 0f && d4 - d3 >= 0f && d5 - d6 >= 0f) return b + (c - b) * ((d4 - d3) / ((d4 - d3) + (d5 - d6)));
			float den = 1f / (va + vb + vc);
			return a + ab * (vb * den) + ac * (vc * den);
		}
	}
}
