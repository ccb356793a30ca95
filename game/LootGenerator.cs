/*
 * Builds reward trees for a loot level from a list of loot configs, each applying to the inclusive
 * level range levels[0]..levels[1]. The per-level template is assembled once from the sections of
 * every matching config and cached until Init or Reset. GetForLevel then wraps it with a drop
 * chance out of 1000 that shrinks as the player's xp level outgrows the loot level. AdjustLevel
 * separately shifts a level down by the initial offset and applies a weighted random adjustment
 * from the first config covering it. Init must run before any lookup, since configs starts unset.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace game
{

public class LootGenerator 
{
    List<ConfLootConfig> configs;
    int initial_adjust_; // сдвиг в первом индексе
    /// <summary>
    /// Templates keyed by level; they go stale when configs change, which is why Init clears them.
    /// </summary>
    Dictionary<uint, ConfReward> rewards_cache = new Dictionary<uint, ConfReward>(); // cPL<->cReward
    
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

    public void Reset()
    {
        rewards_cache.Clear();
    }
    public void Init( List<ConfLootConfig> _configs, int initial_adjust = 0)
    {
        configs = _configs;
        initial_adjust_ = initial_adjust;        
        rewards_cache.Clear();
    }

    ConfReward InitRewardForLevel(uint level)
    {
        ConfReward rew = new ConfReward();
        // Every config whose range holds the level adds all its sections, so overlapping ranges
        // add up rather than the first match winning.
        foreach( ConfLootConfig config in configs )
        {
            uint min_lvl = config.levels[0], max_lvl = config.levels[1];
            if (level < min_lvl || level > max_lvl)
                continue;
            foreach (ConfLootGeneratorSection sect in config.sections)
            {
                ConfReward reward = MakeSectionReward( sect, level );
                rew.all.Add(reward);
            }
        }
        return rew;
    }

    public static ConfReward MakeSectionReward( ConfLootGeneratorSection section, uint level )
    {
        ConfReward rew = new ConfReward();
        rew.times = section.times;
        rew.p = section.p;
        rew.p_max = section.p_max;

        // Each item adds its own reward when that reward is not empty. For a positive id it also
        // adds one entry per loot option of that proto whose level range holds the level, each
        // taking the item's p.
        foreach (ConfLootGeneratorItem itm in section.select_in)
        {
            if (!RewardGenerator.IsConfigEmpty(itm.reward))
                rew.one_of.Add(itm.reward);
            if (itm.id > 0)
            {
                ProtoLootOptions popt = (itm.id).AsConf<ProtoLootOptions>();
                foreach (ConfLootOption opt in popt.items)
                {
                    uint min_lvl = opt.levels[0], max_lvl = opt.levels[1];
                    if (level < min_lvl || level > max_lvl)
                        continue;
                    ConfReward reward = new ConfReward();
                    reward.p = itm.p;
                    reward.all.Add(opt.loot);
                    rew.one_of.Add(reward);
                }
            }
        }
        return rew;
    }

    public uint AdjustLevel(uint _level)
    {
        // Example: level 5 with an offset of 7 gives -2 and returns 1 without any random
        // adjustment.
        int level = (int)_level - initial_adjust_;
        if (level < 1)
            return 1;

        List<ConfLootLevelAdjust> lvl_adjust_configs = FindAdjustConfigsForLevel(level);

        level = (int)SelectAdjustmentForLevel((uint)level, lvl_adjust_configs);
        return (uint)level;
    }

    static public uint SelectAdjustmentForLevel(uint level, List<ConfLootLevelAdjust> adjusts)
    {
        if (adjusts.Count < 1)
            return level;

        uint total_p = 0;
        foreach (ConfLootLevelAdjust item in adjusts)
            total_p += item.p;
        // Random.Range on ints excludes its upper bound, so rnd_p runs 0..total_p-1, and the <=
        // test picks the first item whose running sum reaches it. Weights 3 and 2 give rolls 0..3
        // for the first item and 4 for the second. With all weights 0 the roll is 0 and the first
        // item is picked.
        int rnd_p = UnityEngine.Random.Range(0, (int)total_p);
        uint current_p = 0;
        foreach (ConfLootLevelAdjust item in adjusts)
        {
            current_p += item.p;
            if (rnd_p <= current_p)
                return (level + item.value) <= 0 ? 0 : (uint)(level + item.value);
        }

        return level;
    }

    List<ConfLootLevelAdjust> FindAdjustConfigsForLevel(int level)
    {
        // Only the first config covering the level supplies adjustments, unlike reward building,
        // which merges all matches.
        foreach (ConfLootConfig c in configs )
        {
            if (c.levels[0] <= level && c.levels[1] >= level)
                return c.level_adjust;
        }
        return new List<ConfLootLevelAdjust>();
    }

    ConfReward GetOrInitRewardForLevel(uint level)
    {
        if (rewards_cache.ContainsKey(level))
            return rewards_cache[level];

        ConfReward rew = InitRewardForLevel(level);
        rewards_cache.Add(level, rew);
        return rew;
    }

    public ConfReward GetForLevel( uint level)
    {
        ConfReward templ = GetOrInitRewardForLevel(level);
        ConfReward reward = new ConfReward() { p = 100, p_max = 100 };
        reward.all.Add(templ);
        // Replaces the initializer's 100/100: a multiplier of 0.5 gives p 500 of p_max 1000, a 50%
        // chance for the whole template.
        reward.p = (uint)Math.Ceiling(1000 * GetLootAdjustForLevelDiff(level)); // 1 000
        reward.p_max = 1000;
        return reward;
    }

    /// <summary>
    /// Same cached template with a certain drop and no level-difference scaling.
    /// </summary>
    public ConfReward GetForLevelNoAdjust(uint level)
    {
        ConfReward templ = GetOrInitRewardForLevel(level);
        ConfReward reward = new ConfReward() { p = 100, p_max = 100 };
        reward.all.Add(templ);
        return reward;
    }

    static float GetLootAdjustForLevelDiff(uint level)
    {
        // The difference is player xp level minus loot level, clamped to 0, so loot at or above
        // the player's level keeps multiplier 1.
        int level_dif = G.self.player.xp.level - (int)level;
        if (level_dif < 0)
            level_dif = 0;

        if (level_dif == 0)
            return 1f;

        float result = 1f;
		// The last entry whose levels threshold is met wins. With entries {levels 3, mult 0.5} and
		// {levels 6, mult 0.2} in that order, a difference of 7 gives 0.2, 4 gives 0.5 and 2 gives
		// 1.
		for ( int i = 0; i < loot_config.unit_loot_disc.Count; ++i )
        {
			if (level_dif >= loot_config.unit_loot_disc[i].levels)
                result = loot_config.unit_loot_disc[i].mult;
        }
    	
	    return result;
    }

}

}       
