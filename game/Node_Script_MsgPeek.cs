/*
 * Checks once, without waiting, for a message of the configured kind on the agent's unit. On a hit
 * it copies the payload and sender into memory and shifts the unit's messages; otherwise it fails
 * at once.
 */
namespace game {
    using UnityEngine;

    public class Node_Script_MsgPeek : ScriptNode<Script_MsgPeek> {
        
        public override bhl.BHS execute(object agent) {
            Unit unit = agent.AsComponent<Unit>();
            Message msg;
            if (Message.Peek(conf.msg, unit, out msg)) {
                // An empty variable name skips that copy, and the sender is stored as its instance
                // ID.
                if (!GameExtensions.IsEmpty(conf.var_payload)) {
                    unit.memory.Set(conf.var_payload, msg.payload);
                }
                if (!GameExtensions.IsEmpty(conf.var_sender)) {
                    unit.memory.Set(conf.var_sender, msg.sender.GetInstanceID());
                }
                unit.messages.Shift();
                return bhl.BHS.SUCCESS;
            }
            return bhl.BHS.FAILURE;
        }
        
        public override string inspect(object agent) {
            return "(" + conf.msg + ")";
        }
    }
}
