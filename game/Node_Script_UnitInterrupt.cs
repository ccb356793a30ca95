/*
 * Calls Interrupt on the agent's own Unit and returns Success at once. It never fails and keeps no
 * state.
 */
namespace game {
    public class Node_Script_UnitInterrupt : ScriptNode<Script_UnitInterrupt> {

        public Node_Script_UnitInterrupt() {
        }

        public override bhl.BHS execute(object agent) {
            var unit = agent.AsComponent<Unit>();
            unit.Interrupt();
            return bhl.BHS.SUCCESS;
        }
    }
}
