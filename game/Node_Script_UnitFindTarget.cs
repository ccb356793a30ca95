/*
 * Chooses a combat target for the agent. It uses the melee, ranged and magic priorities when
 * find_use_priority is positive, and the plain search otherwise. With find_other set, the current
 * target is passed to either search.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_UnitFindTarget : ScriptNode<Script_UnitFindTarget>
    {
        public override BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();
            Unit target;

            if (conf.find_use_priority > 0)
            {
                if (conf.find_other == 0)
                {
                    target = u.combat.FindPriorityTarget(conf.priority_attack_melee, conf.priority_attack_ranged, conf.priority_attack_magic, null);
                }
                else
                {
                    target = u.combat.FindPriorityTarget(conf.priority_attack_melee, conf.priority_attack_ranged, conf.priority_attack_magic, u.combat.target);
                }
            }
            else
            {
                if (conf.find_other == 0)
                {
                    target = u.combat.FindTarget(null);
                }
                else
                {
                    target = u.combat.FindTarget(u.combat.target);
                }
            }

            if (target == null)
            {
                return BHS.FAILURE;
            }

            // With screen_check on, both the agent and the new target must be at least partly on
            // screen; otherwise the current target is kept and the node fails.
            if (u.combat.screen_check)
            {
                if (!G.self.wcamera.IsPartiallyInBounds(u) || !G.self.wcamera.IsPartiallyInBounds(target))
                {
                    return BHS.FAILURE;
                }
            }
            
            u.combat.target = target;
            u.UnsetGoPos();
            return BHS.SUCCESS;
        }
    }
}
