/*
 * Converts game quantities into prices and ratings: gold, gems, mana, sell values, hire and brew
 * costs, and league prices. It reads tuning values from configs that EnsureConfig caches once in
 * static fields. CalcRating maps a stat onto a logarithmic, squared rating scale, which the sell,
 * upgrade and enemy-kill prices build on. Gold and gems convert both ways through a square-root
 * curve scaled by the player's XP level. SubscribeForRewards hooks two converters into reward
 * generation that rewrite special stock rewards into gold and mana at the player's level. The
 * booster chest mana price is computed once and kept in player memory.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace game
{
public static class CostCalc
{
    /// <summary>
    /// The static config fields below stay null until EnsureConfig runs; most public members call
    /// it first.
    /// </summary>
    private static ConfGoldCalc gold_config;
    private static ConfExtraPrices extra_config;
    private static ConfAbilityExtracts ability_extracts_config;
    private static ConstBoosterChestForMana booster_chest_config;
    private static ProtoStock gold_weapon_proto;
    private static ProtoStock gold_proto;
    private static ProtoStock mana_from_stone_proto;
    private static ProtoStock mana_proto;
    private static bool configs_loaded = false;

    /// <summary>
    /// Player-memory key under which the booster chest mana price is stored once it has been
    /// computed.
    /// </summary>
    private static VarName var_FIX_BOOSTERS_CHEST_FOR_MANA_PRICE = new VarName("FIX_BOOSTERS_CHEST_FOR_MANA_PRICE");

    /// <summary>
    /// Returns the first extract config whose quality and gen both equal the gem's, or null if none
    /// matches.
    /// </summary>
    public static ConfAbilityExtract GetAbilityExtractConf(ProtoGem gem)
    {
        EnsureConfig();

        for (int i = 0; i < ability_extracts_config.gems.Count; i++)
        {
            ConfAbilityExtract conf = ability_extracts_config.gems[i];
            if (conf.quality == gem.quality && conf.gen == gem.gen)
            {
                return conf;
            }
        }

        return null;
    }

    /// <summary>
    /// Runs its loading once per process. After configs_loaded is set, later calls return at once,
    /// so configs changed afterwards are not picked up.
    /// </summary>
    private static void EnsureConfig()
    {
        if (configs_loaded)
        {
            return;
        }

        if (gold_config == null)
        {
            gold_config = G.conf.Find<ConfGoldCalc>("@config/gold");
        }

        if (extra_config == null)
        {
            extra_config = G.conf.Find<ConfExtraPrices>("@config/prices");
        }

        if (ability_extracts_config == null)
        {
            ability_extracts_config = G.conf.Find<ConfAbilityExtracts>("@config/ability_extract");
        }

        if (booster_chest_config == null)
        {
            booster_chest_config = G.conf.Find<ConstBoosterChestForMana>("@config/booster_chest_for_mana");
        }

        gold_weapon_proto = G.conf.Find<ProtoStock>("@stock/gold_weapon");
        gold_proto = G.conf.Find<ProtoStock>("@stock/gold");

        mana_from_stone_proto = G.conf.Find<ProtoStock>("@stock/mana_from_stone");
        mana_proto = G.conf.Find<ProtoStock>("@stock/mana");


        configs_loaded = true;
    }

    /// <summary>
    /// Maps a stat onto a rating. Values below min_value are raised to it, then scaled down
    /// linearly by value/min_value. The rating is the log of value/disc in base speed, or the plain
    /// value when speed is at most 1.001. It is floored at 0 and squared after dividing by 4. For
    /// example, with min 10, value 5, disc 1.25, speed 2 and mult 100: k=0.5, log2(8)=3, then
    /// (3/4)^2*100*0.5 = 28.125, which rounds to 28.
    /// </summary>
    public static uint CalcRating(ConfRatingCoeffItem conf, float value)
    {
        float min_value = (float)conf.min_value;
        float kBelowMinValueLinear = value >= min_value ? 1.0f : value / min_value;
        // Since the upper bound is the value itself, this clamp only raises values below
        // min_value, giving max(value, min_value).
        value = Mathf.Clamp(value, min_value, value);
        float rating = conf.speed <= 1.001f ? value : Mathf.Log(value / conf.disc, conf.speed);
        rating = Mathf.Clamp(rating, 0f, rating);
        return (uint)Mathf.Round(Mathf.Pow(rating / 4.0f, 2) * conf.mult * kBelowMinValueLinear);
    }

    public static uint CalcManaRating(uint mana_value)
    {
        EnsureConfig();
        return CalcRating(gold_config.rating.mana, (float)mana_value);
    }

    public static uint CalcManaFullRating(uint mana_value)
    {
        EnsureConfig();
        // The multiplier from CalcUpgradeMultDelta is at least 1, and the product is truncated,
        // not rounded.
        return (uint)(CalcManaRating(mana_value) * CalcUpgradeMultDelta(gold_config.rating.mana, mana_value));
    }

    public static uint CalcWeaponRating(float dps)
    {
        EnsureConfig();
        return CalcRating(gold_config.rating.weapon, dps);
    }

    public static uint CalcQuiverRating(float bonus_damage)
    {
        EnsureConfig();
        return CalcRating(gold_config.rating.quiver, bonus_damage);
    }

    /// <summary>
    /// Returns 1 up to min_value. Above it, the result is the log rating times upgrade_delta_speed,
    /// held between 1 and int.MaxValue.
    /// </summary>
    public static float CalcUpgradeMultDelta(ConfRatingCoeffItem conf, float value)
    {
        if (value <= (float)conf.min_value)
        {
            return 1f;
        }
        EnsureConfig();

        float rating = Mathf.Log(value / conf.disc, conf.speed);
        rating = Mathf.Clamp(rating, 0f, rating);

        return Mathf.Clamp(rating * gold_config.upgrade_delta_speed, 1.0f, int.MaxValue);
    }

    /// <summary>
    /// Always returns 0; the rating is ignored.
    /// </summary>
    public static uint GetAbilUpgradeGoldCost(uint rating)
    {
        return (uint)0;
    }

    public static uint GetUpgradeGoldCost(uint rating)
    {
        EnsureConfig();
        return (uint)Math.Ceiling(rating * gold_config.upgrade_gold_mult);
    }

    public static uint GetManaDrainGoldCost(uint rating)
    {
        EnsureConfig();
        return (uint)Math.Ceiling(rating * gold_config.mana_drain_gold_mult);
    }

    /// <summary>
    /// Loads configs before subscribing because both converters read cached stock ids without
    /// calling EnsureConfig themselves.
    /// </summary>
    public static void SubscribeForRewards()
    {
        EnsureConfig();
        RewardGenerator.reward_item_process += ConvertGoldWeaponToGold;
        RewardGenerator.reward_item_process += ConvertManaFromStoneToMana;
    }

    /// <summary>
    /// Resources use the single amount generated from sell_price_alt when that config is set, which
    /// must yield exactly one entry, and otherwise their fixed sell_price. Every other item sells
    /// for its base rating times sell_item_mult, rounded up.
    /// </summary>
    public static uint GetSellPrice(this InventoryItem item)
    {
        EnsureConfig();
        ProtoResource proto_res = item.proto as ProtoResource;
        if (proto_res != null)
        {
            if (!RewardGenerator.IsConfigEmpty(proto_res.sell_price_alt))
            {
                List<ItemAmount> rewards = RewardGenerator.Generate(proto_res.sell_price_alt);
                Error.Verify(rewards.Count == 1);
                return rewards[0].amount;
            }
            else
            {
                return proto_res.sell_price;
            }
        }

        return (uint)Math.Ceiling(ItemUpgrades.GetBaseRating((byte)0, item) * gold_config.sell_item_mult);
    }

    /// <summary>
    /// Reward hook: an item with the gold_weapon stock id is rewritten in place, through ref, into
    /// gold. Each unit is worth the sell price of a melee weapon rated for the player's real loot
    /// level, and the total keeps two significant digits via RoundTo10th.
    /// </summary>
    public static void ConvertGoldWeaponToGold(ref ItemAmount item)
    {
        if (item.proto_id != gold_weapon_proto.id)
        {
            return;
        }

        uint level = LootCalculator.GetPlayerRealLootLevel();
        float dps = PlayerPowerCalculator.GetRealDPSForLevel((int)level, EnumWeaponType.MELEE);
        float weaponRating = CalcWeaponRating(dps);
        float gold_per_unit = GetSellPrice(weaponRating);

        item.proto_id = gold_proto.id;
        item.amount = RoundTo10th(item.amount * gold_per_unit);
    }

    /// <summary>
    /// The price is computed on first request and then served from player memory, so it stays fixed
    /// until UpdateBoostersChestForManaCost runs again.
    /// </summary>
    public static uint GetBuyBoostersChestForManaCost()
    {
        EnsureConfig();
        if (!G.self.pmemory.IsSet(var_FIX_BOOSTERS_CHEST_FOR_MANA_PRICE))
        {
            UpdateBoostersChestForManaCost();
        }
        return (uint)G.self.pmemory.Get(var_FIX_BOOSTERS_CHEST_FOR_MANA_PRICE);
    }

    public static void UpdateBoostersChestForManaCost()
    {
        EnsureConfig();
        uint level = GetLevelForBoostersChest();

        uint cost = GetManaFromStoneEquivalent(booster_chest_config.mana_cost_in_stones, level);
        G.self.pmemory.Set(var_FIX_BOOSTERS_CHEST_FOR_MANA_PRICE, cost);
    }

    /// <summary>
    /// Uses the higher of the configured minimum level and the saved maximum dungeon difficulty.
    /// </summary>
    private static uint GetLevelForBoostersChest()
    {
        uint level = booster_chest_config.min_level;
        uint level_from_dungeon = (uint)PlayerPowerCalculator.GetSavedMaxDungeonDifficulty();
        level = level_from_dungeon > level ? level_from_dungeon : level;
        return level;
    }

    /// <summary>
    /// Reward hook: a mana_from_stone reward becomes mana, at the same level-based rate as the
    /// booster chest price.
    /// </summary>
    public static void ConvertManaFromStoneToMana(ref ItemAmount item)
    {
        if (item.proto_id != mana_from_stone_proto.id)
        {
            return;
        }
        item.proto_id = mana_proto.id;

        uint level = GetLevelForBoostersChest();

        item.amount = GetManaFromStoneEquivalent(item.amount, level);
    }

    /// <summary>
    /// Each stone is worth min*speed^(level-1) mana. For example, min 10, speed 1.5 and level 3
    /// give 22.5, so 5 stones give 112.5, which RoundTo10th raises to 120. The clamp lifts level 0
    /// to 1, keeping the unsigned level-1 from wrapping.
    /// </summary>
    private static uint GetManaFromStoneEquivalent(uint amount, uint level)
    {
        float min_rating = (float)gold_config.rating.enchant.min_value;
        float speed_rating = (float)gold_config.rating.enchant.speed;
        level = (uint)Mathf.Clamp((float)level, 1, (float)level);
        float rating = min_rating * Mathf.Pow(speed_rating, level - 1);
        return (uint)RoundTo10th(amount * rating);
    }

    public static uint GetSellPrice(float rating)
    {
        EnsureConfig();
        return (uint)Math.Ceiling(rating * gold_config.sell_item_mult);
    }

    public static uint GetHirePvEFriendCost(uint real_level)
    {
        EnsureConfig();
        return doGetPriceAsMobKillBySpec(gold_config.pve_friend_hire_cost, real_level);
    }

    public static uint GetHirePvPFriendCost(uint real_level)
    {
        EnsureConfig();
        return doGetPriceAsMobKillBySpec(gold_config.pvp_friend_hire_cost, real_level);
    }

    public static uint GetBrewPotionCost(ProtoPotion proto)
    {
        EnsureConfig();
        return doGetPriceAsMobKillBySpec(gold_config.potion_brew_cost, proto.level);
    }

    /// <summary>
    /// Prices a service as a kill of an enemy at real_level. The enemy's effective HP, scaled by
    /// ehp2dps_mult, is rated with CalcRating, then (rating + 0.7*level) * total_mult * (1 +
    /// inflation*level) is rounded up, with cost_spec.min as a floor. For example, rating 20, level
    /// 10, total_mult 2 and inflation 0.01 give 27*2*1.1 = 59.4, so 60.
    /// </summary>
    private static uint doGetPriceAsMobKillBySpec(ConfPriceAsMobKillSpec cost_spec, uint real_level)
    {
        float enemyEffectiveHPreal = PlayerPowerCalculator.GetRealEhpForLevel((int)real_level);
        float enemyEffectiveHP = enemyEffectiveHPreal * cost_spec.ehp2dps_mult;
        float realEnemyRating = CalcRating(gold_config.rating.enemy, enemyEffectiveHP);

        float kInflation = cost_spec.inflation * real_level;
        float calculated_price = (realEnemyRating + 0.7f * real_level) * cost_spec.total_mult * (1.0f + kInflation);

        if (calculated_price > cost_spec.min)
        {
            return (uint)Mathf.Ceil(calculated_price);
        }
        else
        {
            return cost_spec.min;
        }
    }

    /// <summary>
    /// Charges tier by tier: each tier covers up to max items at its own unit price, in list order.
    /// For example, tiers (10 at 2) and (20 at 3) price 15 items as 10*2 + 5*3 = 35. Items beyond
    /// the last tier's range add nothing. An unknown proto_id logs an error and returns 0.
    /// </summary>
    public static uint GetAbilityEvolveResourceGemsPrice(uint proto_id, float amount)
    {
        EnsureConfig();

        for (int i = 0; i < extra_config.resource_prices.Count; i++)
        {
            if (extra_config.resource_prices[i].proto_id != proto_id)
            {
                continue;
            }

            ConfResourcePrice resp = extra_config.resource_prices[i];
            float price = 0;
            float rem_amount = amount;
            float sell_now;
            for (int j = 0; j < resp.prices.Count; j++)
            {
                if (rem_amount < 0.001f)
                {
                    break;
                }

                sell_now = rem_amount > resp.prices[j].max ? resp.prices[j].max : rem_amount;
                price += resp.prices[j].price_per_item * sell_now;
                rem_amount -= sell_now;
            }

            return (uint)Math.Ceiling(price);
        }
        Log.Error("No price for evolve resource with proto_id " + proto_id);
        return 0;
    }

    /// <summary>
    /// Reads the entry for the next level, item.level+1, so the item must be below its gem's last
    /// level. Base cost is min*speed^(abs_level-1)*mult, raised by 1 + level*enchant_delta_speed
    /// and by the level, evolve, upgrade and gen multipliers, then rounded up.
    /// </summary>
    public static uint GetAbilityUpgradeCostInMana(InventoryItem item, ProtoGem gem)
    {
        EnsureConfig();

        float levl_delta = gem.levels[(int)item.level + 1].mana_mult;
        float evl_mult = ItemUpgrades.GetAbilityEvolveManaMult(item);
        float upgr_mult = ItemUpgrades.GetAbilityUpgradeManaMult(item);
        float gen_mult = ItemUpgrades.GetAbilityUpgradeGenManaMult(item);

        float level = gem.levels[(int)item.level + 1].abs_level;
        level = Mathf.Clamp(level, 1, level);

        ConfRatingCoeffItem rconf = gold_config.rating.enchant;
        float maxRating = Mathf.Pow(rconf.speed, level - 1);
        float cost = rconf.min_value * maxRating * rconf.mult;
        float deltaSpeed = 1.0f + level * gold_config.enchant_delta_speed;
        return (uint)Math.Ceiling(cost * deltaSpeed * levl_delta * evl_mult * upgr_mult * gen_mult);
    }

    public static uint GetGemsToBuyMana(uint mana_amount)
    {
        EnsureConfig();

        uint cost_in_gold = (uint)Mathf.CeilToInt(mana_amount * gold_config.mana_buy_gold_mult);
        return GetGemsToBuyGold(cost_in_gold);
    }

    /// <summary>
    /// The rating is first scaled by upgrade_rating_mult and turned into a gold cost, and that gold
    /// is then priced in gems.
    /// </summary>
    public static uint GetGemsToBuyUpgrageRating(uint rating)
    {
        EnsureConfig();

        uint upgrade_rating = (uint)Mathf.CeilToInt(rating * gold_config.upgrade_rating_mult);
        uint cost_in_gold = (uint)Math.Ceiling((decimal)GetUpgradeGoldCost(upgrade_rating));
        return GetGemsToBuyGold(cost_in_gold);
    }

    /// <summary>
    /// Gems grow with the square root of gold divided by the XP-level discounter, with a minimum of
    /// 1. For example, 400 gold with a discounter of 4 gives sqrt(100)=10, times mult.
    /// </summary>
    public static uint GetGemsToBuyGold(uint gold)
    {
        EnsureConfig();

        float discounter = GetGoldDiscounter();
        float xp_norm_gold = gold / discounter;
        uint calculated_cost = (uint)Math.Ceiling(gold_config.gold_to_gems.mult * Math.Sqrt(xp_norm_gold));
        return (uint)Mathf.Clamp(calculated_cost, 1f, calculated_cost);
    }

    private static float GetGoldDiscounter()
    {
        return Mathf.Pow((uint)G.self.player.xp.level, gold_config.gold_to_gems.xp_level_pow) * gold_config.gold_to_gems.discounter;
    }

    /// <summary>
    /// The per-chunk gem count uses integer division, so any remainder is not priced. For example,
    /// 100 gems in 3 chunks price 3*33 gems. chunks must not be 0.
    /// </summary>
    public static uint GetGoldForGemsInShop(ConfShopGoldItem spec)
    {
        uint gems_per_chunk = spec.gems / spec.chunks;
        return (uint)Mathf.RoundToInt(GetGoldForGems(gems_per_chunk) * spec.chunks);
    }

    /// <summary>
    /// Applies the square-root curve of GetGemsToBuyGold in reverse. Amounts under 500 stay exact;
    /// larger ones keep two significant digits.
    /// </summary>
    public static uint GetGoldForGems(uint gems)
    {
        EnsureConfig();

        float discounter = GetGoldDiscounter();
        float gpg_calculated = Mathf.Ceil(
            Mathf.Pow(gems / gold_config.gold_to_gems.mult, 2) * discounter
        );
        if (gpg_calculated < 500)
        {
            return (uint)gpg_calculated;
        }
        return RoundTo10th(gpg_calculated);
    }

    /// <summary>
    /// Rounds a positive value up to two significant digits. For example, 1234 has floor(log10)=3,
    /// so the step is 10^2 and ceil(12.34)*100 gives 1300.
    /// </summary>
    public static uint RoundTo10th(float value)
    {
        float il10 = Mathf.Floor(Mathf.Log10(value)) - 1.0f;
        return (uint)(Mathf.Ceil(value / Mathf.Pow(10f, il10)) * Mathf.Pow(10f, il10));
    }

    public static uint GetUpgradeExtraSlotPrice()
    {
        EnsureConfig();
        return extra_config.upgrade_job;
    }

    public static uint GetPotionExtraSlotPrice()
    {
        EnsureConfig();
        return extra_config.potion_job;
    }

    public static uint GetLockboxReopenPrice()
    {
        EnsureConfig();
        return extra_config.lockbox_reopen;
    }

    /// <summary>
    /// Always returns 0.
    /// </summary>
    public static uint GetRevivePrice()
    {
        return (uint)0;
    }

    public static uint GetDungeonReplayPrice()
    {
        EnsureConfig();
        return extra_config.replay_dungeon;
    }

    /// <summary>
    /// The price rises linearly with the attempts already bought, as tracked by Limits. For
    /// example, base 10, mult 5 and 2 bought give 20.
    /// </summary>
    public static uint GetPvpAttemptPrice()
    {
        EnsureConfig();
        uint attempts_bought = Limits.Get(PvpArena.buy_attempt_limit);
        return extra_config.pvp_attempt_base + extra_config.pvp_attempt_mult * attempts_bought;
    }
}
}
