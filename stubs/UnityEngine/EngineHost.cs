// The host hook of the engine stand-in (not engine API): what the engine itself would do for a game, run
// here by the example and the tests. It runs frames, presses keys, sets the device's language and its
// installed apps, registers the builders that stand in for the engine's prefabs and scenes, resets
// everything between runs, and reads the last URL opened, whether Quit was asked for, and the log.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();
		internal static readonly List<string> installedPackages = new List<string>();
		internal static readonly List<string> log = new List<string>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static int loading;
		internal static string pendingLevel;
		internal static string lastUrl;
		internal static bool quitRequested;

		public static string LastUrlOpened { get { return lastUrl; } }
		public static bool QuitRequested { get { return quitRequested; } }
		public static IReadOnlyList<string> Log { get { return log; } }
		public static SystemLanguage DeviceLanguage { set { Application.systemLanguage = value; } }
		public static void InstallApp(string packageName) { installedPackages.Add(packageName); }

		public static void Press(KeyCode key) { if (Input.held.Add(key)) Input.down.Add(key); }
		public static void Release(KeyCode key) { Input.held.Remove(key); }

		/// <summary>What Resources.Load(path) gives: Instantiate of it runs the builder.</summary>
		public static void RegisterPrefab(string path, Func<GameObject> build) { Resources.prefabs[path] = build; }
		/// <summary>What Application.LoadLevelAsync(name) builds.</summary>
		public static void RegisterScene(string name, Action build) { scenes[name] = build; }

		/// <summary>Empties the scene, the prefs, the input and every registration.</summary>
		public static void Reset()
		{
			foreach (GameObject g in objects) { g.destroyed = true; g.components.ForEach(c => c.destroyed = true); }
			objects.Clear(); behaviours.Clear(); coroutines.Clear(); pendingDestroy.Clear(); log.Clear();
			installedPackages.Clear(); scenes.Clear(); Resources.prefabs.Clear();
			PlayerPrefs.DeleteAll(); Input.held.Clear(); Input.down.Clear(); Physics.Reset();
			Random.source = new System.Random(0);
			Time.timeScale = 1; Time.time = 0; Time.unscaledTime = 0; Time.deltaTime = 0; Time.unscaledDeltaTime = 0;
			Application.systemLanguage = SystemLanguage.English; Application.loadedLevelName = "";
			loading = 0; pendingLevel = null; lastUrl = null; quitRequested = false;
		}

		/// <summary>Runs frames of the given real length, in the engine's order.</summary>
		public static void RunFrames(int count, float seconds = 0.02f)
		{
			for (int i = 0; i < count && !quitRequested; i++)
			{
				// what the host destroyed between two frames is gone before the next one starts
				RemovePending();
				Time.unscaledDeltaTime = seconds;
				Time.deltaTime = seconds * Time.timeScale;
				Time.time += Time.deltaTime;
				Time.unscaledTime += seconds;
				foreach (MonoBehaviour mb in Live())
					if (!mb.started) { mb.started = true; Call(mb, "Start"); }
				Physics.Step(Time.deltaTime);
				foreach (MonoBehaviour mb in Live().Where(b => b.started)) Call(mb, "Update");
				foreach (Coroutine c in coroutines.ToList())
					if (Time.time >= c.resumeAt && !c.Step()) coroutines.Remove(c);
				foreach (Animation a in Object.FindObjectsOfType(typeof(Animation)).ToList()) a.Step(Time.deltaTime);
				foreach (MonoBehaviour mb in Live().Where(b => b.started)) Call(mb, "LateUpdate");
				foreach (MonoBehaviour mb in Live().Where(b => b.started)) Call(mb, "OnGUI");
				EndFrame();
			}
		}

		static List<MonoBehaviour> Live()
		{
			return behaviours.Where(b => b && b.enabled && b.awoken && b.gameObject.activeInHierarchy).ToList();
		}

		static void EndFrame()
		{
			Input.down.Clear();
			RemovePending();
			if (pendingLevel == null) return;
			string level = pendingLevel;
			pendingLevel = null;
			foreach (GameObject g in objects.Where(g => g.transform.parent == null && !g.dontDestroyOnLoad).ToList()) Remove(g);
			Application.loadedLevelName = level;
			if (scenes.TryGetValue(level, out Action build)) Build(() => { build(); return null; });
		}

		static void RemovePending()
		{
			foreach (Object o in pendingDestroy.ToList()) Remove(o);
			pendingDestroy.Clear();
		}

		static void Remove(Object o)
		{
			if (o is GameObject g)
			{
				foreach (Transform child in g.transform.children.ToList()) Remove(child.gameObject);
				foreach (Component c in g.components) c.destroyed = true;
				if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
				objects.Remove(g);
			}
			else if (o is Component c)
			{
				c.gameObject.components.Remove(c);
			}
			if (o is MonoBehaviour mb) behaviours.Remove(mb);
			o.destroyed = true;
			behaviours.RemoveAll(b => b.destroyed);
		}

		/// <summary>Builds a prefab or a scene as the engine loads one: Awake runs once all of it is there.</summary>
		internal static GameObject Build(Func<GameObject> build)
		{
			int first = behaviours.Count;
			loading++;
			GameObject root;
			try { root = build(); }
			finally { loading--; }
			if (loading == 0)
				foreach (MonoBehaviour mb in behaviours.Skip(first).ToList())
					if (mb && mb.gameObject.activeInHierarchy) Awake(mb);
			return root;
		}

		internal static void AwakeAll(Transform t)
		{
			if (!t.gameObject.activeInHierarchy) return;
			foreach (MonoBehaviour mb in t.gameObject.components.OfType<MonoBehaviour>().ToList()) Awake(mb);
			foreach (Transform child in t.children.ToList()) AwakeAll(child);
		}

		internal static void Awake(MonoBehaviour mb)
		{
			if (mb.awoken) return;
			mb.awoken = true;
			Call(mb, "Awake");
		}

		internal static void Call(MonoBehaviour mb, string name, object arg = null)
		{
			MethodInfo m = FindMethod(mb.GetType(), name);
			if (m == null || !mb) return;
			// as in the engine, a script's exception is logged and the frame goes on
			try { m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg }); }
			catch (TargetInvocationException e) { Debug.LogError(mb.GetType().Name + "." + name + ": " + e.InnerException); }
		}

		internal static MethodInfo FindMethod(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
			return methods[(type, name)] = found;
		}
	}
}
