/*
 * Keeps an autobalanced level for the current location in the agent's memory. init computes it at
 * once and subscribes so it is recomputed whenever the player's combat modifiers change; defer
 * removes that subscription.
 */
namespace game {
    using UnityEngine;

    public class Node_Script_CalcShortLocationUnitsLevelTemp : ScriptNode<Script_CalcShortLocationUnitsLevelTemp> {
        /// <summary>
        /// Stored so that the event callback, which receives no agent, can still reach the agent's
        /// memory.
        /// </summary>
        object agent_;
        bool in_recalc = false;

        public override void init(object agent) {
            agent_ = agent;
            G.self.player.combat.on_modifiers_changed += RecalculatePlayerLevel;
            RecalculatePlayerLevel(G.self.player.combat);
        }

        public override void defer(object agent) {
            G.self.player.combat.on_modifiers_changed -= RecalculatePlayerLevel;
        }
        
        void RecalculatePlayerLevel(CombatUnit combat = null) {
            // Ignores a nested call that arrives while a recalculation is already running.
            if (in_recalc) {
                return;
            }
            in_recalc = true;
            //calculate player final level for dungeon
            int final_level = PlayerPowerCalculator.CalcPlayerLevelForAutobalancedLocation((int)conf.base_level);
            PlayerPowerCalculator.RefreshSavedMaxDungeonDifficulty(final_level);
            //save var
            agent_.AsComponent<Memory>().Set(conf.var, final_level);
            in_recalc = false;
        }
    }  
}  
