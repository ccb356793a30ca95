/*
 * Sets the AI state to conf.state on every unit whose ntag equals conf.tag, then succeeds. When no
 * unit matches, nothing changes.
 */
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_UnitSetState : ScriptNode<Script_UnitSetState> {
public Node_Script_UnitSetState() : base() {}
public override bhl.BHS execute(object agent) {
            for (int i = 0; i < G.self.units.Count; i++) {
                Unit unit = G.self.units[i];
                if (unit.ntag == conf.tag) {
                    unit.ai.state = conf.state;
                }
            }
            return bhl.BHS.SUCCESS;
        }
}
}
