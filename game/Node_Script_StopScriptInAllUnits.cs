/*
 * Walks every unit in G.self.units and removes the script with conf.id from each BaseAI that
 * reports it running. The node always succeeds.
 */
namespace game {
    public class Node_Script_StopScriptInAllUnits : ScriptNode<Script_StopScriptInAllUnits> {

        public Node_Script_StopScriptInAllUnits() {
        }

        public override bhl.BHS execute(object agent) {
            for (int i = 0; i < G.self.units.Count; ++i) {
                Unit target_comp = G.self.units[i];
                BaseAI ai = target_comp.GetComponent<BaseAI>();
                if (ai.IsRunning(conf.id)) {
                    ai.RemoveByID(conf.id);
                }
            }
            return bhl.BHS.SUCCESS;
        }
    }
}
