/*
 * Cancels the agent's current animation by clearing the trigger the AI recorded and firing the
 * Cancel trigger. When wait is 1, execute keeps running until the animator has consumed Cancel,
 * and deinit clears the flag.
 */
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_CancelAnim : ScriptNode<Script_CancelAnim> {
public Node_Script_CancelAnim() : base() {}
public override void init(object agent) {
            Animator animator = agent.AsComponent<Animator>();
            AI ai = agent.AsComponent<AI>();
            // An empty current_animation_trigger means no trigger is recorded, so only Cancel is
            // fired and the AI's field is left as it is.
            if (ai.current_animation_trigger.Length > 0) {
                if (animator.GetBool(ai.current_animation_trigger)) {
                    animator.SetBool(ai.current_animation_trigger, false);
                }
                ai.current_animation_trigger = string.Empty;
            }
            animator.SetTrigger("Cancel");
        }
public override void deinit(object agent) {
            if (conf.wait == 1) {
                Animator animator = agent.AsComponent<Animator>();
                animator.SetBool("Cancel", false);
            }
        }
public override bhl.BHS execute(object agent) {
            if (conf.wait == 0) {
                return bhl.BHS.SUCCESS;
            }
            Animator animator = agent.AsComponent<Animator>();
            if (!animator.GetBool("Cancel")) {
                return bhl.BHS.SUCCESS;
            }
            return bhl.BHS.RUNNING;
        }
}
}
