/*
 * Builds inventory items from prototype ids and rolls their random parts. CreateItem makes the
 * item, records its levels, rolls base stats from the prototype's ranges in FillExtraFields and
 * then fills affix sockets in AssignAffixes; Spawn does the same after loading the prototype's
 * assets synchronously. Affixes are either fixed by socket config or drawn by SelectAffix from
 * loot settings, loaded once and cached in loot_conf, skipping affixes the item already carries;
 * their values come from AffixValueCalculator.
 */
using System.Collections.Generic;
using UnityEngine;


namespace game
{


public static class LootSpawn
{
    private static ConfLootSettings loot_conf;
    
    private static void EnsureConfig()
    {
        if (loot_conf != null)
            return;

        loot_conf = G.conf.Find<ConfLootSettings>("@config/loot");
    }

    public static InventoryItem Spawn(uint proto_id, uint amount, uint loot_level, uint level = 0)
    {
        Assets.LoadSyncForResource(proto_id);
        return CreateItem(proto_id, amount, loot_level, level);
    }

    public static InventoryItem CreateItem(uint proto_id, uint amount, uint loot_level = 0, uint level = 0)
    {
        InventoryItem item = InventoryItem.Make(proto_id, amount);
        item.loot_level = (int) loot_level;
        item.level = (int) level;
        FillExtraFields(ref item, loot_level);
        AssignAffixes(ref item);
        return item;
    }


    public static InventoryItem Spawn(ItemAmount ia, uint loot_level)
    {
        return Spawn(ia.proto_id, ia.amount, loot_level);
    }

    /// <summary>
    /// Unity's integer Random.Range excludes its upper bound, so most stats add 1 to reach the
    /// configured maximum: base_armor [5, 8] rolls 5 to 8. Weapon damage rolls have no +1, so min
    /// [3, 6] gives 3 to 5. Other prototypes keep their extra fields untouched.
    /// </summary>
    private static void FillExtraFields(ref InventoryItem item, uint loot_level = 0)
    {
        if (item.proto == null)
            return;

        if (item.proto is ProtoWeapon)
        {
            ConfWeaponBaseDamage bd = (item.proto as ProtoWeapon).base_damage;
            item.extra_value_1 = Random.Range((int) bd.min[0], (int) bd.min[1]);
            item.extra_value_2 = Random.Range((int) bd.max[0], (int) bd.max[1]);
        }
        else if (item.proto is ProtoArmor)
        {
            ProtoArmor p = item.proto as ProtoArmor;
            item.extra_value_1 = Random.Range((int)p.base_armor[0], (int)p.base_armor[1] + 1);
        }
        else if (item.proto is ProtoManaJewel)
        {
            ProtoManaJewel p = item.proto as ProtoManaJewel;
            item.extra_value_1 = Random.Range((int)p.mana_value[0], (int)p.mana_value[1] + 1);
        }
        else if (item.proto is ProtoAccessory)
        {
            ProtoAccessory p = item.proto as ProtoAccessory;
            item.extra_value_1 = Random.Range((int)p.base_effect_resistance[0], (int)p.base_effect_resistance[1] + 1);
        }
        else if (item.proto is ProtoFocus)
        {
            ProtoFocus p = item.proto as ProtoFocus;
            item.extra_value_1 = Random.Range((int)p.focus_power[0], (int)p.focus_power[1] + 1);
        }
        else if (item.proto is ProtoQuiver)
        {
            ProtoQuiver p = item.proto as ProtoQuiver;
            item.extra_value_1 = Random.Range((int)p.bonus_damage[0], (int)p.bonus_damage[1] + 1);
        }
    }

    private static void AssignAffixes(ref InventoryItem item)
    {
        if (item.proto == null)
            return;

        // Affix selection and values use the prototype's base_level, not loot_level; socket i of
        // the prototype fills socket i of the item.
        uint item_level = item.proto.base_level;
        ProtoItem item_proto = item.proto;
        
        for (int i = 0; i < item_proto.affix_sockets.Count; i++)
        {
            ConfAffixSocket socket_conf = item_proto.affix_sockets[i]; // socket for affix in prototype
            if (!RollAffixProbability(socket_conf))
                continue;

            // A positive affix id in the socket config fixes the affix; otherwise one is drawn by
            // category. If none is found the loop stops, leaving this and all later sockets
            // unfilled.
            ProtoAffix affix_proto = socket_conf.affix <= 0 ? SelectAffix(socket_conf, item, item_proto, item_level) : socket_conf.affix.AsConf<ProtoAffix>();
            if (affix_proto == null)
                break;
            // A positive configured value is used as is; otherwise it is rolled for the
            // prototype's quality.
            float value = socket_conf.value > 0 ? (float)socket_conf.value : AffixValueCalculator.RollValue(affix_proto, item.proto, item_level);
            item.affix_sockets[i] = new ItemSocket(
                affix_proto.id, 
                item_level, 
                value
            );
        }
    }

