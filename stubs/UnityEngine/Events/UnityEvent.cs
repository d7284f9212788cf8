// Stand-in for UnityEngine.Events: UnityAction delegates and UnityEvent listener lists (runtime listeners only).
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	/// <summary>
	/// Keeps only listeners added in code. Unlike Unity, listeners set in the Inspector are never
	/// stored or invoked, and GetPersistentEventCount returns 0.
	/// </summary>
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	[Serializable]
	public abstract class UnityEventBase
	{
		[NonSerialized] readonly List<Delegate> m_Calls = new List<Delegate>();

		protected void AddCall(Delegate call) { if (call != null) m_Calls.Add(call); }
		protected void RemoveCall(Delegate call) { int i = m_Calls.LastIndexOf(call); if (i >= 0) m_Calls.RemoveAt(i); }
		public void RemoveAllListeners() { m_Calls.Clear(); }
		public int GetPersistentEventCount() { return 0; }
		// Listeners added or removed while invoking take effect from the next Invoke.
		protected Delegate[] Calls { get { return m_Calls.ToArray(); } }
	}

	[Serializable]
	public class UnityEvent : UnityEventBase
	{
		public void AddListener(UnityAction call) { AddCall(call); }
		public void RemoveListener(UnityAction call) { RemoveCall(call); }
		public void Invoke() { foreach (UnityAction c in Calls) c(); }
	}

	[Serializable]
	public abstract class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(UnityAction<T0> call) { AddCall(call); }
		public void RemoveListener(UnityAction<T0> call) { RemoveCall(call); }
		public void Invoke(T0 arg0) { foreach (UnityAction<T0> c in Calls) c(arg0); }
	}
}
