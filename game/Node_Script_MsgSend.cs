/*
 * Sends a message of the configured kind from the agent's unit to the resolved target's Unit, and
 * fails when the target does not resolve.
 */
namespace game {
    using UnityEngine;

    public class Node_Script_MsgSend : ScriptNode<Script_MsgSend> {
        
        public override bhl.BHS execute(object agent) {
            Unit unit = agent.AsComponent<Unit>();
            GameObject target = TargetUtils.Resolve(conf.target, unit.gameObject);
            if (target == null) {
                return bhl.BHS.FAILURE;
            }
            // Unlike the broadcast node, this call passes no ttl.
            Message msg = Message.Make(unit, conf.msg, conf.var_payload);
            Message.Send(msg, target.GetComponent<Unit>());
            return bhl.BHS.SUCCESS;
        }

        public override string inspect(object agent) {
            return "(" + conf.msg + ")";
        }
    }
}
