// Stand-in for Unity's engine (UnityEngine): a small physics. Bodies move by their velocity each
// fixed step; overlapping collider bounds send trigger and collision messages; raycasts test bounds.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32,
		FreezeRotationZ = 64, FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public float mass = 1, drag, angularDrag = 0.05f;
		public bool isKinematic, useGravity = true, freezeRotation, detectCollisions = true;
		public RigidbodyConstraints constraints;
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
		public void AddForce(Vector3 f) { AddForce(f, ForceMode.Force); }
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z), ForceMode.Force); }
		// As in Unity, forces are applied at the next physics step: a velocity set in between
		// does not cancel them.
		internal Vector3 pending;
		public void AddForce(Vector3 f, ForceMode mode)
		{
			if (isKinematic) return;
			float dt = Time.fixedDeltaTime;
			switch (mode)
			{
				case ForceMode.Force: pending += f / mass * dt; break;
				case ForceMode.Acceleration: pending += f * dt; break;
				case ForceMode.Impulse: pending += f / mass; break;
				default: pending += f; break;
			}
		}
		/// <summary>
		/// Unlike Unity, this step never adds gravity, even when useGravity is set, and it ignores
		/// angularVelocity, so a body's rotation never changes here.
		/// </summary>
		internal void Move(float dt)
		{
			if (isKinematic) return;
			velocity += pending; pending = Vector3.zero;
			if (drag > 0) velocity *= Math.Max(0, 1 - drag * dt);
			if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) velocity.x = 0;
			if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) velocity.y = 0;
			if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) velocity.z = 0;
			if (velocity != Vector3.zero) transform.position += velocity * dt;
		}
	}

	public class Collider : Component
	{
		internal bool enabled_v = true;
		public bool enabled { get { return enabled_v; } set { enabled_v = value; } }
		public bool isTrigger;
		public Rigidbody attachedRigidbody
		{
			get { for (Transform t = transform; t != null; t = t.parent) { Rigidbody r = t.gameObject.GetComponent<Rigidbody>(); if (r != null) return r; } return null; }
		}
		protected virtual Vector3 LocalCenter { get { return Vector3.zero; } }
		protected virtual Vector3 LocalExtents { get { return new Vector3(0.5f, 0.5f, 0.5f); } }
		// The world box around the collider, its transform's rotation and scale applied.
		public Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale, e = LocalExtents;
				e = new Vector3(Math.Abs(e.x * s.x), Math.Abs(e.y * s.y), Math.Abs(e.z * s.z));
				Quaternion q = transform.rotation;
				Vector3 ax = q * new Vector3(e.x, 0, 0), ay = q * new Vector3(0, e.y, 0), az = q * new Vector3(0, 0, e.z);
				Vector3 w = new Vector3(Math.Abs(ax.x) + Math.Abs(ay.x) + Math.Abs(az.x), Math.Abs(ax.y) + Math.Abs(ay.y) + Math.Abs(az.y), Math.Abs(ax.z) + Math.Abs(ay.z) + Math.Abs(az.z));
				return new Bounds(transform.TransformPoint(LocalCenter), w * 2);
			}
		}
		public Vector3 ClosestPointOnBounds(Vector3 p) { return bounds.ClosestPoint(p); }
		internal bool Live { get { return Alive && enabled_v && gameObject.activeInHierarchy; } }
	}
	public class BoxCollider : Collider
	{
		public Vector3 center, size = Vector3.one;
		protected override Vector3 LocalCenter { get { return center; } }
		protected override Vector3 LocalExtents { get { return size * 0.5f; } }
	}
	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		protected override Vector3 LocalCenter { get { return center; } }
		protected override Vector3 LocalExtents { get { float m = Math.Max(Math.Abs(transform.lossyScale.x), Math.Max(Math.Abs(transform.lossyScale.y), Math.Abs(transform.lossyScale.z))); Vector3 s = transform.lossyScale; return new Vector3(radius * m / Nz(s.x), radius * m / Nz(s.y), radius * m / Nz(s.z)); } }
		static float Nz(float f) { return f == 0 ? 1 : Math.Abs(f); }
	}
	public class CapsuleCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f, height = 2;
		public int direction = 1;
		protected override Vector3 LocalCenter { get { return center; } }
		protected override Vector3 LocalExtents
		{
			get { Vector3 e = new Vector3(radius, radius, radius); e[direction] = Math.Max(height / 2, radius); return e; }
		}
	}

	public struct ContactPoint { public Vector3 point, normal; public Collider thisCollider, otherCollider; }

	public class Collision
	{
		public Collider collider { get; internal set; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
		public Vector3 relativeVelocity { get; internal set; }
		public ContactPoint[] contacts { get; internal set; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Vector3 point { get; internal set; }
		public Vector3 normal { get; internal set; }
		public float distance { get; internal set; }
		public Transform transform { get { return collider == null ? null : collider.transform; } }
		public Rigidbody rigidbody { get { return collider == null ? null : collider.attachedRigidbody; } }
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask m) { return m.value; }
		public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
		/// <summary>
		/// Any other name gives 0 in this stub, unlike Unity, which gives -1 for an undefined layer
		/// name; built-in names such as Water also give 0 here instead of their own layer.
		/// </summary>
		public static int NameToLayer(string n) { return n == "Ignore Raycast" ? 2 : n == "UI" ? 5 : 0; }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~4;
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		static HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();
		static HashSet<(int, int)> ignoredLayers = new HashSet<(int, int)>();
		static Dictionary<(Collider, Collider), bool> touching = new Dictionary<(Collider, Collider), bool>();

		internal static void Reset() { ignored.Clear(); ignoredLayers.Clear(); touching.Clear(); }
		public static void IgnoreCollision(Collider a, Collider b) { IgnoreCollision(a, b, true); }
		public static void IgnoreCollision(Collider a, Collider b, bool ignore)
		{
			if (a == null || b == null) return;
			if (ignore) { ignored.Add((a, b)); ignored.Add((b, a)); } else { ignored.Remove((a, b)); ignored.Remove((b, a)); }
		}
		public static void IgnoreLayerCollision(int a, int b) { IgnoreLayerCollision(a, b, true); }
		public static void IgnoreLayerCollision(int a, int b, bool ignore)
		{
			if (ignore) { ignoredLayers.Add((a, b)); ignoredLayers.Add((b, a)); } else { ignoredLayers.Remove((a, b)); ignoredLayers.Remove((b, a)); }
		}

		static List<Collider> LiveColliders()
		{
			List<Collider> r = new List<Collider>();
			foreach (GameObject g in Engine.Objects()) if (g.activeInHierarchy) foreach (Component c in g.components) if (c is Collider && ((Collider)c).Live) r.Add((Collider)c);
			return r;
		}

		internal static void Step(float dt)
		{
			foreach (GameObject g in Engine.Objects())
				if (g.activeInHierarchy) { Rigidbody rb = g.GetComponent<Rigidbody>(); if (rb != null) rb.Move(dt); }
			List<Collider> cols = LiveColliders();
			Dictionary<(Collider, Collider), bool> now = new Dictionary<(Collider, Collider), bool>();
			for (int i = 0; i < cols.Count; i++)
				for (int j = i + 1; j < cols.Count; j++)
				{
					Collider a = cols[i], b = cols[j];
					if (a.attachedRigidbody == b.attachedRigidbody && a.attachedRigidbody != null) continue;
					if (ignored.Contains((a, b)) || ignoredLayers.Contains((a.gameObject.layer, b.gameObject.layer))) continue;
					bool trigger = a.isTrigger || b.isTrigger;
					Rigidbody ra = a.attachedRigidbody, rbb = b.attachedRigidbody;
					if (trigger ? (ra == null && rbb == null) : !((ra != null && !ra.isKinematic) || (rbb != null && !rbb.isKinematic))) continue;
					// Overlap is tested only on the colliders' axis-aligned world boxes, not their
					// real shapes. Unlike Unity, overlapping solid bodies are never pushed apart
					// or stopped; only the messages are sent.
					if (!a.bounds.Intersects(b.bounds)) continue;
					now[(a, b)] = trigger;
				}
			List<(Collider, Collider, bool, string)> events = new List<(Collider, Collider, bool, string)>();
			foreach (KeyValuePair<(Collider, Collider), bool> p in now)
				events.Add((p.Key.Item1, p.Key.Item2, p.Value, touching.ContainsKey(p.Key) ? "Stay" : "Enter"));
			foreach (KeyValuePair<(Collider, Collider), bool> p in touching)
				if (!now.ContainsKey(p.Key) && p.Key.Item1.Live && p.Key.Item2.Live) events.Add((p.Key.Item1, p.Key.Item2, p.Value, "Exit"));
			touching = now;
			foreach ((Collider a, Collider b, bool trigger, string phase) in events)
			{
				if (!a.Alive || !b.Alive) continue;
				if (trigger) { SendTo(a, "OnTrigger" + phase, b); SendTo(b, "OnTrigger" + phase, a); }
				else { SendTo(a, "OnCollision" + phase, MakeCollision(a, b)); SendTo(b, "OnCollision" + phase, MakeCollision(b, a)); }
			}
		}
		static Collision MakeCollision(Collider self, Collider other)
		{
			Rigidbody r1 = self.attachedRigidbody, r2 = other.attachedRigidbody;
			Vector3 p = other.bounds.ClosestPoint(self.bounds.center);
			return new Collision
			{
				collider = other,
				relativeVelocity = (r2 == null ? Vector3.zero : r2.velocity) - (r1 == null ? Vector3.zero : r1.velocity),
				contacts = new[] { new ContactPoint { point = p, normal = (self.bounds.center - p).normalized, thisCollider = self, otherCollider = other } }
			};
		}
		// Sent to the collider's object and to its rigidbody's object, as Unity does.
		static void SendTo(Collider self, string message, object arg)
		{
			if (!self.gameObject.activeInHierarchy) return;
			// Only enabled behaviours get the message here, whereas Unity also sends trigger and
			// collision messages to disabled scripts.
			foreach (Component c in self.gameObject.components.ToArray()) if (c is Behaviour && ((Behaviour)c).enabled) Engine.Call(c, message, new[] { arg });
			Rigidbody rb = self.attachedRigidbody;
			if (rb != null && rb.gameObject != self.gameObject)
				foreach (Component c in rb.gameObject.components.ToArray()) if (c is Behaviour && ((Behaviour)c).enabled) Engine.Call(c, message, new[] { arg });
		}

		public static bool Raycast(Vector3 origin, Vector3 direction) { RaycastHit h; return Raycast(origin, direction, out h, float.PositiveInfinity, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) { RaycastHit h; return Raycast(origin, direction, out h, maxDistance, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) { RaycastHit h; return Raycast(origin, direction, out h, maxDistance, layerMask); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit) { return Raycast(origin, direction, out hit, float.PositiveInfinity, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance) { return Raycast(origin, direction, out hit, maxDistance, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray.origin, ray.direction, out hit, float.PositiveInfinity, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) { return Raycast(ray.origin, ray.direction, out hit, maxDistance, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask) { return Raycast(ray.origin, ray.direction, out hit, maxDistance, layerMask); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask)
		{
			hit = new RaycastHit();
			Vector3 d = direction.normalized;
			if (d == Vector3.zero) return false;
			float best = maxDistance;
			bool found = false;
			foreach (Collider c in LiveColliders())
			{
				if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
				float t; Vector3 n;
				// The ray is tested against the collider's axis-aligned world box, so it can hit a
				// sphere, a capsule or a rotated box where Unity's ray, which tests the real
				// shape, would miss.
				if (Slab(c.bounds, origin, d, out t, out n) && t <= best)
				{
					best = t; found = true;
					hit = new RaycastHit { collider = c, distance = t, point = origin + d * t, normal = n };
				}
			}
			return found;
		}
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			List<RaycastHit> r = new List<RaycastHit>();
			Vector3 d = direction.normalized;
			foreach (Collider c in LiveColliders())
			{
				float t; Vector3 n;
				if ((layerMask & (1 << c.gameObject.layer)) != 0 && Slab(c.bounds, origin, d, out t, out n) && t <= maxDistance)
					r.Add(new RaycastHit { collider = c, distance = t, point = origin + d * t, normal = n });
			}
			return r.ToArray();
		}

		// A ray that starts inside a box does not hit it, as in Unity.
		static bool Slab(Bounds b, Vector3 o, Vector3 d, out float t, out Vector3 normal)
		{
			float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
			normal = Vector3.zero; t = 0;
			Vector3 mn = b.min, mx = b.max;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-8f) { if (o[i] < mn[i] || o[i] > mx[i]) return false; continue; }
				float t1 = (mn[i] - o[i]) / d[i], t2 = (mx[i] - o[i]) / d[i];
				Vector3 n = Vector3.zero; n[i] = -Math.Sign(d[i]);
				if (t1 > t2) { float x = t1; t1 = t2; t2 = x; }
				if (t1 > tmin) { tmin = t1; normal = n; }
				if (t2 < tmax) tmax = t2;
				if (tmin > tmax) return false;
			}
			if (tmin < 0) return false;
			t = tmin;
			return true;
		}
	}
}
