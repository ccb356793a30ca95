using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Stores in conf.var the agent's position when it is in view, else the point where the line from it
    /// to the screen centre enters the view, moved conf.bound_offset further in; fails when the line
    /// misses the view.
    /// </summary>
    public class Node_Script_GetNearestPosInView : ScriptNode<Script_GetNearestPosInView>
    {
        public override BHS execute(object agent)
        {
            WorldCamera wcam = G.self.wcamera;
            Vector3 pos = agent.AsComponent<Transform>().position;
            if (!wcam.IsInBounds(pos))
            {
                Vector3 center = wcam.GetCenter();
                Vector3 edge = Vector3.zero;
                if (!wcam.LinecastBounds(pos, center, ref edge))
                    return BHS.FAILURE;
                pos = edge + (center - edge).normalized * conf.bound_offset;
            }
            agent.AsComponent<Memory>().Set(conf.var, pos);
            return BHS.SUCCESS;
        }
    }
}
