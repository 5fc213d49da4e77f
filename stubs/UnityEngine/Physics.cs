// Stand-in for UnityEngine (Unity 4.x): colliders with box bounds, rigidbody state, overlap events, ray/sphere casts, flat terrain.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		bool m_Enabled = true;
		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
		public bool isTrigger;
		public Rigidbody attachedRigidbody {
			get {
				for (Transform t = transform; !(t is null); t = t.m_parent) {
					Rigidbody rb = t.m_go.GetComponent<Rigidbody>();
					if (!(rb is null)) return rb;
				}
				return null;
			}
		}
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
		public Vector3 ClosestPointOnBounds(Vector3 position) { return bounds.ClosestPoint(position); }

		// World AABB of a local box.
		internal Bounds BoxBounds(Vector3 center, Vector3 size)
		{
			Transform t = transform;
			Vector3 h = Vector3.Scale(size, t.lossyScale) * 0.5f;
			Quaternion r = t.rotation;
			Vector3 ax = r * new Vector3(h.x, 0, 0), ay = r * new Vector3(0, h.y, 0), az = r * new Vector3(0, 0, h.z);
			Vector3 e = new Vector3(Math.Abs(ax.x) + Math.Abs(ay.x) + Math.Abs(az.x), Math.Abs(ax.y) + Math.Abs(ay.y) + Math.Abs(az.y), Math.Abs(ax.z) + Math.Abs(ay.z) + Math.Abs(az.z));
			return new Bounds(t.TransformPoint(center), e * 2f);
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;
		public override Bounds bounds { get { return BoxBounds(center, size); } }
	}

	public class SphereCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public float radius = 0.5f;
		/// <summary>
		/// The bounds here are the cube around the sphere, scaled per axis and then rotated; Unity
		/// scales a sphere collider's radius by the largest axis of the scale, so its bounds stay a
		/// cube.
		/// </summary>
		public override Bounds bounds { get { return BoxBounds(center, Vector3.one * (radius * 2f)); } }
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public float radius = 0.5f, height = 2f;
		public int direction = 1;
		public override Bounds bounds {
			get {
				Vector3 s = Vector3.one * (radius * 2f);
				s[direction] = Math.Max(height, radius * 2f);
				return BoxBounds(center, s);
			}
		}
	}

	// No meshes here: a mesh collider covers the unit box of its transform.
	public class MeshCollider : Collider
	{
		public override Bounds bounds { get { return BoxBounds(Vector3.zero, Vector3.one); } }
	}

	public class TerrainCollider : Collider
	{
		public TerrainData terrainData;
		public override Bounds bounds {
			get {
				TerrainData d = terrainData ?? GetComponent<Terrain>()?.terrainData;
				Vector3 s = d == null ? Vector3.zero : d.size, p = transform.position;
				return new Bounds(p + new Vector3(s.x, 0f, s.z) * 0.5f, new Vector3(s.x, 0f, s.z));
			}
		}
	}

	public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public float mass = 1f;
		public bool useGravity = true, isKinematic;
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }

		static Vector3 Delta(Vector3 f, ForceMode mode, float mass)
		{
			switch (mode) {
			case ForceMode.Impulse: return f / mass;
			case ForceMode.VelocityChange: return f;
			case ForceMode.Acceleration: return f * Time.fixedDeltaTime;
			default: return f * (Time.fixedDeltaTime / mass);
			}
		}
		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) { if (!isKinematic) velocity += Delta(force, mode, mass); }
		/// <summary>
		/// Torque is divided by mass here, the same way as a force; Unity applies torque through
		/// the body's inertia tensor instead.
		/// </summary>
		public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force) { if (!isKinematic) angularVelocity += Delta(torque, mode, mass); }
		public void AddRelativeTorque(Vector3 torque, ForceMode mode = ForceMode.Force) { AddTorque(transform.TransformDirection(torque), mode); }
		public void AddRelativeTorque(float x, float y, float z, ForceMode mode = ForceMode.Force) { AddRelativeTorque(new Vector3(x, y, z), mode); }
		public void AddExplosionForce(float force, Vector3 explosionPosition, float radius, float upwardsModifier = 0f, ForceMode mode = ForceMode.Force)
		{
			Vector3 d = position - (explosionPosition - Vector3.up * upwardsModifier);
			float dist = d.magnitude;
			if (radius > 0f && dist > radius) return;
			AddForce(d.normalized * (force * (radius > 0f ? 1f - dist / radius : 1f)), mode);
		}
	}

	/// <summary>
	/// Only the other rigidbody and game object are given here; Unity's Collision also carries the
	/// contact points, the relative velocity, the collider and the transform.
	/// </summary>
	public class Collision
	{
		Collider m_Other;
		internal Collision(Collider other) { m_Other = other; }
		public Rigidbody rigidbody { get { return m_Other.attachedRigidbody; } }
		public GameObject gameObject { get { Rigidbody rb = rigidbody; return rb is null ? m_Other.gameObject : rb.gameObject; } }
	}

	/// <summary>
	/// Only point, distance, rigidbody and transform are set here; Unity's RaycastHit also gives
	/// the collider, the surface normal and more.
	/// </summary>
	public struct RaycastHit
	{
		internal Collider m_Collider;
		public Vector3 point { get; set; }
		public float distance { get; set; }
		public Rigidbody rigidbody { get { return m_Collider is null ? null : m_Collider.attachedRigidbody; } }
		public Transform transform {
			get {
				if (m_Collider is null) return null;
				Rigidbody rb = rigidbody;
				return rb is null ? m_Collider.transform : rb.transform;
			}
		}
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = -5, AllLayers = -1;
		static HashSet<long> s_contacts = new HashSet<long>();

		internal static void Reset() { s_contacts.Clear(); }

		static List<Collider> Colliders(int mask)
		{
			List<Collider> r = new List<Collider>();
			foreach (GameObject go in Engine.LiveObjects())
				if (((1 << go.m_layer) & mask) != 0)
					foreach (Component c in go.m_comps) if (c is Collider col && col.enabled) r.Add(col);
			return r;
		}

		// After the frame's updates: OnTriggerEnter / OnCollisionEnter once when two bounds start to overlap
		// (at least one side with a Rigidbody, as in Unity).
		internal static void Step()
		{
			List<Collider> cols = Colliders(AllLayers);
			int n = cols.Count;
			Bounds[] b = new Bounds[n];
			Rigidbody[] rb = new Rigidbody[n];
			for (int i = 0; i < n; i++) { b[i] = cols[i].bounds; rb[i] = cols[i].attachedRigidbody; }
			HashSet<long> now = new HashSet<long>();
			List<int[]> enters = new List<int[]>();
			for (int i = 0; i < n; i++)
				for (int j = i + 1; j < n; j++) {
					if ((rb[i] is null && rb[j] is null) || ReferenceEquals(rb[i], rb[j]) || !b[i].Intersects(b[j])) continue;
					int a = cols[i].m_id, c = cols[j].m_id;
					long key = ((long)Math.Min(a, c) << 32) | (uint)Math.Max(a, c);
					now.Add(key);
					if (!s_contacts.Contains(key)) enters.Add(new int[] { i, j });
				}
			s_contacts = now;
			foreach (int[] p in enters) {
				Collider x = cols[p[0]], y = cols[p[1]];
				if (x.m_destroyed || y.m_destroyed) continue;
				if (x.isTrigger || y.isTrigger) {
					Send(x, rb[p[0]], "OnTriggerEnter", y);
					Send(y, rb[p[1]], "OnTriggerEnter", x);
				} else {
					Send(x, rb[p[0]], "OnCollisionEnter", new Collision(y));
					Send(y, rb[p[1]], "OnCollisionEnter", new Collision(x));
				}
			}
		}

		static void Send(Collider self, Rigidbody body, string msg, object arg)
		{
			Engine.SendTo(self.m_go, msg, arg, true);
			if (!(body is null) && !ReferenceEquals(body.m_go, self.m_go)) Engine.SendTo(body.m_go, msg, arg, true);
		}

		internal static bool Hit(Collider c, Ray ray, float radius, float maxDistance, bool skipInside, out RaycastHit hit)
		{
			hit = new RaycastHit();
			Bounds b = c.bounds;
			if (skipInside && b.Contains(ray.origin)) return false;
			Bounds e = b;
			if (radius > 0f) e.Expand(radius * 2f);
			if (!e.IntersectRay(ray, out float d) || d > maxDistance) return false;
			hit = new RaycastHit { m_Collider = c, point = b.ClosestPoint(ray.GetPoint(d)), distance = d };
			return true;
		}

		static List<RaycastHit> Cast(Ray ray, float radius, float maxDistance, int mask)
		{
			List<RaycastHit> r = new List<RaycastHit>();
			foreach (Collider c in Colliders(mask))
				if (Hit(c, ray, radius, maxDistance, radius <= 0f, out RaycastHit h)) r.Add(h);
			r.Sort((p, q) => p.distance.CompareTo(q.distance));
			return r;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			List<RaycastHit> r = Cast(new Ray(origin, direction), 0f, distance, layerMask);
			hitInfo = r.Count > 0 ? r[0] : new RaycastHit();
			return r.Count > 0;
		}
		// Colliders the sphere touches at the start are reported with distance 0.
		public static RaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			return Cast(new Ray(origin, direction), Math.Max(radius, 1e-6f), distance, layerMask).ToArray();
		}
		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers)
		{
			return Colliders(layerMask).FindAll(c => c.bounds.SqrDistance(position) <= radius * radius).ToArray();
		}
	}

	public class TerrainData : Object
	{
		public Vector3 size = new Vector3(1000f, 600f, 1000f);
	}

	// Flat terrain: height 0 everywhere relative to the terrain's position.
	public class Terrain : Behaviour
	{
		public TerrainData terrainData = new TerrainData();
		public float detailObjectDensity = 1f;
		public static Terrain activeTerrain {
			get {
				foreach (GameObject go in Engine.LiveObjects()) {
					Terrain t = go.GetComponent<Terrain>();
					if (!(t is null) && t.enabled) return t;
				}
				return null;
			}
		}
		public Vector3 GetPosition() { return transform.position; }
		public float SampleHeight(Vector3 worldPosition) { return 0f; }
	}
}
