using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// The agent takes the hero's current target as its own; fails while the hero has none.
    /// </summary>
    public class Node_Script_CopyPlayerTarget : ScriptNode<Script_CopyPlayerTarget>
    {
        public override BHS execute(object agent)
        {
            Unit u = agent.AsComponent<Unit>();
            Unit target = G.self.player.combat.target;
            if (target == null)
                return BHS.FAILURE;
            if (u.combat.target == target)
                return BHS.SUCCESS;
            u.combat.target = target;
            // The move position is cleared so the unit goes after the new target.
            u.UnsetGoPos();
            return BHS.SUCCESS;
        }
    }
}
