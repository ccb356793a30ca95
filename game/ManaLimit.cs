/*
 * Holds the player's mana level and xp, and the mana limit derived from the mana_upgrade config.
 * Load fetches the config and recomputes the limit, and IncreaseLevel moves to the next level with
 * xp reset to 0. Xp from evolvers and spent mana accumulates toward the next level's mana_xp, and
 * GetUpgradeRecipe builds the craft for that next level.
 */
using System;
using UnityEngine;

namespace game
{
public static class ManaLimit
{

    private static uint limit = 0;

    private const uint EVOLVER_TO_MANA_MULT = 5;


    public static ConfManaUpgrades conf { get; private set; }


    public static uint current_level { get; private set; }
    public static uint current_xp { get; private set; }


    public static void Load(DataManaLimit data)
    {
        // The config is only loaded here, so members that read conf need Load to have run first.
        EnsureConfig();

        current_level = data.level;
        current_xp = data.xp;
        RecalcLimit();
    }

    public static void Save(ref DataManaLimit data)
    {
        data.player_id = G.PLAYER_ID;
        data.level = current_level;
        data.xp = current_xp;
    }

    static void EnsureConfig()
    {
        if (conf == null)
        {
            conf = G.conf.Get<ConfManaUpgrades>("@config/mana_upgrade");
        }
    }

    public static void IncreaseLevel()
    {
        current_level++;
        current_xp = 0;
        RecalcLimit();

        GameTrack.Track(EnumGameTrack.MANA_LVL, current_level);
    }

    /// <summary>
    /// Example: a rating of 10 and a gen of 2 give 10 × 2 × 5 = 100 xp.
    /// </summary>
    public static void AddEvolverXp(uint rating, uint gen)
    {
        current_xp += (uint)Mathf.Round(rating * gen * EVOLVER_TO_MANA_MULT);
    }

    public static void AddManaXp(uint mana)
    {
        current_xp += mana;
    }

    /// <summary>
    /// Returns 1 at the maximum level. Otherwise it gives xp over the next level's requirement, for
    /// example 50 of 200 = 0.25; xp is not capped here, so the value can exceed 1.
    /// </summary>
    public static float GetXpProgress()
    {
        if (current_level + 1 >= conf.upgrades.Count)
            return 1f;

        ConfManaUpgrade next = conf.upgrades[(int)current_level + 1];
        return (float)current_xp / next.mana_xp;
    }

    private static void RecalcLimit()
    {
        // Clamps the level to the last config row, so levels past the table keep the top limit.
        int lvl = Math.Min((int)current_level, conf.upgrades.Count - 1);
        limit = conf.upgrades[lvl].mana_limit;
    }

    public static uint Get()
    {
        return limit;
    }

    /// <summary>
    /// Returns null at the maximum level. Otherwise the recipe produces one upgrade book, with
    /// cost, time and boost taken from the next level's row.
    /// </summary>
    public static ProtoCraft GetUpgradeRecipe()
    {
        if (current_level + 1 >= conf.upgrades.Count)
            return null;

        ConfManaUpgrade next = conf.upgrades[(int)current_level + 1];
        DataItem product = default(DataItem);
        product.amount = 1;
        product.proto_id = G.conf.ValidID("@item/potion/upgrade_book");

        var craft = new ProtoCraft();
        craft.id = conf.id;
        craft.product = product;
        craft.cost = next.cost;
        craft.time = next.time;
        craft.boost_cost = next.boost_cost;
        
        return craft;
    }
}
}
