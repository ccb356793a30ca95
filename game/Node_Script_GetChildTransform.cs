/*
 * Finds a child of the resolved target and copies its world position, rotation and local scale
 * into the agent's Memory under the configured variables, then succeeds.
 */
using System;
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_GetChildTransform : ScriptNode<Script_GetChildTransform> {
public Node_Script_GetChildTransform() : base() {}
public override bhl.BHS execute(object agent) {
            GameObject target = TargetUtils.Resolve(conf.target, agent as GameObject);
            GameObject child = null;
            if (conf.recurse == 1) {
                child = target.GetChildRecursive(conf.path);
            }
            else {
                child = target.GetChild(conf.path);
            }
            Memory memory = agent.AsComponent<Memory>();
            // Each copy is skipped when its variable is empty, so only the requested values are
            // written.
            if (!conf.var_pos.IsEmpty()) {
                memory.Set(conf.var_pos, child.transform.position);
            }
            if (!conf.var_rot.IsEmpty()) {
                // The rotation is stored as a Vector4 through ToVector4.
                memory.Set(conf.var_rot, child.transform.rotation.ToVector4());
            }
            if (!conf.var_scl.IsEmpty()) {
                memory.Set(conf.var_scl, child.transform.localScale);
            }
            return bhl.BHS.SUCCESS;
        }
}
}
