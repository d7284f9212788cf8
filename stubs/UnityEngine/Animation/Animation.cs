// Stand-in for UnityEngine's legacy Animation, AnimationState and AnimationClip (Transform curves sampled each frame, events called by name), and Animator
// playing its controller's clips by state name.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
	public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
	public enum AnimationBlendMode { Blend = 0, Additive = 1 }

	public sealed class AnimationClip : Object
	{
		sealed class Binding { public string path, property; public Type type; public int group, index; public AnimationCurve curve; }
		readonly List<Binding> m_Bindings = new List<Binding>();
		readonly List<AnimationEvent> m_Events = new List<AnimationEvent>();

		public bool legacy { get; set; }
		public float frameRate { get; set; } = 60f;
		public WrapMode wrapMode { get; set; }
		// The time of the last key of any curve.
		public float length
		{
			get { float l = 0f; foreach (var b in m_Bindings) if (b.curve.length > 0) l = Math.Max(l, b.curve[b.curve.length - 1].time); return l; }
		}
		internal List<AnimationEvent> Events { get { return m_Events; } }

		// Transform properties: [m_]localPosition|localRotation|localScale|localEulerAngles[Raw|Baked] . x|y|z(|w); a null curve removes the binding.
		public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve)
		{
			relativePath = relativePath ?? "";
			m_Bindings.RemoveAll(b => b.path == relativePath && b.type == type && b.property == propertyName);
			if (curve == null) return;
			var p = propertyName.StartsWith("m_") ? propertyName.Substring(2) : propertyName;
			int dot = p.LastIndexOf('.');
			var group = (dot < 0 ? p : p.Substring(0, dot)).ToLowerInvariant();
			var b2 = new Binding
			{
				path = relativePath, property = propertyName, type = type,
				index = dot < 0 ? -1 : "xyzw".IndexOf(p.Substring(dot + 1), StringComparison.Ordinal),
				group = group == "localposition" ? 0 : group == "localrotation" ? 1 : group == "localscale" ? 2 : group.StartsWith("localeulerangles") ? 3 : -1,
				curve = new AnimationCurve(curve.keys) { preWrapMode = curve.preWrapMode, postWrapMode = curve.postWrapMode },
			};
			// Only local position, rotation, scale and Euler angles of a Transform are ever
			// sampled in this stub; any other binding is stored but never applied, while Unity
			// animates properties of other components and materials too.
			if (b2.group < 0 || b2.index < 0 || (b2.index == 3 && b2.group != 1)) Debug.LogWarning("AnimationClip.SetCurve: property '" + propertyName + "' is not animated by the stand-in");
			m_Bindings.Add(b2);
		}
		public void AddEvent(AnimationEvent evt)
		{
			int i = 0;
			while (i < m_Events.Count && m_Events[i].time <= evt.time) i++;
			m_Events.Insert(i, evt);
		}

		// Writes the curves' values at time into the Transforms at their paths below go.
		public void SampleAnimation(GameObject go, float time)
		{
			var values = new Dictionary<KeyValuePair<Transform, int>, Vector4>();
			foreach (var b in m_Bindings)
			{
				if (b.type != typeof(Transform) || b.group < 0 || b.index < 0) continue;
				var t = go.transform.Find(b.path);
				if (t == null) continue;
				var key = new KeyValuePair<Transform, int>(t, b.group);
				if (!values.TryGetValue(key, out var v))
					v = b.group == 0 ? (Vector4)t.localPosition : b.group == 2 ? (Vector4)t.localScale : b.group == 3 ? (Vector4)t.localEulerAngles
						: new Vector4(t.localRotation.x, t.localRotation.y, t.localRotation.z, t.localRotation.w);
				v[b.index] = b.curve.Evaluate(time);
				values[key] = v;
			}
			foreach (var p in values)
			{
				Transform t = p.Key.Key; var v = p.Value;
				switch (p.Key.Value)
				{
					case 0: t.localPosition = v; break;
					case 2: t.localScale = v; break;
					case 3: t.localEulerAngles = v; break;
					default: v = v.normalized; t.localRotation = v == Vector4.zero ? Quaternion.identity : new Quaternion(v.x, v.y, v.z, v.w); break;
				}
			}
		}
	}

	public sealed class AnimationState : TrackedReference
	{
		public string name { get; set; }
		public AnimationClip clip { get; internal set; }
		public bool enabled { get; set; }
		public float time { get; set; }
		public float speed { get; set; } = 1f;
		public float weight { get; set; }
		public int layer { get; set; }
		public WrapMode wrapMode { get; set; }
		public float length { get { return clip != null ? clip.length : 0f; } }
		public float normalizedTime { get { return length > 0f ? time / length : 0f; } set { time = value * length; } }
	}

	// Each frame (Update) every playing state advances by Time.deltaTime * speed, its clip is sampled onto this
	// object, and the clip events passed over are called by name on this object's MonoBehaviours.
	public sealed class Animation : Behaviour, IEnumerable
	{
		readonly List<AnimationState> m_States = new List<AnimationState>();
		[field: SerializeField] public AnimationClip clip { get; set; }
		[field: SerializeField] public bool playAutomatically { get; set; } = true;
		[field: SerializeField] public WrapMode wrapMode { get; set; }

		public bool isPlaying { get { return m_States.Exists(s => s.enabled); } }
		public AnimationState this[string name] { get { return m_States.Find(s => s.name == name); } }
		public IEnumerator GetEnumerator() { return m_States.ToArray().GetEnumerator(); }

		public void AddClip(AnimationClip clip, string newName)
		{
			var s = this[newName];
			if (s == null) m_States.Add(s = new AnimationState { name = newName });
			s.clip = clip;
			s.wrapMode = clip.wrapMode;
		}
		public void RemoveClip(string clipName) { m_States.RemoveAll(s => s.name == clipName); }
		public AnimationClip GetClip(string name) { return this[name]?.clip; }

		public bool Play(PlayMode mode = PlayMode.StopSameLayer)
		{
			if (clip == null) return false;
			if (this[clip.name] == null) AddClip(clip, clip.name);
			return Play(clip.name, mode);
		}
		// A state that is playing already goes on from its time; a stopped one starts from its time (0 unless set).
		public bool Play(string animation, PlayMode mode = PlayMode.StopSameLayer)
		{
			var s = this[animation];
			if (s == null) { Debug.LogWarning("The animation state " + animation + " could not be played because it couldn't be found!"); return false; }
			foreach (var o in m_States) if (o != s && (mode == PlayMode.StopAll || o.layer == s.layer)) Stop(o);
			s.enabled = true;
			s.weight = 1f;
			return true;
		}
		/// <summary>
		/// fadeLength is ignored here: the state jumps to full weight at once and the others are
		/// stopped at once, where Unity fades the weights over fadeLength.
		/// </summary>
		public void CrossFade(string animation, float fadeLength = 0.3f, PlayMode mode = PlayMode.StopSameLayer) { Play(animation, mode); }
		public void Stop() { foreach (var s in m_States) Stop(s); }
		public void Stop(string name) { var s = this[name]; if (s != null) Stop(s); }
		static void Stop(AnimationState s) { s.enabled = false; s.time = 0f; s.weight = 0f; }
		public bool IsPlaying(string name) { var s = this[name]; return s != null && s.enabled; }
		public void Sample() { foreach (var s in m_States.ToArray()) if (s.enabled) s.clip.SampleAnimation(m_GameObject, Wrapped(s, Mode(s), s.time)); }

		void Start() { if (playAutomatically && clip != null) Play(); }
		/// <summary>
		/// Each enabled state samples its clip in turn, so where two states drive one Transform
		/// value the later one in the list wins; Unity blends enabled states by weight and layer,
		/// and weight is set here but never read.
		/// </summary>
		void Update() { foreach (var s in m_States.ToArray()) if (s.enabled && m_States.Contains(s)) Advance(m_GameObject, s, Mode(s), Time.deltaTime); }

		WrapMode Mode(AnimationState s) { return s.wrapMode != WrapMode.Default ? s.wrapMode : wrapMode != WrapMode.Default ? wrapMode : WrapMode.Once; }
		static float Wrapped(AnimationState s, WrapMode mode, float t)
		{
			float len = s.length;
			switch (len > 0f ? mode : WrapMode.Once)
			{
				case WrapMode.Loop: return Mathf.Repeat(t, len);
				case WrapMode.PingPong: return Mathf.PingPong(t, len);
				default: return Mathf.Clamp(t, 0f, len);
			}
		}

		// Also runs an Animator's state (mode: the state's wrap mode as this Animation would take it).
		internal static void Advance(GameObject go, AnimationState s, WrapMode mode, float dt)
		{
			float len = s.length, from = s.time, to = from + dt * s.speed;
			bool fwd = s.speed >= 0f, loop = len > 0f && (mode == WrapMode.Loop || mode == WrapMode.PingPong), end = false;
			if (!loop && (fwd ? to >= len : to <= 0f)) { to = fwd ? len : 0f; end = mode != WrapMode.ClampForever; }
			// Events by unwrapped time in [from, to) (going back: (to, from]); one at the end of a pass in (from, to] instead.
			var due = new List<KeyValuePair<float, AnimationEvent>>();
			int k0 = loop ? Mathf.FloorToInt(Math.Min(from, to) / len) : 0, k1 = loop ? Mathf.FloorToInt(Math.Max(from, to) / len) : 0;
			for (int k = k0; k <= k1; k++)
				foreach (var e in s.clip.Events)
				{
					float u = e.time + k * len, lo = fwd ? from : to, hi = fwd ? to : from;
					bool atEnd = fwd ? e.time >= len : e.time <= 0f;
					if (atEnd == fwd ? u > lo && u <= hi : u >= lo && u < hi) due.Add(new KeyValuePair<float, AnimationEvent>(u, e));
				}
			due.Sort((x, y) => fwd ? x.Key.CompareTo(y.Key) : y.Key.CompareTo(x.Key));
			s.time = to;
			s.clip.SampleAnimation(go, Wrapped(s, mode, to));
			if (end) Stop(s);
			foreach (var e in due) Fire(go, e.Value);
		}

		static void Fire(GameObject go, AnimationEvent e)
		{
			bool any = false;
			foreach (var c in go.m_Components.ToArray())
			{
				if (!(c is MonoBehaviour) || c.m_Destroyed) continue;
				var m = PlayerLoop.FindMethod(c.GetType(), e.functionName, 1);
				if (m == null) continue;
				any = true;
				var ps = m.GetParameters();
				var pt = ps.Length == 1 ? ps[0].ParameterType : null;
				object arg = pt == null ? null : pt == typeof(AnimationEvent) ? e : pt == typeof(string) ? e.stringParameter : pt == typeof(float) ? e.floatParameter
					: pt == typeof(int) ? e.intParameter : pt.IsEnum ? Enum.ToObject(pt, e.intParameter) : (object)e.objectReferenceParameter;
				PlayerLoop.Call(c, m, arg);
			}
			if (!any) Debug.LogError("AnimationEvent '" + e.functionName + "' on object '" + go.name + "' has no receiver!");
		}
	}

	public class RuntimeAnimatorController : Object
	{
		public AnimationClip[] animationClips { get; internal set; } = new AnimationClip[0];
	}

	// No state machine runs: Play(state) plays the controller's clip of the state's name (case aside, as bundle entries are
	// lower case) from its start, as the legacy Animation plays a clip (its wrap mode, Once by default), each frame
	// (Update); Rebind and Stop end it. A state without such a clip is only recorded. Triggers are held.
	public sealed class Animator : Experimental.Director.DirectorPlayer
	{
		readonly HashSet<string> m_Triggers = new HashSet<string>();
		[field: SerializeField] public RuntimeAnimatorController runtimeAnimatorController { get; set; }
		[field: SerializeField] public float speed { get; set; } = 1f;
		internal string m_State;
		AnimationState m_Motion;
		public void Play(string stateName)
		{
			m_State = stateName;
			var clip = runtimeAnimatorController == null ? null : Array.Find(runtimeAnimatorController.animationClips, c => c != null && string.Equals(c.name, stateName, StringComparison.OrdinalIgnoreCase));
			m_Motion = clip == null ? null : new AnimationState { name = stateName, clip = clip, wrapMode = clip.wrapMode != WrapMode.Default ? clip.wrapMode : WrapMode.Once, enabled = true };
		}
		public void SetTrigger(string name) { m_Triggers.Add(name); }
		public void ResetTrigger(string name) { m_Triggers.Remove(name); }
		public void Rebind() { m_State = null; m_Triggers.Clear(); m_Motion = null; }
		internal override void OnStop() { m_Motion = null; }
		void Update()
		{
			if (m_Motion != null && m_Motion.enabled)
				Animation.Advance(m_GameObject, m_Motion, m_Motion.wrapMode, Time.deltaTime * speed);
		}
	}
}

namespace UnityEngine.Experimental.Director
{
	public class DirectorPlayer : Behaviour
	{
		public void Stop() { OnStop(); }
		internal virtual void OnStop() { }
	}
}
