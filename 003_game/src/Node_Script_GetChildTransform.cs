using System;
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
/// Copies a child's world position, rotation and local scale into memory variables. Variables left
/// empty are skipped.
/// </summary>
public class Node_Script_GetChildTransform : ScriptNode<Script_GetChildTransform> {
public Node_Script_GetChildTransform() : base() {}
public override bhl.BHS execute(object agent) {
            GameObject gameObject = TargetUtils.Resolve(conf.target, agent as GameObject);
            GameObject child = null;
            if (conf.recurse == 1) {
                child = gameObject.GetChildRecursive(conf.path);
            }
            else {
                child = gameObject.GetChild(conf.path);
            }
            Memory memory = agent.AsComponent<Memory>();
            if (!conf.var_pos.IsEmpty()) {
                memory.Set(conf.var_pos, child.transform.position);
            }
            if (!conf.var_rot.IsEmpty()) {
                // The rotation is stored as a Vector4 made from the quaternion.
                memory.Set(conf.var_rot, child.transform.rotation.ToVector4());
            }
            if (!conf.var_scl.IsEmpty()) {
                memory.Set(conf.var_scl, child.transform.localScale);
            }
            return bhl.BHS.SUCCESS;
        }
}
}
