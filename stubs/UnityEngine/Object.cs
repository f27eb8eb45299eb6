// Stand-in for the engine's object model (Object, GameObject, Component, Behaviour, MonoBehaviour):
// the engine is not rebuilt here; this keeps a plain scene of objects that EngineHost runs frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;
		internal bool dontDestroyOnLoad;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = !a, bNull = !b;
			if (aNull || bNull) return aNull == bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return other is Object o ? this == o : other == null && !this; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		/// <summary>A prefab registered with EngineHost is built anew; any other object gives an empty "name(Clone)".</summary>
		public static Object Instantiate(Object original)
		{
			GameObject copy = original is GameObject asset && asset.prefabBuilder != null
				? EngineHost.Build(asset.prefabBuilder)
				: new GameObject();
			copy.name = original.name + "(Clone)";
			return copy;
		}

		public static void Destroy(Object obj) { if (obj) EngineHost.pendingDestroy.Add(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target is Component c ? c.gameObject : target as GameObject;
			go.transform.root.gameObject.dontDestroyOnLoad = true;
		}

		public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }

		internal static IEnumerable<Component> FindObjectsOfType(Type type)
		{
			return EngineHost.objects.Where(g => g && g.activeInHierarchy).SelectMany(g => g.components)
				.Where(c => c && type.IsInstanceOfType(c));
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal Func<GameObject> prefabBuilder;
		bool activeSelfValue = true;
		public string tag = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }

		public GameObject() : this("New Game Object") {}
		public GameObject(string name) : this(name, true) {}
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			if (inScene) EngineHost.objects.Add(this);
		}

		public bool activeSelf { get { return activeSelfValue; } }
		public bool activeInHierarchy { get { return activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			activeSelfValue = value;
			if (value && EngineHost.loading == 0) EngineHost.AwakeAll(transform);
		}

		void Attach(Component c) { c.gameObject = this; components.Add(c); }

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(req.type) == null) AddComponent(req.type);
			Component c = (Component)Activator.CreateInstance(type);
			Attach(c);
			if (c is MonoBehaviour mb)
			{
				EngineHost.behaviours.Add(mb);
				if (EngineHost.loading == 0 && activeInHierarchy) EngineHost.Awake(mb);
			}
			return c;
		}

		Component GetComponent(Type type) { return components.FirstOrDefault(c => c && type.IsInstanceOfType(c)); }
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(string typeName) { return components.FirstOrDefault(c => c && c.GetType().Name == typeName); }

		/// <summary>
		/// This stub also searches inactive objects, this one included, while Unity's
		/// GetComponentInChildren only returns components on active objects by default.
		/// </summary>
		public T GetComponentInChildren<T>()
		{
			T own = GetComponent<T>();
			if (own != null) return own;
			for (int i = 0; i < transform.childCount; i++)
			{
				T found = transform.GetChild(i).gameObject.GetComponentInChildren<T>();
				if (found != null) return found;
			}
			return default(T);
		}

		/// <summary>Calls the named method, public or private, on every script of this object; with no receiver an error is logged.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (Component c in components.ToList())
			{
				MethodInfo m = EngineHost.FindMethod(c.GetType(), methodName);
				if (m == null || !c) continue;
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
				received = true;
			}
			if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }

		/// <summary>
		/// An undefined tag gives an empty array here, while Unity throws for it.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return EngineHost.objects.Where(g => g && g.activeInHierarchy && g.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string typeName) { return gameObject.GetComponent(typeName); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) { Debug.Log(message); }

		/// <summary>
		/// The routine starts here even on an inactive object, while Unity refuses and logs an
		/// error when the object is inactive.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, routine = routine };
			if (c.Step()) EngineHost.coroutines.Add(c);
			return c;
		}

		public void StopAllCoroutines() { EngineHost.coroutines.RemoveAll(c => c.owner == this); }
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeAt;

		/// <summary>Runs to the next yield; false once the routine is over.</summary>
		internal bool Step()
		{
			if (!owner || !routine.MoveNext()) return false;
			resumeAt = routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
			return true;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject, new() { return new T(); }
	}

	public sealed class HideInInspector : Attribute {}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}
}

namespace UnityEngine.UI { internal static class Namespace {} }
namespace UnityEngine.SocialPlatforms { internal static class Namespace {} }
namespace UnityEngine.Advertisements { internal static class Namespace {} }
