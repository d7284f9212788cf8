// Stand-in for UnityEngine.Behaviour, MonoBehaviour and the yield instructions: enable state, coroutines, Invoke by name.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public partial class Behaviour : Component
	{
		internal bool m_Enabled = true, m_Awoken, m_On, m_Started, m_StartQueued, m_Dying;

		public Behaviour() { PlayerLoop.s_Behaviours.Add(this); }
		public bool enabled { get { return m_Enabled; } set { if (m_Enabled == value) return; m_Enabled = value; UpdateState(); } }
		public bool isActiveAndEnabled { get { return m_Enabled && !m_Dying && m_GameObject != null && m_GameObject.m_Active; } }

		// Sends Awake on first activity, then OnEnable/OnDisable when "enabled on an active object" changes.
		internal void UpdateState()
		{
			if (m_Destroyed || m_GameObject == null) return;
			if (m_GameObject.m_Active && !m_Awoken && !m_Dying)
			{
				m_Awoken = true;
				PlayerLoop.Send(this, "Awake");
				if (m_Destroyed) return;
			}
			bool on = isActiveAndEnabled;
			if (on == m_On) return;
			m_On = on;
			if (on)
			{
				PlayerLoop.Send(this, "OnEnable");
				if (!m_Started && !m_StartQueued) { m_StartQueued = true; PlayerLoop.s_StartQueue.Add(this); }
			}
			else PlayerLoop.Send(this, "OnDisable");
		}
	}

	public partial class MonoBehaviour : Behaviour
	{
		internal readonly List<Coroutine> m_Coroutines = new List<Coroutine>();

		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Coroutine.Start(this, routine, null); }
		public Coroutine StartCoroutine(string methodName, object value = null)
		{
			var m = PlayerLoop.FindMethod(GetType(), methodName, 1);
			if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return Coroutine.Start(this, PlayerLoop.Call(this, m, value) as IEnumerator, methodName);
		}
		public void StopCoroutine(Coroutine routine) { if (routine != null && routine.m_Owner == this) routine.Stop(); }
		public void StopCoroutine(IEnumerator routine) { foreach (var c in m_Coroutines.ToArray()) if (c.m_Routine == routine) c.Stop(); }
		public void StopCoroutine(string methodName) { foreach (var c in m_Coroutines.ToArray()) if (c.m_Name == methodName) c.Stop(); }
		public void StopAllCoroutines() { foreach (var c in m_Coroutines.ToArray()) c.Stop(); }

		public void Invoke(string methodName, float time) { PlayerLoop.AddInvoke(this, methodName, time, 0f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { PlayerLoop.AddInvoke(this, methodName, time, repeatRate); }
		public void CancelInvoke() { CancelInvoke(null); }
		public void CancelInvoke(string methodName)
		{
			foreach (var e in PlayerLoop.s_Invokes) if (e.Owner == this && (methodName == null || e.Name == methodName)) e.Cancelled = true;
		}
		public bool IsInvoking() { return IsInvoking(null); }
		public bool IsInvoking(string methodName)
		{
			return PlayerLoop.s_Invokes.Exists(e => !e.Cancelled && e.Owner == this && (methodName == null || e.Name == methodName));
		}
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class WaitForFixedUpdate : YieldInstruction { }
	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public void Reset() { }
	}
	public partial class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
		public bool allowSceneActivation { get; set; } = true;
		public int priority { get; set; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal static readonly List<Coroutine> s_Running = new List<Coroutine>();
		enum Wait { Frame, Seconds, Fixed, EndOfFrame, Child, Custom, Async }
		internal MonoBehaviour m_Owner;
		internal IEnumerator m_Routine;
		internal string m_Name;
		internal bool m_Done;
		Wait m_Wait;
		object m_On;
		double m_Until;
		int m_Frame;
		List<Coroutine> m_Waiters;

		Coroutine() { }

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string name)
		{
			if (routine == null) { Debug.LogError("StartCoroutine: routine is null"); return null; }
			if (owner.m_Destroyed || owner.m_Dying || owner.m_GameObject == null || !owner.m_GameObject.m_Active)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine { m_Owner = owner, m_Routine = routine, m_Name = name };
			owner.m_Coroutines.Add(c);
			s_Running.Add(c);
			c.Step();
			return c;
		}

		internal void Stop()
		{
			m_Done = true;
			m_Owner.m_Coroutines.Remove(this);
		}

		// Runs the routine to its next yield and records what it waits for.
		void Step()
		{
			while (!m_Done)
			{
				bool more;
				try { more = m_Routine.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); more = false; }
				if (m_Done) return;
				if (!more)
				{
					Stop();
					if (m_Waiters != null) foreach (var w in m_Waiters) if (!w.m_Done && w.m_On == this) w.Step();
					return;
				}
				var y = m_Routine.Current;
				m_On = y; m_Frame = Time.frameCount; m_Wait = Wait.Frame;
				if (y is IEnumerator e2 && !(y is CustomYieldInstruction)) y = m_On = Start(m_Owner, e2, null);
				switch (y)
				{
					case WaitForSeconds w: m_Wait = Wait.Seconds; m_Until = Time.Now + w.m_Seconds; return;
					case WaitForFixedUpdate _: m_Wait = Wait.Fixed; return;
					case WaitForEndOfFrame _: m_Wait = Wait.EndOfFrame; return;
					case CustomYieldInstruction _: m_Wait = Wait.Custom; return;
					case AsyncOperation _: m_Wait = Wait.Async; return;
					case Coroutine c:
						if (c.m_Done) continue;
						m_Wait = Wait.Child;
						(c.m_Waiters = c.m_Waiters ?? new List<Coroutine>()).Add(this);
						return;
					default: return;
				}
			}
		}

		// Phases: Frame (after Update), Fixed (each FixedUpdate step), EndOfFrame.
		internal static void Tick(int phase)
		{
			int frame = Time.frameCount;
			foreach (var c in s_Running.ToArray())
			{
				if (c.m_Done) continue;
				bool go;
				switch (c.m_Wait)
				{
					case Wait.Fixed: go = phase == 1; break;
					case Wait.EndOfFrame: go = phase == 2; break;
					case Wait.Frame: go = phase == 0 && c.m_Frame < frame; break;
					case Wait.Seconds: go = phase == 0 && c.m_Frame < frame && Time.Now >= c.m_Until; break;
					case Wait.Child: go = phase == 0 && ((Coroutine)c.m_On).m_Done; break;
					case Wait.Async: go = phase == 0 && ((AsyncOperation)c.m_On).isDone; break;
					default:
						try { go = phase == 0 && c.m_Frame < frame && !((CustomYieldInstruction)c.m_On).keepWaiting; }
						catch (Exception e) { Debug.LogException(e); go = true; }
						break;
				}
				if (go) c.Step();
			}
			s_Running.RemoveAll(c => c.m_Done);
		}
	}
}
