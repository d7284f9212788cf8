// Stand-in for Unity's native player loop and UnityEngine.Time: frames, messages by name, Invoke timers, deferred Destroy, level loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	public partial class Time
	{
		internal static double s_Time, s_Unscaled, s_Fixed, s_LevelLoad;
		internal static float s_Delta, s_UnscaledDelta, s_Scale = 1f;
		internal static bool s_InFixed;
		static readonly Stopwatch s_Clock = Stopwatch.StartNew();

		internal static double Now { get { return s_InFixed ? s_Fixed : s_Time; } }
		public static float time { get { return (float)Now; } }
		public static float deltaTime { get { return s_InFixed ? fixedDeltaTime : s_Delta; } }
		public static float fixedTime { get { return (float)s_Fixed; } }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float timeScale { get { return s_Scale; } set { s_Scale = Math.Max(0f, value); } }
		public static float unscaledTime { get { return (float)s_Unscaled; } }
		public static float unscaledDeltaTime { get { return s_UnscaledDelta; } }
		/// <summary>
		/// This clock starts the first time the Time class is used, not when the application starts
		/// as in Unity, and Reset does not restart it.
		/// </summary>
		public static float realtimeSinceStartup { get { return (float)s_Clock.Elapsed.TotalSeconds; } }
		public static int frameCount { get; internal set; }
		public static float timeSinceLevelLoad { get { return (float)(Now - s_LevelLoad); } }
	}

	public static class PlayerLoop
	{
		public static float FrameDeltaTime = 1f / 30f;
		public static readonly Dictionary<string, Action> SceneBuilders = new Dictionary<string, Action>();
		public static event Action EarlyUpdate;

		internal sealed class InvokeEntry { public MonoBehaviour Owner; public string Name; public double At; public float Repeat; public bool Cancelled; }
		internal static readonly List<Behaviour> s_Behaviours = new List<Behaviour>();
		internal static readonly List<Behaviour> s_StartQueue = new List<Behaviour>();
		internal static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
		static readonly List<KeyValuePair<Object, double>> s_Destroys = new List<KeyValuePair<Object, double>>();
		static readonly List<AsyncOperation> s_LoadOps = new List<AsyncOperation>();
		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> s_Methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();
		static string s_LoadName;
		internal static bool s_Quit;

		public static void RunFrame() { RunFrame(FrameDeltaTime); }
		public static void RunFrame(float deltaTime)
		{
			Time.frameCount++;
			Time.s_UnscaledDelta = deltaTime;
			Time.s_Delta = deltaTime * Time.s_Scale;
			Time.s_Unscaled += deltaTime;
			Time.s_Time += Time.s_Delta;
			Input.Commit();
			LoadPending();
			try { EarlyUpdate?.Invoke(); } catch (Exception e) { Debug.LogException(e); }
			RunStarts();
			// OnApplicationFocus(true) and OnApplicationPause(false) go out once, on the first
			// frame, to the behaviours active then. Unity sends them again whenever focus or pause
			// state changes, which never happens in this stub.
			if (Time.frameCount == 1) { Broadcast("OnApplicationFocus", true); Broadcast("OnApplicationPause", false); }
			while (Time.s_Fixed + Time.fixedDeltaTime <= Time.s_Time + 1e-6)
			{
				Time.s_Fixed += Time.fixedDeltaTime;
				Time.s_InFixed = true;
				try { UpdateAll("FixedUpdate"); Coroutine.Tick(1); }
				finally { Time.s_InFixed = false; }
			}
			UpdateAll("Update");
			Coroutine.Tick(0);
			RunInvokes();
			UpdateAll("LateUpdate");
			Coroutine.Tick(2);
			for (int i = 0; i < s_Destroys.Count;)
			{
				if (s_Destroys[i].Value > Time.s_Time) { i++; continue; }
				var o = s_Destroys[i].Key;
				s_Destroys.RemoveAt(i);
				if (o != null) o.DestroyNow();
			}
			s_Behaviours.RemoveAll(b => b.m_Destroyed);
		}

		public static void Run(Action beforeFrame = null)
		{
			var clock = Stopwatch.StartNew();
			double prev = -1;
			while (!s_Quit)
			{
				double frame = 1.0 / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 30);
				double start = clock.Elapsed.TotalSeconds;
				float dt = (float)(prev < 0 ? frame : Math.Min(start - prev, 1.0 / 3));
				prev = start;
				beforeFrame?.Invoke();
				RunFrame(dt);
				double wait = start + frame - clock.Elapsed.TotalSeconds;
				if (wait > 0 && !s_Quit) Thread.Sleep(TimeSpan.FromSeconds(wait));
			}
		}

		public static void Reset()
		{
			foreach (var t in Transform.s_Roots.ToArray()) t.m_GameObject.DestroyNow();
			foreach (var o in new List<Object>(Object.s_All)) { if (!(o is Transform)) o.DestroyNow(); o.MarkDestroyed(); }
			Object.s_All.Clear();
			Transform.s_Roots.Clear();
			s_Behaviours.Clear(); s_StartQueue.Clear(); s_Invokes.Clear(); s_Destroys.Clear(); s_LoadOps.Clear();
			Coroutine.s_Running.Clear();
			s_LoadName = null;
			s_Quit = false;
			Time.s_Time = Time.s_Unscaled = Time.s_Fixed = Time.s_LevelLoad = 0;
			Time.s_Delta = Time.s_UnscaledDelta = 0f;
			Time.s_Scale = 1f;
			Time.fixedDeltaTime = 0.02f;
			Time.frameCount = 0;
			Input.Reset();
			Application.loadedLevel = 0;
			Application.loadedLevelName = "";
		}

		// Message methods: found by name on the most-derived type and its bases above the engine classes, any access.
		internal static MethodInfo FindMethod(Type type, string name, int maxArgs)
		{
			Dictionary<string, MethodInfo> byName;
			lock (s_Methods)
				if (!s_Methods.TryGetValue(type, out byName)) s_Methods[type] = byName = new Dictionary<string, MethodInfo>();
			string key = maxArgs + name;
			MethodInfo found;
			lock (byName)
			{
				if (byName.TryGetValue(key, out found)) return found;
				for (var t = type; t != null && found == null && !Object.s_BaseTypes.Contains(t); t = t.BaseType)
					foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= maxArgs && (found == null || m.GetParameters().Length > found.GetParameters().Length)) found = m;
				byName[key] = found;
			}
			return found;
		}
		internal static object Call(Object target, MethodInfo m, object arg)
		{
			try { return m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg }); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
			catch (Exception e) { Debug.LogException(e); }
			return null;
		}
		// Sends a message; an IEnumerator result (e.g. "IEnumerator Start()") runs as a coroutine.
		internal static void Send(Object target, string name, object arg = null)
		{
			var m = FindMethod(target.GetType(), name, arg == null ? 0 : 1);
			if (m != null && Call(target, m, arg) is IEnumerator e && target is MonoBehaviour mb) mb.StartCoroutine(e);
		}
		internal static void Broadcast(string name, object arg)
		{
			foreach (var b in s_Behaviours.ToArray())
				if (!b.m_Destroyed && b.m_GameObject != null && b.m_GameObject.m_Active) Send(b, name, arg);
		}

		static void RunStarts()
		{
			while (s_StartQueue.Count > 0)
			{
				var queue = s_StartQueue.ToArray();
				s_StartQueue.Clear();
				foreach (var b in queue) { b.m_StartQueued = false; Start(b); }
			}
		}
		static void Start(Behaviour b)
		{
			if (b.m_Started || !b.m_On || b.m_Destroyed) return;
			b.m_Started = true;
			Send(b, "Start");
		}
		static void UpdateAll(string message)
		{
			foreach (var b in s_Behaviours.ToArray())
			{
				if (!b.m_On || b.m_Destroyed) continue;
				if (!b.m_Started) Start(b);
				var m = FindMethod(b.GetType(), message, 0);
				if (m != null && b.m_On && !b.m_Destroyed) Call(b, m, null);
			}
		}

		internal static void QueueDestroy(Object obj, float t) { s_Destroys.Add(new KeyValuePair<Object, double>(obj, Time.Now + t)); }

		internal static void AddInvoke(MonoBehaviour owner, string name, float time, float repeat)
		{
			if (FindMethod(owner.GetType(), name, 0) == null) { Debug.LogError("Trying to Invoke method: " + owner.GetType().Name + "." + name + " couldn't be called."); return; }
			s_Invokes.Add(new InvokeEntry { Owner = owner, Name = name, At = Time.Now + time, Repeat = repeat });
		}
		static void RunInvokes()
		{
			foreach (var e in s_Invokes.ToArray())
			{
				while (!e.Cancelled && e.At <= Time.s_Time)
				{
					if (e.Owner == null) { e.Cancelled = true; break; }
					if (e.Repeat > 0) e.At += e.Repeat; else e.Cancelled = true;
					Call(e.Owner, FindMethod(e.Owner.GetType(), e.Name, 0), null);
				}
			}
			s_Invokes.RemoveAll(e => e.Cancelled);
		}

		internal static AsyncOperation LoadLevel(string name)
		{
			var op = new AsyncOperation();
			if (name == null || !SceneBuilders.ContainsKey(name))
			{
				Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to PlayerLoop.SceneBuilders");
				op.isDone = true;
				return op;
			}
			s_LoadName = name;
			s_LoadOps.Add(op);
			return op;
		}
		static void LoadPending()
		{
			if (s_LoadName == null) return;
			if (s_LoadOps.Exists(o => !o.allowSceneActivation)) { foreach (var o in s_LoadOps) o.progress = 0.9f; return; }
			var name = s_LoadName;
			s_LoadName = null;
			foreach (var t in Transform.s_Roots.ToArray()) if (!t.m_GameObject.m_Keep) t.m_GameObject.DestroyNow();
			// The level index is the name's position among the SceneBuilders keys, not a build
			// settings index as in Unity.
			int level = new List<string>(SceneBuilders.Keys).IndexOf(name);
			Application.loadedLevel = level;
			Application.loadedLevelName = name;
			Time.s_LevelLoad = Time.s_Time;
			try { SceneBuilders[name](); } catch (Exception e) { Debug.LogException(e); }
			Broadcast("OnLevelWasLoaded", level);
			foreach (var o in s_LoadOps) { o.isDone = true; o.progress = 1f; }
			s_LoadOps.Clear();
		}
	}
}
