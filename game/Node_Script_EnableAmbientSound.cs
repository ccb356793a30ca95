/*
 * Turns the current location's ambient sound on when enable is 1 and off otherwise, and does
 * nothing when there is no location. It always succeeds.
 */
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_EnableAmbientSound : ScriptNode<Script_EnableAmbientSound> {
public Node_Script_EnableAmbientSound() : base() {}
public override bhl.BHS execute(object agent) {
            if (G.self.curr_loc != null) {
                G.self.curr_loc.EnableAmbientSound(conf.enable == 1);
            }
            return bhl.BHS.SUCCESS;
        }
}
}
