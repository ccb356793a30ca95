/*
 * Watches the agent's health and keeps running until it has dropped by a threshold below a saved
 * baseline. The threshold is in absolute points or is a fraction of the maximum, and health is
 * counted in HP or in whole percent. Each success resets the baseline to the current health.
 */
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_DamageSentinel : ScriptNode<Script_DamageSentinel> {
uint health;
        uint last_health;
        uint total_health;
        bool relative;

        public Node_Script_DamageSentinel() : base() {}
public override void init(object agent) {
            health = ((conf.is_percent == 1) ? ((uint)Mathf.Round(agent.AsComponent<CombatUnit>().HP_PERCENT * 100f)) : agent.AsComponent<CombatUnit>().HP);
            last_health = health;
            // Relative mode is chosen only when threshold is about zero and threshold_rel is
            // positive.
            relative = (conf.threshold < 0.001f && conf.threshold_rel > 0.001f);
        }
public override bhl.BHS execute(object agent) {
            CombatUnit combat = agent.AsComponent<CombatUnit>();
            health = ((conf.is_percent == 1) ? ((uint)Mathf.Round(combat.HP_PERCENT * 100f)) : combat.HP);
            total_health = ((conf.is_percent == 1) ? 100u : combat.HP_MAX);
            // Healing above the baseline, or a baseline above the maximum, moves the baseline to
            // current health, so last_health is never below health when the unsigned subtraction
            // below runs.
            if (last_health < health || last_health > total_health) {
                last_health = health;
            }
            uint lost = last_health - health;
            if ((!relative && lost >= conf.threshold) || (relative && lost / (float)total_health >= conf.threshold_rel)) {
                last_health = ((conf.is_percent == 1) ? ((uint)Mathf.Round(combat.HP_PERCENT * 100f)) : combat.HP);
                return bhl.BHS.SUCCESS;
            }
            return bhl.BHS.RUNNING;
        }
public override string inspect(object agent) {
            return "(" + ((conf.is_percent == 1) ? "watch perc " : "watch points ") + conf.threshold + " - " + health + "/" + total_health + " hp/last_hp" + health + " /" + last_health + ")";
        }
}
}
