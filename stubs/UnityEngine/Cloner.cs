// Stand-in for Unity's engine (UnityEngine): Instantiate's copy of a game object with its children
// and components; references inside the copy point at the copies, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	static class Cloner
	{
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			bool held = Engine.suppressMessages;
			Engine.suppressMessages = true;
			GameObject copy = CopyTree(src, null, map);
			foreach (KeyValuePair<Object, Object> p in map) if (p.Key is Component) CopyFields((Component)p.Key, (Component)p.Value, map);
			Transform t = copy.transform;
			if (position.HasValue) t.position = position.Value; else { t.localPosition = src.transform.position; }
			if (rotation.HasValue) t.rotation = rotation.Value; else t.localRotation = src.transform.rotation;
			t.localScale = src.transform.localScale;
			copy.name = src.name + "(Clone)";
			Engine.suppressMessages = held;
			if (copy.activeInHierarchy) Engine.Activated(copy);
			return original is GameObject ? copy : map[original];
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(src.name, src.transform is RectTransform);
			g.tag = src.tag; g.layer = src.layer; g.activeSelf_v = src.activeSelf_v;
			map[src] = g;
			map[src.transform] = g.transform;
			if (parent != null) { g.transform.SetParent(parent, false); }
			g.transform.localPosition_v = src.transform.localPosition_v;
			g.transform.localRotation_v = src.transform.localRotation_v;
			g.transform.localScale_v = src.transform.localScale_v;
			foreach (Component c in src.components)
			{
				if (c is Transform || !c.Alive) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType());
				g.AttachNoMessages(n);
				map[c] = n;
			}
			foreach (Transform child in src.transform.children.ToArray()) if (child.Alive) CopyTree(child.gameObject, g.transform, map);
			return g;
		}

		static bool Serialized(FieldInfo f, bool engineType)
		{
			if (f.IsStatic || f.IsInitOnly || f.IsNotSerialized) return false;
			if (f.DeclaringType == typeof(Object) || f.DeclaringType == typeof(Component) || f.DeclaringType == typeof(MonoBehaviour)) return false;
			return engineType || f.IsPublic || f.IsDefined(typeof(SerializeField), true);
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			bool engineType = from.GetType().Assembly == typeof(Cloner).Assembly;
			for (Type t = from.GetType(); t != null && t != typeof(Component) && t != typeof(Transform); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (Serialized(f, engineType)) f.SetValue(to, Map(f.GetValue(from), map, engineType));
			if (from is Behaviour) ((Behaviour)to).enabled_v = ((Behaviour)from).enabled_v;
		}

		static object Map(object v, Dictionary<Object, Object> map, bool engineType)
		{
			if (v == null) return null;
			Object o = v as Object;
			if (o != null) { Object m; return map.TryGetValue(o, out m) ? m : o; }
			Array a = v as Array;
			if (a != null)
			{
				Array r = (Array)a.Clone();
				for (int i = 0; i < r.Length; i++) r.SetValue(Map(a.GetValue(i), map, engineType), i);
				return r;
			}
			IList l = v as IList;
			if (l != null && v.GetType().IsGenericType)
			{
				IList r = (IList)Activator.CreateInstance(v.GetType());
				foreach (object x in l) r.Add(Map(x, map, engineType));
				return r;
			}
			if (engineType && v is ICloneable) return ((ICloneable)v).Clone();
			// A field that holds an instance of a script's own serializable class is shared by the
			// original and the copy in this stub, where Unity gives the copy its own deep copy of
			// it.
			return v;
		}
	}
}
