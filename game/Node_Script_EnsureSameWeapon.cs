/*
 * Keeps running while the agent's weapon_change_stamp stays at its value from init. Once the stamp
 * differs, it fires the Cancel trigger and fails.
 */
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_EnsureSameWeapon : ScriptNode<Script_EnsureSameWeapon> {
int prev_weapon;
        public Node_Script_EnsureSameWeapon() : base() {}
public override void init(object agent) {
            prev_weapon = agent.AsComponent<CombatUnit>().weapon_change_stamp;
        }
public override void deinit(object agent) {
            prev_weapon = 0;
        }
public override bhl.BHS execute(object agent) {
            int weapon_change_stamp = agent.AsComponent<CombatUnit>().weapon_change_stamp;
            // A zero stamp, either at init or now, fails at once without firing Cancel.
            if (prev_weapon == 0 || weapon_change_stamp == 0) {
                return bhl.BHS.FAILURE;
            }
            if (weapon_change_stamp == prev_weapon) {
                return bhl.BHS.RUNNING;
            }
            agent.AsComponent<Animator>().SetTrigger("Cancel");
            return bhl.BHS.FAILURE;
        }
}
}
