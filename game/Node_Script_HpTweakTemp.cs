/*
 * Applies the unit's own HP tweak of value on init and undoes it in defer. Combat is refreshed
 * after each change, and MaxHP is called after applying.
 */
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_HpTweakTemp : ScriptNode<Script_HpTweakTemp> {
public Node_Script_HpTweakTemp() : base() {}
public override void init(object agent) {
            Unit unit = agent.AsComponent<Unit>();
            unit.combat.hp_tweak.Tweak(conf.value, conf.persistent == 1);
            unit.combat.Refresh();
            unit.combat.MaxHP();
        }
public override void defer(object agent) {
            Unit unit = agent.AsComponent<Unit>();
            unit.combat.hp_tweak.UnTweak(conf.value, conf.persistent == 1);
            unit.combat.Refresh();
        }
}
}
