/*
 * Turns the agent in one step, either facing the configured position or taking the configured
 * rotation. It succeeds even when nothing could be resolved.
 */
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_TurnToNow : ScriptNode<Script_TurnToNow> {
public Node_Script_TurnToNow() : base() {}
public override bhl.BHS execute(object agent) {
            Transform tf = agent.AsComponent<Transform>();
            // pos is checked first, and rot is used only when the pos type is -1.
            if ((int)conf.pos.type != -1) {
                Vector3 outPos = Vector3.zero;
                if (!PosUtils.TryApply(conf.pos, agent.AsComponent<Transform>(), ref outPos)) {
                    return bhl.BHS.SUCCESS;
                }
                tf.TurnTo(outPos);
            }
            else if ((int)conf.rot.type != -1) {
                tf.rotation = RotationUtils.Apply(conf.rot, tf);
            }
            return bhl.BHS.SUCCESS;
        }
}
}
