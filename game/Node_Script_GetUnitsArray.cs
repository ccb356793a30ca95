/*
 * Writes the instance IDs of all units the matcher returns into a memory list under conf.var,
 * reusing and clearing any existing list. The node fails when the matcher returns no units.
 */
using System.Collections.Generic;

namespace game {
    public class Node_Script_GetUnitsArray : ScriptNode<Script_GetUnitsArray> {

        public Node_Script_GetUnitsArray() {
        }

        public override bhl.BHS execute(object agent) {
            var agent_comp = agent.AsComponent<Unit>();

            var memory = agent.AsComponent<Memory>();
            var objects = (List<DynVal>)memory.GetOr(conf.var, default(DynVal));
            if (objects == null) {
                objects = new List<DynVal>();
                memory.Set(conf.var, objects);
            }

            objects.Clear();

            var targets = agent_comp.GetUnitsByMatcher(conf.matcher);
            for (int i=0; i < targets.Count; ++i) {
                Unit target_comp = targets[i];
                objects.Add(target_comp.GetInstanceID());
            }

            // The list was already cleared and stored, so on failure memory holds an empty list
            // rather than stale IDs.
            if(targets.Count <= 0) return bhl.BHS.FAILURE;

            return bhl.BHS.SUCCESS;
        }
    }
}
