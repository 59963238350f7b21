// Stand-in for UnityEngine.Physics2D, RaycastHit2D and Collision2D (Unity engine): raycasts and the trigger/collision messages of overlapping colliders.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct RaycastHit2D
    {
        public Collider2D collider;
        public float distance;

        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    /// <summary>
    /// Carries only the other collider; Unity's Collision2D also reports contact points, relative
    /// velocity and both rigidbodies.
    /// </summary>
    public class Collision2D
    {
        public Collider2D collider { get; internal set; }
        public GameObject gameObject => collider.gameObject;
    }

    public static class Physics2D
    {
        internal static HashSet<(Collider2D, Collider2D)> pairs = new HashSet<(Collider2D, Collider2D)>();

        internal static List<Collider2D> Active()
        {
            var list = new List<Collider2D>();
            foreach (Component c in Engine.components)
                if (c is Collider2D col && col.on)
                    list.Add(col);
            return list;
        }

        // A zero-length ray hits a collider that contains the origin (the last created); otherwise the nearest hit along the ray.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = float.PositiveInfinity, int layerMask = -5)
        {
            bool point = distance <= 0 || direction.sqrMagnitude == 0;
            Vector2 d = direction.normalized;
            RaycastHit2D best = default;
            foreach (Collider2D c in Active())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0)
                    continue;
                float t = point ? (c.Contains(origin) ? 0 : -1) : c.RayEntry(origin, d);
                if (t >= 0 && t <= distance && (best.collider == null || t <= best.distance))
                    best = new RaycastHit2D { collider = c, distance = t };
            }
            return best;
        }

        // Unity pairs two colliders only when one of them has a Rigidbody2D: the colliders of the bodies (few) are tested
        // against each other and against every other collider, by bounding boxes first.
        internal static void SendContacts()
        {
            // Contacts come from overlap tests only: no body is moved, pushed apart or stopped,
            // unlike Unity's physics simulation.
            var moving = new List<(Collider2D col, Rigidbody2D body, Vector2 center, Vector2 extent)>();
            var withBody = new HashSet<Collider2D>(ReferenceEqualityComparer.Instance);
            var all = new List<Collider2D>();
            foreach (Component c in Engine.components)
                if (c is Collider2D col && col.on)
                    all.Add(col);
                else if (c is Rigidbody2D rb && rb.gameObject.IsLive)
                    foreach (Collider2D own in rb.GetComponentsInChildren<Collider2D>())
                        if (own.on && own.attachedRigidbody == rb && withBody.Add(own))
                            moving.Add((own, rb, own.Center, own.Extent));
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < moving.Count; i++)
                for (int j = i + 1; j < moving.Count; j++)
                    Pair(moving[i], moving[j].col, moving[j].body, moving[j].center, moving[j].extent, now);
            foreach (Collider2D other in all)
                if (!withBody.Contains(other))
                {
                    Vector2 center = other.Center, extent = other.Extent;
                    foreach (var m in moving)
                        Pair(m, other, null, center, extent, now);
                }
            pairs = now;
        }

        static void Pair((Collider2D col, Rigidbody2D body, Vector2 center, Vector2 extent) m, Collider2D other, Rigidbody2D body,
            Vector2 center, Vector2 extent, HashSet<(Collider2D, Collider2D)> now)
        {
            if (ReferenceEquals(m.body, body) || System.Math.Abs(m.center.x - center.x) > m.extent.x + extent.x
                || System.Math.Abs(m.center.y - center.y) > m.extent.y + extent.y)
                return;
            if (m.col.GetHashCode() < other.GetHashCode())
                Contact(m.col, m.body, other, body, now);
            else
                Contact(other, body, m.col, m.body, now);
        }

        static void Contact(Collider2D a, Rigidbody2D ra, Collider2D b, Rigidbody2D rb, HashSet<(Collider2D, Collider2D)> now)
        {
            bool trigger = a.isTrigger || b.isTrigger;
            if (!trigger && ra?.bodyType != RigidbodyType2D.Dynamic && rb?.bodyType != RigidbodyType2D.Dynamic || !a.Overlaps(b))
                return;
            now.Add((a, b));
            bool entered = !pairs.Contains((a, b));
            // Unlike Unity, no OnTriggerExit2D, OnCollisionStay2D or OnCollisionExit2D is sent: a
            // pair that stops overlapping just drops out of pairs.
            if (trigger)
            {
                string message = entered ? "OnTriggerEnter2D" : "OnTriggerStay2D";
                Deliver(a, message, b);
                Deliver(b, message, a);
            }
            else if (entered)
            {
                Deliver(a, "OnCollisionEnter2D", new Collision2D { collider = b });
                Deliver(b, "OnCollisionEnter2D", new Collision2D { collider = a });
            }
        }

        // Messages go to the collider's object and to its rigidbody's object if that is another one.
        static void Deliver(Collider2D c, string message, object arg)
        {
            if (!c.gameObject.IsLive)
                return;
            Engine.SendToObject(c.gameObject, message, arg);
            Rigidbody2D rb = c.attachedRigidbody;
            if (rb != null && rb.gameObject != c.gameObject)
                Engine.SendToObject(rb.gameObject, message, arg);
        }
    }
}
