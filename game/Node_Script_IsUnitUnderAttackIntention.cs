using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Succeeds while the agent stands in an attack an enemy has announced (an attack intention's circle or
    /// sector).
    /// </summary>
    public class Node_Script_IsUnitUnderAttackIntention : ScriptNode<Script_IsUnitUnderAttackIntention>
    {
        public override BHS execute(object agent)
        {
            Unit u = agent.AsComponent<Unit>();
            return G.self.attacks_intentions.IsUnitUnderAttack(u) ? BHS.SUCCESS : BHS.FAILURE;
        }
    }
}
