using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Adds conf.val (it may be negative) to the limit counter conf.limit for conf.arg, kept between 0
    /// and the limit's max.
    /// </summary>
    public class Node_Script_LimitAdd : ScriptNode<Script_LimitAdd>
    {
        public override BHS execute(object agent)
        {
            Limits.Add(conf.limit.AsId(conf.arg), conf.val);
            return BHS.SUCCESS;
        }
    }
}
