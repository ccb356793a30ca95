/*
 * Starts the configured music clip through Sound.PlayMusic and succeeds in the same tick.
 */
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_MusicPlay : ScriptNode<Script_MusicPlay> {
public Node_Script_MusicPlay() : base() {}
public override bhl.BHS execute(object agent) {
            Sound.PlayMusic(conf.clip);
            return bhl.BHS.SUCCESS;
        }
}
}
