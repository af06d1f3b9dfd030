// Stand-in for the Unity engine's host side: it keeps the live objects, runs the script life cycle
// (Awake, OnEnable, Start, FixedUpdate, Update, coroutines, LateUpdate, OnGUI, OnDisable) one
// frame at a time, loads scenes through the loader that the host registers, and reports what the
// game does as plain text lines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		/// <summary>One frame of game time, in seconds.</summary>
		public const float FrameTime = 0.02f;

		/// <summary>Builds the named scene's objects; set by the host. Returns false for an unknown name.</summary>
		public static Func<string, bool> SceneLoader;

		/// <summary>Where reports go; the host prints them.</summary>
		public static Action<string> Output = Console.WriteLine;

		public static bool QuitRequested { get; internal set; }
		static int FrameCount;

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Object> destroyQueue = new List<Object>();
		static readonly Dictionary<string, Type> typesByName = new Dictionary<string, Type>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static bool building;
		static string pendingScene;
		static AsyncOperation pendingOperation;

		internal static IEnumerable<GameObject> Live { get { return objects.Where(g => !g.destroyed).ToList(); } }

		public static IEnumerable<GameObject> Objects { get { return Live; } }

		/// <summary>The components of one type that an object holds, without adding any.</summary>
		public static IEnumerable<T> ComponentsOf<T>(GameObject go) { return go.All<T>().ToList(); }

		public static void Report(string line) { Output?.Invoke(line); }

		/// <summary>The GUI calls of the last pass, in order.</summary>
		public static IReadOnlyList<GuiRecord> LastGuiPass { get { return GUI.LastPass; } }

		/// <summary>A tap at screen pixel x, y from the top left, for the next GUI pass.</summary>
		public static void Click(float x, float y) { GUI.pendingClick = new Vector2(x, y); }

		/// <summary>A finger held at screen pixel x, y from the top left.</summary>
		public static void Touch(float x, float y) { Input.PutFingerDown(x, y); }

		/// <summary>Lifts every finger; they show phase Ended for one frame.</summary>
		public static void Release() { Input.LiftFingers(); }

		public static void SetAxis(string axisName, float value) { Input.SetAxis(axisName, value); }

		/// <summary>Forgets every object and pending action and restarts time, for a new session.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects)
			{
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			objects.Clear();
			coroutines.Clear();
			destroyQueue.Clear();
			pendingScene = null;
			pendingOperation = null;
			QuitRequested = false;
			FrameCount = 0;
			Time.Reset();
			Input.Reset();
			GUI.Reset();
			Physics.Reset();
			AudioListener.paused = false;
			Random.Source = new System.Random(0);
			AdMobAndroid.Reset();
			PlayerPrefs.Reload();
		}

		internal static void Register(GameObject go) { objects.Add(go); }

		internal static IEnumerable<GameObject> SelfAndDescendants(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform.children.ToList())
				foreach (GameObject g in SelfAndDescendants(child.gameObject))
					yield return g;
		}

		internal static Type FindType(string name)
		{
			if (typesByName.TryGetValue(name, out Type known)) return known;
			Type found = typeof(GameObject).Assembly.GetType("UnityEngine." + name)
				?? AppDomain.CurrentDomain.GetAssemblies().SelectMany(SafeTypes).FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
			typesByName[name] = found;
			return found;
		}

		static IEnumerable<Type> SafeTypes(Assembly a)
		{
			try { return a.GetTypes(); }
			catch (ReflectionTypeLoadException) { return Enumerable.Empty<Type>(); }
		}

		// ---- script messages -------------------------------------------------------------

		static MethodInfo Method(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
			for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(mi => mi.Name == name && mi.GetParameters().Length <= 1);
			methods[(type, name)] = m;
			return m;
		}

		/// <summary>
		/// Calls a message on one script, if it has it. An IEnumerator result runs as a coroutine,
		/// and an exception is reported without stopping the game, as Unity does.
		/// </summary>
		internal static void Send(MonoBehaviour script, string message, object argument = null)
		{
			MethodInfo m = Method(script.GetType(), message);
			if (m == null) return;
			try
			{
				object result = m.Invoke(script, m.GetParameters().Length == 1 ? new[] { argument } : null);
				if (result is IEnumerator routine) StartCoroutine(script, routine);
			}
			catch (TargetInvocationException e) { ReportException(e.InnerException); }
		}

		internal static void ReportException(Exception e) { Report("exception: " + e); }

		/// <summary>Sends a message to every script of one object.</summary>
		internal static void SendToObject(GameObject go, string message, object argument)
		{
			if (!go.activeInHierarchy) return;
			foreach (MonoBehaviour script in go.All<MonoBehaviour>().ToList())
				if (script.awoken && !script.destroyed) Send(script, message, argument);
		}

		static void Wake(GameObject go)
		{
			foreach (GameObject g in SelfAndDescendants(go).ToList())
			{
				if (!g.activeInHierarchy) continue;
				foreach (MonoBehaviour script in g.All<MonoBehaviour>().ToList())
					Wake(script);
			}
		}

		static void Wake(MonoBehaviour script)
		{
			if (script.destroyed || !script.gameObject.activeInHierarchy) return;
			if (!script.awoken)
			{
				script.awoken = true;
				Send(script, "Awake");
			}
			if (script.enabled && !script.destroyed) Send(script, "OnEnable");
		}

		static void Sleep(GameObject go)
		{
			foreach (GameObject g in SelfAndDescendants(go).ToList())
				foreach (MonoBehaviour script in g.All<MonoBehaviour>().ToList())
					if (script.awoken && script.enabled) Send(script, "OnDisable");
		}

		internal static void Added(Component c)
		{
			if (!building && c is MonoBehaviour script) Wake(script);
		}

		internal static void SetActive(GameObject go, bool value)
		{
			if (go.activeSelfValue == value) return;
			bool was = go.activeInHierarchy;
			if (!value && was) Sleep(go);
			go.activeSelfValue = value;
			if (value && !was && go.activeInHierarchy && !building) Wake(go);
		}

		internal static void QueueDestroy(Object obj)
		{
			if (!ReferenceEquals(obj, null) && !destroyQueue.Contains(obj)) destroyQueue.Add(obj);
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				if (go.activeInHierarchy) Sleep(go);
				foreach (GameObject g in SelfAndDescendants(go).ToList())
				{
					g.destroyed = true;
					foreach (Component c in g.components) c.destroyed = true;
				}
				go.transform.parent = null;
			}
			else if (obj is Component c)
			{
				if (c is MonoBehaviour m && m.awoken && m.enabled && c.gameObject.activeInHierarchy) Send(m, "OnDisable");
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			else obj.destroyed = true;
		}

		// ---- coroutines ----------------------------------------------------------------------

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner, routine = routine, lastStepFrame = FrameCount };
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		static void Advance(Coroutine co)
		{
			co.lastStepFrame = FrameCount;
			try
			{
				if (!co.routine.MoveNext()) { co.done = true; return; }
			}
			catch (Exception e)
			{
				co.done = true;
				ReportException(e);
				return;
			}
			co.waitingOn = co.routine.Current;
			if (co.waitingOn is WaitForSeconds w) co.resumeAt = Time.time + w.seconds;
		}

		static bool Ready(Coroutine co)
		{
			if (co.lastStepFrame >= FrameCount) return false;
			switch (co.waitingOn)
			{
				case WaitForSeconds _: return Time.time >= co.resumeAt - 1e-4f;
				case AsyncOperation op: return op.isDone;
				case Coroutine other: return other.done;
				default: return true;
			}
		}

		static void StepCoroutines()
		{
			foreach (Coroutine co in coroutines.ToList())
			{
				if (co.done) continue;
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { co.done = true; continue; }
				if (Ready(co)) Advance(co);
			}
			coroutines.RemoveAll(c => c.done);
		}

		// ---- scenes and frames ---------------------------------------------------------------

		internal static bool IsLoadingLevel { get { return pendingScene != null; } }

		internal static AsyncOperation RequestLoad(string name)
		{
			pendingScene = name;
			pendingOperation = new AsyncOperation();
			return pendingOperation;
		}

		/// <summary>
		/// Unloads every object not kept with DontDestroyOnLoad, builds the named scene through the
		/// host's loader, then wakes the new objects.
		/// </summary>
		public static void LoadScene(string name)
		{
			foreach (GameObject go in Live.Where(g => g.transform.parent == null && !g.keepOnLoad))
				DestroyNow(go);
			objects.RemoveAll(g => g.destroyed);
			Time.LevelLoaded();
			int first = objects.Count;
			building = true;
			bool known;
			try { known = SceneLoader != null && SceneLoader(name); }
			finally { building = false; }
			if (!known)
			{
				Report("unknown scene: " + name);
				return;
			}
			Report("scene loaded: " + name);
			foreach (GameObject go in objects.Skip(first).ToList())
				foreach (MonoBehaviour script in go.All<MonoBehaviour>().ToList())
					Wake(script);
		}

		static IEnumerable<MonoBehaviour> Scripts(Func<MonoBehaviour, bool> ready)
		{
			return Live.Where(g => g.activeInHierarchy).SelectMany(g => g.All<MonoBehaviour>()).Where(s => s.awoken && s.enabled && ready(s)).ToList();
		}

		static void Broadcast(string message)
		{
			foreach (MonoBehaviour script in Scripts(s => s.started))
				if (!script.destroyed && script.gameObject.activeInHierarchy) Send(script, message);
		}

		/// <summary>Runs one frame, in Unity's order, then applies destroys and a pending scene load.</summary>
		public static void Step()
		{
			foreach (MonoBehaviour script in Scripts(s => !s.started))
			{
				script.started = true;
				Send(script, "Start");
			}
			if (Time.timeScale > 0)
			{
				Broadcast("FixedUpdate");
				Physics.Step(FrameTime * Time.timeScale);
			}
			Broadcast("Update");
			StepCoroutines();
			Broadcast("LateUpdate");
			GUI.BeginPass();
			Broadcast("OnGUI");
			GUI.EndPass();
			Input.EndFrame();
			FrameCount++;
			Time.Advance(FrameTime);
			foreach (Object obj in destroyQueue.ToList()) DestroyNow(obj);
			destroyQueue.Clear();
			objects.RemoveAll(g => g.destroyed);
			if (pendingScene != null)
			{
				string name = pendingScene;
				AsyncOperation op = pendingOperation;
				pendingScene = null;
				LoadScene(name);
				op.isDone = true;
			}
		}
	}
}
