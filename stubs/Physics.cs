// Stand-in for the Unity engine (UnityEngine), not Unity's code: plain physics. Every collider is a
// sphere of `radius` at its object's position; rigidbodies move by velocity, NavMesh agents walk
// straight to their destination, overlaps send trigger messages, rays hit the nearest sphere.
// Joints only hold their fields.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public float radius = 0.5f;
	}

	public class CharacterController : Collider
	{
		/// <summary>
		/// Move shifts the position by the whole motion and returns nothing, unlike Unity's, which
		/// stops the controller at colliders, slides it along them and returns collision flags.
		/// </summary>
		public void Move(Vector3 motion) { transform.position += motion; }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public bool isKinematic;
		public void AddForce(Vector3 force) { velocity += force / mass * Time.deltaTime; }
	}

	public class Joint : Component
	{
		public Rigidbody connectedBody;
		public Vector3 connectedAnchor;
	}

	public class SpringJoint : Joint
	{
		public float spring, damper;
	}

	public class FixedJoint : Joint { }

	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		public Vector3 destination;
		internal bool hasPath;
		public bool SetDestination(Vector3 target) { destination = target; hasPath = true; return true; }
	}

	public static class Physics
	{
		internal static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		internal static void Step()
		{
			float dt = Time.deltaTime;
			foreach (Rigidbody body in Engine.Live<Rigidbody>())
				if (!body.isKinematic) body.transform.position += body.velocity * dt;
			foreach (NavMeshAgent agent in Engine.Live<NavMeshAgent>())
			{
				Vector3 way = agent.destination - agent.transform.position;
				if (agent.enabled && agent.hasPath && way.magnitude > 0)
					agent.transform.position += way.magnitude <= agent.speed * dt ? way : way.normalized * agent.speed * dt;
			}

			List<Collider> colliders = Engine.Live<Collider>();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (a.gameObject == b.gameObject || Vector3.Distance(a.transform.position, b.transform.position) >= a.radius + b.radius) continue;
					now.Add((a, b));
					// Every overlapping pair on different objects gets these messages here,
					// whereas Unity sends trigger messages only when one collider is a trigger and
					// a rigidbody takes part.
					Tell(a, b, touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter");
				}
			foreach ((Collider a, Collider b) in touching)
				if (!now.Contains((a, b)) && a != null && b != null) Tell(a, b, "OnTriggerExit");
			touching.Clear();
			touching.UnionWith(now);
		}

		static void Tell(Collider a, Collider b, string message)
		{
			foreach (MonoBehaviour m in a.gameObject.components.OfType<MonoBehaviour>().ToList()) Engine.Send(m, message, b);
			foreach (MonoBehaviour m in b.gameObject.components.OfType<MonoBehaviour>().ToList()) Engine.Send(m, message, a);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = -1)
		{
			return Cast(ray, 0, out hitInfo, maxDistance, layerMask);
		}

		public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			return Cast(new Ray(origin, direction), radius, out hitInfo, maxDistance, -1);
		}

		// The nearest sphere (grown by the cast's radius) that the ray enters within the distance;
		// spheres that hold the ray's origin are skipped.
		static bool Cast(Ray ray, float radius, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = default(RaycastHit);
			bool found = false;
			foreach (Collider c in Engine.Live<Collider>())
			{
				if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
				Vector3 fromCentre = ray.origin - c.transform.position;
				float r = c.radius + radius;
				float b = Vector3.Dot(fromCentre, ray.direction), inside = fromCentre.sqrMagnitude - r * r;
				float discriminant = b * b - inside;
				if (inside <= 0 || discriminant < 0) continue;
				float distance = -b - (float)Math.Sqrt(discriminant);
				if (distance < 0 || distance > maxDistance) continue;
				maxDistance = distance;
				found = true;
				hitInfo = new RaycastHit { point = ray.GetPoint(distance), distance = distance, collider = c };
			}
			return found;
		}
	}
}
