using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Runs until a hit lands on the target after init.
    /// </summary>
    public class Node_Script_WaitUnitHit : ScriptNode<Script_WaitUnitHit>
    {
        int hits;

        int Count(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            // A lost target gives back the count taken at init, so the node keeps running.
            return go == null ? hits : go.GetComponent<Unit>().hit_count;
        }

        public override void init(object agent)
        {
            hits = Count(agent);
        }

        public override BHS execute(object agent)
        {
            // Any change of the count, even a drop, ends the wait.
            return Count(agent) == hits ? BHS.RUNNING : BHS.SUCCESS;
        }
    }
}
