/*
 * Turns the unit toward the configured position every frame and never finishes. The turn animation
 * layer's weight stays at turn_weight until RotateTowards has returned 1 on more than five calls
 * in a row, then drops to zero. deinit zeroes the layer.
 */
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_KeepLookingAt : ScriptNode<Script_KeepLookingAt> {
int frames_without_turning;
        public Node_Script_KeepLookingAt() : base() {}
public override void init(object agent) {
            frames_without_turning = 0;
        }
public override void deinit(object agent) {
            Unit unit = agent.AsComponent<Unit>();
            if (unit.proto.turn_layer != -1) {
                unit.anim.SetLayerWeight(unit.proto.turn_layer, 0f);
            }
        }
public override bhl.BHS execute(object agent) {
            Unit unit = agent.AsComponent<Unit>();
            Vector3 outPos = Vector3.zero;
            // While the position cannot be resolved, the node waits without turning.
            if (!PosUtils.TryApply(conf.pos, unit.transform, ref outPos)) {
                return bhl.BHS.RUNNING;
            }
            Vector3 dir = outPos - unit.transform.position;
            int result = RotationUtils.RotateTowards(unit, dir, Time.deltaTime, unit.ai.speed.Get() * (float)conf.turn_speed_per_sec, conf.angle_threshold);
            if (result == 1) {
                frames_without_turning++;
            }
            else {
                frames_without_turning = 0;
            }
            if (unit.proto.turn_layer != -1) {
                // Counts of 0 to 5 keep turn_weight, so the weight becomes zero only on the sixth
                // 1 in a row.
                ObscuredFloat weight = ((frames_without_turning <= 5) ? unit.proto.turn_weight : 0f);
                unit.anim.SetLayerWeight(unit.proto.turn_layer, weight);
            }
            return bhl.BHS.RUNNING;
        }
}
}
