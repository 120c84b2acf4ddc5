// Stand-in for Unity's engine (part 3: Transform and its parent/child hierarchy).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform m_Parent;
		internal List<Transform> m_Children = new List<Transform>();
		Quaternion m_LocalRotation = Quaternion.identity;
		public Vector3 localPosition = Vector3.zero;
		public Vector3 localScale = Vector3.one;

		// Unity normalises what it is given: an all-zero quaternion becomes the identity
		public Quaternion localRotation
		{
			get { return m_LocalRotation; }
			set { m_LocalRotation = Quaternion.Normalize(value); }
		}

		public Vector3 position
		{
			get { return (object)m_Parent == null ? localPosition : m_Parent.TransformPoint(localPosition); }
			set { localPosition = (object)m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return (object)m_Parent == null ? localRotation : m_Parent.rotation * localRotation; }
			set { localRotation = (object)m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
		}

		public Vector3 lossyScale
		{
			get { return (object)m_Parent == null ? localScale : Vector3.Scale(m_Parent.lossyScale, localScale); }
		}

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 q = localPosition + localRotation * Vector3.Scale(localScale, p);
			return (object)m_Parent == null ? q : m_Parent.TransformPoint(q);
		}

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 q = (object)m_Parent == null ? p : m_Parent.InverseTransformPoint(p);
			q = Quaternion.Inverse(localRotation) * (q - localPosition);
			return new Vector3(Div(q.x, localScale.x), Div(q.y, localScale.y), Div(q.z, localScale.z));
		}

		static float Div(float a, float b)
		{
			return b == 0f ? 0f : a / b;
		}

		public Transform parent
		{
			get { return m_Parent; }
			set { SetParent(value); }
		}

		void SetParent(Transform p)
		{
			if ((object)p == (object)m_Parent)
				return;
			for (Transform t = p; (object)t != null; t = t.m_Parent)
				if ((object)t == (object)this)
					return;
			Vector3 pos = position;
			Quaternion rot = rotation;
			Vector3 scale = lossyScale;
			bool was = gameObject.activeInHierarchy;
			if ((object)m_Parent != null)
				m_Parent.m_Children.Remove(this);
			m_Parent = p;
			if ((object)p != null)
				p.m_Children.Add(this);
			position = pos;
			rotation = rot;
			if ((object)p != null)
			{
				Vector3 ps = p.lossyScale;
				localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			}
			else
				localScale = scale;
			if (was != gameObject.activeInHierarchy)
				Host.ActiveChanged(gameObject, !was);
		}

		public Transform root
		{
			get
			{
				Transform t = this;
				while ((object)t.m_Parent != null)
					t = t.m_Parent;
				return t;
			}
		}

		public int childCount { get { return m_Children.Count; } }

		/// <summary>
		/// An index outside 0 to childCount - 1 throws the list's ArgumentOutOfRangeException in
		/// this stub, whereas Unity throws a UnityException for a child index out of bounds.
		/// </summary>
		public Transform GetChild(int index)
		{
			return m_Children[index];
		}

		public Transform FindChild(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				Transform found = null;
				foreach (Transform c in t.m_Children)
					if (c.name == part)
					{
						found = c;
						break;
					}
				if ((object)found == null)
					return null;
				t = found;
			}
			return t;
		}

		public IEnumerator GetEnumerator()
		{
			return new List<Transform>(m_Children).GetEnumerator();
		}

		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void Rotate(Vector3 eulerAngles)
		{
			localRotation = localRotation * Quaternion.Euler(eulerAngles);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Rotate(new Vector3(xAngle, yAngle, zAngle));
		}

		// the legacy overloads take radians, about a world axis (RotateAround) or a local one (RotateAroundLocal)
		public void RotateAround(Vector3 axis, float angle)
		{
			rotation = Quaternion.AngleAxis(angle * Mathf.Rad2Deg, axis) * rotation;
		}

		public void RotateAroundLocal(Vector3 axis, float angle)
		{
			localRotation = localRotation * Quaternion.AngleAxis(angle * Mathf.Rad2Deg, axis);
		}
	}
}
