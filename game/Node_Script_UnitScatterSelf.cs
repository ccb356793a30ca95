/*
 * Puts a responsive, interactive unit into SCATTER state when it is the only interactive unit of
 * its party, then succeeds.
 */
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_UnitScatterSelf : ScriptNode<Script_UnitScatterSelf> {
public Node_Script_UnitScatterSelf() : base() {}
public override bhl.BHS execute(object agent) {
            Unit self = agent.AsComponent<Unit>();
            if (self.is_interactive && self.flags.is_responsive.Yes() ) {
                int count = 0;
                for (int i = 0; i < G.self.units.Count; i++) {
                    Unit unit = G.self.units[i];
                    if (unit.combat.party == self.combat.party && unit.is_interactive) {
                        count++;
                    }
                }
                // The count includes the unit itself, so 1 means there is no other interactive
                // member of the party.
                if (count == 1) {
                    self.ai.state = EnumScriptState.SCATTER;
                }
            }
            return bhl.BHS.SUCCESS;
        }
}
}
