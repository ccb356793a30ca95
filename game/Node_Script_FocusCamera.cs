/*
 * Moves the world camera focus to the resolved target's position, and fails when the target cannot
 * be resolved.
 */
namespace game {
    using UnityEngine;
    
    public class Node_Script_FocusCamera : ScriptNode<Script_FocusCamera> {
        public override bhl.BHS execute(object agent) {
            GameObject target = TargetUtils.Resolve(conf.target, agent as GameObject);
            if (target == null) {
                return bhl.BHS.FAILURE;
            }
            G.self.wcamera.Focus(target.transform.position);
            return bhl.BHS.SUCCESS;
        }
    }
}  
