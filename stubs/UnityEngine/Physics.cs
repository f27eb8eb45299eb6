// Stand-in for the engine's physics, kept plain: rigidbodies move by their velocity under gravity over a
// ground at y = 0, and a sphere touching an upright capsule sends OnCollisionEnter/OnCollisionStay to both.
// Raycasts only answer "no hit".
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float mass = 1;
		public bool useGravity = true;
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) { velocity += Change(force, mode); }
		/// <summary>The spin is kept but not drawn: nothing here renders the ball turning.</summary>
		public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force) { angularVelocity += Change(torque, mode); }

		/// <summary>
		/// Torque passes through this too, so it is divided by the mass here, where Unity uses the
		/// body's inertia tensor.
		/// </summary>
		Vector3 Change(Vector3 v, ForceMode mode)
		{
			bool perMass = mode == ForceMode.Force || mode == ForceMode.Impulse;
			bool overTime = mode == ForceMode.Force || mode == ForceMode.Acceleration;
			return v * (overTime ? Time.deltaTime : 1) / (perMass ? mass : 1);
		}

		internal void Step(float dt)
		{
			if (useGravity) velocity += new Vector3(0, -9.81f, 0) * dt;
			Vector3 p = transform.position + velocity * dt;
			SphereCollider sphere = GetComponent<SphereCollider>();
			float bottom = sphere ? sphere.radius : 0;
			if (p.y <= bottom)
			{
				p.y = bottom;
				if (velocity.y < 0) velocity.y = -velocity.y * 0.4f;
				if (velocity.y < 0.5f) velocity.y = 0;
				// rolling on the ground slows the ball down
				float keep = Mathf.Max(0, 1 - 0.8f * dt);
				velocity.x *= keep;
				velocity.z *= keep;
			}
			transform.position = p;
		}
	}

	public class Collider : Component
	{
		public Vector3 center;
		public float radius = 0.5f;
	}
	public class SphereCollider : Collider {}
	public class CapsuleCollider : Collider { public float height = 2; }

	public struct ContactPoint
	{
		public Vector3 point;
		public Vector3 normal;
	}

	public class Collision
	{
		public Collider collider;
		public Rigidbody rigidbody;
		public ContactPoint[] contacts;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Vector3 normal;
		public float distance;
	}

	public static class LayerMask
	{
		/// <summary>
		/// Always 0 here, while Unity returns the layer's index, or -1 for a name that is not
		/// defined.
		/// </summary>
		public static int NameToLayer(string layerName) { return 0; }
	}

	public static class Physics
	{
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			return false;
		}

		internal static void Reset() { touching.Clear(); }

		internal static void Step(float dt)
		{
			List<Component> bodies = Object.FindObjectsOfType(typeof(Rigidbody)).ToList();
			foreach (Rigidbody body in bodies) body.Step(dt);
			List<SphereCollider> spheres = Object.FindObjectsOfType(typeof(SphereCollider)).Cast<SphereCollider>().ToList();
			List<CapsuleCollider> capsules = Object.FindObjectsOfType(typeof(CapsuleCollider)).Cast<CapsuleCollider>().ToList();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			foreach (SphereCollider s in spheres)
				foreach (CapsuleCollider c in capsules)
				{
					Vector3 sc = s.transform.position + s.center;
					Vector3 cc = c.transform.position + c.center;
					float half = Mathf.Max(0, c.height / 2 - c.radius);
					Vector3 axis = new Vector3(cc.x, Mathf.Clamp(sc.y, cc.y - half, cc.y + half), cc.z);
					Vector3 normal = sc - axis;
					if (normal.magnitude > s.radius + c.radius) continue;
					now.Add((s, c));
					bool first = !touching.Contains((s, c));
					ContactPoint contact = new ContactPoint { point = axis + normal.normalized * c.radius, normal = normal.normalized };
					Send(c.gameObject, first, new Collision { collider = s, rigidbody = s.GetComponent<Rigidbody>(), contacts = new[] { contact } });
					contact.normal = -contact.normal;
					Send(s.gameObject, first, new Collision { collider = c, rigidbody = c.GetComponent<Rigidbody>(), contacts = new[] { contact } });
				}
			// Pairs that stop touching simply leave the set and no OnCollisionExit is sent, while
			// Unity sends one.
			touching = now;
		}

		static void Send(GameObject receiver, bool first, Collision collision)
		{
			foreach (MonoBehaviour mb in receiver.components.OfType<MonoBehaviour>().ToList())
			{
				if (first) EngineHost.Call(mb, "OnCollisionEnter", collision);
				EngineHost.Call(mb, "OnCollisionStay", collision);
			}
		}
	}
}
