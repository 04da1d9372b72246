// Stand-in for the Unity engine: plain physics on the floor y = 0 and boxes around their objects.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;

		internal float top
		{
			get { return transform.position.y + size.y / 2; }
		}

		internal bool Holds(Vector3 p)
		{
			Vector3 c = transform.position;
			return Math.Abs(p.x - c.x) <= size.x / 2 && Math.Abs(p.y - c.y) <= size.y / 2 && Math.Abs(p.z - c.z) <= size.z / 2;
		}
	}

	public class ControllerColliderHit
	{
		public GameObject gameObject;
	}

	public class CharacterController : Component
	{
		public bool isGrounded;
		HashSet<Collider> inside = new HashSet<Collider>();

		// Stops at a solid box's side, and on the floor or a solid box's top; then sends
		// OnTriggerEnter for each trigger box newly entered.
		public void Move(Vector3 motion)
		{
			List<Collider> boxes = new List<Collider>();
			foreach (GameObject o in Engine.objects)
			{
				Collider box = o.GetComponent<Collider>();
				if (box != null && o.active && !o.destroyed)
				{
					boxes.Add(box);
				}
			}
			Vector3 from = transform.position;
			Vector3 to = from + new Vector3(motion.x, 0, motion.z);
			isGrounded = false;
			foreach (Collider box in boxes)
			{
				if (!box.isTrigger && box.Holds(to) && !box.Holds(from))
				{
					to = from;
					Hit(box);
				}
			}
			to.y += motion.y;
			if (to.y <= 0)
			{
				to.y = 0;
				isGrounded = true;
			}
			foreach (Collider box in boxes)
			{
				if (!box.isTrigger && motion.y < 0 && from.y >= box.top && to.y <= box.top && box.Holds(new Vector3(to.x, box.top, to.z)))
				{
					to.y = box.top;
					isGrounded = true;
					Hit(box);
				}
			}
			transform.position = to;
			foreach (Collider box in boxes)
			{
				if (!box.isTrigger)
				{
					continue;
				}
				if (!box.Holds(to))
				{
					inside.Remove(box);
				}
				else if (inside.Add(box))
				{
					gameObject.Send("OnTriggerEnter", box);
				}
			}
		}

		void Hit(Collider box)
		{
			gameObject.Send("OnControllerColliderHit", new ControllerColliderHit { gameObject = box.gameObject });
		}
	}
}
