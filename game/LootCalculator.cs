/*
 * Keeps a running maximum of the player's average equipment level, in real and nominal forms, in
 * player memory under two named variables, and turns it into a loot level with a floor of 8.
 * RefreshAvgLootLevel reads the current levels from player_power and stores each one only when it
 * rises, then has DailyRewards recalculate. GetLocationLootPenaltyAdjust measures how far a
 * location's level sits above the real loot level.
 */
using System;
using UnityEngine;

namespace game
{
public class LootCalculator
{
    static ConfLootSettings _loot_config = null;
    static ConfLootSettings loot_config
    {
        get
        {
            if (_loot_config == null)
                _loot_config = G.conf.Get<ConfLootSettings>("@config/loot");
            return _loot_config;
        }
    }

    /// <summary>
    /// Floor for both loot levels, so a player with nothing saved yet (stored 0) reads as level 8.
    /// </summary>
    static uint MIN_AVG_LOOG_LEVEL = 8; // для низких уровней разница между дисками << случайного значения в прокачке игрока

    public static int GetLocationLootPenaltyAdjust( uint location_level )
    {
        float loot_level = GetPlayerRealLootLevel();
        // Both operands become float, so a location below the player gives a negative difference
        // and returns 0 instead of wrapping as a uint subtraction would. Example: location 15,
        // loot level 10, location_level_adjust_after 2 gives a difference of 5 and a result of
        // Ceiling(3) = 3.
        float level_difference = location_level - loot_level;
        if ( level_difference <= loot_config.location_level_adjust_after )
            return 0;

        return (int)Math.Ceiling( level_difference - loot_config.location_level_adjust_after );
    }

    public static uint GetPlayerRealLootLevel()
    {
        uint max_avg_level = (uint)GetSavedMaxAvgRealLevel();
        if (max_avg_level < MIN_AVG_LOOG_LEVEL)
            return MIN_AVG_LOOG_LEVEL;
        return max_avg_level;
    }

    public static uint GetPlayerNominalLootLevel()
    {
        uint max_avg_level = (uint)GetSavedMaxAvgNominalLevel();
        if (max_avg_level < MIN_AVG_LOOG_LEVEL)
            return MIN_AVG_LOOG_LEVEL;
        return max_avg_level;
    }

    public static void RefreshAvgLootLevel()
    {
        RefreshRealLootLevel();
        RefreshNominalLootLevel();
    }

    static void RefreshRealLootLevel()
    {
        // The level read sits between BeginCalc and EndCalc; the nominal refresh and the gold
        // multiplier use the same bracket.
        G.self.player_power.BeginCalc();
        int curr_avg_level = (int)G.self.player_power.GetRealLevel();
        G.self.player_power.EndCalc();
        int max_saved_avg_level = GetSavedMaxAvgRealLevel();
        // Only a rise is stored, so these methods never lower the saved value when the player
        // switches to weaker gear; DailyRewards.Recalc runs only on that rise.
        if (curr_avg_level > max_saved_avg_level)
        {
            SaveMaxAvgRealLevel(curr_avg_level);
            DailyRewards.Recalc();
        }
    }
     
    static void RefreshNominalLootLevel()
    {
        G.self.player_power.BeginCalc();
        int curr_avg_level = (int)G.self.player_power.GetNominalLevel();
        G.self.player_power.EndCalc();
        int max_saved_avg_level = GetSavedMaxAvgNominalLevel();
        if (curr_avg_level > max_saved_avg_level)
        {
            SaveMaxAvgNominalLevel(curr_avg_level);
            DailyRewards.Recalc();
        }
    }

    static void SaveMaxAvgRealLevel(int new_level)
    {
        VarName var_max_avg = new VarName("MAX_EQUIPMENT_REAL_LEVEL");
        int saved_level = (int)G.self.pmemory.GetOr(var_max_avg, 0);
        // Repeats the no-lowering rule at the storage step; an equal level is simply rewritten.
        if (saved_level > new_level)
            return;
        G.self.pmemory.Set(var_max_avg, new_level);
    }

    public static int GetSavedMaxAvgRealLevel()
    {
        // Reads 0 when the variable was never written; VarName hashes the name into the memory
        // key.
        VarName var_max_avg = new VarName("MAX_EQUIPMENT_REAL_LEVEL");
        return (int)G.self.pmemory.GetOr(var_max_avg, 0);
    }

    static void SaveMaxAvgNominalLevel(int new_level)
    {
        VarName var_max_avg = new VarName("MAX_EQUIPMENT_NOMINAL_LEVEL");
        int saved_level = (int)G.self.pmemory.GetOr(var_max_avg, 0);
        if (saved_level > new_level)
            return;
        G.self.pmemory.Set(var_max_avg, new_level);
    }

    public static int GetSavedMaxAvgNominalLevel()
    {
        VarName var_max_avg = new VarName("MAX_EQUIPMENT_NOMINAL_LEVEL");
        return (int)G.self.pmemory.GetOr(var_max_avg, 0);
    }

}

}       
