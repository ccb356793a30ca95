/*
 * Behaviour-tree condition that succeeds while the agent's CombatUnit has a nonzero
 * attacks_streak, and fails when the streak is zero.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_CheckAttackStreak : ScriptNode<Script_CheckAttackStreak>
    {
        public override BHS execute(object agent)
        {
            var cu = agent.AsComponent<CombatUnit>();
            if (cu.attacks_streak != 0)
            {
                return BHS.SUCCESS;
            }
            return BHS.FAILURE;
        }
    }
}
