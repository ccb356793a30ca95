/*
 * On init, calls MarkCanBeTarget(set == 1, true) on the unit. No step here reverses it.
 */
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_MarkNonTarget : ScriptNode<Script_MarkNonTarget> {
public Node_Script_MarkNonTarget() : base() {}
public override void init(object agent) {
            Unit unit = agent.AsComponent<Unit>();
            unit.MarkCanBeTarget(conf.set == 1, true);
        }
}
}
