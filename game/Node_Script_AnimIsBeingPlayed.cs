/*
 * Resolves the trigger once in init, from the named action when conf.action is set and from
 * conf.trigger otherwise. Execute then compares it each tick against the trigger the AI has
 * recorded.
 */
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
/// <summary>
/// Checks whether the unit's current animation trigger matches. With an empty trigger it checks
/// whether any animation is playing.
/// </summary>
public class Node_Script_AnimIsBeingPlayed : ScriptNode<Script_AnimIsBeingPlayed> {
AI ai;
        string trigger;

        public Node_Script_AnimIsBeingPlayed() : base() {}
public override void init(object agent) {
            ai = agent.AsComponent<AI>();
            if (conf.action.Length > 0) {
                ConfScriptAction action = agent.AsComponent<ScriptActions>().GetAction(conf.action);
                trigger = action.trigger;
            }
            else {
                trigger = conf.trigger;
            }
        }
public override void deinit(object agent) {
            // Only the AI reference is dropped here. The trigger string stays as it is until the
            // next init overwrites it.
            ai = null;
        }
public override bhl.BHS execute(object agent) {
            if (trigger.Length > 0) {
                // The strings must match exactly, so a trigger recorded under any other name
                // fails.
                return (!(ai.current_animation_trigger == trigger)) ? BHS.FAILURE : BHS.SUCCESS;
            }
            return (ai.current_animation_trigger.Length <= 0) ? BHS.FAILURE : BHS.SUCCESS;
        }
}
}
