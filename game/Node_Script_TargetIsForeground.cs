/*
 * Condition node that succeeds when the agent's combat target_is_foreground flag is set, as
 * SetTargetForeground sets it, and fails otherwise.
 */
namespace game {
    public class Node_Script_TargetIsForeground : ScriptNode<Script_TargetIsForeground> { 
        public override bhl.BHS execute(object agent) {
            CombatUnit combat = agent.AsComponent<CombatUnit>();
            return (combat.target_is_foreground ? bhl.BHS.SUCCESS : bhl.BHS.FAILURE);
        }
    }
}
