// Stand-in for the game engine's (UnityEngine's) physics, written from what the scripts in src/
// call: axis-aligned boxes, and a character controller that is pushed out of solid ones.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// A box of the given size around its object's position.
	/// </summary>
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;
	}

	public class CharacterController : Collider
	{
		public bool isGrounded;
		List<Collider> triggers = new List<Collider>();

		public CharacterController()
		{
			size = new Vector3(1, 2, 1);
		}

		// Moves, then leaves each solid box it overlaps along the least overlap, and sends
		// OnTriggerEnter to each trigger it newly overlaps.
		public void Move(Vector3 motion)
		{
			transform.position += motion;
			isGrounded = false;
			List<Collider> inside = new List<Collider>();
			foreach (GameObject found in Engine.objects)
			{
				Collider box = found.GetComponent<Collider>();
				if (box == null || box == this)
					continue;
				Vector3 gap = Vector3.zero;
				int least = 0;
				for (int axis = 0; axis < 3; axis++)
				{
					gap[axis] = (size[axis] + box.size[axis]) / 2 - System.Math.Abs(transform.position[axis] - box.transform.position[axis]);
					if (gap[axis] < gap[least])
						least = axis;
				}
				if (gap[least] <= 0)
					continue;
				if (box.isTrigger)
				{
					inside.Add(box);
					if (!triggers.Contains(box))
						found.SendMessage("OnTriggerEnter", this);
					continue;
				}
				Vector3 push = Vector3.zero;
				push[least] = transform.position[least] < box.transform.position[least] ? -gap[least] : gap[least];
				transform.position += push;
				if (push.y > 0)
					isGrounded = true;
			}
			triggers = inside;
		}
	}
}
