/*
 * Condition that treats any unit other than the player, or the player when flagged force_is_bot,
 * as a bot.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_IsBot : ScriptNode<Script_IsBot>
    {
        public static bool IsBot(object agent)
        {
            return agent.AsComponent<Unit>() != G.self.player || G.self.player.force_is_bot == true;
        }

        public override BHS execute(object agent)
        {
            if (!IsBot(agent))
            {
                return BHS.FAILURE;
            }
            return BHS.SUCCESS;
        }
    }
}
