using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
/// <summary>
/// Hides the unit's shadow with ShowShadow(false) and succeeds immediately.
/// </summary>
public class Node_Script_UnitHideShadow : ScriptNode<Script_UnitHideShadow> {
public Node_Script_UnitHideShadow() : base() {}
public override bhl.BHS execute(object agent) {
            Unit unit = agent.AsComponent<Unit>();
            unit.ShowShadow(false);
            return bhl.BHS.SUCCESS;
        }
}
}
