/*
 * Resolves a scene object by its configured path, optionally inverts its GraphUpdateScene
 * settings, then applies that component in one tick that always succeeds.
 */
using bhl;


using UnityEngine;

namespace game {
    public class Node_Script_ApplyGUS : ScriptNode<Script_ApplyGUS> {
        public Node_Script_ApplyGUS() {
        }
        
        public override BHS execute(object agent) {
            GameObject obj = ScriptUtils.ResolvePath(conf.path);
            Pathfinding.GraphUpdateScene gus = obj.GetComponent<Pathfinding.GraphUpdateScene>();
            // Inversion happens only when invert is exactly 1, and it comes before Apply so that
            // the applied update uses the inverted settings.
            if (conf.invert == 1) {
                gus.InvertSettings();
            }
            gus.Apply();
            return BHS.SUCCESS;
        }
    }
}
