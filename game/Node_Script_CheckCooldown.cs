/*
 * Succeeds at most once per cooldown seconds and fails in between.
 */
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_CheckCooldown : ScriptNode<Script_CheckCooldown> {
private float last_time;
        public Node_Script_CheckCooldown() : base() {}
public override void init(object agent) {}
public override bhl.BHS execute(object agent) {
            // A zero last_time means there has been no pass yet. After a pass at 10.0 with
            // cooldown 2, calls fail until time goes past 12.0.
            if (last_time == 0f || Time.time - last_time > conf.cooldown) {
                last_time = Time.time;
                return BHS.SUCCESS;
            }
            return BHS.FAILURE;
        }
}
}
