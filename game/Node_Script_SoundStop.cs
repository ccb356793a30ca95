/*
 * Stops conf.sound on the object resolved from conf.source, skips the stop when nothing resolves,
 * and always succeeds.
 */
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_SoundStop : ScriptNode<Script_SoundStop> {
public Node_Script_SoundStop() : base() {}
public override bhl.BHS execute(object agent) {
            GameObject source = SoundUtils.ResolveSource(conf.source, agent);
            if (source != null) {
                Sound.Stop(source, conf.sound);
            }
            return bhl.BHS.SUCCESS;
        }
}
}
