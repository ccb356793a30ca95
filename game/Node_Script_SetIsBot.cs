using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Makes the hero count as a bot for the IsBot checks (val 1), or not (val 0).
    /// </summary>
    public class Node_Script_SetIsBot : ScriptNode<Script_SetIsBot>
    {
        public override BHS execute(object agent)
        {
            G.self.player.force_is_bot = conf.val != 0;
            return BHS.SUCCESS;
        }
    }
}
