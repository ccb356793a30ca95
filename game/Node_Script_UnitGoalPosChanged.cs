/*
 * Keeps running while the unit's goal position equals the value captured in init, and succeeds
 * once it differs.
 */
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_UnitGoalPosChanged : ScriptNode<Script_UnitGoalPosChanged> {
Vector3 last_pos;
        public Node_Script_UnitGoalPosChanged() : base() {}
public override void init(object agent) {
            var unit = agent.AsComponent<Unit>();
            last_pos = unit.goal_pos.Get();
        }
public override bhl.BHS execute(object agent) {
            var unit = agent.AsComponent<Unit>();
            // Unity's Vector3 equality is approximate, so a very small move still counts as
            // unchanged.
            if (unit.goal_pos.Get() == last_pos) return BHS.RUNNING;
            return BHS.SUCCESS;
        }
}
}
