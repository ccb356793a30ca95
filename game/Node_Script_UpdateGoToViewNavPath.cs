/*
 * Running node that walks a mobile, screen-checked agent toward the camera centre until it is
 * fully or partially in view, as conf.fully_in_bounds selects. It sets the same two GOTO_NONSPAWN
 * nav tags in init and clears them in deinit.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_UpdateGoToViewNavPath : ScriptNode<Script_UpdateGoToViewNavPath>
    {
        float last_request_time;

        public override void init(object agent)
        {
            last_request_time = 0;
            var unit = agent.AsComponent<Unit>();
            unit.SetNavTag(EnumNavTag.GOTO_NONSPAWN_FLY, true);
            unit.SetNavTag(EnumNavTag.GOTO_NONSPAWN_BLOCK, true);
        }

        public override void deinit(object agent)
        {
            var unit = agent.AsComponent<Unit>();
            unit.SetNavTag(EnumNavTag.GOTO_NONSPAWN_BLOCK, false);
            unit.SetNavTag(EnumNavTag.GOTO_NONSPAWN_FLY, false);
        }

        public override BHS execute(object agent)
        {
            // Without a camera the node keeps running rather than finishing.
            if (G.self.wcamera == null)
            {
                return BHS.RUNNING;
            }

            // A busy camera counts as success and ends the walk.
            if (G.self.wcamera.Busy())
            {
                return BHS.SUCCESS;
            }

            var u = agent.AsComponent<Unit>();
            if (!u.combat.screen_check)
            {
                return BHS.SUCCESS;
            }

            if (!u.flags.is_mobile.Yes())
            {
                return BHS.SUCCESS;
            }

            // A fully_in_bounds value other than 0 or 1 matches neither test, so the unit keeps
            // walking.
            if ((conf.fully_in_bounds == 1 && G.self.wcamera.IsFullyInBounds(u)) ||
                (conf.fully_in_bounds == 0 && G.self.wcamera.IsPartiallyInBounds(u)))
            {
                return BHS.SUCCESS;
            }

            var pos = u.transform.position;
            var bpos = G.self.wcamera.GetCenter();

            var navUpdatePathDelta = 0.7f;
            // Requests are limited to one per 0.7 seconds and made only when the seeker is idle.
            // The last path point is then set to the camera centre.
            if (Time.time - last_request_time > navUpdatePathDelta)
            {
                if (u.seeker.IsDone())
                {
                    last_request_time = Time.time;
                    u.nav_path.Set(u.seeker.StartPath(pos, bpos));
                }
            }

            if (u.nav_path.IsReturned() && u.nav_path.Length > 0)
            {
                u.nav_path[u.nav_path.Length - 1] = bpos;
            }
            return BHS.RUNNING;
        }
    }
}
