// Stand-in for the engine's runtime services: Time, Debug, Screen, Input, GUI, Camera, the asset types,
// sound, particles, PlayerPrefs (kept in memory for the run), Resources and Application. Nothing is drawn
// or heard; each keeps the state that the scripts set and read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float unscaledTime { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message) { EngineHost.log.Add("" + message); }
		public static void LogError(object message) { EngineHost.log.Add("ERROR: " + message); }
	}

	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}

	public enum KeyCode { None, Escape, X, LeftArrow, RightArrow, UpArrow, DownArrow }

	public static class Input
	{
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		/// <summary>"Horizontal" and "Vertical" read the arrow keys: -1, 0 or 1.</summary>
		public static float GetAxis(string axisName)
		{
			bool horizontal = axisName == "Horizontal";
			return (GetKey(horizontal ? KeyCode.RightArrow : KeyCode.UpArrow) ? 1 : 0)
				- (GetKey(horizontal ? KeyCode.LeftArrow : KeyCode.DownArrow) ? 1 : 0);
		}
	}

	public static class GUI
	{
		public static Color color = Color.white;
		public static bool Button(Rect position, string text) { return false; }
		public static void DrawTexture(Rect position, Texture image) {}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public static Camera main
		{
			get { GameObject g = GameObject.FindGameObjectWithTag("MainCamera"); return g ? g.GetComponent<Camera>() : null; }
		}
		/// <summary>Plain pinhole projection: pixels from the bottom left, z the distance in front.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = transform.InverseTransformPoint(position);
			float focal = Screen.height / 2f / (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
			float z = Math.Abs(p.z) < 1e-4f ? 1e-4f : p.z;
			return new Vector3(Screen.width / 2f + p.x * focal / z, Screen.height / 2f + p.y * focal / z, p.z);
		}
	}

	public class Texture : Object {}
	public class Texture2D : Texture {}
	public class Material : Object { public Texture mainTexture; }
	public class TextAsset : Object { public string text; }
	public class TextMesh : Component { public string text = ""; }

	public class AudioClip : Object { public float length = 1; }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		float startedAt = float.NaN;
		public void Play() { startedAt = Time.unscaledTime; }
		public void Stop() { startedAt = float.NaN; }
		/// <summary>A looping clip plays until stopped; any other for its length.</summary>
		public bool isPlaying
		{
			get { return !float.IsNaN(startedAt) && (loop || Time.unscaledTime - startedAt < (clip ? clip.length : 0)); }
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public bool isStopped { get { return !isPlaying; } }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static T Get<T>(string key, T defaultValue) { return values.TryGetValue(key, out object v) && v is T t ? t : defaultValue; }
		public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue = 0) { return Get(key, defaultValue); }
		public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
		public static void Save() {}
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();
		internal static string folder = Path.Combine(AppContext.BaseDirectory, "Resources");

		/// <summary>
		/// A prefab registered by the host, else a text file under Resources/ as a TextAsset, else a blank
		/// placeholder named after the path's last part: a Texture2D under Textures/, a GameObject otherwise.
		/// </summary>
		public static Object Load(string path)
		{
			string last = path.Split('/').Last();
			if (prefabs.TryGetValue(path, out Func<GameObject> build))
				return new GameObject(last, false) { prefabBuilder = build };
			string file = Directory.Exists(Path.GetDirectoryName(Path.Combine(folder, path)))
				? Directory.GetFiles(Path.GetDirectoryName(Path.Combine(folder, path)), last + ".*").FirstOrDefault()
				: null;
			if (file != null) return new TextAsset { name = last, text = File.ReadAllText(file) };
			if (path.StartsWith("Textures/")) return new Texture2D { name = last };
			return new GameObject(last, false);
		}
	}

	public enum SystemLanguage { English, French, Chinese, Spanish, German, Japanese, Russian, Italian, Portuguese }

	public static class Application
	{
		public static SystemLanguage systemLanguage { get; internal set; }
		public static string loadedLevelName { get; internal set; } = "";
		public static void OpenURL(string url) { EngineHost.lastUrl = url; }
		public static void Quit() { EngineHost.quitRequested = true; }
		/// <summary>At the end of the frame: clears all but the objects kept on load and builds the named scene.</summary>
		public static void LoadLevelAsync(string levelName) { EngineHost.pendingLevel = levelName; }
	}

	/// <summary>Stand-in for the Android device reached through JNI: members are found by their Java names.</summary>
	public class AndroidJavaObject
	{
		readonly object target;
		internal AndroidJavaObject(object target) { this.target = target; }

		public T Call<T>(string methodName, params object[] args)
		{
			return Wrap<T>(target.GetType().GetMethod(methodName).Invoke(target, args));
		}
		public T Get<T>(string fieldName) { return Wrap<T>(target.GetType().GetField(fieldName).GetValue(target)); }
		static T Wrap<T>(object value) { return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(value) : (T)value; }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className == "com.unity3d.player.UnityPlayer"
			? new UnityPlayer() : throw new ArgumentException("ClassNotFoundException: " + className)) {}
		public T GetStatic<T>(string fieldName) { return Get<T>(fieldName); }

		class UnityPlayer { public Activity currentActivity = new Activity(); }
		class Activity { public PackageManager getPackageManager() { return new PackageManager(); } }
		class PackageManager { public JavaList getInstalledPackages(int flags) { return new JavaList(); } }
		class PackageInfo { public string packageName; }
		class JavaList
		{
			readonly List<PackageInfo> items = EngineHost.installedPackages.Select(p => new PackageInfo { packageName = p }).ToList();
			public int size() { return items.Count; }
			public PackageInfo get(int index) { return items[index]; }
		}
	}
}
