/*
 * Broadcasts a message of the configured kind from the agent's unit, with the payload variable and
 * ttl, and always succeeds.
 */
namespace game {
    using UnityEngine;

    public class Node_Script_MsgBroadcast : ScriptNode<Script_MsgBroadcast> {
        
        public override bhl.BHS execute(object agent) {
            Unit unit = agent.AsComponent<Unit>();
            Message msg = Message.Make(unit, conf.msg, conf.var_payload, conf.ttl);
            Message.Broadcast(msg);
            return bhl.BHS.SUCCESS;
        }


        /// <summary>
        /// Inspection label that shows the message kind.
        /// </summary>
        public override string inspect(object agent) {
            return "(" + conf.msg + ")";
        }
    }
}
