using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Stores how many boosters of type_id the target has stacked; fails when it drinks none.
    /// </summary>
    public class Node_Script_GetBoosterStack : ScriptNode<Script_GetBoosterStack>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            if (go == null)
                return BHS.FAILURE;
            uint stack;
            bool found = go.AsComponent<Unit>().boosters.GetStack(conf.type_id, out stack);
            agent.AsComponent<Memory>().Set(conf.stack, stack);
            return found ? BHS.SUCCESS : BHS.FAILURE;
        }
    }
}
