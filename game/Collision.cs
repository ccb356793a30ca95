using System;
using UnityEngine;

namespace game
{
    /// <summary>
    /// Overlap tests of simple shapes. 2D tests work on the ground plane, (x, z) as Vector2;
    /// angles are in degrees.
    /// </summary>
    public static class Collision
    {
        public static bool TestCircles(Vector2 c1, float r1, Vector2 c2, float r2)
        {
            float r = r1 + r2;
            return (c1 - c2).sqrMagnitude <= r * r;
        }

        public static bool TestSpheres(Vector3 c1, float r1, Vector3 c2, float r2)
        {
            float r = r1 + r2;
            return (c1 - c2).sqrMagnitude <= r * r;
        }

        /// <summary>
        /// A box that starts at origin and runs length along the heading given by angle (from +Z
        /// towards +X), width wide centred on that line, against a circle.
        /// </summary>
        public static bool SimpleOBBvsCircle(Vector3 origin, float width, float length, float angle, Vector2 center, float radius)
        {
            float rad = angle * Mathf.Deg2Rad;
            var fwd = new Vector2(Mathf.Sin(rad), Mathf.Cos(rad));
            var side = new Vector2(fwd.y, -fwd.x);
            Vector2 d = center - new Vector2(origin.x, origin.z);
            float along = Vector2.Dot(d, fwd);
            float across = Vector2.Dot(d, side);
            float ca = Mathf.Clamp(along, 0, length);
            float cs = Mathf.Clamp(across, -width * 0.5f, width * 0.5f);
            float da = along - ca, ds = across - cs;
            return da * da + ds * ds <= radius * radius;
        }

        /// <summary>
        /// A sector of the given radius and full opening angle around heading, against a circle.
        /// </summary>
        public static bool TestSectorVsCircle(Vector2 pos, float radius, Vector2 heading, float angle, Vector2 center, float c_radius)
        {
            if (!TestCircles(pos, radius, center, c_radius))
                return false;
            Vector2 d = center - pos;
            float dist = d.magnitude;
            if (dist <= c_radius || angle >= 360)
                return true;
            // The circle widens the sector by the angle under which it is seen from the apex.
            float spread = angle * 0.5f + (float)Math.Asin(Mathf.Clamp01(c_radius / dist)) * Mathf.Rad2Deg;
            float cos = Vector2.Dot(heading.normalized, d / dist);
            return (float)Math.Acos(Mathf.Clamp(cos, -1f, 1f)) * Mathf.Rad2Deg <= spread;
        }

        /// <summary>
        /// Segment p0-p1 against the box [min, max] in its first dims axes (slab test). On a hit,
        /// isect is where the segment enters the box (p0 when it starts inside).
        /// </summary>
        public static bool IntersectLineAABB(Vector3 p0, Vector3 p1, Vector3 min, Vector3 max, ref Vector3 isect, int dims = 3)
        {
            float t_enter = 0, t_exit = 1;
            Vector3 d = p1 - p0;
            for (int i = 0; i < dims; ++i)
            {
                if (Mathf.Abs(d[i]) < 1e-9f)
                {
                    if (p0[i] < min[i] || p0[i] > max[i])
                        return false;
                    continue;
                }
                float t0 = (min[i] - p0[i]) / d[i];
                float t1 = (max[i] - p0[i]) / d[i];
                if (t0 > t1)
                {
                    float t = t0; t0 = t1; t1 = t;
                }
                t_enter = Mathf.Max(t_enter, t0);
                t_exit = Mathf.Min(t_exit, t1);
                if (t_enter > t_exit)
                    return false;
            }
            isect = p0 + d * t_enter;
            return true;
        }
    }
}
