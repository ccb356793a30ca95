// Stands in for the A* Pathfinding Project's GraphUpdateScene component: an area of the level (its
// points, or its collider) that changes the walkability or penalty of the graph nodes under it
// when applied; InvertSettings makes the next Apply undo the change.
using UnityEngine;

namespace Pathfinding
{
    public class GraphUpdateScene : MonoBehaviour
    {
        public Vector3[] points = new Vector3[0];
        public bool modifyWalkability;
        public bool setWalkability;
        public int penaltyDelta;

        public void InvertSettings()
        {
            setWalkability = !setWalkability;
            penaltyDelta = -penaltyDelta;
        }

        public void Apply()
        {
            if (AstarPath.active == null)
                return;
            var guo = new GraphUpdateObject();
            guo.updatePhysics = false;
            guo.modifyWalkability = modifyWalkability;
            guo.setWalkability = setWalkability;
            guo.addPenalty = penaltyDelta;
            if (points.Length > 0)
            {
                var b = new Bounds(transform.TransformPoint(points[0]), Vector3.zero);
                for (int i = 1; i < points.Length; ++i)
                    b.Encapsulate(transform.TransformPoint(points[i]));
                b.size = new Vector3(b.size.x, 200f, b.size.z);
                guo.bounds = b;
            }
            else if (GetComponent<Collider>() != null)
                guo.bounds = GetComponent<Collider>().bounds;
            else
                return;
            AstarPath.active.UpdateGraphs(guo);
        }
    }
}
