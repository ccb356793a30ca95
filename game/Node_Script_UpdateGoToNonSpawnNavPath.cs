/*
 * Running node that steers the agent toward a configured position, with path requests limited to
 * one per 0.7 seconds. init enables both GOTO_NONSPAWN nav tags and deinit clears them, so the
 * tags are set only while the node is active. It succeeds when the unit stands on a node tagged 1
 * that is on screen (or screen_check is off), or when it is within about 1.05 units of the target.
 */
using UnityEngine;
using bhl;
using Pathfinding;

namespace game
{
    public class Node_Script_UpdateGoToNonSpawnNavPath : ScriptNode<Script_UpdateGoToNonSpawnNavPath>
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
            unit.SetNavTag(EnumNavTag.GOTO_NONSPAWN_FLY, false);
            unit.SetNavTag(EnumNavTag.GOTO_NONSPAWN_BLOCK, false);
        }

        public override BHS execute(object agent)
        {
            var unit = agent.AsComponent<Unit>();

            // is already on special place?
            if (unit.HasNavTag(EnumNavTag.GOTO_NONSPAWN_FLY))
            {
                var node = unit.GetNavTile();
                // The nav tile's node can be null, so it is checked before its tag is read.
                if (node.node != null && node.node.Tag == 1)
                {
                    if (!unit.combat.screen_check || G.self.wcamera.IsInBounds(unit.controller.GetCenter()))
                    {
                        return BHS.SUCCESS;
                    }
                }
            }


            var pos = unit.transform.position;
            var target = Vector3.zero;

            PosUtils.Apply(conf.pos, unit.transform, ref target);

            // Something closer
            if ((target - pos).sqrMagnitude < 1.1f)
            {
                return BHS.SUCCESS;
            }

            var navUpdatePathDelta = 0.7f;
            if (Time.time - last_request_time > navUpdatePathDelta)
            {
                if (unit.seeker.IsDone())
                {
                    last_request_time = Time.time;
                    unit.nav_path.Set(unit.seeker.StartPath(pos, target));
                }
            }

            if (unit.nav_path.IsReturned() && unit.nav_path.Length > 0)
            {
                // Overwriting the last point makes the path end exactly at the configured
                // position.
                unit.nav_path[unit.nav_path.Length - 1] = target;
            }

            return BHS.RUNNING;
        }
    }
}
