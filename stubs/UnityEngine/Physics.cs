// Stand-in for the Unity engine (not Unity's code): rays against box colliders, nearest hit first.
namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;

		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public class Collider : Component
	{
		[SerializeField]
		private bool mEnabled = true;

		public bool enabled { get { return mEnabled; } set { mEnabled = value; } }

		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float distance = intersect(ray);
			if (distance < 0f || distance > maxDistance)
				return false;
			hitInfo = new RaycastHit { collider = this, point = ray.origin + ray.direction * distance, distance = distance };
			return true;
		}

		// The distance along the ray to the collider, or -1 for none.
		internal virtual float intersect(Ray ray) { return -1f; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal override float intersect(Ray ray)
		{
			Vector3 origin = transform.InverseTransformPoint(ray.origin);
			Vector3 along = transform.InverseTransformPoint(ray.origin + ray.direction) - origin;
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] o = { origin.x, origin.y, origin.z }, d = { along.x, along.y, along.z };
			float[] low = { center.x - size.x / 2, center.y - size.y / 2, center.z - size.z / 2 };
			float[] high = { center.x + size.x / 2, center.y + size.y / 2, center.z + size.z / 2 };
			for (int i = 0; i < 3; i++)
			{
				if (d[i] == 0f)
				{
					if (o[i] < low[i] || o[i] > high[i])
						return -1f;
					continue;
				}
				float t1 = (low[i] - o[i]) / d[i], t2 = (high[i] - o[i]) / d[i];
				near = System.Math.Max(near, System.Math.Min(t1, t2));
				far = System.Math.Min(far, System.Math.Max(t1, t2));
			}
			return near <= far && near >= 0f ? near : -1f;
		}
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, Mathf.Infinity); }

		/// <summary>
		/// There is no layer mask, so every layer can be hit, whereas Unity's default raycast skips
		/// the Ignore Raycast layer.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			foreach (GameObject go in EngineLoop.liveObjects())
				foreach (Collider collider in go.GetComponents<Collider>())
					if (go.activeInHierarchy && collider.enabled && collider.Raycast(ray, out RaycastHit hit, maxDistance)
						&& (!found || hit.distance < hitInfo.distance))
					{
						hitInfo = hit;
						found = true;
					}
			return found;
		}
	}
}
