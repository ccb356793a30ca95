using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Switches the location's music back to its idle tune, whatever mode the level is in.
    /// </summary>
    public class Node_Script_PlayIdleMusic : ScriptNode<Script_PlayIdleMusic>
    {
        public override BHS execute(object agent)
        {
            G.self.ForceIdleMusic();
            return BHS.SUCCESS;
        }
    }
}
