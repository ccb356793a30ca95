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
/// Toggles ambient sound on the current location. When there is no location it does nothing and
/// still succeeds.
/// </summary>
public class Node_Script_EnableAmbientSound : ScriptNode<Script_EnableAmbientSound> {
public Node_Script_EnableAmbientSound() : base() {}
public override bhl.BHS execute(object agent) {
            if (G.self.curr_loc != null) {
                G.self.curr_loc.EnableAmbientSound(conf.enable == 1);
            }
            return bhl.BHS.SUCCESS;
        }
}
}
