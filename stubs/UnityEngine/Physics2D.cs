// Stand-in for UnityEngine.Physics2D, RaycastHit2D and Collision2D (Unity engine): raycasts and the trigger/collision messages of overlapping colliders.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct RaycastHit2D
    {
        public Collider2D collider;
        public Vector2 point;
        public float distance;

        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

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
                    best = new RaycastHit2D { collider = c, point = origin + d * t, distance = t };
            }
            return best;
        }

        internal static void SendContacts()
        {
            List<Collider2D> cols = Active();
            List<Rigidbody2D> bodies = cols.ConvertAll(c => c.attachedRigidbody);
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                {
                    Collider2D a = cols[i], b = cols[j];
                    Rigidbody2D ra = bodies[i], rb = bodies[j];
                    bool trigger = a.isTrigger || b.isTrigger;
                    if (ra == null && rb == null || ReferenceEquals(ra, rb)
                        || !trigger && ra?.bodyType != RigidbodyType2D.Dynamic && rb?.bodyType != RigidbodyType2D.Dynamic
                        || !a.Overlaps(b))
                        continue;
                    now.Add((a, b));
                    bool entered = !pairs.Contains((a, b));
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
            pairs = now;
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
