using System.Collections.Generic;
using UnityEngine;

namespace game
{
    /// <summary>
    /// The camera's path through a level: a polyline through its child points (in child order) or,
    /// without children, through `points` given in local space. Positions on it are addressed by
    /// the share of its length, 0 at the first point and 1 at the last.
    /// </summary>
    public class CamPath : MonoBehaviour
    {
        public Vector3[] points = new Vector3[0];

        List<Vector3> cache = new List<Vector3>();

        List<Vector3> WorldPoints()
        {
            cache.Clear();
            Transform t = transform;
            if (t.childCount > 0)
            {
                for (int i = 0; i < t.childCount; ++i)
                    cache.Add(t.GetChild(i).position);
            }
            else
            {
                for (int i = 0; i < points.Length; ++i)
                    cache.Add(t.TransformPoint(points[i]));
            }
            return cache;
        }

        public float path_length
        {
            get {
                var pts = WorldPoints();
                float len = 0f;
                for (int i = 1; i < pts.Count; ++i)
                    len += (pts[i] - pts[i - 1]).magnitude;
                return len;
            }
        }

        public Vector3 GetPathPosition(float percent)
        {
            var pts = WorldPoints();
            if (pts.Count == 0)
                return transform.position;
            float total = 0f;
            for (int i = 1; i < pts.Count; ++i)
                total += (pts[i] - pts[i - 1]).magnitude;
            float rest = Mathf.Clamp01(percent) * total;
            for (int i = 1; i < pts.Count; ++i)
            {
                float seg = (pts[i] - pts[i - 1]).magnitude;
                if (rest <= seg && seg > 0f)
                    return Vector3.Lerp(pts[i - 1], pts[i], rest / seg);
                rest -= seg;
            }
            return pts[pts.Count - 1];
        }

        /// <summary>
        /// The share of the path at the point nearest to pos (NaN for a path of zero length).
        /// </summary>
        public float GetNearestPoint(Vector3 pos)
        {
            return Nearest(WorldPoints(), pos, p => p);
        }

        /// <summary>
        /// Same as GetNearestPoint, measured on the screen through the camera.
        /// </summary>
        public float GetNearestScreenPoint(Camera cam, Vector3 spos)
        {
            spos.z = 0f;
            return Nearest(WorldPoints(), spos, p => { var s = cam.WorldToScreenPoint(p); s.z = 0f; return s; });
        }

        static float Nearest(List<Vector3> pts, Vector3 pos, System.Func<Vector3, Vector3> project)
        {
            float total = 0f;
            for (int i = 1; i < pts.Count; ++i)
                total += (pts[i] - pts[i - 1]).magnitude;
            if (total <= 0f)
                return float.NaN;

            float best_dist = float.PositiveInfinity;
            float best_at = 0f;
            float walked = 0f;
            for (int i = 1; i < pts.Count; ++i)
            {
                Vector3 a = project(pts[i - 1]);
                Vector3 b = project(pts[i]);
                Vector3 ab = b - a;
                float t = ab.sqrMagnitude > 0f ? Mathf.Clamp01(Vector3.Dot(pos - a, ab) / ab.sqrMagnitude) : 0f;
                float d = (a + ab * t - pos).sqrMagnitude;
                float seg = (pts[i] - pts[i - 1]).magnitude;
                if (d < best_dist)
                {
                    best_dist = d;
                    best_at = walked + seg * t;
                }
                walked += seg;
            }
            return best_at / total;
        }
    }
}
