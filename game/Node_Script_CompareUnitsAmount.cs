/*
 * Counts the units picked by a matcher that pass optional sector, radius and denied-status filters
 * around a reference point. It then succeeds or fails by comparing that count with conf.count
 * under conf.op. The last count is kept in a field so the inspector text can show it.
 */
namespace game {
    public class Node_Script_CompareUnitsAmount : ScriptNode<Script_CompareUnitsAmount> {

        private uint stored_alive_units = 0;

        public Node_Script_CompareUnitsAmount() {
        }

        public override bhl.BHS execute(object agent) {
            Unit unit = (agent as UnityEngine.GameObject).GetComponent<Unit>();
            // An agent without a Unit falls back to the local player as the reference unit.
            if (unit == null)
                unit = G.self.player;

            var unit_pos = unit.transform.position;
            var score = 0U;

            if (conf.pos.type != EnumPositionType.NONE) {
                unit_pos = PosUtils.Apply(conf.pos, unit.transform);
            }

            var targets = unit.GetUnitsByMatcher(conf.matcher);
            for (int i=0; i < targets.Count; ++i) {

                Unit target_comp = targets[i];

                // The sector test runs only for 1 to 359 degrees, so 0 or 360 and above mean no
                // sector limit; it uses conf.radius as the outer range.
                if (conf.sector > 0 && conf.sector < 360 && !Combat.IsAttackSectorOk(unit_pos, unit.transform.forward, conf.radius, 0, conf.sector, target_comp.combat)) {
                    continue;
                }

                // A radius of 0 or less turns off the distance filter.
                if (conf.radius > 0 && !Combat.IsAttackDistanceOk(unit_pos, conf.radius, 0,target_comp.combat)) {
                    continue;
                }

                // each of this statuses must be absent in this unit
                if(conf.denied_status_effects.Count > 0) {
                    var is_removed_status_exist = false;
                    for(int j=0; j<conf.denied_status_effects.Count; j++) {
                        // The flags are OR-ed together, so one active denied effect is enough to
                        // skip the target.
                        is_removed_status_exist |= target_comp.stat_effects.IsActive(conf.denied_status_effects[j]);
                    }

                    if(is_removed_status_exist) continue;
                }

                score += 1;
            }

            // This is stored before the comparison, so inspect shows the count even after a
            // failure.
            stored_alive_units = score;

            if (!ScriptUtils.Compare(score, conf.count, conf.op))
                return bhl.BHS.FAILURE;

            return bhl.BHS.SUCCESS;
        }

        public override string inspect(object agent) {
            return "(Compare units: " + conf.op + " " + conf.count + "; current value : " + stored_alive_units + "; tag : " + conf.matcher.tag + "; pos : " + conf.pos.type + "; radius : " + conf.radius + ")";
        }
    }
}
