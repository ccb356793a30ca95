using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Leaves battle mode (the idle music comes back); nothing changes when already idle.
    /// </summary>
    public class Node_Script_StartIdleMode : ScriptNode<Script_StartIdleMode>
    {
        public override BHS execute(object agent)
        {
            G.self.StartIdleMode();
            return BHS.SUCCESS;
        }
    }
}
