// Stand-in for Unity's engine (part 7: the player loop, messages, Instantiate and Destroy, and the Host API the player and tests drive).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public double at;
			public float repeat;
		}

		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		public static Action<string> SceneBuilder;
		internal static string s_NextLevel;

		internal static List<GameObject> s_Objects = new List<GameObject>();
		static List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
		static List<MonoBehaviour> s_Pending = new List<MonoBehaviour>();
		static List<Coroutine> s_Routines = new List<Coroutine>();
		static List<Invocation> s_Invokes = new List<Invocation>();
		static List<Object> s_Doomed = new List<Object>();
		static List<KeyValuePair<Object, double>> s_Timed = new List<KeyValuePair<Object, double>>();
		static Dictionary<Type, Dictionary<string, MethodInfo>> s_Methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();
		static int s_Depth;
		static bool s_Loading;

		// Awake and OnEnable wait for the next frame when the host (not game code) makes objects, and while a scene is built
		static bool Deferring
		{
			get { return s_Depth == 0 || s_Loading; }
		}

		// the Host API

		public static void Frame(float seconds)
		{
			s_Depth++;
			try
			{
				Input.s_Down = Input.s_Pressed;
				Input.s_Pressed = new List<KeyCode>();
				Time.s_Time += seconds;
				Time.s_Delta = seconds;
				Time.s_Frame++;
				FlushPending();
				StartPass();
				// This catch-up loop has no cap, so one long Frame call runs every fixed step that
				// fits into it; Unity limits the catch-up with Time.maximumDeltaTime.
				while (Time.s_FixedTime + Time.fixedDeltaTime <= Time.s_Time + 1e-5)
				{
					Time.s_FixedTime += Time.fixedDeltaTime;
					Time.s_InFixed = true;
					try
					{
						Pass("FixedUpdate");
					}
					finally
					{
						Time.s_InFixed = false;
					}
				}
				StartPass();
				Pass("Update");
				RoutinePass();
				InvokePass();
				GUI.s_Pressed = GUI.s_PressNext;
				GUI.s_Typed = GUI.s_TypeNext;
				GUI.s_PressNext = null;
				GUI.s_TypeNext = null;
				GUI.s_Areas.Clear();
				Pass("OnGUI");
				GUI.s_Pressed = null;
				GUI.s_Typed = null;
				Input.s_Down = new List<KeyCode>();
				EndOfFrame();
				if (s_NextLevel != null)
					LoadNow();
			}
			finally
			{
				s_Depth--;
			}
		}

		public static void Run(float seconds)
		{
			// Run rounds up to whole 1/30 s frames, and the 1e-4 keeps float error from adding
			// one. For example, Run(0.1f) gives 0.1f*30 ≈ 3.00000004, which becomes 3 frames, not
			// 4.
			int frames = (int)Math.Ceiling(seconds * 30.0 - 1e-4);
			for (int i = 0; i < frames; i++)
				Frame(1f / 30f);
		}

		// key<tab>value lines of a file kept under COINPARTY_DATA (the prefs, the achievements); a missing file gives none
		internal static Dictionary<string, string> ReadSaved(string file)
		{
			Dictionary<string, string> values = new Dictionary<string, string>();
			string path = System.IO.Path.Combine(Application.persistentDataPath, file);
			if (System.IO.File.Exists(path))
				foreach (string line in System.IO.File.ReadAllLines(path))
				{
					int tab = line.LastIndexOf('\t');
					if (tab > 0)
						values[line.Substring(0, tab)] = line.Substring(tab + 1);
				}
			return values;
		}

		internal static void WriteSaved(string file, IDictionary values)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach (DictionaryEntry entry in values)
				sb.Append(entry.Key).Append('\t').Append(Convert.ToString(entry.Value, System.Globalization.CultureInfo.InvariantCulture)).Append('\n');
			System.IO.File.WriteAllText(System.IO.Path.Combine(Application.persistentDataPath, file), sb.ToString());
		}

		// key=value lines of a settings file beside the program, '#' comments; a missing file gives none
		public static Dictionary<string, string> Settings(string file)
		{
			Dictionary<string, string> settings = new Dictionary<string, string>();
			string path = System.IO.Path.Combine(AppContext.BaseDirectory, file);
			if (System.IO.File.Exists(path))
				foreach (string line in System.IO.File.ReadAllLines(path))
				{
					int i = line.IndexOf('=');
					if (!line.TrimStart().StartsWith("#") && i > 0)
						settings[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
				}
			return settings;
		}

		// the game called Application.Quit: the host closes the app
		public static bool QuitRequested
		{
			get { return Application.s_Quit; }
		}

		public static void Reset()
		{
			foreach (GameObject go in s_Objects)
			{
				foreach (Component c in go.m_Components)
					c.m_Destroyed = true;
				go.m_Destroyed = true;
			}
			s_Objects.Clear();
			s_Behaviours.Clear();
			s_Pending.Clear();
			s_Routines.Clear();
			s_Invokes.Clear();
			s_Doomed.Clear();
			s_Timed.Clear();
			s_NextLevel = null;
			s_Depth = 0;
			s_Loading = false;
			Time.s_Time = 0;
			Time.s_FixedTime = 0;
			Time.s_Delta = 0f;
			Time.s_Frame = 0;
			Time.s_InFixed = false;
			Application.s_Level = "";
			Application.s_LogCallback = null;
			Application.s_Quit = false;
			Input.s_Pressed = new List<KeyCode>();
			Input.s_Down = new List<KeyCode>();
			GUI.s_PressNext = null;
			GUI.s_TypeNext = null;
			Social.s_Progress = null;
		}

		public static void Broadcast(string message, object arg)
		{
			foreach (MonoBehaviour mb in s_Behaviours.ToArray())
				if (!mb.m_Destroyed && mb.m_Awoken && mb.m_GameObject.activeInHierarchy)
					CallNamed(mb, message, arg, arg != null);
		}

		public static void PressKey(KeyCode key)
		{
			Input.s_Pressed.Add(key);
		}

		public static void PressGuiButton(string caption)
		{
			GUI.s_PressNext = caption;
		}

		public static void TypeText(string text)
		{
			GUI.s_TypeNext = text;
		}

		public static void MakePrefab(GameObject go)
		{
			List<GameObject> all = new List<GameObject>();
			Collect(go, all, false);
			foreach (GameObject g in all)
			{
				g.m_Asset = true;
				s_Objects.Remove(g);
				foreach (Component c in g.m_Components)
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if ((object)mb != null)
					{
						s_Behaviours.Remove(mb);
						s_Pending.Remove(mb);
					}
				}
			}
		}

		// what OnCollisionEnter receives when `other` touches the receiver at `point`
		public static Collision MakeCollision(GameObject other, Vector3 point)
		{
			return new Collision(other, point);
		}

		// the text areas that the last OnGUI pass drew
		public static List<string> GuiTexts()
		{
			return new List<string>(GUI.s_Areas);
		}

		public static List<GameObject> Objects()
		{
			return new List<GameObject>(s_Objects);
		}

		// objects and components

		internal static void Register(GameObject go)
		{
			s_Objects.Add(go);
		}

		static bool IsPart(Type type)
		{
			string asm = type.Assembly.GetName().Name;
			return (asm == "UnityEngine" || asm == "Plugins") && typeof(Component).IsAssignableFrom(type);
		}

		internal static Component GetPart(GameObject go, Type type, bool add)
		{
			foreach (Component c in go.m_Components)
				if (!c.m_Destroyed && type.IsInstanceOfType(c))
					return c;
			if (!add || !IsPart(type))
				return null;
			// Asking to add the abstract Collider or Renderer adds a BoxCollider or a MeshRenderer
			// here, whereas Unity cannot add an abstract component type.
			if (type == typeof(Collider))
				type = typeof(BoxCollider);
			else if (type == typeof(Renderer))
				type = typeof(MeshRenderer);
			return AddPart(go, type);
		}

		internal static Component FindInChildren(GameObject go, Type type, bool includeInactive)
		{
			Component c = GetPart(go, type, false);
			if ((object)c != null)
				return c;
			foreach (Transform t in go.transform.m_Children)
				if (includeInactive || t.gameObject.activeInHierarchy)
				{
					c = FindInChildren(t.gameObject, type, includeInactive);
					if ((object)c != null)
						return c;
				}
			return null;
		}

		internal static Component AddPart(GameObject go, Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.m_GameObject = go;
			go.m_Components.Add(c);
			MonoBehaviour mb = c as MonoBehaviour;
			if ((object)mb != null && !go.m_Asset)
			{
				s_Behaviours.Add(mb);
				Enable(mb);
			}
			return c;
		}

		static void Collect(GameObject go, List<GameObject> all, bool activeOnly)
		{
			all.Add(go);
			foreach (Transform t in go.transform.m_Children)
				if (!activeOnly || t.gameObject.m_ActiveSelf)
					Collect(t.gameObject, all, activeOnly);
		}

		// activation

		internal static void Enable(MonoBehaviour mb)
		{
			GameObject go = mb.m_GameObject;
			if (mb.m_Destroyed || go.m_Asset || !go.activeInHierarchy)
				return;
			if (!mb.m_Awoken)
			{
				// In Unity, AddComponent and Instantiate call Awake and OnEnable at once. Here, a
				// behaviour made by host code outside any frame or message, or while a scene is
				// built, waits in s_Pending until the next Frame, the next outermost CallNamed, or
				// the end of LoadNow.
				if (Deferring)
				{
					if (!mb.m_Queued)
					{
						mb.m_Queued = true;
						s_Pending.Add(mb);
					}
					return;
				}
				mb.m_Awoken = true;
				CallNamed(mb, "Awake", null, false);
				if (mb.m_Destroyed || !go.activeInHierarchy)
					return;
			}
			if (mb.m_Enabled && !mb.m_Live)
			{
				mb.m_Live = true;
				CallNamed(mb, "OnEnable", null, false);
			}
		}

		internal static void Disable(MonoBehaviour mb)
		{
			if (!mb.m_Live)
				return;
			mb.m_Live = false;
			CallNamed(mb, "OnDisable", null, false);
		}

		internal static void ActiveChanged(GameObject go, bool active)
		{
			List<GameObject> all = new List<GameObject>();
			Collect(go, all, true);
			foreach (GameObject g in all)
				foreach (Component c in g.m_Components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if ((object)mb == null)
						continue;
					if (active)
						Enable(mb);
					else
					{
						Disable(mb);
						StopRoutines(mb);
					}
				}
		}

		static void FlushPending()
		{
			while (s_Pending.Count > 0)
			{
				MonoBehaviour[] list = s_Pending.ToArray();
				s_Pending.Clear();
				foreach (MonoBehaviour mb in list)
				{
					mb.m_Queued = false;
					Enable(mb);
				}
			}
		}

		// messages

		static MethodInfo FindMethod(Type type, string name, bool hasArg)
		{
			Dictionary<string, MethodInfo> cache;
			if (!s_Methods.TryGetValue(type, out cache))
			{
				cache = new Dictionary<string, MethodInfo>();
				s_Methods[type] = cache;
			}
			string key = hasArg ? name + "/1" : name;
			MethodInfo found;
			if (cache.TryGetValue(key, out found))
				return found;
			MethodInfo none = null, one = null;
			// The lookup walks from the script's own type up to, but not including, MonoBehaviour,
			// and the first method of each shape wins, so a derived class's method hides a base
			// one.
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(Members))
				{
					if (m.Name != name || m.IsGenericMethodDefinition)
						continue;
					int n = m.GetParameters().Length;
					if (n == 0 && (object)none == null)
						none = m;
					else if (n == 1 && (object)one == null)
						one = m;
				}
			// With an argument, the one-parameter method is preferred; without one, the
			// parameterless method is preferred. The other shape is the fallback, so a
			// one-parameter method sent no argument still runs with null or its value type's
			// default, where Unity reports that the function needs a parameter.
			found = hasArg ? (one ?? none) : (none ?? one);
			cache[key] = found;
			return found;
		}

		internal static object CallNamed(MonoBehaviour mb, string name, object arg, bool hasArg)
		{
			MethodInfo m = FindMethod(mb.GetType(), name, hasArg);
			if ((object)m == null)
				return null;
			object[] args = null;
			ParameterInfo[] ps = m.GetParameters();
			if (ps.Length == 1)
			{
				Type pt = ps[0].ParameterType;
				if (!hasArg && pt.IsValueType)
					arg = Activator.CreateInstance(pt);
				args = new object[] { arg };
			}
			s_Depth++;
			try
			{
				if (s_Depth == 1 && !s_Loading)
					FlushPending();
				return m.Invoke(mb, args);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException ?? e);
			}
			catch (ArgumentException e)
			{
				Report(e);
			}
			finally
			{
				s_Depth--;
			}
			return null;
		}

		static void Report(Exception e)
		{
			Debug.Write(e.GetType().Name + ": " + e.Message, LogType.Exception, e.StackTrace ?? "");
		}

		// as Unity, a message that no script of the object takes is logged unless DontRequireReceiver is given
		internal static void Send(GameObject go, string name, object arg, bool hasArg, bool requireReceiver)
		{
			if (go.m_Destroyed || !go.activeInHierarchy)
				return;
			bool received = false;
			foreach (Component c in go.m_Components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if ((object)mb != null && !mb.m_Destroyed && (object)FindMethod(mb.GetType(), name, hasArg) != null)
				{
					received = true;
					CallNamed(mb, name, arg, hasArg);
				}
			}
			if (!received && requireReceiver)
				Debug.LogError("SendMessage " + name + " has no receiver!");
		}

		static void Pass(string name)
		{
			foreach (MonoBehaviour mb in s_Behaviours.ToArray())
				if (mb.m_Live && mb.m_Started && !mb.m_Destroyed)
					CallNamed(mb, name, null, false);
		}

		static void StartPass()
		{
			foreach (MonoBehaviour mb in s_Behaviours.ToArray())
				if (mb.m_Live && !mb.m_Started && !mb.m_Destroyed)
				{
					mb.m_Started = true;
					IEnumerator routine = CallNamed(mb, "Start", null, false) as IEnumerator;
					if (routine != null)
						StartRoutine(mb, routine);
				}
		}

		// coroutines and invokes

		internal static Coroutine StartRoutine(MonoBehaviour mb, IEnumerator routine)
		{
			if (routine == null)
				return null;
			Coroutine c = new Coroutine();
			c.m_Owner = mb;
			c.m_Routine = routine;
			s_Routines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			bool more = false;
			s_Depth++;
			try
			{
				more = c.m_Routine.MoveNext();
			}
			catch (Exception e)
			{
				Report(e);
			}
			finally
			{
				s_Depth--;
			}
			if (!more)
			{
				c.m_Done = true;
				return;
			}
			c.m_Wait = c.m_Routine.Current;
			c.m_Frame = Time.s_Frame;
			WaitForSeconds w = c.m_Wait as WaitForSeconds;
			if (w != null)
				c.m_ResumeAt = Time.s_Time + w.m_Seconds;
		}

		static bool Ready(Coroutine c)
		{
			if (Time.s_Frame <= c.m_Frame)
				return false;
			if (c.m_Wait is WaitForSeconds)
				return Time.s_Time >= c.m_ResumeAt - 1e-6;
			if (c.m_Wait is WWW)
				return ((WWW)c.m_Wait).isDone;
			if (c.m_Wait is Coroutine)
				return ((Coroutine)c.m_Wait).m_Done;
			// Only WaitForSeconds, WWW and Coroutine are waited on. A yielded value of any other
			// type resumes in the next frame's pass after Update, so Unity's WaitForFixedUpdate or
			// WaitForEndOfFrame, if yielded, would not wait for a fixed step or for the end of the
			// frame.
			return true;
		}

		static void RoutinePass()
		{
			foreach (Coroutine c in s_Routines.ToArray())
			{
				if (c.m_Done)
					continue;
				if (c.m_Owner.m_Destroyed || !c.m_Owner.m_GameObject.activeInHierarchy)
					c.m_Done = true;
				else if (Ready(c))
					Step(c);
			}
			s_Routines.RemoveAll(IsDone);
		}

		static bool IsDone(Coroutine c)
		{
			return c.m_Done;
		}

		internal static void StopRoutines(MonoBehaviour mb)
		{
			foreach (Coroutine c in s_Routines)
				if ((object)c.m_Owner == (object)mb)
					c.m_Done = true;
		}

		internal static void AddInvoke(MonoBehaviour mb, string method, float time, float repeat)
		{
			Invocation inv = new Invocation();
			inv.target = mb;
			inv.method = method;
			inv.at = Time.s_Time + time;
			inv.repeat = repeat;
			s_Invokes.Add(inv);
		}

		internal static void CancelInvokes(MonoBehaviour mb, string method)
		{
			s_Invokes.RemoveAll(delegate(Invocation inv) { return (object)inv.target == (object)mb && (method == null || inv.method == method); });
		}

		static void InvokePass()
		{
			foreach (Invocation inv in s_Invokes.ToArray())
			{
				if (!s_Invokes.Contains(inv) || Time.s_Time < inv.at - 1e-6)
					continue;
				if (inv.target.m_Destroyed || inv.repeat < 0f)
					s_Invokes.Remove(inv);
				else
					inv.at += inv.repeat;
				if (!inv.target.m_Destroyed)
					CallNamed(inv.target, inv.method, null, false);
			}
		}

		// Instantiate

		internal static Object Clone(Object original, bool place, Vector3 position, Quaternion rotation)
		{
			Component part = original as Component;
			GameObject src = original as GameObject;
			if ((object)part != null)
				src = part.m_GameObject;
			if ((object)src == null)
			{
				Object copy = original.Copy();
				copy.m_Name = original.m_Name + "(Clone)";
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject root = CopyTree(src, null, map);
			root.m_Name = src.m_Name + "(Clone)";
			foreach (KeyValuePair<Object, Object> kv in map)
				if (kv.Key is Component && !(kv.Key is Transform))
					CopyFields((Component)kv.Key, (Component)kv.Value, map);
			Transform t = root.transform;
			t.localPosition = place ? position : src.transform.position;
			t.localRotation = place ? rotation : src.transform.rotation;
			if (root.activeInHierarchy)
				ActiveChanged(root, true);
			return (object)part != null ? map[part] : root;
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(src.m_Name);
			map[src] = go;
			map[src.transform] = go.transform;
			go.tag = src.tag;
			go.m_ActiveSelf = src.m_ActiveSelf;
			Transform t = go.transform, st = src.transform;
			t.localPosition = st.localPosition;
			t.localRotation = st.localRotation;
			t.localScale = st.localScale;
			if ((object)parent != null)
			{
				t.m_Parent = parent;
				parent.m_Children.Add(t);
			}
			foreach (Component c in src.m_Components)
			{
				if (c is Transform || c.m_Destroyed)
					continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.m_GameObject = go;
				go.m_Components.Add(n);
				map[c] = n;
				if (n is MonoBehaviour)
					s_Behaviours.Add((MonoBehaviour)n);
			}
			foreach (Transform child in st.m_Children)
				CopyTree(child.gameObject, t, map);
			return go;
		}

		// scripts (game and plug-in) copy what Unity serializes: public fields; engine parts their public fields
		static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
		{
			if (src is Behaviour)
				((Behaviour)dst).m_Enabled = ((Behaviour)src).m_Enabled;
			for (Type t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				string asm = t.Assembly.GetName().Name;
				foreach (FieldInfo f in t.GetFields(Members))
				{
					if (f.IsInitOnly)
						continue;
					// Only public fields of scripts are copied, so a private field marked
					// SerializeField keeps its constructor value in the clone, unlike Unity's
					// Instantiate.
					if (asm == "UnityEngine" ? !f.IsPublic : !Serialized(f))
						continue;
					f.SetValue(dst, CopyValue(f.GetValue(src), map));
				}
			}
		}

		static bool Serialized(FieldInfo f)
		{
			if (!f.IsPublic || f.IsDefined(typeof(NonSerializedAttribute), false))
				return false;
			Type ft = f.FieldType;
			if (typeof(Delegate).IsAssignableFrom(ft))
				return false;
			return !ft.IsGenericType || ft.GetGenericTypeDefinition() == typeof(List<>);
		}

		static object CopyValue(object v, Dictionary<Object, Object> map)
		{
			Object o = v as Object;
			if ((object)o != null)
			{
				Object r;
				return map.TryGetValue(o, out r) ? r : o;
			}
			Array a = v as Array;
			if (a != null && a.Rank == 1)
			{
				Array n = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++)
					n.SetValue(CopyValue(a.GetValue(i), map), i);
				return n;
			}
			IList l = v as IList;
			if (l != null && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				IList n = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in l)
					n.Add(CopyValue(e, map));
				return n;
			}
			// A value that is not an engine Object, a one-dimensional array or a List is copied by
			// reference. A field holding a Serializable class instance is therefore shared between
			// original and clone, whereas Unity gives the clone its own copy.
			return v;
		}

		// Destroy

		internal static void DestroyLater(Object obj, float t)
		{
			if ((object)obj == null || obj.m_Destroyed)
				return;
			if (t > 0f)
				s_Timed.Add(new KeyValuePair<Object, double>(obj, Time.s_Time + t));
			else if (!s_Doomed.Exists(delegate(Object d) { return (object)d == (object)obj; }))
				s_Doomed.Add(obj);
		}

		static void EndOfFrame()
		{
			for (int i = s_Timed.Count - 1; i >= 0; i--)
				if (s_Timed[i].Value <= Time.s_Time + 1e-6)
				{
					DestroyLater(s_Timed[i].Key, 0f);
					s_Timed.RemoveAt(i);
				}
			while (s_Doomed.Count > 0)
			{
				Object[] list = s_Doomed.ToArray();
				s_Doomed.Clear();
				foreach (Object o in list)
					DestroyNow(o);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if ((object)obj == null || obj.m_Destroyed)
				return;
			GameObject go = obj as GameObject;
			Component part = obj as Component;
			if ((object)go != null)
			{
				List<GameObject> all = new List<GameObject>();
				Collect(go, all, false);
				foreach (GameObject g in all)
					foreach (Component c in g.m_Components.ToArray())
						if (c is MonoBehaviour)
							Disable((MonoBehaviour)c);
				foreach (GameObject g in all)
					foreach (Component c in g.m_Components.ToArray())
						if (c is MonoBehaviour && ((MonoBehaviour)c).m_Awoken && !c.m_Destroyed)
							CallNamed((MonoBehaviour)c, "OnDestroy", null, false);
				Transform p = go.transform.m_Parent;
				if ((object)p != null)
					p.m_Children.Remove(go.transform);
				foreach (GameObject g in all)
				{
					s_Objects.Remove(g);
					foreach (Component c in g.m_Components)
						Forget(c);
					g.m_Destroyed = true;
				}
			}
			else if ((object)part != null)
			{
				// Destroying a Transform is silently ignored here, whereas Unity logs an error for
				// it.
				if (part is Transform)
					return;
				MonoBehaviour mb = part as MonoBehaviour;
				if ((object)mb != null)
				{
					Disable(mb);
					if (mb.m_Awoken)
						CallNamed(mb, "OnDestroy", null, false);
				}
				part.m_GameObject.m_Components.Remove(part);
				Forget(part);
			}
			else
				obj.m_Destroyed = true;
		}

		static void Forget(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if ((object)mb != null)
			{
				s_Behaviours.Remove(mb);
				s_Pending.Remove(mb);
				StopRoutines(mb);
				CancelInvokes(mb, null);
			}
			c.m_Destroyed = true;
		}

		// scenes

		static void LoadNow()
		{
			string level = s_NextLevel;
			s_NextLevel = null;
			foreach (GameObject go in s_Objects.ToArray())
				if (!go.m_Destroyed && (object)go.transform.m_Parent == null && !go.m_DontDestroy)
					DestroyNow(go);
			Application.s_Level = level;
			s_Loading = true;
			try
			{
				if (SceneBuilder != null)
					SceneBuilder(level);
				else
					Debug.LogError("Host.SceneBuilder is not set: cannot load " + level);
			}
			catch (Exception e)
			{
				Report(e);
			}
			finally
			{
				s_Loading = false;
			}
			FlushPending();
		}
	}
}
