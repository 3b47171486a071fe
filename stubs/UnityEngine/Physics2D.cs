// Stands in for Unity's 2D physics, no more than the game's scripts need: bodies fall and move by
// their velocity, a body that rides a free body (a child) adds its mass and gravityScale to that
// body's fall as if welded to it, a hinge joint holds its object at the distance from its connected
// body that it had when first simulated, and box colliders report the contacts that begin.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        bool kinematic;

        public float gravityScale = 1, mass = 1;
        public Vector2 velocity;

        public bool isKinematic
        {
            get { return kinematic; }
            set
            {
                kinematic = value;
                if (value)
                    velocity = Vector2.zero;
            }
        }

        public void AddForce(Vector2 force, ForceMode2D mode)
        {
            velocity += force / mass * (mode == ForceMode2D.Impulse ? 1 : Time.deltaTime);
        }
    }

    public enum ForceMode2D { Force, Impulse }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
    }

    // The other side: its body's object where it has one, as Unity reports a contact
    public class Collision2D
    {
        public GameObject gameObject;
    }

    public struct JointAngleLimits2D
    {
        public float min, max;
    }

    public class HingeJoint2D : Behaviour
    {
        public Rigidbody2D connectedBody;
        public JointAngleLimits2D limits;
        public bool useLimits;
        internal float distance = -1;
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);
        static HashSet<(BoxCollider2D, BoxCollider2D)> contacts = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        // Moves the free bodies, with their riders' weight, stops one at a solid contact, pulls the joined
        // ones together, sets each free body's velocity to what it moved, then sends the contacts that began
        internal static void Simulate()
        {
            List<BoxCollider2D> colliders = Engine.all.OfType<BoxCollider2D>().Where(c => c.enabled && c.gameObject.activeInHierarchy).ToList();
            Dictionary<BoxCollider2D, Rigidbody2D> bodies = colliders.ToDictionary(c => c, c => Body(c.transform));
            Dictionary<HingeJoint2D, Rigidbody2D> joints = Engine.all.OfType<HingeJoint2D>().Where(j => j.connectedBody != null && j.enabled && j.gameObject.activeInHierarchy).ToDictionary(j => j, j => Body(j.transform));
            foreach (HingeJoint2D joint in joints.Keys.Where(j => j.distance < 0))
                joint.distance = Vector2.Distance(joint.transform.position, joint.connectedBody.transform.position);
            ILookup<Rigidbody2D, Rigidbody2D> riders = Engine.all.OfType<Rigidbody2D>().Where(b => b.gameObject.activeInHierarchy).ToLookup(b => Body(b.transform.parent));
            Dictionary<Rigidbody2D, Vector3> free = riders[null].Where(b => !b.isKinematic).ToDictionary(b => b, b => b.transform.position);
            var touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            foreach (Rigidbody2D body in free.Keys)
            {
                float mass = body.mass + riders[body].Sum(rider => rider.mass);
                body.velocity += gravity * ((body.mass * body.gravityScale + riders[body].Sum(rider => rider.mass * rider.gravityScale)) / mass) * Time.deltaTime;
                Vector3 from = body.transform.position;
                body.transform.position = from + (Vector3)(body.velocity * Time.deltaTime);
                bool blocked = false;
                foreach (BoxCollider2D a in colliders.Where(c => !c.isTrigger && bodies[c] == body))
                    foreach (BoxCollider2D b in colliders.Where(c => !c.isTrigger && bodies[c] != body && Overlap(a, c)))
                    {
                        touching.Add(Pair(a, b));
                        blocked = true;
                    }
                if (blocked)
                {
                    body.transform.position = from;
                    body.velocity = Vector2.zero;
                }
            }
            for (int pass = 0; pass < 10; pass++)
                foreach (KeyValuePair<HingeJoint2D, Rigidbody2D> joint in joints)
                    Pull(joint.Key, joint.Value, joint.Key.connectedBody, free);
            foreach (KeyValuePair<Rigidbody2D, Vector3> body in free)
                body.Key.velocity = (body.Key.transform.position - body.Value) / Time.deltaTime;
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Rigidbody2D first = bodies[colliders[i]], second = bodies[colliders[j]];
                    if ((first != null || second != null) && first != second && Overlap(colliders[i], colliders[j]))
                        touching.Add(Pair(colliders[i], colliders[j]));
                }
            foreach (var pair in touching.Where(pair => !contacts.Contains(pair)).ToList())
            {
                Tell(pair.Item1, pair.Item2);
                Tell(pair.Item2, pair.Item1);
            }
            contacts = touching;
        }

        // Moves the joint's body and its connected body back to the joint's distance, shared by their
        // inverse masses; a body that is not free holds still
        static void Pull(HingeJoint2D joint, Rigidbody2D own, Rigidbody2D other, Dictionary<Rigidbody2D, Vector3> free)
        {
            float ownShare = own != null && free.ContainsKey(own) ? 1 / own.mass : 0, otherShare = free.ContainsKey(other) ? 1 / other.mass : 0;
            Vector2 apart = joint.transform.position - other.transform.position;
            if (ownShare + otherShare == 0 || apart.magnitude == 0)
                return;
            Vector2 move = apart.normalized * ((apart.magnitude - joint.distance) / (ownShare + otherShare));
            if (ownShare > 0)
                own.transform.position -= (Vector3)(move * ownShare);
            if (otherShare > 0)
                other.transform.position += (Vector3)(move * otherShare);
        }

        static Rigidbody2D Body(Transform transform)
        {
            for (; transform != null; transform = transform.parent)
                if (transform.GetComponent<Rigidbody2D>() != null)
                    return transform.GetComponent<Rigidbody2D>();
            return null;
        }

        static (BoxCollider2D, BoxCollider2D) Pair(BoxCollider2D a, BoxCollider2D b)
        {
            return a.id < b.id ? (a, b) : (b, a);
        }

        static bool Overlap(BoxCollider2D a, BoxCollider2D b)
        {
            Vector2 distance = (Vector2)(a.transform.position - b.transform.position) + a.offset - b.offset;
            return Mathf.Abs(distance.x) * 2 < a.size.x + b.size.x && Mathf.Abs(distance.y) * 2 < a.size.y + b.size.y;
        }

        static void Tell(BoxCollider2D self, BoxCollider2D other)
        {
            bool trigger = self.isTrigger || other.isTrigger;
            foreach (MonoBehaviour b in self.gameObject.components.OfType<MonoBehaviour>().ToList())
                if (b.isLive)
                    Engine.Call(b, trigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D", trigger ? (object)other : new Collision2D { gameObject = (Body(other.transform) ?? (Component)other).gameObject });
        }
    }
}
