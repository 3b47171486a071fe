// Stands in for Unity's 2D physics, no more than the game's scripts need: bodies fall and move by
// their velocity, box colliders report the contacts that begin, and joints are data that nothing solves.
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
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);
        static HashSet<(BoxCollider2D, BoxCollider2D)> contacts = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        // Moves the free bodies, stops one at a solid contact, then sends the contacts that began
        internal static void Simulate()
        {
            List<BoxCollider2D> colliders = Engine.all.OfType<BoxCollider2D>().Where(c => c.enabled && c.gameObject.activeInHierarchy).ToList();
            Dictionary<BoxCollider2D, Rigidbody2D> bodies = colliders.ToDictionary(c => c, c => Body(c.transform));
            var touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            foreach (Rigidbody2D body in Engine.all.OfType<Rigidbody2D>().ToList())
            {
                if (body.isKinematic || !body.gameObject.activeInHierarchy || Body(body.transform.parent) != null)
                    continue;
                body.velocity += gravity * body.gravityScale * Time.deltaTime;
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
