// Stand-in for UnityEngine.Collider2D, BoxCollider2D, CircleCollider2D and the 3D Collider (Unity engine).
// World shapes use transform.position and lossyScale; rotation is not applied.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity's Collider2D, this one has no public queries such as bounds, OverlapPoint,
    /// Raycast or Distance; shape tests go only through the internal Contains, RayEntry, Closest
    /// and Overlaps.
    /// </summary>
    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;

        public Rigidbody2D attachedRigidbody => gameObject.GetComponentInParent<Rigidbody2D>(true);

        internal Vector2 Center
        {
            get
            {
                Vector3 s = transform.lossyScale, p = transform.position;
                return new Vector2(p.x + offset.x * s.x, p.y + offset.y * s.y);
            }
        }

        // Half the size of the world bounding box.
        internal abstract Vector2 Extent { get; }
        internal abstract bool Contains(Vector2 p);
        // Distance along a ray (unit direction) to where it enters the shape; 0 when it starts inside; -1 on a miss.
        internal abstract float RayEntry(Vector2 origin, Vector2 direction);
        // The point of the shape nearest to p.
        internal abstract Vector2 Closest(Vector2 p);

        internal bool Overlaps(Collider2D other) => other is CircleCollider2D c
            ? c.Contains(Closest(c.Center))
            : other.Contains(Closest(other.Closest(Center)));
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal override Vector2 Extent => Half;

        Vector2 Half
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return new Vector2(Math.Abs(size.x * s.x) / 2, Math.Abs(size.y * s.y) / 2);
            }
        }

        internal override bool Contains(Vector2 p)
        {
            Vector2 c = Center, h = Half;
            return Math.Abs(p.x - c.x) <= h.x && Math.Abs(p.y - c.y) <= h.y;
        }

        internal override Vector2 Closest(Vector2 p)
        {
            Vector2 c = Center, h = Half;
            return new Vector2(Math.Clamp(p.x, c.x - h.x, c.x + h.x), Math.Clamp(p.y, c.y - h.y, c.y + h.y));
        }

        internal override float RayEntry(Vector2 o, Vector2 d)
        {
            Vector2 c = Center, h = Half;
            float tmin = 0, tmax = float.PositiveInfinity;
            for (int axis = 0; axis < 2; axis++)
            {
                float oa = axis == 0 ? o.x : o.y, da = axis == 0 ? d.x : d.y, lo = axis == 0 ? c.x - h.x : c.y - h.y, hi = axis == 0 ? c.x + h.x : c.y + h.y;
                if (Math.Abs(da) < 1e-9f)
                {
                    if (oa < lo || oa > hi)
                        return -1;
                    continue;
                }
                float t1 = (lo - oa) / da, t2 = (hi - oa) / da;
                tmin = Math.Max(tmin, Math.Min(t1, t2));
                tmax = Math.Min(tmax, Math.Max(t1, t2));
                if (tmin > tmax)
                    return -1;
            }
            return tmin;
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        float WorldRadius
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y));
            }
        }

        internal override Vector2 Extent => new Vector2(WorldRadius, WorldRadius);

        internal override bool Contains(Vector2 p) => (p - Center).sqrMagnitude <= WorldRadius * WorldRadius;

        internal override Vector2 Closest(Vector2 p)
        {
            Vector2 c = Center, d = p - c;
            return d.magnitude <= WorldRadius ? p : c + d.normalized * WorldRadius;
        }

        internal override float RayEntry(Vector2 o, Vector2 d)
        {
            Vector2 m = o - Center;
            float r = WorldRadius, b = m.x * d.x + m.y * d.y, c = m.sqrMagnitude - r * r;
            if (c <= 0)
                return 0;
            float disc = b * b - c;
            return b > 0 || disc < 0 ? -1 : -b - (float)Math.Sqrt(disc);
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }
}
