/*
 * Walks the global unit list in order, skipping the agent by comparing transforms, and takes the
 * first unit whose AI state is RUNE_STONE_SPENT. Its instance id is written to Memory, or the
 * variable is unset when none is found.
 */
namespace game {
    /// <summary>
    /// Finds any unit other than the agent whose script state is rune_stone_spent and stores its
    /// id.
    /// </summary>
    public class Node_Script_GetRuneStoneReadyForCharging : ScriptNode<Script_GetRuneStoneReadyForCharging> {

        public Node_Script_GetRuneStoneReadyForCharging() {
        }

        public override bhl.BHS execute(object agent) {
            var agent_transform = agent.AsComponent<UnityEngine.Transform>();
            var memory = agent.AsComponent<Memory>();

            Unit found = null;
            for (int i=0; i < G.self.units.Count; ++i) {
                Unit target_comp = G.self.units[i];

                if (target_comp.transform == agent_transform)
                    continue;

                // Charging sets the state to RUNE_STONE_CHARGED, so a charged stone is not found
                // by later searches.
                if (target_comp.ai.state == EnumScriptState.RUNE_STONE_SPENT) {
                    found = target_comp;
                    break;
                }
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
