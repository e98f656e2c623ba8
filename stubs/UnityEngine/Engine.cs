// Stand-in for Unity's engine (UnityEngine): the player loop that calls the scripts' messages,
// runs coroutines, destroys objects and loads scenes. Internal to the stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	static class Engine
	{
		static List<GameObject> objects = new List<GameObject>();
		static List<Coroutine> coroutines = new List<Coroutine>();
		class PendingDestroy { public Object obj; public float at; }
		static List<PendingDestroy> destroyQueue = new List<PendingDestroy>();
		internal static bool suppressMessages;
		internal static bool inFixed;
		internal static string pendingLevel;
		internal static bool quitRequested;
		static Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();

		internal static void Reset()
		{
			objects.Clear(); coroutines.Clear(); destroyQueue.Clear();
			suppressMessages = false; inFixed = false; pendingLevel = null; quitRequested = false; mouseOver = mousePressed = null;
		}
		internal static void Register(GameObject g) { objects.Add(g); }
		internal static List<GameObject> Objects() { return objects.FindAll(g => g.Alive && g.InScene); }

		internal static Type FindType(string name)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) { Type t = a.GetType(name) ?? a.GetType("UnityEngine." + name); if (t != null) return t; }
			return null;
		}

		// Message methods are found by name, private ones and those of base classes too.
		internal static MethodInfo FindMethod(Type t, string name)
		{
			string key = t.FullName + "." + name;
			MethodInfo m;
			if (methodCache.TryGetValue(key, out m)) return m;
			for (Type c = t; c != null && c != typeof(MonoBehaviour); c = c.BaseType)
			{
				foreach (MethodInfo mi in c.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && mi.GetParameters().Length <= 1 && !mi.IsAbstract) { m = mi; break; }
				if (m != null) break;
			}
			methodCache[key] = m;
			return m;
		}

		// Calls a message on a component, as Unity does: coroutine messages start, exceptions are logged.
		internal static bool Call(Component c, string name, object[] args)
		{
			if (!(c is MonoBehaviour) || !c.Alive) return false;
			MethodInfo m = FindMethod(c.GetType(), name);
			if (m == null) return false;
			try
			{
				object r = m.Invoke(c, m.GetParameters().Length == 0 ? null : args ?? new object[] { null });
				if (r is IEnumerator && ((MonoBehaviour)c).gameObject.activeInHierarchy) StartCoroutine((MonoBehaviour)c, (IEnumerator)r, null);
			}
			catch (TargetInvocationException e) { Host.ReportException(e.InnerException); }
			catch (ArgumentException e) { Host.ReportException(e); }
			return true;
		}

		static IEnumerable<GameObject> Tree(GameObject g)
		{
			foreach (Transform t in g.transform.AllInTree()) yield return t.gameObject;
		}

		// Awake and OnEnable when an object becomes active in the hierarchy.
		internal static void Activated(GameObject root)
		{
			if (suppressMessages || !root.InScene) return;
			foreach (GameObject g in Tree(root))
			{
				if (!g.activeInHierarchy) continue;
				foreach (Component c in g.components.ToArray())
				{
					if (c is AudioSource) ((AudioSource)c).Awaken();
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || !mb.Alive) continue;
					if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake", null); }
					if (mb.enabled_v && g.activeInHierarchy && mb.Alive) Call(mb, "OnEnable", null);
				}
			}
		}
		internal static void Deactivated(GameObject root)
		{
			if (suppressMessages || !root.InScene) return;
			foreach (GameObject g in Tree(root))
				foreach (Component c in g.components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || !mb.awoken) continue;
					if (mb.enabled_v) Call(mb, "OnDisable", null);
					StopCoroutines(mb, x => true);
				}
		}
		internal static void ComponentAdded(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (suppressMessages || !c.gameObject.activeInHierarchy || !c.gameObject.InScene) return;
			if (c is AudioSource) ((AudioSource)c).Awaken();
			if (mb == null) return;
			mb.awoken = true;
			Call(mb, "Awake", null);
			if (mb.enabled_v && mb.Alive) Call(mb, "OnEnable", null);
		}
		internal static void EnabledChanged(Behaviour b)
		{
			MonoBehaviour mb = b as MonoBehaviour;
			if (mb == null || suppressMessages || !b.gameObject.activeInHierarchy || !b.gameObject.InScene) return;
			if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake", null); }
			Call(mb, mb.enabled_v ? "OnEnable" : "OnDisable", null);
		}
		// Wakes the active objects that were laid out while messages were held back.
		internal static void AwakeNew(List<GameObject> laidOut)
		{
			foreach (GameObject g in laidOut)
			{
				if (!g.Alive || !g.activeInHierarchy || !g.InScene) continue;
				foreach (Component c in g.components.ToArray())
				{
					if (c is AudioSource) ((AudioSource)c).Awaken();
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || !mb.Alive || mb.awoken || !g.activeInHierarchy) continue;
					mb.awoken = true;
					Call(mb, "Awake", null);
					if (mb.enabled_v && mb.Alive && g.activeInHierarchy) Call(mb, "OnEnable", null);
				}
			}
		}
		internal static int ObjectCount { get { return objects.Count; } }
		internal static List<GameObject> ObjectsFrom(int index) { return objects.GetRange(index, objects.Count - index); }

		// Destroying
		internal static void QueueDestroy(Object o, float t) { destroyQueue.Add(new PendingDestroy { obj = o, at = Time.time + t }); }
		internal static void DestroyNow(Object o)
		{
			if (!o) return;
			GameObject g = o as GameObject;
			if (g != null)
			{
				if (g.activeInHierarchy) Deactivated(g);
				foreach (GameObject x in new List<GameObject>(Tree(g)))
				{
					foreach (Component c in x.components.ToArray())
					{
						MonoBehaviour mb = c as MonoBehaviour;
						if (mb != null && mb.awoken) Call(mb, "OnDestroy", null);
						c.destroyed = true;
					}
					x.destroyed = true;
				}
				if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
				objects.RemoveAll(x => x.destroyed);
				return;
			}
			Component comp = (Component)o;
			if (comp is Transform) return;
			MonoBehaviour b = comp as MonoBehaviour;
			if (b != null && b.awoken)
			{
				if (b.enabled_v && b.gameObject.activeInHierarchy) Call(b, "OnDisable", null);
				StopCoroutines(b, x => true);
				Call(b, "OnDestroy", null);
			}
			comp.destroyed = true;
			comp.gameObject.components.Remove(comp);
		}

		// Coroutines: run at once to the first yield, then after Update each frame.
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			if (routine == null) return null;
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { owner = owner, root = routine, methodName = name };
			c.stack.Push(routine);
			coroutines.Add(c);
			Step(c);
			return c;
		}
		internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which)
		{
			foreach (Coroutine c in coroutines.ToArray()) if (c.owner == (object)owner && which(c)) { c.done = true; coroutines.Remove(c); }
		}
		static void Step(Coroutine c)
		{
			while (!c.done && c.stack.Count > 0)
			{
				IEnumerator e = c.stack.Peek();
				bool more;
				try { more = e.MoveNext(); }
				catch (Exception ex) { Host.ReportException(ex); c.stack.Clear(); break; }
				if (c.done) return;
				if (!more) { c.stack.Pop(); continue; }
				object y = e.Current;
				if (y is IEnumerator) { c.stack.Push((IEnumerator)y); continue; }
				if (y is WaitForSeconds) c.waitUntil = Time.time + ((WaitForSeconds)y).seconds;
				else if (y is Coroutine) c.waitFor = (Coroutine)y;
				return;
			}
			c.done = true;
			coroutines.Remove(c);
		}
		static void RunCoroutines()
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.done || !c.owner.Alive) { coroutines.Remove(c); continue; }
				if (c.waitUntil >= 0) { if (Time.time < c.waitUntil - 1e-5f) continue; c.waitUntil = -1; }
				if (c.waitFor != null) { if (!c.waitFor.done) continue; c.waitFor = null; }
				Step(c);
			}
		}

		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> r = new List<MonoBehaviour>();
			foreach (GameObject g in Objects())
				if (g.activeInHierarchy)
					foreach (Component c in g.components) if (c is MonoBehaviour && c.Alive && ((MonoBehaviour)c).enabled_v) r.Add((MonoBehaviour)c);
			return r;
		}
		static void Send(string message)
		{
			foreach (MonoBehaviour b in Live()) if (b.Alive && b.enabled_v && b.started && b.gameObject.activeInHierarchy) Call(b, message, null);
		}
		static void RunStarts()
		{
			foreach (MonoBehaviour b in Live())
				if (!b.started && b.Alive && b.enabled_v && b.gameObject.activeInHierarchy) { b.started = true; Call(b, "Start", null); }
		}

		// OnMouseEnter/Exit/Down/Up, as Unity sends them to the collider under the mouse seen from the
		// main camera; the release goes to the object the button was pressed on.
		static GameObject mouseOver, mousePressed;
		static void SendMouseEvents()
		{
			Camera cam = Camera.main;
			RaycastHit hit;
			GameObject over = cam != null && Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit) ? hit.collider.gameObject : null;
			if (mouseOver && mouseOver != over) SendTo(mouseOver, "OnMouseExit");
			if (over && over != mouseOver) SendTo(over, "OnMouseEnter");
			mouseOver = over;
			if (Input.GetMouseButtonDown(0) && over) { mousePressed = over; SendTo(over, "OnMouseDown"); }
			if (Input.GetMouseButtonUp(0) && mousePressed) { SendTo(mousePressed, "OnMouseUp"); mousePressed = null; }
		}
		static void SendTo(GameObject g, string message) { foreach (Component c in g.components.ToArray()) if (c is MonoBehaviour && ((MonoBehaviour)c).enabled_v) Call(c, message, null); }

		// One frame, in Unity's order.
		internal static void Frame()
		{
			Input.BeginFrame();
			Time.BeginFrame();
			RunStarts();
			Time.fixedAccumulator += Time.deltaTime;
			// The catch-up is capped at ten fixed steps a frame here, where Unity caps it by
			// Time.maximumDeltaTime instead.
			for (int n = 0; n < 10 && Time.fixedDeltaTime > 0 && Time.fixedAccumulator >= Time.fixedDeltaTime - 1e-6f; n++)
			{
				Time.fixedAccumulator -= Time.fixedDeltaTime;
				inFixed = true;
				Time.fixedTime += Time.fixedDeltaTime;
				Send("FixedUpdate");
				Physics.Step(Time.fixedDeltaTime);
				inFixed = false;
				RunStarts();
			}
			SendMouseEvents();
			Send("Update");
			RunCoroutines();
			Send("LateUpdate");
			// Animators advance after LateUpdate in this stub, while Unity evaluates them after
			// Update and before LateUpdate, so a LateUpdate here sees the previous frame's pose.
			Animator.Tick();
			GUI.BeginFrame();
			Send("OnGUI");
			GUI.EndFrame();
			foreach (PendingDestroy d in destroyQueue.ToArray())
				if (d.at <= Time.time + 1e-5f) { destroyQueue.Remove(d); DestroyNow(d.obj); }
			if (pendingLevel != null) { string l = pendingLevel; pendingLevel = null; LoadLevelNow(l); }
		}

		internal static void LoadLevelNow(string level)
		{
			foreach (GameObject g in Objects()) if (g.transform.parent == null) DestroyNow(g);
			destroyQueue.Clear();
			Application.loadedLevelName_v = level;
			Application.loadedLevel_v++;
			Debug.Log("Loaded scene \"" + level + "\"");
			if (Host.SceneLayout != null) Host.Layout(() => Host.SceneLayout(level));
		}

		internal static void Broadcast(string message, object arg)
		{
			foreach (GameObject g in Objects()) if (g.activeInHierarchy) foreach (Component c in g.components.ToArray()) Call(c, message, arg == null ? null : new[] { arg });
		}
	}
}
