// Stand-in for UnityEngine.Object, ScriptableObject and TrackedReference: identity, fake null, Destroy, Instantiate, Find.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace UnityEngine
{
	public partial class Object
	{
		static int s_NextId;
		internal static readonly LinkedList<Object> s_All = new LinkedList<Object>();
		internal static readonly HashSet<Type> s_BaseTypes = new HashSet<Type> { typeof(object), typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(ScriptableObject), typeof(Transform), typeof(GameObject) };
		LinkedListNode<Object> m_Node;
		int m_Id;
		internal string m_Name = "";
		internal bool m_Destroyed;

		public Object() { m_Id = ++s_NextId; m_Node = s_All.AddLast(this); }

		public string name
		{
			get { return this is Component c && c.m_GameObject != null ? c.m_GameObject.m_Name : m_Name; }
			set { if (this is Component c && c.m_GameObject != null) c.m_GameObject.m_Name = value; else m_Name = value; }
		}
		public HideFlags hideFlags { get; set; }
		public int GetInstanceID() { return m_Id; }
		public override int GetHashCode() { return m_Id; }
		public override bool Equals(object other) { return (other == null || other is Object) && this == (Object)other; }
		public override string ToString() { return m_Destroyed ? "null" : name + " (" + GetType().FullName + ")"; }

		public static bool operator ==(Object x, Object y)
		{
			if ((object)x == null) return (object)y == null || y.m_Destroyed;
			if ((object)y == null) return x.m_Destroyed;
			return ReferenceEquals(x, y);
		}
		public static bool operator !=(Object x, Object y) { return !(x == y); }
		public static implicit operator bool(Object exists) { return exists != null; }

		internal virtual bool Findable { get { return true; } }
		internal virtual void DestroyNow() { MarkDestroyed(); }
		internal virtual void Destroyed() { }
		internal void MarkDestroyed()
		{
			if (m_Destroyed) return;
			m_Destroyed = true;
			if (m_Node.List != null) s_All.Remove(m_Node);
			Destroyed();
		}

		public static void Destroy(Object obj, float t = 0f) { if (obj != null) PlayerLoop.QueueDestroy(obj, t); }
		public static void DestroyObject(Object obj, float t = 0f) { Destroy(obj, t); }
		/// <summary>
		/// allowDestroyingAssets is ignored here, and the object is destroyed at once; Unity
		/// refuses to destroy an asset unless that flag is true, and logs an error instead.
		/// </summary>
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets = false) { if (obj != null) obj.DestroyNow(); }
		public static void DontDestroyOnLoad(Object target)
		{
			var go = target as GameObject ?? (target as Component)?.m_GameObject;
			// The root of the hierarchy is marked here even when target is a child; Unity honours
			// DontDestroyOnLoad only for root game objects and logs a warning otherwise.
			if (go != null) go.transform.root.m_GameObject.m_Keep = true;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			var list = new List<Object>();
			foreach (var o in s_All) if (!o.m_Destroyed && type.IsInstanceOfType(o) && o.Findable) list.Add(o);
			var arr = typeof(Object).IsAssignableFrom(type) ? (Object[])Array.CreateInstance(type, list.Count) : new Object[list.Count];
			for (int i = 0; i < arr.Length; i++) arr[i] = list[i];
			return arr;
		}
		public static T[] FindObjectsOfType<T>() where T : Object { return (T[])FindObjectsOfType(typeof(T)); }
		public static Object FindObjectOfType(Type type)
		{
			foreach (var o in s_All) if (!o.m_Destroyed && type.IsInstanceOfType(o) && o.Findable) return o;
			return null;
		}
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

		// Instantiate: deep copy of the hierarchy and of serialized fields, references into the copy remapped.
		public static Object Instantiate(Object original) { return Clone(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Clone(original, position, rotation); }

		static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			var map = new Dictionary<Object, Object>();
			var srcGo = original as GameObject ?? (original as Component)?.m_GameObject;
			if (srcGo == null)
			{
				var o = (Object)Create(original.GetType());
				CopyFields(original, o, original.GetType(), map, 0);
				o.m_Name = original.m_Name + "(Clone)";
				(o as ScriptableObject)?.Init();
				return o;
			}
			var root = CloneTree(srcGo.m_Transform, null, map);
			foreach (var pair in map) if (pair.Key is Component) CopyFields(pair.Key, pair.Value, pair.Key.GetType(), map, 0);
			root.m_Name = srcGo.m_Name + "(Clone)";
			root.m_Transform.position = position ?? srcGo.m_Transform.position;
			root.m_Transform.rotation = rotation ?? srcGo.m_Transform.rotation;
			GameObject.Refresh(root);
			return map[original];
		}

		static GameObject CloneTree(Transform st, Transform parent, Dictionary<Object, Object> map)
		{
			var sg = st.m_GameObject;
			var g = new GameObject(sg.m_Name) { m_Active = false, m_Self = sg.m_Self, layer = sg.layer, tag = sg.tag, isStatic = sg.isStatic, hideFlags = sg.hideFlags };
			if (st.GetType() != typeof(Transform)) g.ReplaceTransform(st.GetType());
			var t = g.m_Transform;
			t.m_Pos = st.m_Pos; t.m_Rot = st.m_Rot; t.m_Scale = st.m_Scale;
			if (parent != null) t.Attach(parent);
			map[sg] = g; map[st] = t;
			foreach (var c in sg.m_Components)
			{
				if (c is Transform) continue;
				var n = g.AddRaw(c.GetType());
				if (c is Behaviour b) ((Behaviour)n).m_Enabled = b.m_Enabled;
				map[c] = n;
			}
			foreach (var ch in st.m_Children) CloneTree(ch, t, map);
			return g;
		}

		static object Create(Type t)
		{
			return t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
				? Activator.CreateInstance(t, true) : FormatterServices.GetUninitializedObject(t);
		}

		static void CopyFields(object src, object dst, Type type, Dictionary<Object, Object> map, int depth)
		{
			for (var t = type; t != null && !s_BaseTypes.Contains(t); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && !f.IsNotSerialized && (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && Serializable(f.FieldType))
						f.SetValue(dst, CloneValue(f.GetValue(src), f.FieldType, map, depth));
		}

		static bool Serializable(Type t)
		{
			if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
			if (t.IsGenericType) return t.GetGenericTypeDefinition() == typeof(List<>) && Serializable(t.GetGenericArguments()[0]);
			if (t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			return t.IsClass && !t.IsAbstract && t != typeof(object) && t.IsSerializable && !typeof(Delegate).IsAssignableFrom(t);
		}

		static object CloneValue(object v, Type t, Dictionary<Object, Object> map, int depth)
		{
			if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
			if (t.IsValueType || typeof(Object).IsAssignableFrom(t)) return v;
			if (t == typeof(string)) return v ?? "";
			if (t.IsArray)
			{
				var src = (Array)v; var et = t.GetElementType();
				var a = Array.CreateInstance(et, src == null ? 0 : src.Length);
				for (int i = 0; i < a.Length; i++) a.SetValue(CloneValue(src.GetValue(i), et, map, depth), i);
				return a;
			}
			if (t.IsGenericType)
			{
				var l = (IList)Activator.CreateInstance(t); var et = t.GetGenericArguments()[0];
				if (v != null) foreach (var x in (IList)v) l.Add(CloneValue(x, et, map, depth));
				return l;
			}
			if (depth >= 7) return null;
			var copy = Create(t);
			if (v != null) CopyFields(v, copy, t, map, depth + 1);
			return copy;
		}
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
		public static ScriptableObject CreateInstance(Type type)
		{
			var o = (ScriptableObject)Activator.CreateInstance(type, true);
			o.Init();
			return o;
		}
		internal void Init() { PlayerLoop.Send(this, "Awake"); PlayerLoop.Send(this, "OnEnable"); }
		internal override void DestroyNow()
		{
			if (m_Destroyed) return;
			PlayerLoop.Send(this, "OnDisable");
			PlayerLoop.Send(this, "OnDestroy");
			MarkDestroyed();
		}
	}

	public class TrackedReference
	{
		protected TrackedReference() { }
		public static bool operator ==(TrackedReference x, TrackedReference y) { return ReferenceEquals(x, y); }
		public static bool operator !=(TrackedReference x, TrackedReference y) { return !ReferenceEquals(x, y); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
	}
}
