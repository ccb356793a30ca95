using System.Collections.Generic;
using UnityEngine;

namespace game {
    /// <summary>
    /// Fills conf.var with up to conf.max target ids. The chosen main target goes first, followed
    /// by visible enemies within the radius that are not listed in the exclude variables.
    /// </summary>
    public class Node_Script_GetTargetsForMagicMissile : ScriptNode<Script_GetTargetsForMagicMissile> {

        public Node_Script_GetTargetsForMagicMissile() {
        }

        public override bhl.BHS execute(object agent) {
            var unit = agent.AsComponent<Unit>();
            var memory = unit.memory;

            Unit selected_main_target = null;
            // Without conf.pos, the distance is measured from the unit.
            Vector3 start_pos = unit.transform.position;

            if(conf.pos.type != EnumPositionType.NONE) {
                start_pos = PosUtils.Apply(conf.pos, unit.transform);
            }

            if (conf.target.type != EnumTargetType.NONE) {
                selected_main_target = TargetUtils.Resolve(conf.target, unit.gameObject).GetComponent<Unit>();
            }

            var arr = (List<DynVal>)memory.GetOr(conf.var, default(DynVal));
            if(arr == null) {
                arr = new List<DynVal>();
                memory.Set(conf.var, arr);
            }

            arr.Clear();

            var added_count = 0;

            if(selected_main_target != null){
                // added_count counts scan hits only; the limit is checked against the list size,
                // so the main target counts towards max and is not added again by the scan.
                TryAdd(arr, selected_main_target, added_count);
            }
            
            for(int i=0; i<G.self.units.Count; i++) {
                var target = G.self.units[i];
                if(target == unit) continue; // Self

                if(!target.can_be_target || !Combat.IsEnemy(unit.combat.party, target.combat.party)) continue;

                if(!G.self.wcamera.IsPartiallyInBounds(target)) continue;

                var radius = conf.radius;
                if(!Combat.IsAttackDistanceOk(start_pos, (float)radius, 0, target.combat)) { continue; }

                if(IsExcluded(memory, target)) continue;

                if(target == selected_main_target) { added_count ++; continue; }

                if(!TryAdd(arr, target, arr.Count)) break;
                added_count ++;
            }

            // Failure is decided by scan hits only. A list holding just the main target still
            // fails unless the scan found the main target too.
            if(added_count == 0) return bhl.BHS.FAILURE;

            // When repeats are allowed, the list is padded with random picks from itself up to max
            // entries. For example, 2 targets with max 5 gives 3 extra random copies.
            if(conf.unique_targets == 0) {
                for(var i=arr.Count; i<conf.max; i++){
                    var rand_element = arr[UnityEngine.Random.Range(0, arr.Count)];
                    arr.Add(rand_element);
                }

            }

            return bhl.BHS.SUCCESS;
        }

        bool TryAdd(List<DynVal> arr, Unit u, int idx) {
            if(idx >= conf.max) return false;

            arr.Add(u.GetInstanceID());

            return true;
        }

        bool IsExcluded(Memory mem, Unit u) {
            for(var i=0; i<conf.exclude.Count; i++){
                var var_name = conf.exclude[i];     
                DynVal found_unit_id;
                if(!mem.TryGet(var_name, out found_unit_id)) continue;
                if(found_unit_id == u.GetInstanceID()){
                    return true;
                }
            }

            return false;
        }

    }
}
