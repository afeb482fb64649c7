// Stand-in for Unity's physics: rigidbodies integrate velocity, forces and gravity on the fixed
// step; colliders are their world bounding boxes, and overlapping boxes send enter/stay/exit trigger
// and collision messages (with a contact point) to both objects. A body resting on a static
// collider is held on it, climbs a static box no higher than a step, and a moving body that
// strikes another passes its velocity on. A body whose joint is connected moves with the body at
// the end of that chain (a ragdoll moves as one; its parts do not collide with each other), until
// the joint or that body is gone.
// Physics.Raycast tests the collider boxes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }

	public class Rigidbody : Component
	{
		internal Vector3 m_velocity, m_force, m_angularVelocity;
		internal bool m_sleeping;
		internal float m_restTime;
		public float mass = 1f, drag, angularDrag = 0.05f, sleepVelocity = 0.14f;
		public bool useGravity = true, isKinematic, freezeRotation;

		public Vector3 velocity { get { return m_velocity; } set { m_velocity = value; if (value.sqrMagnitude > 0) WakeUp(); } }
		public Vector3 angularVelocity { get { return m_angularVelocity; } set { m_angularVelocity = value; if (value.sqrMagnitude > 0) WakeUp(); } }
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }

		public void Sleep() { m_sleeping = true; m_velocity = Vector3.zero; m_angularVelocity = Vector3.zero; }
		public void WakeUp() { m_sleeping = false; m_restTime = 0; }
		public bool IsSleeping() { return m_sleeping; }
		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (force.sqrMagnitude == 0) return;
			WakeUp();
			switch (mode)
			{
				case ForceMode.Force: m_force += force; break;
				case ForceMode.Acceleration: m_force += force * mass; break;
				case ForceMode.Impulse: m_velocity += force / mass; break;
				default: m_velocity += force; break;
			}
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		PhysicMaterial m_material;
		public PhysicMaterial sharedMaterial { get { return m_material; } set { m_material = value; } }
		/// <summary>The first access gives this collider its own copy, as Unity does.</summary>
		public PhysicMaterial material
		{
			get
			{
				if (m_material == null) m_material = new PhysicMaterial("Default (Instance)");
				else if (!m_material.name.EndsWith(" (Instance)")) { m_material = (PhysicMaterial)Object.Instantiate(m_material); m_material.name += " (Instance)"; }
				return m_material;
			}
			set { m_material = value; }
		}
		public Rigidbody attachedRigidbody
		{
			get { for (Transform t = transform; t != null; t = t.parent) { Rigidbody r = t.GetComponent<Rigidbody>(); if (r != null) return r; } return null; }
		}
		internal virtual Bounds LocalBounds { get { return new Bounds(Vector3.zero, Vector3.one); } }
		/// <summary>The world bounding box of the collider.</summary>
		public Bounds bounds
		{
			get
			{
				Bounds lb = LocalBounds;
				Matrix4x4 m = transform.localToWorldMatrix;
				Bounds wb = new Bounds(m.MultiplyPoint3x4(lb.center), Vector3.zero);
				for (int i = 0; i < 8; i++)
				{
					Vector3 c = lb.center + new Vector3((i & 1) != 0 ? lb.extents.x : -lb.extents.x, (i & 2) != 0 ? lb.extents.y : -lb.extents.y, (i & 4) != 0 ? lb.extents.z : -lb.extents.z);
					wb.Encapsulate(m.MultiplyPoint3x4(c));
				}
				return wb;
			}
		}
	}
	public class BoxCollider : Collider
	{
		public Vector3 center, size = Vector3.one;
		internal override Bounds LocalBounds { get { return new Bounds(center, size); } }
	}
	public class CapsuleCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f, height = 2f;
		public int direction = 1;
		internal override Bounds LocalBounds
		{
			get { Vector3 s = Vector3.one * radius * 2f; s[direction] = Mathf.Max(height, radius * 2f); return new Bounds(center, s); }
		}
	}

	public struct ContactPoint
	{
		internal Vector3 m_point, m_normal;
		public Vector3 point { get { return m_point; } }
		public Vector3 normal { get { return m_normal; } }
	}

	public class Collision
	{
		internal Collider m_collider;
		internal ContactPoint[] m_contacts;
		public Collider collider { get { return m_collider; } }
		public GameObject gameObject { get { return m_collider.gameObject; } }
		public Transform transform { get { return m_collider.transform; } }
		public Rigidbody rigidbody { get { return m_collider.attachedRigidbody; } }
		public ContactPoint[] contacts { get { return m_contacts; } }
	}

	public struct RaycastHit
	{
		internal Collider m_collider;
		internal Vector3 m_point, m_normal;
		internal float m_distance;
		public Vector3 point { get { return m_point; } set { m_point = value; } }
		public Vector3 normal { get { return m_normal; } set { m_normal = value; } }
		public float distance { get { return m_distance; } set { m_distance = value; } }
		public Collider collider { get { return m_collider; } }
		public Transform transform { get { return m_collider != null ? m_collider.transform : null; } }
		public Rigidbody rigidbody { get { return m_collider != null ? m_collider.attachedRigidbody : null; } }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		public const int DefaultRaycastLayers = ~4;
		static HashSet<string> s_touching = new HashSet<string>();



		static List<Collider> LiveColliders()
		{
			List<Collider> list = new List<Collider>();
			foreach (Object o in Object.FindObjectsOfType(typeof(Collider)))
			{
				Collider c = (Collider)o;
				if (c.enabled && c.gameObject.activeInHierarchy) list.Add(c);
			}
			return list;
		}

		// ---- raycasts

		internal static bool RayBox(Vector3 o, Vector3 d, Bounds b, out float t, out Vector3 normal)
		{
			float tmin = 0f, tmax = float.PositiveInfinity;
			normal = Vector3.zero;
			Vector3 n = Vector3.zero;
			for (int i = 0; i < 3; i++)
			{
				if (Mathf.Abs(d[i]) < 1e-9f)
				{
					if (o[i] < b.min[i] || o[i] > b.max[i]) { t = 0; return false; }
					continue;
				}
				float t1 = (b.min[i] - o[i]) / d[i], t2 = (b.max[i] - o[i]) / d[i];
				if (t1 > t2) { float tmp = t1; t1 = t2; t2 = tmp; }
				if (t1 > tmin) { tmin = t1; n = Vector3.zero; n[i] = d[i] > 0 ? -1f : 1f; }
				tmax = Mathf.Min(tmax, t2);
				if (tmin > tmax) { t = 0; return false; }
			}
			t = tmin;
			normal = n == Vector3.zero ? -d.normalized : n;
			return true;
		}

		internal static RaycastHit MakeHit(Collider c, Vector3 point, Vector3 normal, float distance)
		{
			RaycastHit h = new RaycastHit();
			h.m_collider = c; h.m_point = point; h.m_normal = normal; h.m_distance = distance;
			return h;
		}

		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float distance, int layerMask)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			direction = direction.normalized;
			foreach (Collider c in LiveColliders())
			{
				// Trigger colliders are never hit here, whereas Unity's raycasts hit triggers by
				// default.
				if (c.isTrigger || ((1 << c.gameObject.layer) & layerMask) == 0) continue;
				float t; Vector3 n;
				Bounds b = c.bounds;
				// as in Unity, a ray that starts inside a collider does not hit it
				if (!b.Contains(origin) && RayBox(origin, direction, b, out t, out n) && t <= distance) hits.Add(MakeHit(c, origin + direction * t, n, t));
			}
			// Hits are sorted nearest first, so Raycast can take the first one. Unity's RaycastAll
			// promises no order.
			hits.Sort(delegate(RaycastHit a, RaycastHit b) { return a.distance.CompareTo(b.distance); });
			return hits.ToArray();
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
		{
			RaycastHit[] hits = RaycastAll(origin, direction, distance, layerMask);
			hitInfo = hits.Length > 0 ? hits[0] : new RaycastHit();
			return hits.Length > 0;
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) { return Raycast(origin, direction, out hitInfo, distance, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance) { return Raycast(origin, direction, distance, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance, int layerMask) { return RaycastAll(origin, direction, distance, layerMask).Length > 0; }


		// ---- the step

		internal static void Simulate(float dt)
		{
			List<Rigidbody> bodies = new List<Rigidbody>();
			foreach (Object o in Object.FindObjectsOfType(typeof(Rigidbody))) bodies.Add((Rigidbody)o);
			foreach (Rigidbody rb in bodies)
			{
				if (rb.isKinematic || rb.m_sleeping || JointRoot(rb) != rb) { rb.m_force = Vector3.zero; continue; }
				Vector3 v = rb.m_velocity;
				if (rb.useGravity) v += gravity * dt;
				v += rb.m_force / Mathf.Max(rb.mass, 1e-4f) * dt;
				v *= 1f / (1f + rb.drag * dt);
				rb.m_velocity = v;
				rb.m_force = Vector3.zero;
				rb.transform.position += v * dt;
				Vector3 w = rb.m_angularVelocity * (1f / (1f + rb.angularDrag * dt));
				rb.m_angularVelocity = w;
				if (!rb.freezeRotation && w.sqrMagnitude > 1e-8f)
					rb.transform.rotation = Quaternion.AngleAxis(w.magnitude * dt * Mathf.Rad2Deg, w) * rb.transform.rotation;
			}
			foreach (Rigidbody rb in bodies)
			{
				Rigidbody root = JointRoot(rb);
				if (root == rb || rb.isKinematic) continue;
				rb.m_velocity = root.m_velocity;
				rb.m_angularVelocity = root.m_angularVelocity;
				rb.m_sleeping = root.m_sleeping;
				if (!rb.transform.IsChildOf(root.transform)) rb.transform.position += root.m_velocity * dt;
			}

			List<Collider> colliders = LiveColliders();
			// each box once a step, again only for the colliders a resolved contact moved
			Dictionary<Collider, Bounds> boxes = new Dictionary<Collider, Bounds>();
			HashSet<string> touching = new HashSet<string>();
			List<KeyValuePair<string, Action>> messages = new List<KeyValuePair<string, Action>>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					Rigidbody ra = a.attachedRigidbody, rbb = b.attachedRigidbody;
					if (ra == null && rbb == null) continue;
					if (ra != null && rbb != null && JointRoot(ra) == JointRoot(rbb)) continue;
					if ((ra == null || ra.m_sleeping) && (rbb == null || rbb.m_sleeping)) { KeepTouch(a, b, touching); continue; }
					Bounds ba = BoundsOf(a, boxes), bb = BoundsOf(b, boxes);
					if (!ba.Intersects(bb)) continue;
					string key = a.GetInstanceID() + ":" + b.GetInstanceID();
					touching.Add(key);
					bool enter = !s_touching.Contains(key);
					if (a.isTrigger || b.isTrigger)
					{
						string m = enter ? "OnTriggerEnter" : "OnTriggerStay";
						Collider ca = a, cb = b;
						Send(ca, m, cb); Send(cb, m, ca);
						continue;
					}
					Vector3 normal; float depth;
					Penetration(ba, bb, out normal, out depth);
					StepUp(ra, rbb, ba, bb, ref normal, ref depth);
					Vector3 point = Vector3.Max(ba.min, bb.min) * 0.5f + Vector3.Min(ba.max, bb.max) * 0.5f;
					Collision ca2 = MakeCollision(b, point, -normal);
					Collision cb2 = MakeCollision(a, point, normal);
					Resolve(ra != null ? JointRoot(ra) : null, rbb != null ? JointRoot(rbb) : null, normal, depth);
					boxes.Clear();
					string msg = enter ? "OnCollisionEnter" : "OnCollisionStay";
					Send(a, msg, ca2); Send(b, msg, cb2);
				}
			}
			foreach (string key in s_touching)
			{
				if (touching.Contains(key)) continue;
				string[] ids = key.Split(':');
				Collider a = FindCollider(colliders, int.Parse(ids[0])), b = FindCollider(colliders, int.Parse(ids[1]));
				if (a == null || b == null) continue;
				if (a.isTrigger || b.isTrigger) { Send(a, "OnTriggerExit", b); Send(b, "OnTriggerExit", a); }
				else
				{
					Send(a, "OnCollisionExit", MakeCollision(b, a.bounds.center, Vector3.up));
					Send(b, "OnCollisionExit", MakeCollision(a, b.bounds.center, Vector3.up));
				}
			}
			s_touching = touching;

			foreach (Rigidbody rb in bodies)
			{
				if (rb.m_destroyed || rb.isKinematic || rb.m_sleeping) continue;
				if (rb.m_velocity.magnitude < rb.sleepVelocity && rb.m_angularVelocity.magnitude < rb.sleepVelocity)
				{
					rb.m_restTime += dt;
					if (rb.m_restTime > 0.5f) rb.Sleep();
				}
				else rb.m_restTime = 0;
			}
		}

		static Bounds BoundsOf(Collider c, Dictionary<Collider, Bounds> boxes)
		{
			Bounds b;
			if (!boxes.TryGetValue(c, out b)) boxes[c] = b = c.bounds;
			return b;
		}

		static Rigidbody JointRoot(Rigidbody rb)
		{
			for (int n = 0; n < 64; n++)
			{
				Joint joint = rb.GetComponent<Joint>();
				if (joint == null || joint.connectedBody == null || joint.connectedBody == rb) break;
				rb = joint.connectedBody;
			}
			return rb;
		}

		static void KeepTouch(Collider a, Collider b, HashSet<string> touching)
		{
			string key = a.GetInstanceID() + ":" + b.GetInstanceID();
			if (s_touching.Contains(key)) touching.Add(key);
		}

		static Collider FindCollider(List<Collider> list, int id)
		{
			foreach (Collider c in list) if (c.GetInstanceID() == id) return c;
			return null;
		}

		// normal points from a to b; depth is the overlap along it
		static void Penetration(Bounds a, Bounds b, out Vector3 normal, out float depth)
		{
			depth = float.PositiveInfinity;
			normal = Vector3.up;
			for (int i = 0; i < 3; i++)
			{
				float d1 = a.max[i] - b.min[i], d2 = b.max[i] - a.min[i];
				float d = Mathf.Min(d1, d2);
				if (d < depth) { depth = d; normal = Vector3.zero; normal[i] = d1 < d2 ? 1f : -1f; }
			}
		}

		const float STEP_HEIGHT = 0.6f;

		// a body that runs into the side of a static box whose top is at most STEP_HEIGHT above its
		// bottom (a kerb, a ramp) climbs onto it
		static void StepUp(Rigidbody ra, Rigidbody rb, Bounds a, Bounds b, ref Vector3 normal, ref float depth)
		{
			if (normal.y != 0 || (ra == null) == (rb == null)) return;
			float step = ra != null ? b.max.y - a.min.y : a.max.y - b.min.y;
			if (step > STEP_HEIGHT) return;
			normal = ra != null ? Vector3.down : Vector3.up;
			depth = step;
		}

		static void Resolve(Rigidbody ra, Rigidbody rb, Vector3 normal, float depth)
		{
			bool da = ra != null && !ra.isKinematic, db = rb != null && !rb.isKinematic;
			if (!da && !db) return;
			if (da && db)
			{
				ra.transform.position -= normal * depth * 0.5f;
				rb.transform.position += normal * depth * 0.5f;
				float ua = Vector3.Dot(ra.m_velocity, normal), ub = Vector3.Dot(rb.m_velocity, normal);
				if (ua - ub <= 0) return;
				float ma = ra.mass, mb = rb.mass;
				// The velocities along the normal are exchanged by the fully elastic formula, and
				// the colliders' materials are never read. Unity's default material has zero
				// bounciness, so there the same hit would not rebound like this. For example, with
				// ma = mb = 1, ua = 2 and ub = 0, this gives na = 0 and nb = 2: the striking body
				// stops and the struck one takes all its speed.
				float na = ((ma - mb) * ua + 2 * mb * ub) / (ma + mb), nb = ((mb - ma) * ub + 2 * ma * ua) / (ma + mb);
				ra.m_velocity += normal * (na - ua);
				rb.m_velocity += normal * (nb - ub);
				ra.WakeUp(); rb.WakeUp();
				return;
			}
			Rigidbody body = da ? ra : rb;
			Vector3 n = da ? normal : -normal;
			body.transform.position -= n * depth;
			float into = Vector3.Dot(body.m_velocity, n);
			// Against a static or kinematic collider only the velocity into the surface is
			// removed. There is no bounce and no friction, whatever material is set.
			if (into > 0) body.m_velocity -= n * into;
		}

		static Collision MakeCollision(Collider other, Vector3 point, Vector3 normal)
		{
			Collision c = new Collision();
			c.m_collider = other;
			ContactPoint p = new ContactPoint();
			p.m_point = point; p.m_normal = normal;
			c.m_contacts = new ContactPoint[] { p };
			return c;
		}

		static void Send(Collider target, string message, object arg)
		{
			if (target.m_destroyed) return;
			Engine.SendToObject(target.gameObject, message, arg);
			Rigidbody rb = target.attachedRigidbody;
			if (rb != null && rb.gameObject != target.gameObject && !rb.m_destroyed) Engine.SendToObject(rb.gameObject, message, arg);
		}
	}
}
