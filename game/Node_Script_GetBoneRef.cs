/*
 * Searches a resolved unit's children recursively for the configured bone name, stores a
 * WeakRegistry handle to that object's transform in the agent's Memory under conf.var, and
 * succeeds.
 */
using bhl;
using UnityEngine;
using System;

namespace game {
    public class Node_Script_GetBoneRef : ScriptNode<Script_GetBoneRef> {
        public Node_Script_GetBoneRef() {
        }

        public override BHS execute(object agent) {
            GameObject unit = TargetUtils.Resolve(conf.unit, agent as GameObject);
            GameObject go = unit.GetChildRecursive(conf.bone);

            Memory m = agent.AsComponent<Memory>();
            m.Set(conf.var, WeakRegistry.Add(go.transform));

            return BHS.SUCCESS;
        }
    }
}
