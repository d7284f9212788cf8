// Stand-in for UnityEngine.Physics: ray casts, capsule sweeps and sphere overlaps against the enabled colliders of active objects, by layer mask.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Physics
	{
		const int AllLayers = -1;
		const float Eps = 1e-4f;

		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = AllLayers)
		{
			return Raycast(new Ray(origin, direction), out _, maxDistance, layerMask);
		}
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = AllLayers)
		{
			var hits = Cast(ray.origin, ray.origin, 0f, ray.direction, maxDistance, layerMask);
			hitInfo = hits.Count > 0 ? hits[0] : new RaycastHit();
			return hits.Count > 0;
		}
		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = AllLayers)
		{
			return Cast(ray.origin, ray.origin, 0f, ray.direction, maxDistance, layerMask).ToArray();
		}
		public static RaycastHit[] CapsuleCastAll(Vector3 point1, Vector3 point2, float radius, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = AllLayers)
		{
			return Cast(point1, point2, radius, direction.normalized, maxDistance, layerMask).ToArray();
		}
		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers)
		{
			var found = new List<Collider>();
			var shapes = new List<Shape>();
			foreach (var col in Collider.s_Colliders.ToArray())
			{
				if (!col.Hittable(layerMask)) continue;
				shapes.Clear();
				col.Shapes(shapes);
				if (shapes.Exists(s => (s.Closest(position) - position).magnitude <= radius + Eps)) found.Add(col);
			}
			return found.ToArray();
		}

		// One hit per collider (its earliest), nearest first. A ray (no radius, no length) ignores colliders it starts in;
		// a sweep reports colliders it starts in at distance 0 with normal -direction, as Unity does.
		static List<RaycastHit> Cast(Vector3 a, Vector3 b, float r, Vector3 dir, float max, int layerMask)
		{
			var hits = new List<RaycastHit>();
			var shapes = new List<Shape>();
			bool ray = r <= 0f && a == b;
			foreach (var col in Collider.s_Colliders.ToArray())
			{
				if (!col.Hittable(layerMask)) continue;
				shapes.Clear();
				col.Shapes(shapes);
				var best = new RaycastHit { distance = float.PositiveInfinity, collider = col };
				bool any = false;
				foreach (var s in shapes)
					if (Sweep(s, a, b, r, dir, Math.Min(max, best.distance), ray, out float t, out Vector3 p, out Vector3 n) && t < best.distance)
					{
						any = true;
						best.distance = t;
						best.point = t == 0f && !ray ? Vector3.zero : p;
						best.normal = n;
					}
				if (any) hits.Add(best);
			}
			hits.Sort((x, y) => x.distance.CompareTo(y.distance));
			return hits;
		}

		// Distance from segment a..a+ab to the shape (minimised along the segment; it is convex there).
		static float SegDist(Shape s, Vector3 a, Vector3 ab, out Vector3 onSeg, out Vector3 onShape)
		{
			float lo = 0f, hi = 0f;
			if (ab.sqrMagnitude > 1e-12f)
			{
				hi = 1f;
				for (int i = 0; i < 40; i++)
				{
					float m1 = lo + (hi - lo) / 3f, m2 = hi - (hi - lo) / 3f;
					var p1 = a + ab * m1; var p2 = a + ab * m2;
					if ((p1 - s.Closest(p1)).sqrMagnitude <= (p2 - s.Closest(p2)).sqrMagnitude) hi = m2; else lo = m1;
				}
			}
			onSeg = a + ab * ((lo + hi) * 0.5f);
			onShape = s.Closest(onSeg);
			return (onSeg - onShape).magnitude;
		}

		// Earliest t in [0, max] at which the segment moved by dir * t comes within r of the shape. The gap is convex in t,
		// so a ternary search finds a touching t (if any) and a bisection then finds the first one.
		static bool Sweep(Shape s, Vector3 a, Vector3 b, float r, Vector3 dir, float max, bool ray, out float t, out Vector3 point, out Vector3 normal)
		{
			t = 0f; point = normal = Vector3.zero;
			var ab = b - a;
			Func<float, float> gap = x => SegDist(s, a + dir * x, ab, out _, out _) - r - Eps;
			s.Sphere(out var sc, out var sr);
			var m = (a + b) * 0.5f - sc;
			float k = sr + ab.magnitude * 0.5f + r + Eps, md = Vector3.Dot(m, dir), disc = md * md - m.sqrMagnitude + k * k;
			if (disc < 0f) return false;
			float lo = Math.Max(0f, -md - Mathf.Sqrt(disc)), hi = Math.Min(max, -md + Mathf.Sqrt(disc));
			if (lo > hi) return false;
			if (lo <= 0f && gap(0f) <= 0f)
			{
				if (ray) return false;
				normal = -dir;
				return true;
			}
			float found = gap(lo) <= 0f ? lo : -1f, x0 = lo, x1 = hi;
			for (int i = 0; i < 60 && found < 0f; i++)
			{
				float m1 = x0 + (x1 - x0) / 3f, m2 = x1 - (x1 - x0) / 3f, g1 = gap(m1), g2 = gap(m2);
				if (g1 <= 0f) found = m1;
				else if (g2 <= 0f) found = m2;
				else if (g1 <= g2) x1 = m2;
				else x0 = m1;
			}
			if (found < 0f && gap(hi) <= 0f) found = hi;
			if (found < 0f) return false;
			float l = lo;
			for (int i = 0; i < 50 && found - l > 1e-6f * (1f + found); i++)
			{
				float mid = (l + found) * 0.5f;
				if (gap(mid) <= 0f) found = mid; else l = mid;
			}
			t = found;
			SegDist(s, a + dir * t, ab, out var onSeg, out point);
			normal = onSeg - point;
			if (normal.sqrMagnitude < 1e-6f) { var back = onSeg - dir * 0.01f; normal = back - s.Closest(back); }
			normal = normal.sqrMagnitude > 1e-12f ? normal.normalized : -dir;
			return true;
		}
	}
}
