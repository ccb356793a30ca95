using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Succeeds when the limit counter conf.limit for conf.arg has reached its max (within its ttl).
    /// </summary>
    public class Node_Script_LimitIsReached : ScriptNode<Script_LimitIsReached>
    {
        public override BHS execute(object agent)
        {
            return Limits.Reached(conf.limit.AsId(conf.arg)) ? BHS.SUCCESS : BHS.FAILURE;
        }
    }
}
