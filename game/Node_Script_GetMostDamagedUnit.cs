/*
 * Picks the matched unit, at least partly in camera view, with the lowest HP percentage and stores
 * its instance ID in memory under conf.var. When there is none, the variable is unset and the node
 * fails.
 */
namespace game {
    public class Node_Script_GetMostDamagedUnit : ScriptNode<Script_GetMostDamagedUnit> {
        
        public Node_Script_GetMostDamagedUnit() {
        }

        public override bhl.BHS execute(object agent) {
            var wcamera = G.self.wcamera;
            Unit agent_comp = agent.AsComponent<Unit>();

            Unit found = null;
            var targets = agent_comp.GetUnitsByMatcher(conf.matcher);
            for (int i=0; i < targets.Count; ++i) {
                Unit target = targets[i];
                
                if (!wcamera.IsPartiallyInBounds(target))
                    continue;
            
                // Starting the bar at 100 means a unit at 100 percent is never picked; with a
                // strict comparison, a tie keeps the earlier unit.
                float min_hp = found != null ? found.combat.HP_PERCENT : 100f;
                if ((float)target.combat.HP_PERCENT < min_hp) {
                   found = target;
                }

            }

            if (found) {
                agent_comp.memory.Set(conf.var, (DynVal)found.GetInstanceID());
                return bhl.BHS.SUCCESS;
            }

            agent_comp.memory.Unset(conf.var);
            return bhl.BHS.FAILURE;
        }
    }
}
