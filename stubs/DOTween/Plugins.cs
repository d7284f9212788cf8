// Stand-in for DOTween's plugin namespaces: value interpolation, eases and linear paths.
using System;
using DG.Tweening.Plugins.Core;
using UnityEngine;

namespace DG.Tweening.Plugins.Core
{
	public static class Interpolate
	{
		internal static float Lerp(float a, float b, float t) { return a + (b - a) * t; }
		internal static double Lerp(double a, double b, float t) { return a + (b - a) * t; }
		internal static int Lerp(int a, int b, float t) { return (int)Math.Round(a + ((double)b - a) * t); }
		internal static uint Lerp(uint a, uint b, float t) { return (uint)Math.Round(a + ((double)b - a) * t); }
		internal static long Lerp(long a, long b, float t) { return (long)Math.Round(a + ((double)b - a) * t); }
		internal static ulong Lerp(ulong a, ulong b, float t) { return (ulong)Math.Round(a + ((double)b - a) * t); }

		// The end text types in over the start text.
		internal static string Lerp(string a, string b, float t)
		{
			a = a ?? ""; b = b ?? "";
			int n = (int)(b.Length * t);
			return b.Substring(0, n) + (a.Length > n ? a.Substring(n) : "");
		}

		internal static Vector2 Lerp(Vector2 a, Vector2 b, float t) { return new Vector2(Lerp(a.x, b.x, t), Lerp(a.y, b.y, t)); }
		internal static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return new Vector3(Lerp(a.x, b.x, t), Lerp(a.y, b.y, t), Lerp(a.z, b.z, t)); }
		internal static Vector4 Lerp(Vector4 a, Vector4 b, float t) { a.x = Lerp(a.x, b.x, t); a.y = Lerp(a.y, b.y, t); a.z = Lerp(a.z, b.z, t); a.w = Lerp(a.w, b.w, t); return a; }
		internal static Color Lerp(Color a, Color b, float t) { return new Color(Lerp(a.r, b.r, t), Lerp(a.g, b.g, t), Lerp(a.b, b.b, t), Lerp(a.a, b.a, t)); }
		internal static Rect Lerp(Rect a, Rect b, float t) { return new Rect(Lerp(a.x, b.x, t), Lerp(a.y, b.y, t), Lerp(a.width, b.width, t), Lerp(a.height, b.height, t)); }
		internal static RectOffset Lerp(RectOffset a, RectOffset b, float t) { return new RectOffset(Lerp(a.left, b.left, t), Lerp(a.right, b.right, t), Lerp(a.top, b.top, t), Lerp(a.bottom, b.bottom, t)); }

		// Spherical, the short way round.
		internal static Quaternion Lerp(Quaternion a, Quaternion b, float t)
		{
			float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w, sign = dot < 0f ? -1f : 1f;
			float wa = 1f - t, wb = t * sign;
			if (dot * sign < 0.9995f)
			{
				double th = Math.Acos(dot * sign), sin = Math.Sin(th);
				wa = (float)(Math.Sin((1f - t) * th) / sin);
				wb = (float)(Math.Sin(t * th) / sin) * sign;
			}
			return new Quaternion(a.x * wa + b.x * wb, a.y * wa + b.y * wb, a.z * wa + b.z * wb, a.w * wa + b.w * wb);
		}

		internal static float Snap(float v, bool on) { return on ? (float)Math.Round(v) : v; }
		internal static Vector2 Snap(Vector2 v, bool on) { return on ? new Vector2(Snap(v.x, true), Snap(v.y, true)) : v; }
		internal static Vector3 Snap(Vector3 v, bool on) { return on ? new Vector3(Snap(v.x, true), Snap(v.y, true), Snap(v.z, true)) : v; }
	}
}

namespace DG.Tweening.Plugins.Core.PathCore
{
	// Waypoints with the start position prepended, and the distance along the path to each one.
	public sealed class LinearPath
	{
		internal readonly Vector3[] points;
		internal readonly float[] distances;
		internal readonly float length;

		internal LinearPath(Vector3 start, Vector3[] waypoints)
		{
			points = new Vector3[waypoints.Length + 1];
			points[0] = start;
			waypoints.CopyTo(points, 1);
			distances = new float[points.Length];
			for (int i = 1; i < points.Length; i++) distances[i] = distances[i - 1] + Vector3.Distance(points[i - 1], points[i]);
			length = distances[points.Length - 1];
		}

		internal Vector3 At(float d)
		{
			if (points.Length == 1) return points[0];
			int i = 1;
			while (i < points.Length - 1 && distances[i] < d) i++;
			float seg = distances[i] - distances[i - 1];
			return Interpolate.Lerp(points[i - 1], points[i], seg > 0f ? (d - distances[i - 1]) / seg : 1f);
		}
	}
}

namespace DG.Tweening.Plugins.Options
{
	public static class EaseMath
	{
		// After Linear come the power eases Quad (2), Cubic (3), Quart (4), each as In, Out, InOut.
		internal static float Evaluate(Ease ease, float t)
		{
			if (ease == Ease.Linear) return t;
			int i = (int)ease - 1, p = i / 3 + 2;
			switch (i % 3)
			{
				case 0: return (float)Math.Pow(t, p);
				case 1: return 1f - (float)Math.Pow(1f - t, p);
				default: return t < 0.5f ? (float)Math.Pow(2f * t, p) / 2f : 1f - (float)Math.Pow(2f - 2f * t, p) / 2f;
			}
		}
	}
}
