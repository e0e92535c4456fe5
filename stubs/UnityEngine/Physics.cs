// Stand-in for Unity's engine API, not the engine: plain sphere colliders, the character controller, rigidbodies without simulation and a straight-line NavMeshAgent.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public bool isKinematic;
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		internal virtual float Radius { get { return 0; } }
		public Rigidbody attachedRigidbody { get { return GetComponent<Rigidbody>(); } }
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		internal override float Radius { get { return radius; } }
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public class ControllerColliderHit
	{
		public Collider collider;
		public Vector3 moveDirection;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public class CharacterController : Collider
	{
		public float radius = 0.5f;
		internal override float Radius { get { return radius; } }

		/// <summary>
		/// A move that would overlap a solid collider is not taken; each such collider is reported
		/// through OnControllerColliderHit instead. A disabled controller does not move.
		/// </summary>
		public void Move(Vector3 motion)
		{
			if (!enabled) return;
			Vector3 target = transform.position + motion;
			List<Collider> blocking = new List<Collider>();
			foreach (Collider other in Engine.Colliders())
				if (other.gameObject != gameObject && !other.isTrigger && Vector3.Distance(target, other.transform.position) < Radius + other.Radius)
					blocking.Add(other);
			if (blocking.Count == 0) transform.position = target;
			foreach (Collider other in blocking)
				Engine.Send(gameObject, "OnControllerColliderHit", new ControllerColliderHit { collider = other, moveDirection = motion.normalized });
		}
	}

	/// <summary>Moves in a straight line toward its destination; Stop halts it until a new destination is set.</summary>
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		public Vector3 velocity;
		public bool updatePosition = true;
		private Vector3 target;
		private bool moving;

		public Vector3 destination
		{
			get { return target; }
			set { target = value; moving = true; }
		}

		public void Stop() { moving = false; }

		internal void Step()
		{
			if (!moving || !updatePosition || !enabled) return;
			Vector3 way = target - transform.position;
			float step = speed * Time.deltaTime;
			transform.position = way.magnitude <= step ? target : transform.position + way.normalized * step;
		}
	}
}
