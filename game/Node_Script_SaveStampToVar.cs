/*
 * Stores the game time stamp plus conf.offset, converted by ToTimeVector, in the agent's output
 * variable.
 */
namespace game {
    using UnityEngine;
    
    public class Node_Script_SaveStampToVar : ScriptNode<Script_SaveStampToVar> {
        public override bhl.BHS execute(object agent) {
            var posix_time = (G.time_stamp + conf.offset).ToTimeVector();
            agent.AsComponent<Memory>().Set(conf.out_var, posix_time);
            return bhl.BHS.SUCCESS;
        }
    }
}
