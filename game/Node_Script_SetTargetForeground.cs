/*
 * Sets the agent's combat target_is_foreground flag to true, which is the flag the
 * TargetIsForeground condition node reads.
 */
namespace game {
    public class Node_Script_SetTargetForeground : ScriptNode<Script_SetTargetForeground> {
        public override bhl.BHS execute(object agent) {
            CombatUnit combat = agent.AsComponent<CombatUnit>();
            combat.target_is_foreground = true;
            return bhl.BHS.SUCCESS;
        }
    }
}
