/*
 * Running node that keeps a mobile agent's nav path aimed at its combat target, using the target
 * position from RequestTargetInfo. Immobile agents succeed at once, and a nonzero info error
 * fails.
 */
using UnityEngine;
using bhl;
using Pathfinding;

namespace game
{
    public class Node_Script_UnitUpdateAttackNavPath : ScriptNode<Script_UnitUpdateAttackNavPath>
    {
        float last_request_time;

        public override void init(object agent)
        {
            last_request_time = 0;
        }

        public override BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();
            if (!u.flags.is_mobile.Yes())
            {
                return BHS.SUCCESS;
            }

            var info = u.combat.RequestTargetInfo();
            if (info.err != 0)
            {
                return BHS.FAILURE;
            }

            var final_pos = info.target_pos2D.FromXY();
            var navUpdatePathDelta = 0.8f;
            // Path requests are limited to one per 0.8 seconds, and only when the seeker has
            // finished its previous search.
            if (Time.time - last_request_time > navUpdatePathDelta)
            {
                if (u.seeker.IsDone())
                {
                    last_request_time = Time.time;
                    u.nav_path.Set(u.seeker.StartPath(u.transform.position, final_pos));
                }
            }

            if (u.nav_path.IsReturned() && u.nav_path.Length > 0)
            {
                // The returned path's last point is replaced with the current target position on
                // every tick, so the path end tracks the target between requests.
                u.nav_path[u.nav_path.Length - 1] = final_pos;
            }

            return BHS.RUNNING;
        }

        public override string inspect(object agent)
        {
            var u = agent.AsComponent<Unit>();
            var info = u.combat.RequestTargetInfo();

            return "(resp:" + info.err + ")";
        }
    }
}
