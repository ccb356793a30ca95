using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Puts the hero to sleep: abilities and brain stopped, hidden and out of combat until woken.
    /// </summary>
    public class Node_Script_SleepPlayer : ScriptNode<Script_SleepPlayer>
    {
        public override BHS execute(object agent)
        {
            G.self.player.Sleep();
            return BHS.SUCCESS;
        }
    }
}
