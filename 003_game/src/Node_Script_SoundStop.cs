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
/// Stops a sound on the resolved source object. A missing source is ignored.
/// </summary>
public class Node_Script_SoundStop : ScriptNode<Script_SoundStop> {
public Node_Script_SoundStop() : base() {}
public override bhl.BHS execute(object agent) {
            GameObject gameObject = SoundUtils.ResolveSource(conf.source, agent);
            if (gameObject != null) {
                Sound.Stop(gameObject, conf.sound);
            }
            return bhl.BHS.SUCCESS;
        }
}
}
