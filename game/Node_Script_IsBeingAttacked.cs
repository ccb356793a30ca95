/*
 * Holds two attack-reaction nodes. One is a condition that succeeds when the agent was hit within
 * the last frame by a targetable unit, optionally only by its current target. The other stays
 * running until a new hit is recorded.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_IsBeingAttacked : ScriptNode<Script_IsBeingAttacked>
    {
        public override BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();
            var ptr = u.combat.last_hitter.ptr;
            if (ptr == null)
            {
                return BHS.FAILURE;
            }

            // A hit recorded in this frame or the previous one counts; anything older fails.
            if (Time.frameCount - u.combat.last_hit_frame > 1)
            {
                return BHS.FAILURE;
            }

            var hitter = ptr.GetComponent<Unit>();
            if (hitter == null)
            {
                return BHS.FAILURE;
            }

            if (!hitter.can_be_target)
            {
                return BHS.FAILURE;
            }

            // With by_my_target set to 1, hits from anyone other than the current combat target
            // are ignored.
            if (conf.by_my_target == 1 && hitter != u.combat.target)
            {
                return BHS.FAILURE;
            }

            return BHS.SUCCESS;
        }
    }
    
    public class Node_Script_WaitBeingAttacked : ScriptNode<Script_WaitBeingAttacked>
    {
        /// <summary>
        /// The hit frame captured in init; execute compares against it so that only hits after the
        /// node started end the wait.
        /// </summary>
        private int hit_frame;

        public override void init(object agent)
        {
            var u = agent.AsComponent<Unit>();
            hit_frame = u.combat.last_hit_frame;
        }

        public override BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();
            if (u.combat.last_hit_frame == hit_frame)
            {
                return BHS.RUNNING;
            }

            return BHS.SUCCESS;
        }
    }
}
