/*
 * Blends an animator layer's weight from its value at init to conf.weight over conf.time seconds,
 * and succeeds when the blend is complete.
 */
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_SetAnimLayerWeight : ScriptNode<Script_SetAnimLayerWeight> {
int idx;
        float start_time;
        float start_weight;

        public Node_Script_SetAnimLayerWeight() : base() {}
public override void init(object agent) {
            Animator animator = agent.AsComponent<Animator>();
            idx = animator.GetLayerIdx(conf.layer);
            start_time = Time.time;
            start_weight = animator.GetLayerWeight(idx);
        }
public override bhl.BHS execute(object agent) {
            // A layer index of -1 succeeds without touching the animator.
            if (idx == -1) {
                return bhl.BHS.SUCCESS;
            }
            Animator animator = agent.AsComponent<Animator>();
            float progress = 1f;
            // A time of 0 or less jumps straight to the target weight. With time 2, one second in
            // gives progress 0.5 and a weight halfway between.
            if (conf.time > 0) {
                progress = Mathf.Clamp01((Time.time - start_time) / (float)conf.time);
            }
            float weight = Mathf.Lerp(start_weight, conf.weight, progress);
            animator.SetLayerWeight(idx, weight);
            return ((progress == 1f) ? bhl.BHS.SUCCESS : bhl.BHS.RUNNING);
        }
}
}
