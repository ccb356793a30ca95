/*
 * On init, calls RegisterInWorld(false) on the unit. No step here restores it when the node ends.
 */
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_UnitWorldUnregister : ScriptNode<Script_UnitWorldUnregister> {
public Node_Script_UnitWorldUnregister() : base() {}
public override void init(object agent) {
            Unit unit = agent.AsComponent<Unit>();
            unit.RegisterInWorld(false);
        }
}
}
