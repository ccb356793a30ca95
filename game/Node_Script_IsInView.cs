/*
 * Condition that projects the resolved target unit's bounds to a screen rect and scales its size
 * by conf.size_coeff. It then tests partial containment in the camera view when conf.partially is
 * 1, and full containment otherwise.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_IsInView : ScriptNode<Script_IsInView>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            var t = go.AsComponent<Unit>();
            var rect = G.self.wcamera.GetScreenRect(t.GetBounds());
            bool in_bounds = conf.partially == 1
                ? G.self.wcamera.IsPartiallyInBounds(rect.center, rect.size * conf.size_coeff)
                : G.self.wcamera.IsFullyInBounds(rect.center, rect.size * conf.size_coeff);

            if (!in_bounds)
            {
                return BHS.FAILURE;
            }
            return BHS.SUCCESS;
        }
    }
}
