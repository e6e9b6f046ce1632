// Stand-in for the Unity engine's physics (UnityEngine), plain: sphere and box colliders that
// never rotate, ray casts, sphere overlaps and trigger contacts. No bodies move by themselves.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public abstract class Collider : Component
    {
        public bool isTrigger;
        public bool enabled = true;

        /// <summary>
        /// Colliders here have no center offset of their own and always sit on the transform
        /// position, unlike Unity's, whose center property shifts them.
        /// </summary>
        internal Vector3 Center => transform.position;
        internal abstract Vector3 Extents { get; }

        public Vector3 ClosestPointOnBounds(Vector3 p)
        {
            Vector3 c = Center, e = Extents;
            return new Vector3(Math.Clamp(p.x, c.x - e.x, c.x + e.x), Math.Clamp(p.y, c.y - e.y, c.y + e.y), Math.Clamp(p.z, c.z - e.z, c.z + e.z));
        }

        // How far p lies outside the collider (0 inside).
        internal virtual float DistanceTo(Vector3 p) => Vector3.Distance(p, ClosestPointOnBounds(p));

        // Distance along the ray to where it enters the collider, or null; a ray starting inside misses.
        internal abstract float? Entry(Vector3 origin, Vector3 dir);

        internal bool Overlaps(Collider other) => other is SphereCollider s
            ? DistanceTo(s.Center) <= s.radius
            : this is SphereCollider ? other.Overlaps(this) : BoxesOverlap(other);

        private bool BoxesOverlap(Collider o)
        {
            Vector3 d = Center - o.Center, e = Extents, f = o.Extents;
            return Math.Abs(d.x) <= e.x + f.x && Math.Abs(d.y) <= e.y + f.y && Math.Abs(d.z) <= e.z + f.z;
        }
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;

        internal override Vector3 Extents => new Vector3(radius, radius, radius);
        internal override float DistanceTo(Vector3 p) => Math.Max(0f, Vector3.Distance(p, Center) - radius);

        internal override float? Entry(Vector3 origin, Vector3 dir)
        {
            Vector3 oc = origin - Center;
            float c = Vector3.Dot(oc, oc) - radius * radius;
            if (c <= 0f) return null;
            float b = Vector3.Dot(oc, dir), disc = b * b - c;
            if (disc < 0f) return null;
            float t = -b - (float)Math.Sqrt(disc);
            return t >= 0f ? t : null;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;

        /// <summary>
        /// Half the size as is, axis-aligned: the transform's rotation has no effect here, whereas
        /// Unity's box turns with its transform.
        /// </summary>
        internal override Vector3 Extents => size * 0.5f;

        internal override float? Entry(Vector3 origin, Vector3 dir)
        {
            float near = 0f, far = float.MaxValue;
            float[] o = { origin.x, origin.y, origin.z }, d = { dir.x, dir.y, dir.z };
            float[] c = { Center.x, Center.y, Center.z }, e = { Extents.x, Extents.y, Extents.z };
            bool inside = true;
            for (int i = 0; i < 3; i++)
            {
                float lo = c[i] - e[i], hi = c[i] + e[i];
                inside &= o[i] >= lo && o[i] <= hi;
                if (Math.Abs(d[i]) < 1e-8f)
                {
                    if (o[i] < lo || o[i] > hi) return null;
                    continue;
                }
                float t1 = (lo - o[i]) / d[i], t2 = (hi - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            return !inside && near <= far ? near : null;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
        public Vector3 point;
        public Transform transform => collider?.transform;
    }

    public static class Physics
    {
        internal static IEnumerable<Collider> Colliders() => Engine.LiveObjects().Where(go => go.active)
            .SelectMany(go => go.components).OfType<Collider>().Where(c => c.enabled && !c.destroyed);

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
        {
            hitInfo = default;
            Vector3 dir = direction.normalized;
            float best = distance;
            foreach (var c in Colliders())
            {
                float? t = c.Entry(origin, dir);
                if (t.HasValue && t.Value <= best)
                {
                    best = t.Value;
                    hitInfo = new RaycastHit { collider = c, distance = t.Value, point = origin + dir * t.Value };
                }
            }
            return hitInfo.collider != null;
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius) =>
            Colliders().Where(c => c.DistanceTo(position) <= radius).ToArray();

        private static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void Reset() => touching.Clear();

        // Once a frame: contacts between a trigger and another collider that begin or end.
        internal static void CheckTriggers()
        {
            var all = Colliders().ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                    if ((all[i].isTrigger || all[j].isTrigger) && all[i].gameObject != all[j].gameObject && all[i].Overlaps(all[j]))
                        now.Add((all[i], all[j]));
            foreach (var pair in now.Where(p => !touching.Contains(p)).ToList()) Contact("OnTriggerEnter", pair);
            foreach (var pair in touching.Where(p => !now.Contains(p) && all.Contains(p.Item1) && all.Contains(p.Item2)).ToList())
                Contact("OnTriggerExit", pair);
            touching.Clear();
            touching.UnionWith(now);
        }

        private static void Contact(string message, (Collider a, Collider b) pair)
        {
            Engine.Send(pair.a.gameObject, message, pair.b);
            Engine.Send(pair.b.gameObject, message, pair.a);
        }
    }
}
