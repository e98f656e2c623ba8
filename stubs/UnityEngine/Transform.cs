// Stand-in for Unity's engine (UnityEngine): the transform hierarchy.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Vector3 localPosition_v;
		internal Quaternion localRotation_v = Quaternion.identity;
		internal Vector3 localScale_v = Vector3.one;
		Transform parent_v;
		internal List<Transform> children = new List<Transform>();

		internal void CopyFrom(Transform o)
		{
			localPosition_v = o.localPosition_v; localRotation_v = o.localRotation_v; localScale_v = o.localScale_v;
			parent_v = o.parent_v; children = o.children;
			if (parent_v != null) parent_v.children[parent_v.children.IndexOf(o)] = this;
			foreach (Transform c in children) c.parent_v = this;
		}

		public Vector3 localPosition { get { return localPosition_v; } set { localPosition_v = value; } }
		public Quaternion localRotation { get { return localRotation_v; } set { localRotation_v = Quaternion.Normalize(value); } }
		public Vector3 localScale { get { return localScale_v; } set { localScale_v = value; } }
		public Vector3 position
		{
			get { return parent_v == null ? localPosition_v : parent_v.TransformPoint(localPosition_v); }
			set { localPosition_v = parent_v == null ? value : parent_v.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return parent_v == null ? localRotation_v : parent_v.rotation * localRotation_v; }
			set { localRotation_v = Quaternion.Normalize(parent_v == null ? value : Quaternion.Inverse(parent_v.rotation) * value); }
		}
		/// <summary>
		/// Multiplies the parent scales axis by axis and ignores rotation, unlike Unity, where
		/// lossyScale also takes in the skew that a rotated, unevenly scaled parent gives.
		/// </summary>
		public Vector3 lossyScale { get { return parent_v == null ? localScale_v : Vector3.Scale(parent_v.lossyScale, localScale_v); } }
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation_v.eulerAngles; } set { localRotation_v = Quaternion.Euler(value); } }
		public Vector3 up { get { return rotation * Vector3.up; } set { rotation = Quaternion.FromToRotation(Vector3.up, value); } }
		public Vector3 right { get { return rotation * Vector3.right; } set { rotation = Quaternion.FromToRotation(Vector3.right, value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 l = localRotation_v * Vector3.Scale(localScale_v, p) + localPosition_v;
			return parent_v == null ? l : parent_v.TransformPoint(l);
		}
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 l = (parent_v == null ? p : parent_v.InverseTransformPoint(p)) - localPosition_v;
			l = Quaternion.Inverse(localRotation_v) * l;
			return new Vector3(Div(l.x, localScale_v.x), Div(l.y, localScale_v.y), Div(l.z, localScale_v.z));
		}
		static float Div(float a, float b) { return b == 0 ? 0 : a / b; }
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
		public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }

		public Transform parent { get { return parent_v; } set { SetParent(value, true); } }
		public void SetParent(Transform p) { SetParent(p, true); }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (p == parent_v) return;
			bool wasActive = gameObject.activeInHierarchy;
			Vector3 pos = position, scale = lossyScale; Quaternion rot = rotation;
			if (parent_v != null) parent_v.children.Remove(this);
			parent_v = p;
			if (p != null) p.children.Add(this);
			if (worldPositionStays)
			{
				position = pos; rotation = rot;
				Vector3 ps = p == null ? Vector3.one : p.lossyScale;
				localScale_v = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			}
			bool isActive = gameObject.activeInHierarchy;
			if (wasActive && !isActive) Engine.Deactivated(gameObject);
			else if (!wasActive && isActive) Engine.Activated(gameObject);
		}
		public Transform root { get { Transform t = this; while (t.parent_v != null) t = t.parent_v; return t; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int i) { return children[i]; }
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string n in path.Split('/'))
			{
				Transform found = null;
				foreach (Transform c in t.children) if (c.name == n && c.Alive) { found = c; break; }
				if (found == null) return null;
				t = found;
			}
			return t;
		}
		public Transform FindChild(string path) { return Find(path); }
		/// <summary>
		/// Walks a copy of the child list, so children moved during the loop don't change it;
		/// Unity's enumerator reads the live children by index.
		/// </summary>
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
		internal IEnumerable<Transform> AllInTree()
		{
			yield return this;
			foreach (Transform c in children.ToArray()) foreach (Transform t in c.AllInTree()) yield return t;
		}

		public void Translate(Vector3 v) { Translate(v, Space.Self); }
		public void Translate(Vector3 v, Space s) { position += s == Space.Self ? rotation * v : v; }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }
		public void Translate(float x, float y, float z, Space s) { Translate(new Vector3(x, y, z), s); }
		public void Translate(Vector3 v, Transform relativeTo) { position += relativeTo == null ? v : relativeTo.TransformDirection(v); }
		public void Rotate(Vector3 euler) { Rotate(euler, Space.Self); }
		public void Rotate(Vector3 euler, Space s)
		{
			Quaternion q = Quaternion.Euler(euler);
			if (s == Space.Self) localRotation = localRotation_v * q; else rotation = q * rotation;
		}
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z), Space.Self); }
		public void Rotate(float x, float y, float z, Space s) { Rotate(new Vector3(x, y, z), s); }
		public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }
		public void Rotate(Vector3 axis, float angle, Space s)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			if (s == Space.Self) localRotation = localRotation_v * q; else rotation = q * rotation;
		}
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
	}

	public class RectTransform : Transform
	{
		/// <summary>
		/// With no anchors here, rect comes from sizeDelta alone; in Unity the rect size equals
		/// sizeDelta only where the anchors meet.
		/// </summary>
		public Vector2 sizeDelta = new Vector2(100, 100);
		// The pivot is at the centre.
		public Rect rect { get { return new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y); } }
	}
}
