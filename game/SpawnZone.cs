using Pathfinding;
using UnityEngine;

namespace game
{
    /// <summary>
    /// An area of a level where units appear: a polygon through its child points (on the ground
    /// plane) or, without children, a box of `size` around the object.
    /// </summary>
    public class SpawnZone : MonoBehaviour
    {
        public Vector3 size = new Vector3(4f, 1f, 4f);

        /// <summary>
        /// The polygon (null for a box zone) and the bounds enclosing the zone.
        /// </summary>
        public GraphUpdateShape GetShapeAndBounds(out Bounds bounds)
        {
            Transform t = transform;
            if (t.childCount < 3)
            {
                bounds = new Bounds(t.position, size);
                return null;
            }
            var shape = new GraphUpdateShape();
            shape.points = new Vector3[t.childCount];
            bounds = new Bounds(t.GetChild(0).position, Vector3.zero);
            for (int i = 0; i < t.childCount; ++i)
            {
                shape.points[i] = t.GetChild(i).position;
                bounds.Encapsulate(shape.points[i]);
            }
            // Tall enough to hold nodes at any height.
            bounds.size = new Vector3(bounds.size.x, 200f, bounds.size.z);
            return shape;
        }
    }
}
