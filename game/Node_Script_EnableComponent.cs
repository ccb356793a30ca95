/*
 * Enables or disables a component found by type name, either on the target or on a child under
 * path when path is non-empty.
 */
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_EnableComponent : ScriptNode<Script_EnableComponent> {
public Node_Script_EnableComponent() : base() {}
public override bhl.BHS execute(object agent) {
            GameObject target = TargetUtils.Resolve(conf.target, agent as GameObject);
            var enabled = conf.enable == 1;
            if (conf.path.Length > 0) {
                target = target.FindChild(conf.path);
            }
            Component component = target.GetComponent(conf.name);
            // Only Behaviour and Renderer expose enabled. Any other component type is left
            // unchanged, and the node still succeeds.
            if ((component as Behaviour) != null) {
                (component as Behaviour).enabled = enabled;
            }
            else if ((component as Renderer) != null) {
                (component as Renderer).enabled = enabled;
            }
            return bhl.BHS.SUCCESS;
        }
}
}
