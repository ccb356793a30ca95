using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// With val 1 every brain stops updating by itself (BaseAI.stop_update); val 0 lets them run again.
    /// </summary>
    public class Node_Script_StopAIUpdate : ScriptNode<Script_StopAIUpdate>
    {
        public override BHS execute(object agent)
        {
            BaseAI.stop_update = conf.val != 0;
            return BHS.SUCCESS;
        }
    }
}
