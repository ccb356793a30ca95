/*
 * Sets the unit's mass to conf.mass on init and restores the mass saved then in defer.
 */
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_SetMassTemp : ScriptNode<Script_SetMassTemp> {
private float prev_mass;
        public Node_Script_SetMassTemp() : base() {}
public override void init(object agent) {
            Unit unit = agent.AsComponent<Unit>();
            // The saved mass is what defer writes back, so it must be read before the new mass is
            // set.
            prev_mass = unit.mass;
            unit.mass = conf.mass;
        }
public override void defer(object agent) {
            Unit unit = agent.AsComponent<Unit>();
            unit.mass = prev_mass;
        }
}
}
