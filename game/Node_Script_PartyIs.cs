/*
 * Succeeds when the agent unit's party equals the configured party and fails otherwise, as a
 * one-tick condition check.
 */
using bhl;


namespace game {
    public class Node_Script_PartyIs : ScriptNode<Script_PartyIs> {
        public Node_Script_PartyIs() {
        }
        
        public override BHS execute(object agent) {
            Unit ch = agent.AsComponent<Unit>();
            if (ch.party == conf.party) {
                return BHS.SUCCESS;
            }
            return BHS.FAILURE;
        }
    }
}
