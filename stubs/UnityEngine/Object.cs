// Stand-in for Unity's engine (part 2: Object, GameObject, Component, Behaviour, MonoBehaviour).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions
	{
		DontRequireReceiver
	}

	public class Object
	{
		internal string m_Name = "";
		internal bool m_Destroyed;

		public virtual string name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public static bool operator ==(Object a, Object b)
		{
			bool an = (object)a == null || a.m_Destroyed;
			bool bn = (object)b == null || b.m_Destroyed;
			if (an || bn)
				return an && bn;
			return (object)a == (object)b;
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return (object)o != null && !o.m_Destroyed;
		}

		public override bool Equals(object other)
		{
			return this == (other as Object);
		}

		public override string ToString()
		{
			return m_Name + " (" + GetType().FullName + ")";
		}

		internal Object Copy()
		{
			return (Object)MemberwiseClone();
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Host.Clone(original, true, position, rotation);
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Host.Clone(original, false, Vector3.zero, Quaternion.identity);
		}

		public static void Destroy(Object obj)
		{
			Host.DestroyLater(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			Host.DestroyLater(obj, t);
		}

		public static void DestroyObject(Object obj, float t)
		{
			Host.DestroyLater(obj, t);
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject go in Host.s_Objects)
				if (go.activeInHierarchy)
				{
					Component c = Host.GetPart(go, typeof(T), false);
					if ((object)c != null)
						return c as T;
				}
			return null;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if ((object)go == null && target is Component)
				go = ((Component)target).gameObject;
			if ((object)go != null)
				go.transform.root.gameObject.m_DontDestroy = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> m_Components = new List<Component>();
		internal bool m_ActiveSelf = true;
		internal bool m_Asset;
		internal bool m_DontDestroy;
		Transform m_Transform;
		string m_Tag = "Untagged";

		public GameObject(string name)
		{
			m_Name = name;
			m_Transform = new Transform();
			m_Transform.m_GameObject = this;
			m_Components.Add(m_Transform);
			Host.Register(this);
		}

		public Transform transform { get { return m_Transform; } }
		public GameObject gameObject { get { return this; } }

		public string tag
		{
			get { return m_Tag; }
			// Any string is stored as the tag in this stub, unlike Unity, which throws when the
			// tag is not defined in the project's tag list.
			set { m_Tag = value; }
		}

		public bool activeSelf { get { return m_ActiveSelf; } }

		public bool activeInHierarchy
		{
			get
			{
				if (!m_ActiveSelf || m_Destroyed)
					return false;
				Transform p = m_Transform.m_Parent;
				return (object)p == null || p.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			if (m_ActiveSelf == value || m_Destroyed)
				return;
			bool was = activeInHierarchy;
			m_ActiveSelf = value;
			if (was != activeInHierarchy)
				Host.ActiveChanged(this, !was);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)Host.GetPart(this, typeof(T), true);
		}

		public Component GetComponent(Type type)
		{
			return Host.GetPart(this, type, true);
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			return GetComponentInChildren<T>(false);
		}

		// as in Unity, an inactive object's parts are found only with includeInactive
		public T GetComponentInChildren<T>(bool includeInactive) where T : Component
		{
			if (!includeInactive && !activeInHierarchy)
				return null;
			Component c = Host.FindInChildren(this, typeof(T), includeInactive);
			if ((object)c == null)
				c = Host.GetPart(this, typeof(T), true);
			return (T)c;
		}

		public T[] GetComponents<T>() where T : Component
		{
			List<T> list = new List<T>();
			foreach (Component c in m_Components)
				if (c is T && !c.m_Destroyed)
					list.Add((T)c);
			return list.ToArray();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			return Host.AddPart(this, type);
		}

		public void SendMessage(string methodName)
		{
			Host.Send(this, methodName, null, false, true);
		}

		public void SendMessage(string methodName, object value)
		{
			Host.Send(this, methodName, value, true, true);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			Host.Send(this, methodName, null, false, false);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			Host.Send(this, methodName, value, true, false);
		}

		/// <summary>
		/// Only a whole object name is matched here, against every active object in the order the
		/// host registered them; Unity also accepts a path such as "Parent/Child" and walks the
		/// hierarchy by it.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Host.s_Objects)
				if (go.m_Name == name && go.activeInHierarchy)
					return go;
			return null;
		}

		/// <summary>
		/// A tag that is not defined simply finds nothing and gives null in this stub, unlike
		/// Unity, which throws for an undefined tag.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject go in Host.s_Objects)
				if (go.m_Tag == tag && go.activeInHierarchy)
					return go;
			return null;
		}
	}

	public class Component : Object
	{
		internal GameObject m_GameObject;

		public GameObject gameObject { get { return m_GameObject; } }
		public Transform transform { get { return m_GameObject.transform; } }

		public override string name
		{
			get { return m_GameObject.name; }
			set { m_GameObject.name = value; }
		}

		/// <summary>
		/// Read-only in this stub, while Unity's Component.tag can also be set and then sets the
		/// tag of the component's game object.
		/// </summary>
		public string tag
		{
			get { return m_GameObject.tag; }
		}

		public T GetComponent<T>() where T : Component
		{
			return m_GameObject.GetComponent<T>();
		}

	}

	public class Behaviour : Component
	{
		internal bool m_Enabled = true;

		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value)
					return;
				m_Enabled = value;
				MonoBehaviour mb = this as MonoBehaviour;
				if ((object)mb != null && !m_Destroyed)
				{
					if (value)
						Host.Enable(mb);
					else
						Host.Disable(mb);
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool m_Awoken;
		internal bool m_Live;
		internal bool m_Started;
		internal bool m_Queued;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Host.StartRoutine(this, routine);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return Host.StartRoutine(this, Host.CallNamed(this, methodName, null, false) as IEnumerator);
		}

		public void Invoke(string methodName, float time)
		{
			Host.AddInvoke(this, methodName, time, -1f);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.AddInvoke(this, methodName, time, repeatRate);
		}

		public void CancelInvoke(string methodName)
		{
			Host.CancelInvokes(this, methodName);
		}
	}
}
