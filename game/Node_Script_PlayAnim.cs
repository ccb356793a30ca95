/*
 * Fires an animation trigger taken from a named script action or from conf.trigger, and records it
 * as the AI's current trigger. In TRIGGER mode execute succeeds at once. In ONCE mode it succeeds
 * when the animator leaves the captured state, or fails when the shared trigger is replaced; other
 * modes keep running. deinit clears the trigger only if it still belongs to this node.
 */
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_PlayAnim : ScriptNode<Script_PlayAnim> {
/// <summary>
/// -1 means the destination state has not been captured yet.
/// </summary>
int curr_anim_hash = -1;
        Animator anim;
        BaseAI ai;
        string trigger = string.Empty;
        float timer;

        public Node_Script_PlayAnim() : base() {}
public override void init(object agent) {
            anim = agent.AsComponent<Animator>();
            ai = agent.AsComponent<BaseAI>();
            anim.logWarnings = false;
            // A Cancel flag left set, for example by a CancelAnim node waiting on it, is cleared
            // before the new trigger fires.
            if (anim.GetBool("Cancel")) {
                anim.SetBool("Cancel", false);
            }
            curr_anim_hash = -1;
            // action takes precedence over trigger. If both are empty, trigger keeps its value
            // from the previous run, which starts as empty.
            if (conf.action.Length > 0) {
                ConfScriptAction action = ai.GetComponent<ScriptActions>().GetAction(conf.action);
                trigger = action.trigger;
            }
            else if (conf.trigger.Length > 0) {
                trigger = conf.trigger;
            }
            anim.SetTrigger(trigger);
            ai.current_animation_trigger = trigger;
            timer = 0f;
        }
public override void deinit(object agent) {
            // Only ONCE mode clears the trigger, and only when no other node has overwritten
            // current_animation_trigger in the meantime.
            if (conf.mode == EnumAnimMode.ONCE && ai.current_animation_trigger == trigger) {
                anim.SetBool(ai.current_animation_trigger, false);
                ai.current_animation_trigger = string.Empty;
            }
            anim = null;
            ai = null;
        }
public override bhl.BHS execute(object agent) {
            timer += Time.deltaTime;
            if (conf.mode == EnumAnimMode.TRIGGER) {
                return bhl.BHS.SUCCESS;
            }
            // While the trigger is still set, the transition has not happened yet. Once the
            // animator consumes it, the destination state hash is recorded as the one to wait out.
            if (curr_anim_hash == -1) {
                if (!anim.GetBool(trigger)) {
                    curr_anim_hash = anim.IsInTransition(0) ? anim.GetNextAnimatorStateInfo(0).nameHash : anim.GetCurrentAnimatorStateInfo(0).nameHash;
                }
            }
            else if (curr_anim_hash != -1) {
                int nameHash = anim.IsInTransition(0) ? anim.GetNextAnimatorStateInfo(0).nameHash : anim.GetCurrentAnimatorStateInfo(0).nameHash;
                if (conf.mode == EnumAnimMode.ONCE) {
                    // Another PlayAnim or a CancelAnim has changed the shared trigger, so this
                    // animation counts as interrupted.
                    if (ai.current_animation_trigger != trigger) {
                        return bhl.BHS.FAILURE;
                    }
                    if (nameHash != curr_anim_hash) {
                        return bhl.BHS.SUCCESS;
                    }
                }
            }
            return bhl.BHS.RUNNING;
        }
public override string inspect(object agent) {
            Animator animator = agent.AsComponent<Animator>();
            AI ai = agent.AsComponent<AI>();
            if (conf.mode == EnumAnimMode.ONCE) {
                return "(" + trigger + " vs " + ai.current_animation_trigger + ", hash " + curr_anim_hash + " vs " + animator.GetCurrentAnimatorStateInfo(0).nameHash + ")";
            }
            return "(" + trigger + ")";
        }
}
}
