// Stand-in for the Unity engine's colliders and raycasts. There is no physics engine: a ray hits
// the nearest active, enabled box or sphere collider at its transform.
using System;

namespace UnityEngine
{
	public class Collider : Behaviour
	{
		// Distance along a normalized ray to the collider's surface, or -1; the normal is set on a hit.
		internal virtual float Hit(Vector3 origin, Vector3 direction, out Vector3 normal) { normal = Vector3.zero; return -1; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal override float Hit(Vector3 origin, Vector3 direction, out Vector3 normal)
		{
			normal = Vector3.zero;
			Vector3 o = transform.InverseTransformPoint(origin) - center;
			Vector3 d = transform.InverseTransformPoint(origin + direction) - center - o;
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			Vector3 axis = Vector3.zero;
			for (int i = 0; i < 3; i++)
			{
				float oi = i == 0 ? o.x : i == 1 ? o.y : o.z, di = i == 0 ? d.x : i == 1 ? d.y : d.z;
				float half = (i == 0 ? size.x : i == 1 ? size.y : size.z) / 2;
				if (Math.Abs(di) < 1e-9f)
				{
					if (Math.Abs(oi) > half) return -1;
					continue;
				}
				float t1 = (-half - oi) / di, t2 = (half - oi) / di;
				if (Math.Min(t1, t2) > near)
				{
					near = Math.Min(t1, t2);
					axis = new Vector3(i == 0 ? -Math.Sign(di) : 0, i == 1 ? -Math.Sign(di) : 0, i == 2 ? -Math.Sign(di) : 0);
				}
				far = Math.Min(far, Math.Max(t1, t2));
			}
			if (near > far || near < 0) return -1;
			normal = transform.rotation * axis;
			return near;
		}
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;

		internal override float Hit(Vector3 origin, Vector3 direction, out Vector3 normal)
		{
			normal = Vector3.zero;
			Vector3 s = transform.lossyScale;
			float r = radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
			Vector3 c = transform.TransformPoint(center);
			Vector3 oc = origin - c;
			float b = Vector3.Dot(oc, direction);
			float q = Vector3.Dot(oc, oc) - r * r;
			if (q <= 0) return -1;
			Vector3 across = oc - direction * b;
			float disc = r * r - Vector3.Dot(across, across);
			if (disc < 0 || b > 0) return -1;
			float t = -b - (float)Math.Sqrt(disc);
			normal = (origin + direction * t - c).normalized;
			return t;
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Vector3 normal;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray.origin, ray.direction, out hitInfo, Mathf.Infinity); }

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			float best = maxDistance;
			foreach (GameObject o in World.objects)
			{
				if (o.destroyed || !o.activeInHierarchy) continue;
				foreach (Collider c in o.GetComponents<Collider>())
				{
					Vector3 normal = Vector3.zero;
					float t = c.enabled ? c.Hit(origin, d, out normal) : -1;
					if (t < 0 || t > best) continue;
					best = t;
					hitInfo = new RaycastHit { point = origin + d * t, normal = normal, distance = t, collider = c };
				}
			}
			return hitInfo.collider != null;
		}
	}

	public static class LayerMask
	{
		/// <summary>
		/// Only "Default" gives a layer here (0) and every other name gives -1, unlike Unity, which
		/// also returns the built-in layers such as "TransparentFX" (1) and any layer defined in
		/// the project.
		/// </summary>
		public static int NameToLayer(string layerName) { return layerName == "Default" ? 0 : -1; }
	}
}
