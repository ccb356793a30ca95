/*
 * Starts a nav path from the agent toward the screen-boundary point nearest a configured position,
 * offset by conf.screen_offset.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_UnitFindAvoidPointNavPath : ScriptNode<Script_UnitFindAvoidPointNavPath>
    {
        public override BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();
            Vector3 pos = u.transform.position;

            Vector3 target = Vector3.zero;
            if (conf.pos.type != EnumPositionType.NONE)
            {
                if (!PosUtils.TryApply(conf.pos, u.transform, ref target))
                {
                    return BHS.FAILURE;
                }
            }
            else
            {
                return BHS.FAILURE;
            }

            var screen_point = Vector3.zero;
            // When no boundary point is found, the nav path is left unchanged but the node still
            // succeeds. Only a missing or unresolvable position fails.
            bool component_result = PosUtils.NearestScreenBoundaryPos(target, conf.screen_offset, false, ref screen_point);

            if (component_result)
            {
                u.nav_path.Set(u.seeker.StartPath(pos, screen_point));
            }
            return BHS.SUCCESS;
        }
    }
}
