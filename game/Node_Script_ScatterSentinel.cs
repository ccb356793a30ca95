/*
 * Keeps running until a party member other than the unit is in FLEE state, and then succeeds. This
 * is checked only while the unit is active, on screen, and in none of SCATTER, AGGRO, DEAD, DIVE
 * or INERT. Successes are spaced more than 0.7 seconds apart.
 */
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_ScatterSentinel : ScriptNode<Script_ScatterSentinel> {
float last_scatter_time = -1f;

        public Node_Script_ScatterSentinel() : base() {}
public override bhl.BHS execute(object agent) {
            Unit unit = agent.AsComponent<Unit>();
            // The view test uses a one-unit box centred on the unit's position.
            if (unit.is_active && unit.ai.state != EnumScriptState.SCATTER && unit.ai.state != EnumScriptState.AGGRO && unit.ai.state != EnumScriptState.DEAD && unit.ai.state != EnumScriptState.DIVE && unit.ai.state != EnumScriptState.INERT && G.self.wcamera.IsInView(new Bounds(unit.transform.position, Vector3.one))) {
                // -1 marks that there has been no success yet. After a success at 5.0, the next
                // one can come only after 5.7.
                if (last_scatter_time == -1f || UnityEngine.Time.time - last_scatter_time > 0.7f) {
                    for (int i = 0; i < G.self.units.Count; i++) {
                        Unit other = G.self.units[i];
                        if (other != unit) {
                            if (other.combat.party == unit.combat.party) {
                                if (other.ai.state == EnumScriptState.FLEE) {
                                    last_scatter_time = UnityEngine.Time.time;
                                    return bhl.BHS.SUCCESS;
                                }
                            }
                        }
                    }
                }
            }
            return bhl.BHS.RUNNING;
        }
}
}
