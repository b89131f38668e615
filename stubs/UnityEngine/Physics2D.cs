// Stand-in for Unity's 2D physics (UnityEngine): queries answer from the axis-aligned bounds of the
// colliders on active objects whose layer is in the mask. A box cast is not rotated by its angle.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public virtual Bounds bounds
        {
            get { return new Bounds(transform.position, Vector3.zero); }
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1f, 1f);

        public override Bounds bounds
        {
            get { return new Bounds(transform.position, size); }
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public Vector2 point;
        public float distance;
    }

    public class Physics2D
    {
        static IEnumerable<Collider2D> Colliders(int layerMask)
        {
            foreach (GameObject go in Engine.objects)
            {
                if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0)
                    continue;
                foreach (Component component in go.components)
                {
                    if (component is Collider2D collider)
                        yield return collider;
                }
            }
        }

        /// <summary>
        /// Fills results with the colliders that reach within radius of point, as many as fit,
        /// and returns how many it put there.
        /// </summary>
        public static int OverlapCircleNonAlloc(Vector2 point, float radius, Collider2D[] results, int layerMask)
        {
            int count = 0;
            foreach (Collider2D collider in Colliders(layerMask))
            {
                if (count < results.Length && Vector2.Distance(collider.bounds.ClosestPoint(point), point) <= radius)
                    results[count++] = collider;
            }
            return count;
        }

        /// <summary>
        /// Moves a box of size from origin along direction, at most distance, and reports the first
        /// collider it touches; a collider already under the box is hit at distance 0.
        /// </summary>
        public static RaycastHit2D BoxCast(Vector2 origin, Vector2 size, float angle, Vector2 direction, float distance, int layerMask)
        {
            RaycastHit2D best = new RaycastHit2D { distance = float.MaxValue };
            Vector2 dir = direction.normalized;
            foreach (Collider2D collider in Colliders(layerMask))
            {
                Bounds b = collider.bounds;
                float enter = 0f, exit = distance;
                if (Slab(origin.x, dir.x, b.min.x - size.x / 2, b.max.x + size.x / 2, ref enter, ref exit)
                    && Slab(origin.y, dir.y, b.min.y - size.y / 2, b.max.y + size.y / 2, ref enter, ref exit)
                    && enter < best.distance)
                {
                    best = new RaycastHit2D { collider = collider, distance = enter, point = b.ClosestPoint(origin + dir * enter) };
                }
            }
            return best.collider == null ? default : best;
        }

        static bool Slab(float origin, float dir, float min, float max, ref float enter, ref float exit)
        {
            if (Math.Abs(dir) < 1e-6f)
                return origin >= min && origin <= max;
            float t1 = (min - origin) / dir, t2 = (max - origin) / dir;
            enter = Math.Max(enter, Math.Min(t1, t2));
            exit = Math.Min(exit, Math.Max(t1, t2));
            return enter <= exit;
        }
    }
}
