/*
 * Component holding the shape of a sector (angle, radius, weight and color) on its own GameObject.
 * Create places a new object at the given pose with a translucent red color, and Remove destroys
 * the whole object.
 */
using UnityEngine;

namespace game
{
    public class SectorVisual : MonoBehaviour
    {
        public float angle;
        public float radius;
        public float weight;
        public Color color;

        public static void Show(Vector3 pos, Quaternion rot, float angle, float radius, float weight, float ttl = 2)
        {
        }
        public static SectorVisual Create(Vector3 pos, Quaternion rot, float angle, float radius, float weight)
        {
            var go = new GameObject("sector_vis");
            go.transform.position = pos;
            go.transform.rotation = rot;
            var sv = go.AddComponentOnce<SectorVisual>();
            sv.angle = angle;
            sv.radius = radius;
            sv.weight = weight;
            sv.color = new Color(1, 0, 0, 0.3f);
            return sv;
        }
        public static void Remove(SectorVisual sv)
        {
            // Destroys the GameObject, not just the component.
            Destroy(sv.gameObject);
        }
    }
}
