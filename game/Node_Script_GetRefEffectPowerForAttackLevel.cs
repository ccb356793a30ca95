/*
 * Stores into a memory variable the base effect attack for the agent's attack level, after raising
 * that level to at least conf.min_level.
 */
namespace game {
    using UnityEngine;

    public class Node_Script_GetRefEffectPowerForAttackLevel : ScriptNode<Script_GetRefEffectPowerForAttackLevel> {

        public override bhl.BHS execute(object agent) {
            GameObject obj = agent as GameObject;
            CombatUnit comb = obj.AsComponent<CombatUnit>();
            Memory mem = obj.AsComponent<Memory>();
            int player_level = (int)(uint)comb.attack_level;
            // This clamp can only raise the level: an attack level of 3 with min_level 5 becomes
            // 5, while 8 stays 8.
            player_level = (int)Mathf.Clamp(player_level, conf.min_level, player_level);

            uint power = PlayerPowerCalculator.GetBaseEffectAttackForNominalLevel(player_level);
            //save var
            mem.Set(conf.var, power);
            return bhl.BHS.SUCCESS;
        }

    }    
}
