/*
 * Rolls the numeric value of an item affix and rescales an existing value from one item level to
 * another. RollValue picks an affix variation, MakeValueRange finds the value range configured for
 * the level, and AdjustValueRangeToQuality narrows it to a band set by item quality before a
 * random value is drawn. TweakAffixValueForLevel calls MakeValueRange for two levels and carries
 * the value's relative position from the first range to the second.
 */
using System;


namespace game
{


/// <summary>
/// This class calculates value of an item's affix depending on item level
/// </summary>
internal static class AffixValueCalculator
{
    // This function rolls necessary value of an affix.

    const float RANGE_2_SHARE = 0.5f;

    /// <summary>
    /// Shared placeholder that MakeValueRange starts from, so init_level and next_level hold an
    /// object even when no configured level qualifies.
    /// </summary>
    private static readonly ConfAffixModiferLevel empty = new ConfAffixModiferLevel();

    /// <summary>
    /// Only the first variation that passes the match check is used; with check_affix_match false
    /// that is simply the first variation. An empty variations list, or no match, gives 0.
    /// </summary>
    public static float RollValue(ProtoAffix affix_proto, ProtoItem item_proto, uint level, bool check_affix_match = true)
    {
        foreach (ConfAffixInCategory variation in affix_proto.variations)
        {
            if (check_affix_match && !InventoryItem.ItemMatchedAffixVariation(item_proto, variation))
                continue;
            
            ConfRange value_range = MakeValueRange(variation, level);
            ConfRange adjusted_range = AdjustValueRangeToQuality(value_range, item_proto.quality);
            return adjusted_range.Random();
        }
        return 0.0f; // here something went wrong
    }

    /// <summary>
    /// The loop does not break, so the last entry in list order whose min_level is at most level
    /// wins, along with the entry after it (or itself when it is the last). With min_levels 1, 10,
    /// 20 and level 15, init_level is the 10 entry and next_level the 20 entry; at level 25 both
    /// are the 20 entry.
    /// </summary>
    private static ConfRange MakeValueRange(ConfAffixInCategory affix_variation, uint level)
    {
        ConfAffixModiferLevel init_level = empty;
        ConfAffixModiferLevel next_level = empty;
        int len = affix_variation.levels.Count;
        for (int i = 0; i < len; ++i)
        {
            if (affix_variation.levels[i].min_level <= level)
            {
                init_level = affix_variation.levels[i];
                next_level = i >= len - 1 ? affix_variation.levels[i] : affix_variation.levels[i + 1];
            }
        }
        // A chosen level whose min_level is 0 yields default(ConfRange) instead of its configured
        // range.
        if (init_level.min_level == 0)
            return default(ConfRange);

        float min = 0;
        float max = 0;
        if (init_level.min_level > level)
        {
            float next_min = ((float)next_level.range.min + (float)init_level.range.min) / 2.0f * RANGE_2_SHARE;
            float next_max = ((float)next_level.range.max + (float)init_level.range.max) / 2.0f * RANGE_2_SHARE;
            uint init_level_adjusted = init_level.min_level;
            uint next_level_adjusted = next_level.min_level <= init_level.min_level ? level : next_level.min_level;

            min = ((float)init_level.range.min * (1.0f / RANGE_2_SHARE) + next_min) / (float)(init_level_adjusted + next_level_adjusted) * level;
            max = next_level.min_level <= init_level.min_level ? init_level.range.max : ((float)init_level.range.max * (1.0f / RANGE_2_SHARE) + next_max) / (float)(init_level_adjusted + next_level_adjusted) * level;
        }
        else
        {
            min = init_level.range.min;
            max = init_level.range.max;
        }

        return new ConfRange { min = min, max = max };
    }

    /// <summary>
    /// Each band is measured from range.min. For 10..20 (distance 10): MAGICAL 10..14.5, RARE
    /// 13..16, UNIQUE 15.5..18.5, LEGENDARY 18..20. The bands overlap, and any other quality keeps
    /// the full range.
    /// </summary>
    private static ConfRange AdjustValueRangeToQuality(ConfRange range, EnumItemQuality quality)
    {
        float distance = range.max - range.min;
        switch (quality)
        {
            case EnumItemQuality.MAGICAL:
                return new ConfRange {
                    min = range.min,
                    max = (float)(range.min + distance * 0.45)
                };
            case EnumItemQuality.RARE:
                return new ConfRange {
                    min = (float)(range.min + distance * 0.30),
                    max = (float)(range.min + distance * 0.60)
                };
            case EnumItemQuality.UNIQUE:
                return new ConfRange {
                    min = (float)(range.min + distance * 0.55),
                    max = (float)(range.min + distance * 0.85)
                };
            case EnumItemQuality.LEGENDARY:
                return new ConfRange {
                    min = (float)(range.min + distance * 0.80),
                    max = range.max
                };
            default:
                return range;
        }
    }
    
    /// <summary>
    /// With 10..20 at initial_level and 20..40 at new_level, 15 sits at 0.5 and becomes 30. The
    /// fraction is not clamped, so a value outside the first range lands outside the second.
    /// </summary>
    public static float TweakAffixValueForLevel(
        float value,
        ProtoAffix affix_proto,
        ProtoItem item_proto,
        int initial_level,
        int new_level
    )
    {
        if (initial_level == new_level)
            return value;

        for (int i = 0; i < affix_proto.variations.Count; ++i)
        {
            ConfAffixInCategory variation = affix_proto.variations[i];
            if (!InventoryItem.ItemMatchedAffixVariation(item_proto, variation))
                continue;
            
            ConfRange v1 = MakeValueRange(variation, (uint) initial_level);
            // A range whose max lies within 0.0001 of zero, at either level, makes the loop try
            // the next matching variation; if none is usable, value comes back unchanged.
            if (v1.max < 0.0001f && v1.max > -0.0001f)
                continue;

            float v1_distance = (float) v1.max - (float) v1.min;
            // A zero-width initial range gives fraction 0, so the result is v2.min.
            float percentage = v1_distance == 0.0f ? 0.0f : (value - (float) v1.min) / v1_distance;

            ConfRange v2 = MakeValueRange(variation, (uint) new_level);
            if (v2.max < 0.0001f && v2.max > -0.0001f)
                continue;

            return ((float)v2.max - (float) v2.min) * percentage + (float)v2.min;
        }
        return value;
    }
}


}
