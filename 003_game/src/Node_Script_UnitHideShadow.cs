using UnityEngine;
using Slash.Unity.DataBind.Core.Presentation;
using Slash.Unity.DataBind.Core.Data;
using Slash.Collections.AStar.Pathfinding;
using Spine.Unity;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;
using SmartLocalization;
using Norlevik;
using Holoville.HOTween.Core;

namespace game {
/// <summary>
/// Hides the unit's shadow and always succeeds.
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
