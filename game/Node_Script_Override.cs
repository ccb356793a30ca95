/*
 * Two nodes act on a resolved target. One takes a pooled copy of conf.script, prepares it for the
 * ability when ability_id is set, and hands it to the target unit's Override with the agent as
 * inflictor. The other ends the running override on the target's AI. Both fail only when no target
 * resolves.
 */
namespace game {
    public class Node_Script_Override : ScriptNode<Script_Override> {

        public uint ability_id;

        public Node_Script_Override() {
        }

        public override bhl.BHS execute(object agent) {
            var agent_go = agent as UnityEngine.GameObject;
            UnityEngine.GameObject target_go = TargetUtils.Resolve(conf.target, agent_go);
            if (target_go == null) {
                return bhl.BHS.FAILURE;
            }
            Unit unit = target_go.GetComponent<Unit>();

            var node_script = Script.PoolRequest(conf.script);

            // An ability_id of 0 means there is no ability, and the script is used as requested.
            if (ability_id != 0) {
                Abilities.PreprocessScript(node_script, ability_id);
            }

            // A forced update never applies to a target of type fix.
            unit.Override(node_script, conf.force_update == 1U && conf.target.type != EnumTargetType.SELF, null, agent_go);
            return bhl.BHS.SUCCESS;
        }
    }

    /// <summary>
    /// Ends the active override on the resolved unit's AI.
    /// </summary>
    public class Node_Script_OverrideFinish : ScriptNode<Script_OverrideFinish> {

        public Node_Script_OverrideFinish() {
        }

        public override bhl.BHS execute(object agent) {
            var agent_go = agent as UnityEngine.GameObject;
            var unit_go = TargetUtils.Resolve(conf.target, agent_go);
            if (unit_go == null)
                return bhl.BHS.FAILURE;
            var ai = unit_go.GetComponent<AI>();
            ai.OverrideFinish();
            return bhl.BHS.SUCCESS;
        }
    }
}
