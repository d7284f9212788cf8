// Stand-in for UnityEngine.GameObject and Component: component list, active state, lookup and messages by name.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

	public partial class GameObject : Object
	{
		internal readonly List<Component> m_Components = new List<Component>();
		internal Transform m_Transform;
		internal bool m_Self = true, m_Active = true, m_Keep, m_Dying, m_Asset;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			m_Name = name;
			m_Transform = (Transform)AddRaw(typeof(Transform));
			Transform.s_Roots.Add(m_Transform);
		}
		public GameObject(string name, params Type[] components) : this(name) { foreach (var t in components) AddComponent(t); }

		public Transform transform { get { return m_Transform; } }
		public GameObject gameObject { get { return this; } }
		/// <summary>
		/// Any int is stored here; Unity accepts only layers 0 to 31 and logs an error for any
		/// other value.
		/// </summary>
		public int layer { get; set; }
		public bool isStatic { get; set; }
		/// <summary>
		/// Any string is accepted as a tag in this stub, unlike Unity, which throws when the tag is
		/// not defined in the tag manager.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		public bool CompareTag(string tag) { return this.tag == tag; }
		public bool activeSelf { get { return m_Self; } }
		public bool activeInHierarchy { get { return m_Active; } }
		internal override bool Findable { get { return m_Active; } }

		public void SetActive(bool value)
		{
			if (m_Self == value || m_Destroyed) return;
			m_Self = value;
			Refresh(this);
		}

		// Recomputes activeInHierarchy below go and fires Awake/OnEnable/OnDisable where it changed.
		internal static void Refresh(GameObject go)
		{
			var changed = new List<GameObject>();
			Collect(go, changed);
			foreach (var g in changed)
			{
				if (!g.m_Active) foreach (var c in g.m_Components.ToArray()) (c as MonoBehaviour)?.StopAllCoroutines();
				foreach (var c in g.m_Components.ToArray()) (c as Behaviour)?.UpdateState();
			}
		}
		static void Collect(GameObject g, List<GameObject> list)
		{
			var p = g.m_Transform.m_Parent;
			bool a = g.m_Self && !g.m_Dying && !g.m_Destroyed && !g.m_Asset && (p == null || p.m_GameObject.m_Active);
			if (a == g.m_Active) return;
			g.m_Active = a;
			list.Add(g);
			foreach (var c in g.m_Transform.m_Children) Collect(c.m_GameObject, list);
		}

		internal Component AddRaw(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			c.m_GameObject = this;
			m_Components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		/// <summary>
		/// Nothing here checks whether this game object was destroyed, so the component is still
		/// added; Unity throws MissingReferenceException when AddComponent is called on a destroyed
		/// game object.
		/// </summary>
		public Component AddComponent(Type componentType)
		{
			if (componentType == null || componentType.IsAbstract || !typeof(Component).IsAssignableFrom(componentType))
			{
				Debug.LogError("AddComponent: '" + componentType + "' is not a concrete Component type");
				return null;
			}
			foreach (RequireComponent r in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (var t in new[] { r.m_Type0, r.m_Type1, r.m_Type2 })
					if (t != null && !t.IsAbstract && GetComponent(t) == null) AddComponent(t);
			if (typeof(Transform).IsAssignableFrom(componentType)) return ReplaceTransform(componentType);
			var c = AddRaw(componentType);
			(c as Behaviour)?.UpdateState();
			return c;
		}

		// A Transform subclass (RectTransform) takes the place of the Transform, keeping hierarchy and values.
		internal Transform ReplaceTransform(Type type)
		{
			var old = m_Transform;
			if (type.IsInstanceOfType(old)) return old;
			var t = (Transform)Activator.CreateInstance(type, true);
			t.m_GameObject = this;
			t.m_Pos = old.m_Pos; t.m_Rot = old.m_Rot; t.m_Scale = old.m_Scale;
			t.m_Parent = old.m_Parent; t.m_Children = old.m_Children;
			var sib = old.Siblings;
			int i = sib.IndexOf(old);
			if (i >= 0) sib[i] = t; // a prefab asset's root is in no sibling list
			foreach (var ch in t.m_Children) ch.m_Parent = t;
			m_Components[0] = m_Transform = t;
			old.MarkDestroyed();
			return t;
		}

		public Component GetComponent(Type type)
		{
			foreach (var c in m_Components) if (type.IsInstanceOfType(c)) return c;
			return null;
		}
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(string type) { return m_Components.Find(c => c.GetType().Name == type || c.GetType().FullName == type); }
		public Component[] GetComponents(Type type) { return m_Components.FindAll(type.IsInstanceOfType).ToArray(); }
		public T[] GetComponents<T>() { return Cast<T>(GetComponents(typeof(T))); }
		public void GetComponents<T>(List<T> results) { results.Clear(); results.AddRange(GetComponents<T>()); }

		public Component GetComponentInChildren(Type type, bool includeInactive = false) { return First(Gather(type, includeInactive, true, true)); }
		public T GetComponentInChildren<T>(bool includeInactive = false) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) { return Gather(type, includeInactive, true, false).ToArray(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return Cast<T>(Gather(typeof(T), includeInactive, true, false)); }
		public void GetComponentsInChildren<T>(List<T> results) { GetComponentsInChildren(false, results); }
		public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { results.Clear(); results.AddRange(GetComponentsInChildren<T>(includeInactive)); }
		public Component GetComponentInParent(Type type) { return First(Gather(type, false, false, true)); }
		public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }
		public T[] GetComponentsInParent<T>(bool includeInactive = false) { return Cast<T>(Gather(typeof(T), includeInactive, false, false)); }

		static Component First(List<Component> l) { return l.Count > 0 ? l[0] : null; }
		static T[] Cast<T>(IList<Component> l)
		{
			var r = new T[l.Count];
			for (int i = 0; i < r.Length; i++) r[i] = (T)(object)l[i];
			return r;
		}
		// Self first, then children depth-first (down) or the parent chain (up).
		List<Component> Gather(Type type, bool inactive, bool down, bool first, List<Component> res = null)
		{
			res = res ?? new List<Component>();
			if (inactive || m_Active)
				foreach (var c in m_Components)
					if (type.IsInstanceOfType(c)) { res.Add(c); if (first) return res; }
			if (down) foreach (var ch in m_Transform.m_Children) { ch.m_GameObject.Gather(type, inactive, true, first, res); if (first && res.Count > 0) break; }
			else m_Transform.m_Parent?.m_GameObject.Gather(type, inactive, false, first, res);
			return res;
		}

		public static GameObject Find(string name)
		{
			var parts = name.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length == 0) return null;
			foreach (var r in Transform.s_Roots.ToArray())
			{
				var g = FindIn(r, parts, name.StartsWith("/"));
				if (g != null) return g;
			}
			return null;
		}
		static GameObject FindIn(Transform t, string[] parts, bool rootOnly)
		{
			if (!t.m_GameObject.m_Active) return null;
			if (t.m_GameObject.m_Name == parts[0])
			{
				var x = parts.Length == 1 ? t : t.Find(string.Join("/", parts, 1, parts.Length - 1));
				if (x != null && x.m_GameObject.m_Active) return x.m_GameObject;
			}
			if (!rootOnly)
				foreach (var c in t.m_Children) { var g = FindIn(c, parts, false); if (g != null) return g; }
			return null;
		}

		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (!Deliver(methodName, value) && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
		public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }
		public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool any = false;
			foreach (var c in Gather(typeof(MonoBehaviour), false, true, false)) any |= c.m_GameObject.Deliver(methodName, parameter, (MonoBehaviour)c);
			if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
		}
		bool Deliver(string name, object value, MonoBehaviour only = null)
		{
			bool any = false;
			if (m_Active)
				foreach (var c in m_Components.ToArray())
				{
					if (!(c is MonoBehaviour) || (only != null && c != only)) continue;
					var m = PlayerLoop.FindMethod(c.GetType(), name, 1);
					if (m != null) { any = true; PlayerLoop.Call(c, m, value); }
				}
			return any;
		}

		internal override void DestroyNow()
		{
			if (m_Destroyed || m_Dying) return;
			var all = new List<GameObject>();
			Subtree(all);
			foreach (var g in all) g.m_Dying = true;
			Refresh(this);
			foreach (var g in all)
				foreach (var c in g.m_Components.ToArray())
					if (c is Behaviour b && b.m_Awoken) PlayerLoop.Send(b, "OnDestroy");
			m_Transform.Siblings.Remove(m_Transform);
			foreach (var g in all)
			{
				foreach (var c in g.m_Components) c.MarkDestroyed();
				g.m_Components.Clear();
				g.m_Components.Add(g.m_Transform);
				g.MarkDestroyed();
			}
		}
		void Subtree(List<GameObject> list)
		{
			list.Add(this);
			foreach (var c in m_Transform.m_Children) c.m_GameObject.Subtree(list);
		}
	}

	public partial class Component : Object
	{
		internal GameObject m_GameObject;

		public GameObject gameObject { get { return m_GameObject; } }
		public Transform transform { get { return m_GameObject?.m_Transform; } }
		public string tag { get { return m_GameObject.tag; } set { m_GameObject.tag = value; } }
		public bool CompareTag(string tag) { return m_GameObject.CompareTag(tag); }
		internal override bool Findable { get { return m_GameObject != null && m_GameObject.m_Active; } }

		public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }
		public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return m_GameObject.GetComponent(type); }
		public Component[] GetComponents(Type type) { return m_GameObject.GetComponents(type); }
		public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }
		public void GetComponents<T>(List<T> results) { m_GameObject.GetComponents(results); }
		public Component GetComponentInChildren(Type type, bool includeInactive = false) { return m_GameObject.GetComponentInChildren(type, includeInactive); }
		public T GetComponentInChildren<T>(bool includeInactive = false) { return m_GameObject.GetComponentInChildren<T>(includeInactive); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) { return m_GameObject.GetComponentsInChildren(type, includeInactive); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }
		public void GetComponentsInChildren<T>(List<T> results) { m_GameObject.GetComponentsInChildren(results); }
		public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { m_GameObject.GetComponentsInChildren(includeInactive, results); }
		public Component GetComponentInParent(Type type) { return m_GameObject.GetComponentInParent(type); }
		public T GetComponentInParent<T>() { return m_GameObject.GetComponentInParent<T>(); }
		public T[] GetComponentsInParent<T>(bool includeInactive = false) { return m_GameObject.GetComponentsInParent<T>(includeInactive); }

		public void SendMessage(string methodName, SendMessageOptions options) { m_GameObject.SendMessage(methodName, options); }
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { m_GameObject.SendMessage(methodName, value, options); }
		public void BroadcastMessage(string methodName, SendMessageOptions options) { m_GameObject.BroadcastMessage(methodName, options); }
		public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { m_GameObject.BroadcastMessage(methodName, parameter, options); }

		internal override void DestroyNow()
		{
			if (m_Destroyed) return;
			if (this is Transform) { Debug.LogError("Can't destroy Transform component of '" + name + "'. If you want to destroy the game object, please call 'Destroy' on the game object instead."); return; }
			if (this is Behaviour b)
			{
				b.m_Dying = true;
				b.UpdateState();
				(this as MonoBehaviour)?.StopAllCoroutines();
				if (b.m_Awoken) PlayerLoop.Send(b, "OnDestroy");
			}
			m_GameObject?.m_Components.Remove(this);
			MarkDestroyed();
		}
	}
}
