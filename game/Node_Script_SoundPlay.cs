/*
 * Plays conf.sound and succeeds. A GLOB source plays it as a global event at pos, SELF plays it on
 * the agent object, and any other source plays nothing.
 */
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_SoundPlay : ScriptNode<Script_SoundPlay> {
public Node_Script_SoundPlay() : base() {}
public override bhl.BHS execute(object agent) {
            Vector3 pos = Vector3.zero;
            // pos stays at the origin when the pos type is -1.
            if ((int)conf.pos.type != -1 && !PosUtils.TryApply(conf.pos, agent.AsComponent<Transform>(), ref pos)) {

            }
            if (conf.source == EnumClipSource.GLOB) {
                Sound.Event(conf.sound, pos);
            }
            else if (conf.source == EnumClipSource.SELF) {
                Sound.Play(agent as GameObject, pos, conf.sound);
            }
            return bhl.BHS.SUCCESS;
        }
}
}
