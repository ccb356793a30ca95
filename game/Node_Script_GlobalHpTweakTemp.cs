/*
 * Applies a global HP tweak of value on init and removes it in defer, refreshing combat stats
 * after each change.
 */
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_GlobalHpTweakTemp : ScriptNode<Script_GlobalHpTweakTemp> {
public Node_Script_GlobalHpTweakTemp() : base() {}
public override void init(object agent) {
            Unit unit = agent.AsComponent<Unit>();
            unit.combat.global_hp_tweak.Tweak(conf.value, conf.persistent == 1);
            unit.combat.Refresh();
            // MaxHP is called only when the tweak is applied, after Refresh. Defer calls Refresh
            // alone.
            unit.combat.MaxHP();
        }
public override void defer(object agent) {
            Unit unit = agent.AsComponent<Unit>();
            unit.combat.global_hp_tweak.UnTweak(conf.value, conf.persistent == 1);
            unit.combat.Refresh();
        }
}
}
