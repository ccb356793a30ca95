/*
 * Calls IncNonTargetStack on init and DecNonTargetStack in defer, so each activation adds one
 * level and its own defer removes it.
 */
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_MarkNonTargetTemp : ScriptNode<Script_MarkNonTargetTemp> {
public Node_Script_MarkNonTargetTemp() : base() {}
public override void init(object agent) {
            Unit unit = agent.AsComponent<Unit>();
            unit.IncNonTargetStack();
        }
public override void defer(object agent) {
            Unit unit = agent.AsComponent<Unit>();
            unit.DecNonTargetStack();
        }
}
}
