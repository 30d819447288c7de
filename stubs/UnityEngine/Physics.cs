// Stand-in for the Unity engine's physics: axis-aligned box colliders (center and size at the
// transform's position) whose overlaps the frame loop reports as triggers, and a
// CharacterController that moves its transform and stands on the road at y = 0.
using System;

namespace UnityEngine
{
    public class Collider : Behaviour
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);

        internal bool Overlaps(Collider o)
        {
            Vector3 a = transform.position + center, b = o.transform.position + o.center;
            return Math.Abs(a.x - b.x) * 2 < size.x + o.size.x && Math.Abs(a.y - b.y) * 2 < size.y + o.size.y
                && Math.Abs(a.z - b.z) * 2 < size.z + o.size.z;
        }
    }

    public class BoxCollider : Collider { }

    public class CharacterController : Collider
    {
        public bool isGrounded { get { return transform.position.y <= 0f; } }

        public void Move(Vector3 motion)
        {
            Vector3 p = transform.position + motion;
            if (p.y < 0f) p.y = 0f;
            transform.position = p;
        }
    }

    public struct RaycastHit { }
}
