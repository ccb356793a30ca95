/*
 * Turns a resolved subject unit toward a position or a rotation over several frames, keeping it in
 * a WeakRef between calls. The subject's turn layer weight is zeroed in init and deinit and set to
 * turn_weight while the turn runs. Execute succeeds when the rotation helper returns a positive
 * value, when the position cannot be resolved, or when the subject is gone.
 */
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_TurnTo : ScriptNode<Script_TurnTo> {
/// <summary>
/// Read back through ptr on every call. A null ptr ends the node with success.
/// </summary>
WeakRef<Unit> wsubj = new WeakRef<Unit>(null);

        public Node_Script_TurnTo() : base() {}
public override void init(object agent) {
            GameObject subject = TargetUtils.Resolve(conf.subject, agent as GameObject);
            Unit unit = subject.GetComponent<Unit>();
            if (unit.proto.turn_layer != -1) {
                unit.anim.SetLayerWeight(unit.proto.turn_layer, 0f);
            }
            wsubj.ptr = unit;
        }
public override void deinit(object agent) {
            Unit ptr = wsubj.ptr;
            if (ptr != null && ptr.proto.turn_layer != -1) {
                ptr.anim.SetLayerWeight(ptr.proto.turn_layer, 0f);
            }
        }
public override bhl.BHS execute(object agent) {
            Unit ptr = wsubj.ptr;
            if (ptr == null) {
                return bhl.BHS.SUCCESS;
            }
            float deltaTime = Time.deltaTime;
            // pos takes precedence over rot. With both types at -1, the node only sets the layer
            // weight and keeps running.
            if ((int)conf.pos.type != -1) {
                Vector3 outPos = Vector3.zero;
                if (!PosUtils.TryApply(conf.pos, agent.AsComponent<Transform>(), ref outPos)) {
                    return bhl.BHS.SUCCESS;
                }
                Vector3 dir = outPos - ptr.transform.position;
                // The speed is the AI speed times the subject proto's turn_speed_per_sec, not a
                // value from conf.
                if (RotationUtils.RotateTowards(ptr, dir, deltaTime, ptr.ai.speed.Get() * (float)ptr.proto.turn_speed_per_sec, conf.angle_threshold) > 0) {
                    return bhl.BHS.SUCCESS;
                }
            }
            else if ((int)conf.rot.type != -1) {
                Quaternion rot = RotationUtils.Apply(conf.rot, agent.AsComponent<Transform>());
                if (RotationUtils.Rotate(ptr, rot, deltaTime, ptr.ai.speed.Get() * (float)ptr.proto.turn_speed_per_sec, conf.angle_threshold) > 0) {
                    return bhl.BHS.SUCCESS;
                }
            }
            if (ptr.proto.turn_layer != -1) {
                ptr.anim.SetLayerWeight(ptr.proto.turn_layer, ptr.proto.turn_weight);
            }
            return bhl.BHS.RUNNING;
        }
}
}
