// Stand-in for the Unity player loop: the scene's objects, Awake/Start/Update/LateUpdate/
// FixedUpdate/OnGUI by name, coroutines, end-of-frame Destroy, and LoadLevel, which asks
// the host (example/) to build the named scene. Time runs on a simulated clock of fixed frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Seconds of real time each frame takes on the simulated clock.</summary>
		public static float FrameStep = 0.02f;
		/// <summary>Builds the named scene; set by the host. Objects it creates are awoken after it returns.</summary>
		public static Action<string> SceneBuilder;
		/// <summary>Scene names by build index; index 0 is "Menu".</summary>
		public static List<string> LevelNames = new List<string>();
		/// <summary>Lines logged through Debug, newest last.</summary>
		public static List<string> Log = new List<string>();

		static List<GameObject> s_objects = new List<GameObject>();
		static HashSet<Component> s_awake = new HashSet<Component>();
		static HashSet<Component> s_started = new HashSet<Component>();
		static List<Component> s_pendingAwake = new List<Component>();
		static int s_deferAwake;
		internal static bool s_buildingAsset;
		static List<KeyValuePair<Object, float>> s_destroyQueue = new List<KeyValuePair<Object, float>>();
		static string s_pendingLevel;
		static float s_fixedAccumulator;
		static Dictionary<string, MethodInfo> s_methods = new Dictionary<string, MethodInfo>();

		public static IEnumerable<GameObject> SceneObjects()
		{
			foreach (GameObject go in s_objects.ToArray()) if (!go.m_destroyed) yield return go;
		}

		internal static void Register(GameObject go) { if (!go.m_isAsset) s_objects.Add(go); }

		// ---------------------------------------------------------------- messages

		internal static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo m;
			if (s_methods.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && mi.GetParameters().Length <= 1 && !mi.IsAbstract) { m = mi; break; }
				if (m != null) break;
			}
			s_methods[key] = m;
			return m;
		}

		internal static bool Call(Component c, string name) { return Call(c, name, null); }
		internal static bool Call(Component c, string name, object arg)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null || c.m_destroyed) return false;
			MethodInfo m = FindMethod(c.GetType(), name);
			if (m == null) return false;
			ParameterInfo[] ps = m.GetParameters();
			// a name given for a game object or a component (send's ARG, e.g. a Collider) stands for that object or its own
			if (ps.Length == 1 && arg is string && (typeof(Component).IsAssignableFrom(ps[0].ParameterType) || ps[0].ParameterType == typeof(GameObject)))
			{
				GameObject named = GameObject.Find((string)arg);
				arg = named != null && ps[0].ParameterType != typeof(GameObject) ? named.GetComponent(ps[0].ParameterType) : named;
			}
			// Other arguments whose type does not fit the parameter go through Convert.ChangeType,
			// so a double sent to a float parameter arrives as a float. Unity's SendMessage
			// converts nothing and reports the wrong parameter as an error.
			if (ps.Length == 1 && arg != null && !ps[0].ParameterType.IsInstanceOfType(arg))
				arg = Convert.ChangeType(arg, ps[0].ParameterType);
			object r;
			try
			{
				r = m.Invoke(c, ps.Length == 1 ? new object[] { arg } : new object[0]);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return true;
			}
			IEnumerator routine = r as IEnumerator;
			if (routine != null) StartCoroutine(mb, routine, name);
			return true;
		}

		internal static bool SendToObject(GameObject go, string name, object value)
		{
			bool received = false;
			foreach (Component c in go.m_components.ToArray()) received |= Call(c, name, value);
			return received;
		}

		/// <summary>SendMessage to the scene object of that name, as the engine's events would.</summary>
		public static bool Send(string objectName, string methodName, object value)
		{
			GameObject go = GameObject.Find(objectName);
			return go != null && SendToObject(go, methodName, value);
		}

		internal static Type FindType(string name)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t = a.GetType(name, false);
				if (t == null) t = a.GetType("UnityEngine." + name, false);
				if (t != null) return t;
			}
			return null;
		}

		// ---------------------------------------------------------------- life cycle

		internal static bool IsAwake(Component c) { return s_awake.Contains(c); }

		internal static void ComponentAdded(Component c)
		{
			if (c.gameObject.m_isAsset) return;
			if (s_deferAwake > 0) { s_pendingAwake.Add(c); return; }
			AwakeIfNeeded(c);
		}

		internal static void AwakeIfNeeded(Component c)
		{
			if (c.m_destroyed || c.gameObject.m_isAsset || s_awake.Contains(c) || !c.gameObject.activeInHierarchy) return;
			s_awake.Add(c);
			Call(c, "Awake");
			if (c is AudioSource) ((AudioSource)c).AutoPlay();
			Behaviour b = c as Behaviour;
			if (b != null && b.enabled && !c.m_destroyed) Call(c, "OnEnable");
		}

		/// <summary>Objects and components made inside build are awoken together once it returns, as a scene's are.</summary>
		public static void Build(Action build)
		{
			s_deferAwake++;
			try { build(); }
			finally { s_deferAwake--; }
			if (s_deferAwake == 0)
			{
				List<Component> pending = new List<Component>(s_pendingAwake);
				s_pendingAwake.Clear();
				foreach (Component c in pending) AwakeIfNeeded(c);
			}
		}

		internal static Object Instantiate(Object original, Action<GameObject> place)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject go = original as GameObject;
			Component comp = original as Component;
			if (go == null && comp == null) return original.CloneShallow();
			GameObject source = go != null ? go : comp.gameObject;
			Dictionary<object, object> map = new Dictionary<object, object>();
			GameObject copy = null;
			bool asset = s_buildingAsset;
			s_buildingAsset = false;
			Build(delegate
			{
				copy = CloneTree(source, null, map);
				foreach (KeyValuePair<object, object> pair in map)
					if (pair.Key is Component) CopyFields((Component)pair.Key, (Component)pair.Value, map);
				copy.name = source.name + "(Clone)";
				if (place != null) place(copy);
				else
				{
					copy.transform.localPosition = source.transform.position;
					copy.transform.localRotation = source.transform.rotation;
				}
			});
			s_buildingAsset = asset;
			return go != null ? (Object)copy : (Object)map[comp];
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<object, object> map)
		{
			GameObject dst = new GameObject(src.name);
			dst.tag = src.tag;
			dst.layer = src.layer;
			if (!src.activeSelf) dst.active = false;
			map[src] = dst;
			map[src.transform] = dst.transform;
			dst.transform.SetParentRaw(parent);
			dst.transform.m_localPosition = src.transform.m_localPosition;
			dst.transform.m_localRotation = src.transform.m_localRotation;
			dst.transform.m_localScale = src.transform.m_localScale;
			foreach (Component c in src.m_components)
			{
				if (c is Transform || c.m_destroyed) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.Attach(dst);
				dst.m_components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in src.transform.m_children) CloneTree(child.gameObject, dst.transform, map);
			foreach (Component c in dst.m_components) if (!(c is Transform)) ComponentAdded(c);
			return dst;
		}

		static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
		{
			if (src is Transform) return;
			bool engineType = src.GetType().Assembly == typeof(Engine).Assembly;
			for (Type t = src.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsNotSerialized) continue;
					if (!engineType && !f.IsPublic && f.GetCustomAttributes(typeof(SerializeField), true).Length == 0) continue;
					f.SetValue(dst, Remap(f.GetValue(src), map));
				}
			}
			if (src is Behaviour) ((Behaviour)dst).SetEnabledRaw(((Behaviour)src).enabled);
			dst.OnCopied(src);
		}

		static object Remap(object value, Dictionary<object, object> map)
		{
			if (value == null) return null;
			object mapped;
			if (value is Object && map.TryGetValue(value, out mapped)) return mapped;
			Array array = value as Array;
			if (array != null && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
			{
				Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
				return copy;
			}
			// Other values, lists and plain class instances included, come back as they are. The
			// clone therefore shares them with the original, and Object references inside them
			// still point into the source tree. Unity's serialized copy gives the clone its own
			// lists and remaps references inside them.
			return value;
		}

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			s_destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.m_destroyed) return;
			GameObject go = obj as GameObject;
			Component comp = obj as Component;
			if (go != null)
			{
				foreach (Transform child in go.transform.m_children.ToArray()) DestroyNow(child.gameObject);
				foreach (Component c in go.m_components.ToArray()) if (!(c is Transform)) DestroyNow(c);
				go.transform.SetParentRaw(null);
				go.transform.m_destroyed = true;
				go.m_destroyed = true;
				s_objects.Remove(go);
			}
			else if (comp != null)
			{
				if (comp is Transform) { DestroyNow(comp.gameObject); return; }
				if (s_awake.Contains(comp))
				{
					Behaviour b = comp as Behaviour;
					if (b != null && b.enabled && comp.gameObject.active) Call(comp, "OnDisable");
					Call(comp, "OnDestroy");
				}
				comp.m_destroyed = true;
				comp.gameObject.m_components.Remove(comp);
				s_awake.Remove(comp);
				s_started.Remove(comp);
			}
			else obj.m_destroyed = true;
		}

		// ---------------------------------------------------------------- coroutines

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			Coroutine co = new Coroutine();
			co.m_stack.Push(routine);
			owner.m_coroutines.Add(co);
			Advance(co);
			return co;
		}

		static void Advance(Coroutine co)
		{
			while (!co.m_done)
			{
				IEnumerator top = co.m_stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); co.m_done = true; return; }
				if (!more)
				{
					co.m_stack.Pop();
					if (co.m_stack.Count == 0) { co.m_done = true; return; }
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator) { co.m_stack.Push((IEnumerator)y); continue; }
				WaitForSeconds wait = y as WaitForSeconds;
				co.m_waitFor = wait != null ? (object)(Time.time + wait.m_seconds) : y;
				return;
			}
		}

		static bool Ready(object waitFor, bool endOfFrame)
		{
			if (waitFor is WaitForEndOfFrame) return endOfFrame;
			if (endOfFrame) return false;
			if (waitFor is float) return Time.time >= (float)waitFor;
			if (waitFor is WWW) return ((WWW)waitFor).isDone;
			if (waitFor is Coroutine) return ((Coroutine)waitFor).m_done;
			// Any other yield value, null included, is ready at the next pass after Update. For a
			// coroutine started in Start or Update, that pass comes in the same frame, while Unity
			// resumes a yield of null only in the next frame.
			return true;
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (MonoBehaviour mb in Behaviours<MonoBehaviour>(false))
			{
				foreach (Coroutine co in mb.m_coroutines.ToArray())
				{
					// A coroutine on an inactive object is only skipped here and stays in the
					// list, so it resumes once the object is active again. Unity stops a
					// behaviour's coroutines when its game object is deactivated.
					if (co.m_done || mb.m_destroyed || !mb.gameObject.activeInHierarchy) continue;
					if (Ready(co.m_waitFor, endOfFrame)) Advance(co);
				}
				mb.m_coroutines.RemoveAll(delegate(Coroutine c) { return c.m_done; });
			}
		}

		// ---------------------------------------------------------------- the frame

		static List<T> Behaviours<T>(bool enabledOnly) where T : Component
		{
			List<T> list = new List<T>();
			foreach (GameObject go in SceneObjects())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.m_components.ToArray())
				{
					T t = c as T;
					if (t == null || c.m_destroyed || !s_awake.Contains(c)) continue;
					if (enabledOnly && c is Behaviour && !((Behaviour)c).enabled) continue;
					list.Add(t);
				}
			}
			return list;
		}

		static void CallAll(string name)
		{
			foreach (MonoBehaviour mb in Behaviours<MonoBehaviour>(true))
				if (!mb.m_destroyed && mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, name);
		}

		static void StartNew()
		{
			foreach (MonoBehaviour mb in Behaviours<MonoBehaviour>(true))
			{
				if (s_started.Contains(mb) || mb.m_destroyed) continue;
				s_started.Add(mb);
				Call(mb, "Start");
			}
		}

		/// <summary>Runs one frame of the player loop.</summary>
		public static void Frame()
		{
			if (s_pendingLevel != null) LoadLevelNow(s_pendingLevel);
			WWW.WaitPending();
			Time.Advance(FrameStep);
			Input.BeginFrame();

			StartNew();

			s_fixedAccumulator += Time.deltaTime;
			int steps = 0;
			while (s_fixedAccumulator >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0 && steps < 10)
			{
				s_fixedAccumulator -= Time.fixedDeltaTime;
				steps++;
				Time.s_inFixed = true;
				CallAll("FixedUpdate");
				Physics.Simulate(Time.fixedDeltaTime);
				Time.s_inFixed = false;
			}

			StartNew(); // what the physics step made starts before its first Update, as in Unity
			CallAll("Update");
			RunCoroutines(false);
			Animation.StepAll();
			CallAll("LateUpdate");

			GUI.RunOnGUI(Behaviours<MonoBehaviour>(true));
			RunCoroutines(true);

			foreach (KeyValuePair<Object, float> d in s_destroyQueue.ToArray())
			{
				if (d.Value > Time.time) continue;
				s_destroyQueue.Remove(d);
				DestroyNow(d.Key);
			}
			Input.EndFrame();
		}

		/// <summary>Runs frames for that many seconds of real time.</summary>
		public static void Run(float seconds)
		{
			int frames = Mathf.Max(1, Mathf.RoundToInt(seconds / FrameStep));
			for (int i = 0; i < frames; i++) Frame();
		}

		internal static void RequestLevel(string name) { s_pendingLevel = name; }

		/// <summary>Destroys every object not kept with DontDestroyOnLoad and builds the named scene through the host.</summary>
		public static void LoadLevelNow(string name)
		{
			s_pendingLevel = null;
			foreach (GameObject go in SceneObjects())
				if (go.transform.parent == null && !go.m_keepOnLoad) DestroyNow(go);
			s_destroyQueue.RemoveAll(delegate(KeyValuePair<Object, float> d) { return d.Key.m_destroyed; });
			Application.s_loadedLevelName = name;
			Application.s_loadedLevel = LevelNames.IndexOf(name);
			Time.s_levelLoadTime = Time.time;
			RenderSettings.Reset();
			Build(delegate { if (SceneBuilder != null) SceneBuilder(name); });
			foreach (MonoBehaviour mb in Behaviours<MonoBehaviour>(false)) Call(mb, "OnLevelWasLoaded", Application.s_loadedLevel);
		}

		/// <summary>Destroys every object, kept ones too, for a fresh start (tests).</summary>
		public static void Reset()
		{
			foreach (GameObject go in SceneObjects()) if (go.transform.parent == null) DestroyNow(go);
			s_destroyQueue.Clear();
			s_pendingLevel = null;
			s_fixedAccumulator = 0;
			Time.timeScale = 1f;
		}
	}
}
