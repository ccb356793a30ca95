/*
 * Fills a list variable in the agent's Memory from the node's configuration and always succeeds.
 * When the variable yields no list, an empty one is created and stored first.
 */
using UnityEngine;
using System.Collections.Generic;
using bhl;

namespace game
{
    public class Node_Script_ArraySet : ScriptNode<Script_ArraySet>
    {
        public Node_Script_ArraySet() {}
        public override BHS execute(object agent)
        {
            var mem = agent.AsComponent<Memory>();
            var arr = (List<DynVal>)mem.GetOr(conf.arr, new DynVal());
            if (arr == null)
            {
                arr = new List<DynVal>();
                mem.Set(conf.arr, arr);
            }
            // conf.vals wins over conf.strs. The list is cleared and refilled only from the first
            // non-empty source, so with both empty it keeps its old contents.
            if (conf.vals.Count > 0)
            {
                arr.Clear();
                for (var i = 0; i < conf.vals.Count; i++)
                {
                    arr.Add(conf.vals[i] );
                }
            }
            else if (conf.strs.Count > 0)
            {
                arr.Clear();
                for (var i = 0; i < conf.strs.Count; i++)
                {
                    arr.Add(conf.strs[i] );
                }
            }
            return BHS.SUCCESS;
        }
    }
} // namespace
