// Stand-in for UnityEngine.Transform (no rendering): hierarchy, sibling order, lookup by path and local/world space.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space { World = 0, Self = 1 }

	public partial class Transform : Component, IEnumerable
	{
		internal static readonly List<Transform> s_Roots = new List<Transform>();
		internal Vector3 m_Pos, m_Scale = Vector3.one;
		internal Quaternion m_Rot = Quaternion.identity;
		internal Transform m_Parent;
		internal List<Transform> m_Children = new List<Transform>();

		internal Transform() { }
		// A RectTransform keeps its anchored position when reparented with worldPositionStays false.
		internal virtual System.Action KeepLayout() { return null; }
		/// <summary>
		/// Every root transform shares one list, including objects kept across level loads. Unity
		/// keeps root order per scene and gives DontDestroyOnLoad objects a scene of their own, so
		/// root sibling indices here can differ from Unity's.
		/// </summary>
		internal List<Transform> Siblings { get { return m_Parent != null ? m_Parent.m_Children : s_Roots; } }
		internal void Attach(Transform p)
		{
			Siblings.Remove(this);
			m_Parent = p;
			Siblings.Add(this);
		}

		public Vector3 localPosition { get { return m_Pos; } set { m_Pos = value; } }
		public Quaternion localRotation { get { return m_Rot; } set { m_Rot = value; } }
		public Vector3 localScale { get { return m_Scale; } set { m_Scale = value; } }
		public Vector3 localEulerAngles { get { return m_Rot.eulerAngles; } set { m_Rot = Quaternion.Euler(value); } }
		public Vector3 position
		{
			get { return m_Parent == null ? m_Pos : m_Parent.TransformPoint(m_Pos); }
			set { m_Pos = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return m_Parent == null ? m_Rot : m_Parent.rotation * m_Rot; }
			set { m_Rot = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 lossyScale
		{
			get
			{
				var m = Matrix4x4.TRS(Vector3.zero, Quaternion.Inverse(rotation), Vector3.one) * localToWorldMatrix;
				return new Vector3(m.m00, m.m11, m.m22);
			}
		}
		public Vector3 right { get { return rotation * Vector3.right; } set { rotation = Quaternion.FromToRotation(Vector3.right, value); } }
		public Vector3 up { get { return rotation * Vector3.up; } set { rotation = Quaternion.FromToRotation(Vector3.up, value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
		public Matrix4x4 localToWorldMatrix
		{
			get
			{
				var m = Matrix4x4.TRS(m_Pos, m_Rot, m_Scale);
				return m_Parent == null ? m : m_Parent.localToWorldMatrix * m;
			}
		}
		public Matrix4x4 worldToLocalMatrix { get { return localToWorldMatrix.inverse; } }

		public Vector3 TransformPoint(Vector3 position)
		{
			var p = m_Pos + m_Rot * Vector3.Scale(m_Scale, position);
			return m_Parent == null ? p : m_Parent.TransformPoint(p);
		}
		public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }
		public Vector3 InverseTransformPoint(Vector3 position)
		{
			var p = m_Parent == null ? position : m_Parent.InverseTransformPoint(position);
			return Divide(Quaternion.Inverse(m_Rot) * (p - m_Pos), m_Scale);
		}
		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
		public Vector3 InverseTransformDirection(Vector3 direction) { return Quaternion.Inverse(rotation) * direction; }
		public Vector3 TransformVector(Vector3 vector)
		{
			var v = m_Rot * Vector3.Scale(m_Scale, vector);
			return m_Parent == null ? v : m_Parent.TransformVector(v);
		}
		public Vector3 InverseTransformVector(Vector3 vector)
		{
			var v = m_Parent == null ? vector : m_Parent.InverseTransformVector(vector);
			return Divide(Quaternion.Inverse(m_Rot) * v, m_Scale);
		}
		static Vector3 Divide(Vector3 a, Vector3 b)
		{
			return new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
		}

		public void Translate(Vector3 translation, Space relativeTo = Space.Self)
		{
			position += relativeTo == Space.World ? translation : TransformDirection(translation);
		}
		public void Translate(float x, float y, float z, Space relativeTo = Space.Self) { Translate(new Vector3(x, y, z), relativeTo); }
		public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
		{
			var q = Quaternion.Euler(eulers);
			if (relativeTo == Space.Self) m_Rot = m_Rot * q;
			else rotation = q * rotation;
		}
		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo = Space.Self) { Rotate(new Vector3(xAngle, yAngle, zAngle), relativeTo); }
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			var q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
		public void LookAt(Transform target) { LookAt(target.position, Vector3.up); }
		public void LookAt(Transform target, Vector3 worldUp) { LookAt(target.position, worldUp); }
		public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }
		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			var d = worldPosition - position;
			if (d != Vector3.zero) rotation = Quaternion.LookRotation(d, worldUp);
		}

		public Transform parent { get { return m_Parent; } set { SetParent(value, true); } }
		public void SetParent(Transform parent) { SetParent(parent, true); }
		public void SetParent(Transform parent, bool worldPositionStays)
		{
			if (parent == null) parent = null;
			if (ReferenceEquals(parent, m_Parent) || m_Destroyed) return;
			for (var a = parent; a != null; a = a.m_Parent)
				if (ReferenceEquals(a, this)) { Debug.LogError("Cannot set the parent of '" + name + "' to one of its own children"); return; }
			Vector3 p = position, s = lossyScale;
			Quaternion r = rotation;
			var keepLayout = worldPositionStays ? null : KeepLayout();
			Attach(parent);
			if (worldPositionStays)
			{
				position = p;
				rotation = r;
				m_Scale = parent == null ? s : Divide(s, parent.lossyScale);
			}
			keepLayout?.Invoke();
			GameObject.Refresh(m_GameObject);
		}
		public Transform root { get { var t = this; while (t.m_Parent != null) t = t.m_Parent; return t; } }
		public int childCount { get { return m_Children.Count; } }
		public Transform GetChild(int index) { return m_Children[index]; }
		public bool IsChildOf(Transform parent)
		{
			for (var t = this; t != null; t = t.m_Parent) if (t == parent) return true;
			return false;
		}
		public void DetachChildren() { foreach (var c in m_Children.ToArray()) c.SetParent(null, true); }
		public int GetSiblingIndex() { return Siblings.IndexOf(this); }
		public void SetSiblingIndex(int index)
		{
			var s = Siblings;
			s.Remove(this);
			s.Insert(Mathf.Clamp(index, 0, s.Count), this);
		}
		public void SetAsFirstSibling() { SetSiblingIndex(0); }
		public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

		// Find("a/b"): each part names a direct child (inactive ones included).
		public Transform Find(string name)
		{
			var t = this;
			foreach (var part in name.Split('/'))
			{
				if (part.Length == 0) continue;
				t = t.m_Children.Find(c => c.m_GameObject.m_Name == part);
				if (t == null) return null;
			}
			return t;
		}
		public Transform FindChild(string name) { return Find(name); }

		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < m_Children.Count; i++) yield return m_Children[i];
		}
	}
}
