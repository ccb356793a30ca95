/*
 * Scans the agent's matched units in list order, skips those in the player's party and those out
 * of range, and checks each one's BaseAI for the script. The id of the first match, or 0, goes
 * into the agent's memory under conf.var.
 */
namespace game {
    /// <summary>
    /// Stores the instance id of the first non-player unit within the radius whose running state
    /// for script_id matches script_must_be_running. It writes 0 when no unit matches.
    /// </summary>
    public class Node_Script_GetAliveUnitByScript : ScriptNode<Script_GetAliveUnitByScript> {

        public Node_Script_GetAliveUnitByScript() {
        }

        public override bhl.BHS execute(object agent) {
            var agent_comp = agent.AsComponent<Unit>();

            Unit found = null;
            var targets = agent_comp.GetUnitsByMatcher(conf.matcher);
            for (int i=0; i < targets.Count; ++i) {
                Unit target_comp = targets[i];
                if (target_comp.party == EnumParty.PLAYER)
                    continue;

                // A radius of 0 or less turns the distance check off.
                if (conf.radius > 0 && !Combat.IsAttackDistanceOk(agent_comp.transform.position,conf.radius,0,target_comp.combat)) {
                    continue;
                }

                BaseAI ai = target_comp.GetComponent<BaseAI>();
                // With script_must_be_running set to 1, a unit qualifies only while the script
                // runs. Any other value asks for units where it is not running.
                if (ai.IsRunning(conf.script_id) != (conf.script_must_be_running == 1U)) {
                    continue;
                }

                found = target_comp;
                break;
            }

            if (found) {
                agent_comp.memory.Set(conf.var, (DynVal)found.GetInstanceID());
                return bhl.BHS.SUCCESS;
            }

            agent_comp.memory.Set(conf.var, (DynVal)0);
            return bhl.BHS.FAILURE;
        }
    }
}
