/*
 * Shows or hides a child object of the resolved target and succeeds at once. inspect reports the
 * configured path.
 */
using System;
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_EnableChild : ScriptNode<Script_EnableChild> {
public Node_Script_EnableChild() : base() {}
public override bhl.BHS execute(object agent) {
            GameObject target = TargetUtils.Resolve(conf.target, agent as GameObject);
            GameObject child = null;
            // A path of exactly "/" selects the target itself. Otherwise recurse 1 uses
            // GetChildRecursive and any other value uses GetChild.
            if (conf.path.Equals("/")) {
                child = target;
            }
            else if (conf.recurse == 1) {
                child = target.GetChildRecursive(conf.path);
            }
            else {
                child = target.GetChild(conf.path);
            }
            var enabled = conf.enable == 1;
            // Particle systems under the child are cleared before it is shown, so it does not
            // reappear with particles left from before.
            if (enabled) {
                child.ForeachComponentR<ParticleSystem>(delegate(Component c) {
                    var particles = c as ParticleSystem;
                    particles.Clear();
                });
            }
            child.SetActive(enabled);
            return bhl.BHS.SUCCESS;
        }
public override string inspect(object agent) {
            return conf.path;
        }
}
}
