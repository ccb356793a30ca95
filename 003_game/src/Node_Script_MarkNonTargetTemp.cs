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
/// Makes the unit untargetable for the node's lifetime through a counter. Init and defer have to
/// stay paired so overlapping users balance out.
/// </summary>
public class Node_Script_MarkNonTargetTemp : ScriptNode<Script_MarkNonTargetTemp> {
public Node_Script_MarkNonTargetTemp() : base() {}
public override void init(object agent) {
            Unit component = agent.AsComponent<Unit>();
            component.IncNonTargetStack();
        }
public override void defer(object agent) {
            Unit component = agent.AsComponent<Unit>();
            component.DecNonTargetStack();
        }
}
}
