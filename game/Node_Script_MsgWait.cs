/*
 * Waits for a message of the configured kind, staying RUNNING until one arrives or the ttl runs
 * out. When one arrives, it stores the payload and sender as the peek node does, and can discard
 * the other queued messages of that kind.
 */
namespace game {
    using UnityEngine;

    public class Node_Script_MsgWait : ScriptNode<Script_MsgWait> {
        /// <summary>
        /// Remaining wait time in seconds, reset from conf.ttl at each init; a value of -1 means
        /// there is no time limit.
        /// </summary>
        float ttl;
        
        public override void init(object agent) {
            ttl = conf.ttl;
        }
        
        public override bhl.BHS execute(object agent) {            
            Unit unit = agent.AsComponent<Unit>();
            Message msg;
            if (Message.Peek(conf.msg, unit, out msg)) {
                if (!GameExtensions.IsEmpty(conf.var_payload)) {
                    unit.memory.Set(conf.var_payload, msg.payload);
                }
                if (!GameExtensions.IsEmpty(conf.var_sender)) {
                    unit.memory.Set(conf.var_sender, msg.sender.GetInstanceID());
                }
                unit.messages.Shift();
                // Only the exact value 1 discards the rest.
                if (conf.discard_rest == 1) {
                    Message.DiscardAll(conf.msg, unit);
                }
                return bhl.BHS.SUCCESS;
            }
            if (ttl != -1) {
                // Example: with a ttl of 0.5 at 60 frames per second and no message, the node
                // fails on about the 30th tick.
                ttl -= Time.deltaTime;
                if (ttl <= 0) {
                    return bhl.BHS.FAILURE;
                }
            }
            return bhl.BHS.RUNNING;
        }
        
        public override string inspect(object agent) {
            return "(" + conf.msg + " " + ttl + ")";
        }
    }
}
