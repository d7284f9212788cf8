// Stand-in for UnityEngine.AnimationCurve, Keyframe, AnimationEvent and WrapMode: Hermite curves with smooth auto tangents, wrap modes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	/// <summary>
	/// Unlike Unity's Keyframe, this one has no tangent weights or weighted mode, so Evaluate
	/// always uses unweighted Hermite segments.
	/// </summary>
	[Serializable]
	public struct Keyframe
	{
		[SerializeField] float m_Time, m_Value, m_InTangent, m_OutTangent;
		public Keyframe(float time, float value) : this(time, value, 0f, 0f) { }
		public Keyframe(float time, float value, float inTangent, float outTangent) { m_Time = time; m_Value = value; m_InTangent = inTangent; m_OutTangent = outTangent; }
		public float time { get { return m_Time; } set { m_Time = value; } }
		public float value { get { return m_Value; } set { m_Value = value; } }
		public float inTangent { get { return m_InTangent; } set { m_InTangent = value; } }
		public float outTangent { get { return m_OutTangent; } set { m_OutTangent = value; } }
	}

	/// <summary>
	/// Unity's AnimationCurve also has RemoveKey, MoveKey, SmoothTangents and the Linear, EaseInOut
	/// and Constant factories, which this stub lacks.
	/// </summary>
	[Serializable]
	public class AnimationCurve
	{
		[SerializeField] List<Keyframe> m_Keys = new List<Keyframe>();
		[SerializeField] List<bool> m_Auto = new List<bool>();

		public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
		[field: SerializeField] public WrapMode preWrapMode { get; set; } = WrapMode.ClampForever;
		[field: SerializeField] public WrapMode postWrapMode { get; set; } = WrapMode.ClampForever;
		public Keyframe[] keys
		{
			get { return m_Keys.ToArray(); }
			set { m_Keys.Clear(); m_Auto.Clear(); if (value != null) foreach (var k in value) AddKey(k); }
		}
		public int length { get { return m_Keys.Count; } }
		public Keyframe this[int index] { get { return m_Keys[index]; } }

		// Adds a key (none may share its time; then -1). Keys added by time and value get smooth tangents, as do their neighbours.
		public int AddKey(float time, float value)
		{
			int i = AddKey(new Keyframe(time, value));
			if (i < 0) return i;
			m_Auto[i] = true;
			for (int j = Math.Max(0, i - 1); j <= Math.Min(m_Keys.Count - 1, i + 1); j++) if (m_Auto[j]) Smooth(j);
			return i;
		}
		public int AddKey(Keyframe key)
		{
			int i = 0;
			while (i < m_Keys.Count && m_Keys[i].time < key.time) i++;
			if (i < m_Keys.Count && m_Keys[i].time == key.time) return -1;
			m_Keys.Insert(i, key);
			m_Auto.Insert(i, false);
			return i;
		}
		// Smooth tangent: the slope between the neighbours (the one neighbour's at the ends).
		void Smooth(int i)
		{
			int a = Math.Max(0, i - 1), b = Math.Min(m_Keys.Count - 1, i + 1);
			var k = m_Keys[i];
			k.inTangent = k.outTangent = a == b ? 0f : (m_Keys[b].value - m_Keys[a].value) / (m_Keys[b].time - m_Keys[a].time);
			m_Keys[i] = k;
		}

		public float Evaluate(float time)
		{
			int n = m_Keys.Count;
			if (n == 0) return 0f;
			float t0 = m_Keys[0].time, t1 = m_Keys[n - 1].time, span = t1 - t0;
			if (span > 0f && (time < t0 || time > t1))
			{
				var mode = time < t0 ? preWrapMode : postWrapMode;
				if (mode == WrapMode.Loop) time = t0 + Mathf.Repeat(time - t0, span);
				else if (mode == WrapMode.PingPong) time = t0 + Mathf.PingPong(time - t0, span);
			}
			if (time <= t0) return m_Keys[0].value;
			if (time >= t1) return m_Keys[n - 1].value;
			int i = 1;
			while (m_Keys[i].time < time) i++;
			Keyframe k0 = m_Keys[i - 1], k1 = m_Keys[i];
			float dt = k1.time - k0.time, s = (time - k0.time) / dt, m0 = k0.outTangent * dt, m1 = k1.inTangent * dt;
			if (float.IsInfinity(m0) || float.IsInfinity(m1)) return k0.value;
			float s2 = s * s, s3 = s2 * s;
			return (2f * s3 - 3f * s2 + 1f) * k0.value + (s3 - 2f * s2 + s) * m0 + (-2f * s3 + 3f * s2) * k1.value + (s3 - s2) * m1;
		}
	}

	/// <summary>
	/// Only time, function name and parameters; Unity's AnimationEvent also has messageOptions and
	/// state information filled in when an animation fires it.
	/// </summary>
	public sealed class AnimationEvent
	{
		public float time { get; set; }
		public string functionName { get; set; } = "";
		public string stringParameter { get; set; } = "";
		public float floatParameter { get; set; }
		public int intParameter { get; set; }
		public Object objectReferenceParameter { get; set; }
	}
}
