/*
 * Stores into the agent's memory variable the base effect attack for the player's real level,
 * after raising that level to at least conf.min_level.
 */
namespace game {
    using UnityEngine;

    public class Node_Script_GetRefEffectPowerForRealLevel : ScriptNode<Script_GetRefEffectPowerForRealLevel> {

        public override bhl.BHS execute(object agent) {
            //calculate player REAL LEVEL
            PlayerPowerCalculator player_power = G.self.player_power;
            uint player_level = player_power.GetRealLevel();
            // This clamp can only raise the level: a real level of 4 with min_level 6 gives 6.
            player_level = (uint)Mathf.Clamp(player_level, conf.min_level, player_level);

            uint power = PlayerPowerCalculator.GetBaseEffectAttackForRealLevel((int)player_level);
            //save var
            agent.AsComponent<Memory>().Set(conf.var, power);
            return bhl.BHS.SUCCESS;
        }

    }    
}
