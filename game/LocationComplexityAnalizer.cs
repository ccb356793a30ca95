/*
 * Rates how hard a location level is for the player by comparing that level with the player's
 * average and armor levels, then mapping the gap onto config thresholds. GetDifficulty stores the
 * level, computes the rating and keeps it in avg_difficulty.
 */
using UnityEngine;

namespace game
{
    public class LocationComplexityAnalizer
    {
        private uint level_;
        private static ConfLocationLevelDifficulty conf_;

        public LocationDifficulty avg_difficulty;

        private static ConfLocationLevelDifficulty conf
        {
            get
            {
                if(conf_ == null)
                    conf_ = G.conf.Get<ConfLocationLevelDifficulty>("@config/level_difficulty");
                return conf_;
            }
        }

        LocationDifficulty FindTotalDifficulty()
        {
            PlayerPowerCalculator p_power = G.self.player_power;
            int avg_level = (int)p_power.GetAvgLevelForDifficultyGuess();
            int armor_level = (int)p_power.GetArmorRealLevel();

            // The smaller gap wins. For example, average 10, armor 8 and level 12 give -2 and -4,
            // so delta is -4.
            float delta = avg_level - level_;
            float delta_armor = armor_level - level_;
            if (delta_armor < delta)
                delta = delta_armor;

            uint max_weapon_level = (uint)p_power.GetWeaponNominalLevel();
            uint nom_level_for_weap = GetLocationNominalLevel(level_);

            // The result is the last config item whose delta_total the gap reaches, or the first
            // item when none is reached.
            ConfLocationLevelDifficultyItem find_item = conf.items[0];
            foreach(ConfLocationLevelDifficultyItem i in conf.items)
            {
                if(delta >= i.delta_total)
                    find_item = i;
            }

            LocationDifficulty diff = new LocationDifficulty();
            diff.title = find_item.title;
            diff.type = find_item.type;
            return diff;
        }

        public EnumLevelRelativeDifficulty GetDifficulty(uint level)
        {
            // level_ must be set first, because FindTotalDifficulty reads it.
            level_ = level;
            avg_difficulty = FindTotalDifficulty();
            return avg_difficulty.type;
        }

        public static uint GetLocationNominalLevel(uint real_level)
        {
            // Converts the level to its real ranged DPS, then back to a nominal weapon level
            // rounded to the nearest whole number.
            float dps = PlayerPowerCalculator.GetRealDPSForLevel((int)real_level, EnumWeaponType.RANGED);
            uint level = (uint)Mathf.RoundToInt(PlayerPowerCalculator.GetWeaponNominalLevelForDPS(dps, EnumWeaponType.RANGED));
            return level;
        }
    }

    public class LocationDifficulty
    {
        public string title = string.Empty;
        public EnumLevelRelativeDifficulty type = EnumLevelRelativeDifficulty.HARD;
    }
}
