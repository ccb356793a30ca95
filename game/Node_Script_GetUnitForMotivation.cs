/*
 * Walks the agent's matched units in list order, drops dead or unresponsive ones and those out of
 * range, and writes the first survivor's instance id to Memory under conf.var. The pick follows
 * the matcher's order, not distance.
 */
namespace game {
    /// <summary>
    /// Stores the first matched unit that is alive and responsive within the radius. The variable
    /// is unset when none is found.
    /// </summary>
    public class Node_Script_GetUnitForMotivation : ScriptNode<Script_GetUnitForMotivation> {

        public Node_Script_GetUnitForMotivation() {
        }

        public override bhl.BHS execute(object agent) {
            var memory = agent.AsComponent<Memory>();
            var agent_comp = agent.AsComponent<Unit>();

            Unit found = null;
            var targets = agent_comp.GetUnitsByMatcher(conf.matcher);
            for (int i=0; i < targets.Count; ++i) {
                Unit target_comp = targets[i];
                if (target_comp.ai.state == EnumScriptState.DEAD || target_comp.flags.is_responsive.No())
                    continue;

                // A radius of 0 or less disables the range test, which is measured from the
                // agent's own position.
                if (conf.radius > 0 && !Combat.IsAttackDistanceOk(agent_comp.transform.position,conf.radius,0,target_comp.combat)) {
                    continue;
                }

                found = target_comp;
                break;
            }

            if (found) {
                memory.Set(conf.var, (DynVal)found.GetInstanceID());
                return bhl.BHS.SUCCESS;
            }

            memory.Unset(conf.var);
            return bhl.BHS.FAILURE;
        }
    }
}
