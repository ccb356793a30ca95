/*
 * Clears the player's combat target when it is the agent Unit, leaves any other target alone, and
 * always returns SUCCESS.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_PlayerClearMeAsTarget : ScriptNode<Script_PlayerClearMeAsTarget>
    {
        public Node_Script_PlayerClearMeAsTarget() {}
        public override BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();
            if (G.self.player.combat.target == u)
            {
                G.self.player.combat.target = null;
            }
            return BHS.SUCCESS;
        }
    }
} // namespace
