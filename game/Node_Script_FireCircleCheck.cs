/*
 * Succeeds at most once per cooldown, and only when a random roll passes and the combat target is
 * at least min_distance away.
 */
using System;
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_FireCircleCheck : ScriptNode<Script_FireCircleCheck> {
private float last_time;
        public Node_Script_FireCircleCheck() : base() {}
public override void init(object agent) {}
public override bhl.BHS execute(object agent) {
            Unit unit = agent.AsComponent<Unit>();
            Unit target = unit.combat.target;
            if (last_time == 0f || Time.time - last_time > conf.cooldown) {
                // Range(0, 100) gives 0 to 99 and must exceed chance, so chance 70 passes on 29
                // rolls in 100.
                if (UnityEngine.Random.Range(0, 100) > conf.chance && target != null) {
                    // Squared lengths are compared, so min_distance 5 needs a squared distance of
                    // 25 or more.
                    if ((target.transform.position - unit.transform.position).sqrMagnitude >= conf.min_distance * (float)conf.min_distance) {
                        last_time = Time.time;
                        return BHS.SUCCESS;
                    }
                }
            }
            return BHS.FAILURE;
        }
}
}
