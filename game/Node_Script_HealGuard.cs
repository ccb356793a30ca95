/*
 * Heals the unit over time without ever finishing. It adds value to an accumulator freq_per_sec
 * times a second and heals whole points once the accumulator reaches one.
 */
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_HealGuard : ScriptNode<Script_HealGuard> {
float freq_call_timer;
        float hp_accum;

        public Node_Script_HealGuard() : base() {}
public override void init(object agent) {
            freq_call_timer = 0f;
            hp_accum = 0f;
        }
public override bhl.BHS execute(object agent) {
            Unit unit = agent.AsComponent<Unit>();
            freq_call_timer -= Time.deltaTime;
            // The timer starts at zero, so the first tick fires on the first call. A freq_per_sec
            // of 4 gives a tick every 0.25 seconds.
            if (freq_call_timer <= 0f) {
                freq_call_timer = 1f / conf.freq_per_sec;
                hp_accum += conf.value;
                if (hp_accum >= 1f) {
                    // The cast truncates. An accumulated 1.7 heals 1, and the remaining 0.7 is
                    // then carried over to the next tick.
                    unit.combat.Heal((uint)hp_accum, 0f);
                    hp_accum -= (uint)hp_accum;
                }
            }
            return bhl.BHS.RUNNING;
        }
}
}
