// Stand-in for Unity's engine (UnityEngine): objects, game objects, components and behaviours.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string name_v = "";
		internal bool destroyed;
		public virtual string name { get { return name_v; } set { name_v = value; } }
		internal bool Alive { get { return !destroyed; } }

		public static bool operator ==(Object a, Object b)
		{
			bool an = ReferenceEquals(a, null) || a.destroyed, bn = ReferenceEquals(b, null) || b.destroyed;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public override bool Equals(object o) { return o is Object ? this == (Object)o : o == null && destroyed; }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		/// <summary>
		/// This stub prints the short type name, while Unity prints the namespace-qualified one,
		/// such as UnityEngine.GameObject.
		/// </summary>
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static Object Instantiate(Object original) { return Cloner.Clone(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Cloner.Clone(original, position, rotation); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Cloner.Clone(original, null, null); }
		public static void Destroy(Object obj) { Destroy(obj, 0); }
		public static void Destroy(Object obj, float t) { if (obj) Engine.QueueDestroy(obj, t); }
		public static void DestroyImmediate(Object obj) { if (obj) Engine.DestroyNow(obj); }
		/// <summary>
		/// Only components are collected, so asking for GameObject gives an empty array here, while
		/// Unity returns the active game objects.
		/// </summary>
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> r = new List<T>();
			foreach (GameObject g in Engine.Objects()) if (g.activeInHierarchy) foreach (Component c in g.components) if (c is T) r.Add(c as T);
			return r.ToArray();
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum Space { World, Self }

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool activeSelf_v = true;
		// A prefab is an asset, not part of the scene: it gets no messages and is found by no search.
		internal bool asset;
		internal bool InScene { get { return !transform.root.gameObject.asset; } }
		Transform transform_v;
		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { }
		internal GameObject(string name, bool rect)
		{
			this.name = name;
			transform_v = rect ? new RectTransform() : new Transform();
			AttachNoMessages(transform_v);
			Engine.Register(this);
		}

		public GameObject(string name, params Type[] types) : this(name) { foreach (Type t in types) AddComponent(t); }

		public Transform transform { get { return transform_v; } }
		internal void ReplaceTransform(Transform t) { components[components.IndexOf(transform_v)] = t; t.CopyFrom(transform_v); transform_v = t; t.gameObject_v = this; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelf_v; } }
		public bool activeInHierarchy
		{
			get { if (destroyed || !activeSelf_v) return false; Transform p = transform.parent; return p == null || p.gameObject.activeInHierarchy; }
		}
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
		public void SetActive(bool value)
		{
			if (activeSelf_v == value) return;
			bool was = activeInHierarchy;
			activeSelf_v = value;
			bool now = activeInHierarchy;
			if (was && !now) Engine.Deactivated(this);
			else if (!was && now) Engine.Activated(this);
		}
		public bool CompareTag(string t) { return tag == t; }

		internal void AttachNoMessages(Component c) { c.gameObject_v = this; components.Add(c); }
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type t)
		{
			if (typeof(Transform).IsAssignableFrom(t))
			{
				if (!t.IsInstanceOfType(transform)) ReplaceTransform((Transform)Activator.CreateInstance(t));
				return transform;
			}
			Component c = (Component)Activator.CreateInstance(t);
			AttachNoMessages(c);
			Engine.ComponentAdded(c);
			return c;
		}

		public T GetComponent<T>() where T : class { foreach (Component c in components) if (c is T && c.Alive) return c as T; return null; }
		public Component GetComponent(Type t) { foreach (Component c in components) if (t.IsInstanceOfType(c) && c.Alive) return c; return null; }
		public Component GetComponent(string type) { foreach (Component c in components) if (c.GetType().Name == type && c.Alive) return c; return null; }
		public T[] GetComponents<T>() where T : class { List<T> r = new List<T>(); foreach (Component c in components) if (c is T && c.Alive) r.Add(c as T); return r.ToArray(); }

		public void SendMessage(string method) { SendMessage(method, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string method, object value) { SendMessage(method, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string method, SendMessageOptions o) { SendMessage(method, null, o); }
		public void SendMessage(string method, object value, SendMessageOptions o)
		{
			bool any = false;
			foreach (Component c in components.ToArray()) if (c is MonoBehaviour && c.Alive) any |= Engine.Call(c, method, value == null ? null : new object[] { value });
			if (!any && o == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + method + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
				foreach (GameObject g in Engine.Objects()) if (g.name == parts[0] && g.transform.parent == null && g.activeInHierarchy) { Transform t = g.transform.Find(parts[1]); if (t != null && t.gameObject.activeInHierarchy) return t.gameObject; }
				return null;
			}
			foreach (GameObject g in Engine.Objects()) if (g.name == name && g.activeInHierarchy) return g;
			return null;
		}
		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
		/// <summary>
		/// An undefined tag gives null here, unlike Unity, which throws when the tag is not defined
		/// in the tag settings.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) { foreach (GameObject g in Engine.Objects()) if (g.tag == tag && g.activeInHierarchy) return g; return null; }
		/// <summary>
		/// An undefined tag gives an empty array in this stub, while Unity throws for it.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> r = new List<GameObject>();
			foreach (GameObject g in Engine.Objects()) if (g.tag == tag && g.activeInHierarchy) r.Add(g);
			return r.ToArray();
		}

		// Unity 4 typed shortcuts
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
	}

	public class Component : Object
	{
		internal GameObject gameObject_v;
		public GameObject gameObject { get { return gameObject_v; } }
		public Transform transform { get { return gameObject_v.transform; } }
		public override string name { get { return gameObject_v.name; } set { gameObject_v.name = value; } }
		public string tag { get { return gameObject_v.tag; } set { gameObject_v.tag = value; } }
		// Unity 4: the game object's active flag
		public bool active { get { return gameObject_v.active; } set { gameObject_v.active = value; } }
		public bool CompareTag(string t) { return gameObject_v.tag == t; }
		public T GetComponent<T>() where T : class { return gameObject_v.GetComponent<T>(); }
		public Component GetComponent(Type t) { return gameObject_v.GetComponent(t); }
		public Component GetComponent(string t) { return gameObject_v.GetComponent(t); }
		public T[] GetComponents<T>() where T : class { return gameObject_v.GetComponents<T>(); }
		public void SendMessage(string m) { gameObject_v.SendMessage(m); }
		public void SendMessage(string m, object v) { gameObject_v.SendMessage(m, v); }
		public void SendMessage(string m, object v, SendMessageOptions o) { gameObject_v.SendMessage(m, v, o); }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
	}

	public class Behaviour : Component
	{
		internal bool enabled_v = true;
		public bool enabled
		{
			get { return enabled_v; }
			set { if (enabled_v == value) return; enabled_v = value; Engine.EnabledChanged(this); }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		public static void print(object message) { Debug.Log(message); }
		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = Engine.FindMethod(GetType(), methodName);
			if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			object r = m.Invoke(this, m.GetParameters().Length == 0 ? null : new object[] { value });
			return r is IEnumerator ? Engine.StartCoroutine(this, (IEnumerator)r, methodName) : null;
		}
		public void StopCoroutine(string methodName) { Engine.StopCoroutines(this, c => c.methodName == methodName); }
		public void StopCoroutine(IEnumerator routine) { Engine.StopCoroutines(this, c => c.root == routine); }
		public void StopCoroutine(Coroutine routine) { Engine.StopCoroutines(this, c => c == routine); }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator root;
		internal string methodName;
		internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal float waitUntil = -1;
		internal Coroutine waitFor;
		internal bool done;
	}
	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
	/// <summary>
	/// isDone and progress are fixed at true and 1, and allowSceneActivation changes nothing,
	/// unlike Unity, where progress rises while loading and holds at 0.9 while activation is not
	/// allowed.
	/// </summary>
	public sealed class AsyncOperation : YieldInstruction { public bool isDone { get { return true; } } public float progress { get { return 1; } } public bool allowSceneActivation = true; }

	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
}
