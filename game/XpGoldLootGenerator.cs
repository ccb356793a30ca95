/*
 * Works out gold drops for defeated units and for chests. Each path rolls a drop chance out of 100
 * and derives a base amount from the shared cost calculations. It scales that amount by a
 * multiplier picked from the gap between the player's nominal level and the target's level, and by
 * the player's gold tweak. It then returns a certain reward of the same fixed proto spanning a
 * min..max amount. Both configs are loaded lazily from the conf store on first use.
 */
using System;
using UnityEngine;

namespace game
{
static public class XpGoldLootGenerator
{
    static ConfGoldCalc _gold_config = null;
    static ConfGoldCalc gold_config
    {
        get
        {
            if (_gold_config == null)
                _gold_config = G.conf.Get<ConfGoldCalc>("@config/gold");
            return _gold_config;
        }
    }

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

    public static ConfReward GetGoldRewardForXP( ProtoUnit unit, uint attack_level)
    {
        // A failed roll returns null here, whereas the chest path returns an empty reward, so
        // callers of this method must handle null.
        int rand = UnityEngine.Random.Range(0, 100);
        if (rand >= gold_config.gold_for_xp.drop_percentage)
            return null;

        if (unit.xp == 0)
        {
            return new ConfReward();
        }

        // Reads the backing field directly. It is loaded only because the drop check above went
        // through gold_config first, so moving that check would leave it null.
        float base_gold = (float) CostCalc.CalcRating(_gold_config.rating.enemy, (unit.xp / unit.level)); // xp/lvl == stat_points
        float loot_level_multiplicator = GetGoldLootAdjustForLevelDiff(attack_level);
        // The unit level is added to the base before the multipliers apply.
        float resulted_amount = (base_gold + (float)unit.level) * loot_level_multiplicator;
        resulted_amount = Mathf.Round( resulted_amount * G.self.player.combat.gold_tweak.Get() );

        // The amount is spread by variation and clamped. 100 with variation 0.2 gives 80..120,
        // while 1 gives 0 and 1, which are raised to 1..2, so max always exceeds min by at least
        // 1.
        uint amount_min_for_unit = (uint)( resulted_amount * (1f - gold_config.gold_for_xp.variation) );
        uint amount_max_for_unit = (uint)(resulted_amount * (1f + gold_config.gold_for_xp.variation));
        amount_min_for_unit = amount_min_for_unit <= 1 ? 1 : amount_min_for_unit;
        amount_max_for_unit = amount_max_for_unit <= amount_min_for_unit + 1 ? amount_min_for_unit + 1 : amount_max_for_unit;
        ConfReward reward = new ConfReward();
        reward.proto_id = 108683766u;
        reward.amount = amount_min_for_unit;
        reward.amount2 = amount_max_for_unit;

        // Once the roll has passed, the reward itself is certain.
        reward.p = 100u;
        reward.p_max = 100u;
        return reward;
    }

    static float GetGoldLootAdjustForLevelDiff( uint unit_attack_level )
    {
        G.self.player_power.BeginCalc();
        uint nominal_player_level = G.self.player_power.GetNominalLevel();
        G.self.player_power.EndCalc();
        // The subtraction is done in uint and then cast, so a target above the player gives a
        // negative gap: 10 - 12 becomes -2, and no threshold of 0 or above applies.
        int level_dif = (int)(nominal_player_level - unit_attack_level);
	    
        float result = 1f;
		// As in the unit-loot table, the last entry whose threshold is met sets the multiplier; if
		// none is met, the multiplier stays 1.
		for ( int i = 0; i < loot_config.gold_loot_disc.Count; ++i )
        {
			if (level_dif >= loot_config.gold_loot_disc[i].levels)
                result = loot_config.gold_loot_disc[i].mult;
        }
    	
	    return result;
    }

    public static ConfReward GetChestGoldReward( uint level )
    {
        return GetChestGolfRewardForConfig( level, gold_config.gold_for_chest );
    }
    
    public static ConfReward GetChestFriendGoldReward( uint level )
    {
        // Uses the same gold_for_chest config as GetChestGoldReward, so the two give the same
        // distribution.
        return GetChestGolfRewardForConfig( level, gold_config.gold_for_chest );
    }

    public static ConfReward GetDungeonGuyChestGoldReward( uint level )
    {
        return GetChestGolfRewardForConfig( level, gold_config.gold_for_dungeon_guy_chest );
    }

    public static ConfReward GetBossChestGoldReward( uint level )
    {
        return GetChestGolfRewardForConfig( level, gold_config.gold_for_boss_chest );
    }
    
    public static ConfReward GetChestGolfRewardForConfig( uint level, ConfGoldForChest config )
    {
        // Level 0 yields an empty reward without any roll.
        if (level == 0)
            return new ConfReward();
    
        int rand = UnityEngine.Random.Range(0, 100);
        // As in the xp variant, drop_percentage 30 passes on rolls 0..29, a 30% chance.
        if (rand >= config.drop_percentage)
            return new ConfReward();
            
        // Base gold follows the sell price of a melee weapon at the nominal DPS for the level,
        // times the chest's mult.
        float first_weapon_dps = PlayerPowerCalculator.GetNominalDPSForLevel((int)level, EnumWeaponType.MELEE);
        float rating = (float)CostCalc.CalcWeaponRating(first_weapon_dps);
        float base_gold = (float)CostCalc.GetSellPrice(rating) * config.mult;
        uint nominal_level = LocationComplexityAnalizer.GetLocationNominalLevel(level);
        // The gap is measured against the location's nominal level for this level, not against the
        // raw level.
        float loot_level_multiplicator = GetGoldLootAdjustForLevelDiff(nominal_level);
        // Rounding comes after both multipliers; the same variation and clamping as in the unit
        // path then apply.
        float resulted_amount = Mathf.Round(base_gold * loot_level_multiplicator * G.self.player.combat.gold_tweak.Get());

        uint amount_min_for_unit = (uint)(resulted_amount * (1f - config.variation));
        uint amount_max_for_unit = (uint)(resulted_amount * (1f + config.variation));
        amount_min_for_unit = amount_min_for_unit <= 1 ? 1 : amount_min_for_unit;
        amount_max_for_unit = amount_max_for_unit <= amount_min_for_unit + 1 ? amount_min_for_unit + 1 : amount_max_for_unit;
        ConfReward reward = new ConfReward()
        {
            proto_id = 108683766u,
            amount = amount_min_for_unit,
            amount2 = amount_max_for_unit,
            p = 100u,
            p_max = 100u
        };
        return reward;
    }

}

}       
