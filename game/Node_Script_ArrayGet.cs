/*
 * Copies one element of an array held in the agent's Memory into another memory variable, and
 * fails when the index is past the end.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_ArrayGet : ScriptNode<Script_ArrayGet>
    {
        public Node_Script_ArrayGet() {}
        public override BHS execute(object agent)
        {
            var mem = agent.AsComponent<Memory>();
            var _arr = mem.Get(conf.arr).a;
            Error.Verify(_arr != null);
            // Example: a three-element array with idx 3 fails here, because valid indices are 0 to
            // 2.
            if (_arr.Count <= conf.idx)
            {
                return BHS.FAILURE;
            }
            mem.Set(conf.var, _arr[conf.idx]);
            return BHS.SUCCESS;
        }
    }
} // namespace
