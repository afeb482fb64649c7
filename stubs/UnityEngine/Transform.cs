// Stand-in for Unity's Transform: a hierarchy with local position, rotation and scale, and the
// world values computed from it.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space { World, Self }

	public class Transform : Component, IEnumerable
	{
		internal Vector3 m_localPosition = Vector3.zero;
		internal Quaternion m_localRotation = Quaternion.identity;
		internal Vector3 m_localScale = Vector3.one;
		internal Transform m_parent;
		internal List<Transform> m_children = new List<Transform>();

		public Vector3 localPosition { get { return m_localPosition; } set { m_localPosition = value; } }
		public Quaternion localRotation { get { return m_localRotation; } set { m_localRotation = value.Normalized(); } }
		public Vector3 localScale { get { return m_localScale; } set { m_localScale = value; } }
		public Vector3 localEulerAngles { get { return m_localRotation.eulerAngles; } set { m_localRotation = Quaternion.Euler(value); } }

		public Transform parent
		{
			get { return m_parent; }
			set
			{
				Vector3 pos = position; Quaternion rot = rotation; Vector3 scale = lossyScale;
				SetParentRaw(value);
				position = pos; rotation = rot;
				Vector3 ps = m_parent != null ? m_parent.lossyScale : Vector3.one;
				m_localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			}
		}
		static float Div(float a, float b) { return b == 0 ? 0 : a / b; }
		internal void SetParentRaw(Transform value)
		{
			if (m_parent != null) m_parent.m_children.Remove(this);
			m_parent = value;
			if (value != null) value.m_children.Add(this);
		}

		public Transform root { get { Transform t = this; while (t.m_parent != null) t = t.m_parent; return t; } }
		public int childCount { get { return m_children.Count; } }
		/// <summary>
		/// An index outside the children gives the List's ArgumentOutOfRangeException in this stub,
		/// where Unity throws its own exception for a child out of bounds.
		/// </summary>
		public Transform GetChild(int index) { return m_children[index]; }
		public IEnumerator GetEnumerator() { return new List<Transform>(m_children).GetEnumerator(); }
		public bool IsChildOf(Transform p) { for (Transform t = this; t != null; t = t.m_parent) if (t == p) return true; return false; }

		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				Transform next = null;
				foreach (Transform c in t.m_children) if (c.name == part) { next = c; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}

		public Matrix4x4 localToWorldMatrix
		{
			get
			{
				Matrix4x4 local = Matrix4x4.TRS(m_localPosition, m_localRotation, m_localScale);
				return m_parent != null ? m_parent.localToWorldMatrix * local : local;
			}
		}

		public Vector3 position
		{
			get { return m_parent != null ? m_parent.TransformPoint(m_localPosition) : m_localPosition; }
			set { m_localPosition = m_parent != null ? m_parent.InverseTransformPoint(value) : value; }
		}
		public Quaternion rotation
		{
			get { return m_parent != null ? m_parent.rotation * m_localRotation : m_localRotation; }
			set { m_localRotation = (m_parent != null ? Quaternion.Inverse(m_parent.rotation) * value : value).Normalized(); }
		}
		/// <summary>
		/// Read-only in this stub; Unity's Transform.eulerAngles can also be set.
		/// </summary>
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
		public Vector3 lossyScale
		{
			get { return m_parent != null ? Vector3.Scale(m_parent.lossyScale, m_localScale) : m_localScale; }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 right { get { return rotation * Vector3.right; } }

		public Vector3 TransformPoint(Vector3 p) { return localToWorldMatrix.MultiplyPoint3x4(p); }
		public Vector3 InverseTransformPoint(Vector3 p) { return localToWorldMatrix.inverse.MultiplyPoint3x4(p); }
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

		public void Rotate(float x, float y, float z) { localRotation = m_localRotation * Quaternion.Euler(x, y, z); }
		public void Rotate(Vector3 axis, float angle, Space relativeTo)
		{
			if (relativeTo == Space.Self) localRotation = m_localRotation * Quaternion.AngleAxis(angle, axis);
			else rotation = Quaternion.AngleAxis(angle, axis) * rotation;
		}
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
		// the two-argument forms take radians, as Unity's do
		public void RotateAround(Vector3 axis, float angle) { Rotate(axis, angle * Mathf.Rad2Deg, Space.World); }
		public void RotateAroundLocal(Vector3 axis, float angle) { localRotation = m_localRotation * Quaternion.AngleAxis(angle * Mathf.Rad2Deg, axis); }
	}
}
