using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Plays one of the agent's actions whose id starts with conf.action, picked at random: its animation
    /// trigger is fired and recorded as the unit's current one, as PlayAnim does.
    /// </summary>
    public class Node_Script_UnitSelectRandAction : ScriptNode<Script_UnitSelectRandAction>
    {
        public override BHS execute(object agent)
        {
            Unit u = agent.AsComponent<Unit>();
            var actions = u.proto.actions;
            int n = 0;
            for (int i = 0; i < actions.Count; ++i)
            {
                if (actions[i].id.StartsWith(conf.action))
                    ++n;
            }
            if (n == 0)
                return BHS.FAILURE;
            int pick = Random.Range(0, n);
            for (int i = 0; i < actions.Count; ++i)
            {
                if (!actions[i].id.StartsWith(conf.action) || pick-- > 0)
                    continue;
                u.anim.SetTrigger(actions[i].trigger);
                u.ai.current_animation_trigger = actions[i].trigger;
                break;
            }
            return BHS.SUCCESS;
        }
    }
}