    public static uint CalcItemAffixesFullLevel(ref InventoryItem item)
    {
        // Example: base_level 10 and RARE give 12, LEGENDARY gives 14.
        return item.proto.base_level + GetAffixDeltaLevelForQuality(item.proto.quality);
    }

    public static uint GetAffixDeltaLevelForQuality(EnumItemQuality quality)
    {
        switch (quality)
        {
            case EnumItemQuality.LEGENDARY: return 4;
            case EnumItemQuality.UNIQUE: return 3;
            case EnumItemQuality.RARE: return 2;
            case EnumItemQuality.MAGICAL: return 1;
            default: return 0;
        }
    }

    /// <summary>
    /// Equal affix_p and affix_p_max always pass. Otherwise the roll is 1 to affix_p_max − 1, so
    /// affix_p 30 of 100 passes on 30 of 99 outcomes.
    /// </summary>
    private static bool RollAffixProbability(ConfAffixSocket socket_conf)
    {
        if (socket_conf.affix_p == socket_conf.affix_p_max)
        {
            return true;
        }
        else
        {
            return ((uint)Random.Range(1, (int)socket_conf.affix_p_max)) <= (uint)socket_conf.affix_p;
        }
    }

    private static bool CanAddAffix(ProtoAffix affix_proto, InventoryItem item)
    {
        for (int i = 0; i < item.affix_sockets.Capacity; i++)
        {
            ConfModifier mod = item.affix_sockets[i].AsModifierOf(item.proto, (int)item.level);
            if (mod.type != EnumModifier.NONE && affix_proto.modifier == mod.type)
                return false;
        }
        return true;
    }

    /// <summary>
    /// Takes the first affix group, in settings order, whose category the prototype has and that
    /// still offers a candidate. Within a group the last for_levels entry with min_level at most
    /// level supplies options; with entries at 1, 5 and 10 and level 7, the 5 entry wins.
    /// Candidates already on the item are dropped, the rest go into one reward with p and p_max
    /// both 100, and the first proto id generated is the affix. Null means no group qualified.
    /// </summary>
    private static ProtoAffix SelectAffix(ConfAffixSocket socket_conf, InventoryItem item, ProtoItem proto, uint level)
    {
        EnsureConfig();

        foreach (ConfAffixes affixes_conf in loot_conf.affixes)
        {
            if (!proto.categories.Contains(affixes_conf.category))
                continue;

            List<ConfReward> options = new List<ConfReward>();
            foreach (ConfLevelAffixOption affix_option_conf in affixes_conf.for_levels)
            {
                if (affix_option_conf.min_level > level)
                    continue;

                options = affix_option_conf.options;
            }

            if (options.Count == 0)
                continue;

            ConfReward loot_rewardset = new ConfReward {
                p = 100,
                p_max = 100,
            };

            foreach (ConfReward option in options)
            {
                if (!AffixOptionIsUnique(option, item))
                    continue;
                
                loot_rewardset.one_of.Add(option);
            }

            if (loot_rewardset.one_of.Count < 1)
                continue;

            List<ItemAmount> loot_itemset = RewardGenerator.Generate(loot_rewardset);
            
            uint affix_proto_id = loot_itemset[0].proto_id;
            return affix_proto_id.AsConf<ProtoAffix>();
        }

        return null;
    }

    /// <summary>
    /// Rejects the option if any filled socket's affix id is found in it by FindProtoInConf;
    /// sockets with no affix are skipped.
    /// </summary>
    private static bool AffixOptionIsUnique(ConfReward option, InventoryItem item)
    {
        for (int i = 0; i < item.affix_sockets.Capacity; ++i)
        {
            ItemSocket socket = item.affix_sockets[i];
            if (socket.affix == null)
                continue;

            if (RewardGenerator.FindProtoInConf(option, item.affix_sockets[i].affix.id))
                return false;
        }
        return true;
    }
}


}
