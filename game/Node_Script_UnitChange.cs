/*
 * Applies optional changes from configuration to one resolved unit in a single tick: combat
 * target, move destination, teleport position, screen check, flags, party, death, collision,
 * clickability and active state. Most fields use a sentinel, NONE or -1, to mean leave unchanged,
 * and in the integer switches 1 means on and any other value means off. Flags have no sentinel and
 * are always set.
 */
using bhl;
using UnityEngine;

 namespace game {
    public class Node_Script_UnitChange : ScriptNode<Script_UnitChange> {

        public Node_Script_UnitChange() {
        }

        public override BHS execute(object agent) {
            GameObject unit = TargetUtils.Resolve(conf.unit, agent as GameObject);
            Unit u = unit.GetComponent<Unit>();
            
            if (conf.set_target.type != EnumTargetType.NONE) {
                var target_go = TargetUtils.Resolve(conf.set_target, agent as GameObject);
                u.combat.target = target_go.GetComponent<Unit>();
            }

            if (conf.go_pos.type != EnumPositionType.NONE) {
                // go_pos becomes a move destination, while pos below teleports at once. Both are
                // computed relative to the unit's own transform.
                Vector3 p = PosUtils.Apply(conf.go_pos, u.transform);
                u.SetGoPos(p);
            }

            if (conf.pos.type != EnumPositionType.NONE) {
                Vector3 p = PosUtils.Apply(conf.pos, u.transform);
                u.transform.position = p;
            }

            // -1 keeps the current setting, 1 enables it, and any other value disables it.
            if (conf.screen_check != -1) {
                u.combat.screen_check = (conf.screen_check == 1);
            }

            u.SetFlags(conf.flags);

            if (conf.party != EnumParty.NONE) {
                u.combat.party = conf.party;
            }

            // Only a value of exactly 1 marks the unit dead; nothing here clears is_dead.
            if (conf.kill == 1) {
                u.is_dead = true;
            }

            if (conf.is_collideable != -1) {
                u.MakeCollideable(conf.is_collideable == 1);
            }

            if (conf.is_clickable != -1) {
                u.MakeClickable(conf.is_clickable == 1);
            }

            if (conf.active != -1) {
                u.gameObject.SetActive(conf.active == 1);
            }
            
            return BHS.SUCCESS;
        }

        /// <summary>
        /// Returns a debug label built from the unit descriptor's type, var and val.
        /// </summary>
        public override string inspect(object agent) {
            return "(" + conf.unit.type + "," + conf.unit.var + "," + conf.unit.val + ")";
        }
    }
}
