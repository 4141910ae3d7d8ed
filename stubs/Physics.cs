// Stand-in for Unity's engine (UnityEngine): colliders, rays and a plain physics step.
// Nothing more of a physics engine than the game's scripts need to run.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class BoxCollider : Component
	{
		public bool enabled = true;
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		public Vector3 worldCenter
		{
			get { return transform.position + transform.rotation * Vector3.Scale(center, transform.localScale); }
		}

		private Vector3 halfExtents
		{
			get
			{
				Vector3 s = Vector3.Scale(size, transform.localScale) * 0.5f;
				return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z));
			}
		}

		private Vector3 ToLocal(Vector3 point)
		{
			return Quaternion.Inverse(transform.rotation) * (point - worldCenter);
		}

		public bool Contains(Vector3 point)
		{
			Vector3 p = ToLocal(point);
			Vector3 h = halfExtents;
			return Math.Abs(p.x) <= h.x && Math.Abs(p.y) <= h.y && Math.Abs(p.z) <= h.z;
		}

		// The distance along the ray to the box, or -1 where the ray misses it.
		public float Raycast(Vector3 origin, Vector3 direction)
		{
			Vector3 o = ToLocal(origin);
			Vector3 d = Quaternion.Inverse(transform.rotation) * direction;
			Vector3 h = halfExtents;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, hs = { h.x, h.y, h.z };
			double near = 0, far = double.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(ds[i]) < 1e-9)
				{
					if (Math.Abs(os[i]) > hs[i])
					{
						return -1;
					}
					continue;
				}
				double t1 = (-hs[i] - os[i]) / ds[i], t2 = (hs[i] - os[i]) / ds[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far ? (float)near : -1;
		}

		// The world-space box around the collider: its lowest and highest corner.
		public void Bounds(out Vector3 min, out Vector3 max)
		{
			Vector3 h = halfExtents;
			Vector3 ex = transform.rotation * new Vector3(h.x, 0, 0), ey = transform.rotation * new Vector3(0, h.y, 0), ez = transform.rotation * new Vector3(0, 0, h.z);
			Vector3 e = new Vector3(Math.Abs(ex.x) + Math.Abs(ey.x) + Math.Abs(ez.x), Math.Abs(ex.y) + Math.Abs(ey.y) + Math.Abs(ez.y), Math.Abs(ex.z) + Math.Abs(ey.z) + Math.Abs(ez.z));
			min = worldCenter - e;
			max = worldCenter + e;
		}

		public bool Touches(BoxCollider other)
		{
			// Compares axis-aligned bounds, so a rotated box touches more than its real shape,
			// unlike Unity's exact test.
			Bounds(out Vector3 a0, out Vector3 a1);
			other.Bounds(out Vector3 b0, out Vector3 b1);
			return a0.x <= b1.x && b0.x <= a1.x && a0.y <= b1.y && b0.y <= a1.y && a0.z <= b1.z && b0.z <= a1.z;
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;
		public float drag;
		public float angularDrag;

		public Quaternion rotation
		{
			get { return transform.rotation; }
			set { transform.rotation = value; }
		}

		public void MovePosition(Vector3 position)
		{
			// Moves at once, unlike Unity, where a kinematic body's MovePosition takes effect in
			// the next physics step.
			transform.position = position;
		}
	}

	public class SpringJoint : Component
	{
		public float maxDistance;
		public Rigidbody connectedBody;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction * (1 / direction.magnitude);
		}
	}

	public struct RaycastHit
	{
		public BoxCollider collider;
		public float distance;
	}

	public static class Physics
	{
		private static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

		private static List<BoxCollider> Colliders()
		{
			List<BoxCollider> list = new List<BoxCollider>();
			foreach (GameObject gameObject in GameObject.all)
			{
				if (gameObject.active && gameObject.GetComponent(typeof(BoxCollider)) is BoxCollider box && box.enabled)
				{
					list.Add(box);
				}
			}
			return list;
		}

		public static RaycastHit[] RaycastAll(Ray ray, float distance)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach (BoxCollider box in Colliders())
			{
				if (!box.Contains(ray.origin))
				{
					float t = box.Raycast(ray.origin, ray.direction);
					if (t >= 0 && t <= distance)
					{
						hits.Add(new RaycastHit { collider = box, distance = t });
					}
				}
			}
			hits.Sort((a, b) => a.distance.CompareTo(b.distance));
			return hits.ToArray();
		}

		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float distance)
		{
			return RaycastAll(new Ray(origin, direction), distance);
		}

		// Moves each non-kinematic body by its velocity, in steps short enough not to pass through a pin.
		// A moving body that first touches a collider sends OnCollisionEnter to the scripts on both,
		// and a resting body that it runs into falls over.
		public static void Simulate(float step)
		{
			// Unlike Unity, there is no gravity, drag or bounce: a body keeps its velocity until a
			// script changes it and passes through whatever it touches.
			List<Rigidbody> moving = new List<Rigidbody>();
			float fastest = 0;
			foreach (GameObject gameObject in GameObject.all)
			{
				Rigidbody body = gameObject.rigidbody;
				if (gameObject.active && body != null && !body.isKinematic && body.velocity.magnitude > 0)
				{
					moving.Add(body);
					fastest = Math.Max(fastest, body.velocity.magnitude * step);
				}
			}
			int substeps = Math.Max(1, (int)Math.Ceiling(fastest / 0.1f));
			List<BoxCollider> colliders = Colliders();
			for (int i = 0; i < substeps; i++)
			{
				foreach (Rigidbody body in moving)
				{
					body.transform.position = body.transform.position + body.velocity * (step / substeps);
					if (body.gameObject.GetComponent(typeof(BoxCollider)) is BoxCollider own && colliders.Contains(own))
					{
						foreach (BoxCollider other in colliders)
						{
							if (other != own)
							{
								Contact(own, other);
							}
						}
					}
				}
			}
		}

		private static void Contact(BoxCollider mover, BoxCollider other)
		{
			if (!mover.Touches(other))
			{
				touching.Remove((mover, other));
				return;
			}
			if (!touching.Add((mover, other)))
			{
				return;
			}
			Rigidbody hit = other.gameObject.rigidbody;
			if (hit != null && !hit.isKinematic && hit.velocity.magnitude == 0)
			{
				// A struck resting body only turns 90 degrees about x and stays still, where Unity
				// would simulate the impact.
				hit.rotation = hit.rotation * Quaternion.Euler(90, 0, 0);
			}
			mover.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = other.gameObject });
			other.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = mover.gameObject });
		}
	}

	public class Camera : Component
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			get
			{
				foreach (GameObject gameObject in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					if (gameObject.GetComponent(typeof(Camera)) is Camera camera)
					{
						return camera;
					}
				}
				return null;
			}
		}

		// Orthographic: a straight ray from the point under the mouse along the camera's forward.
		public Ray ScreenPointToRay(Vector3 position)
		{
			// Always orthographic, unlike Unity, which follows the camera's projection setting.
			float unit = 2 * orthographicSize / Screen.height;
			Quaternion r = transform.rotation;
			Vector3 origin = transform.position + r * new Vector3((position.x - Screen.width / 2f) * unit, (position.y - Screen.height / 2f) * unit, 0);
			return new Ray(origin, transform.forward);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			float unit = 2 * orthographicSize / Screen.height;
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3(local.x / unit + Screen.width / 2f, local.y / unit + Screen.height / 2f, local.z);
		}
	}
}
