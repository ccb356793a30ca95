// Stands in for Unity's physics: colliders (Collider, BoxCollider, CharacterController, CapsuleCollider), Rigidbody,
// ray casts against the colliders in the scene (Physics, RaycastHit) and frustum tests
// (GeometryUtility). Nothing is simulated: bodies keep the settings and forces the code gives them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		bool m_enabled = true;
		public bool enabled { get { return m_enabled; } set { m_enabled = value; } }

		// The shape in the object's own space.
		internal virtual Bounds LocalBounds { get { return new Bounds(Vector3.zero, Vector3.zero); } }

		public Vector3 ClosestPointOnBounds(Vector3 position) { return bounds.ClosestPoint(position); }

		// The world-space box around the collider.
		public Bounds bounds
		{
			get { return Bounds.InWorld(transform, LocalBounds); }
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; } = Vector3.zero;
		public Vector3 size { get; set; } = Vector3.one;
		internal override Bounds LocalBounds { get { return new Bounds(center, size); } }
	}

	public class CharacterController : Collider
	{
		public Vector3 center { get; set; } = Vector3.zero;
		public float height { get; set; } = 2f;
		public float radius { get; set; } = 0.5f;
		internal override Bounds LocalBounds { get { return new Bounds(center, new Vector3(radius * 2f, Math.Max(height, radius * 2f), radius * 2f)); } }

		// Moves by motion; nothing is simulated, so no collider stops it.
		public CollisionFlags Move(Vector3 motion)
		{
			transform.position += motion;
			return CollisionFlags.None;
		}
	}

	public enum CollisionFlags
	{
		None = 0,
		Sides = 1
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center { get; set; } = Vector3.zero;
		public float height { get; set; } = 2f;
		public float radius { get; set; } = 0.5f;
		internal override Bounds LocalBounds { get { return new Bounds(center, new Vector3(radius * 2f, Math.Max(height, radius * 2f), radius * 2f)); } }
	}

	public enum ForceMode
	{
		Force = 0,
		Acceleration = 5,
		Impulse = 1,
		VelocityChange = 2
	}

	public class Rigidbody : Component
	{
		public bool isKinematic { get; set; }
		public bool useGravity { get; set; } = true;
		public float mass { get; set; } = 1f;
		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }

		// The velocity change a force gives over one physics step.
		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			if(isKinematic) return;
			float dt = Time.fixedDeltaTime;
			switch(mode)
			{
				case ForceMode.Force: velocity += force * dt / Math.Max(mass, 1e-6f); break;
				case ForceMode.Acceleration: velocity += force * dt; break;
				case ForceMode.Impulse: velocity += force / Math.Max(mass, 1e-6f); break;
				case ForceMode.VelocityChange: velocity += force; break;
			}
		}
	}

	public struct RaycastHit
	{
		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public float distance { get; set; }
		public Collider collider { get; set; }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~4;

		// The enabled colliders on active objects in the layers of the mask that the ray meets, nearest first.
		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach(GameObject go in EngineLoop.AllSceneObjects())
			{
				if(!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
				foreach(Component c in go.m_components)
				{
					Collider col = c as Collider;
					if((object)col == null || !col.enabled || col.m_destroyed) continue;
					float d;
					if(!col.bounds.IntersectRay(ray, out d) || d > maxDistance) continue;
					RaycastHit h = new RaycastHit();
					h.point = ray.GetPoint(d);
					h.normal = -ray.direction;
					h.distance = d;
					h.collider = col;
					hits.Add(h);
				}
			}
			hits.Sort((a, b) => a.distance.CompareTo(b.distance));
			return hits.ToArray();
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			RaycastHit[] hits = RaycastAll(ray, maxDistance, layerMask);
			hitInfo = hits.Length > 0 ? hits[0] : new RaycastHit();
			return hits.Length > 0;
		}

		public static bool Raycast(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			return RaycastAll(ray, maxDistance, layerMask).Length > 0;
		}
	}

	public static class GeometryUtility
	{
		// left, right, bottom, top, near, far; normals point into the view
		public static Plane[] CalculateFrustumPlanes(Camera camera)
		{
			Transform t = camera.transform;
			Vector3 p = t.position, f = t.forward, r = t.right, u = t.up;
			Vector3 n0 = camera.ViewportToWorldPoint(new Vector3(0f, 0f, camera.nearClipPlane));
			Vector3 n1 = camera.ViewportToWorldPoint(new Vector3(1f, 1f, camera.nearClipPlane));
			Vector3 f0 = camera.ViewportToWorldPoint(new Vector3(0f, 0f, camera.farClipPlane));
			Vector3 f1 = camera.ViewportToWorldPoint(new Vector3(1f, 1f, camera.farClipPlane));
			return new Plane[]
			{
				new Plane(Vector3.Cross(f0 - n0, u).normalized * -1f, n0),
				new Plane(Vector3.Cross(f1 - n1, u).normalized, n1),
				new Plane(Vector3.Cross(r, f0 - n0).normalized * -1f, n0),
				new Plane(Vector3.Cross(r, f1 - n1).normalized, n1),
				new Plane(f, p + f * camera.nearClipPlane),
				new Plane(-f, p + f * camera.farClipPlane),
			};
		}

		// False when the box lies wholly behind one of the planes.
		public static bool TestPlanesAABB(Plane[] planes, Bounds bounds)
		{
			foreach(Plane pl in planes)
			{
				Vector3 n = pl.normal, c = bounds.center, e = bounds.extents;
				float reach = Math.Abs(n.x) * e.x + Math.Abs(n.y) * e.y + Math.Abs(n.z) * e.z;
				if(pl.GetDistanceToPoint(c) + reach < 0f) return false;
			}
			return true;
		}
	}
}
