using System.Collections.Generic;

namespace game
{
    /// <summary>
    /// Rolls the contents of a dungeon lockbox. The loot table for the highest level not above the
    /// reward level lists sections; each section rolls `times` items, either from the pool of its
    /// quality (quality_sections) or, when it names equipment categories, pieces of the equipment
    /// set (superset) that matches the player's weapon type.
    /// </summary>
    public static class DungeonLockboxRewardGenerator
    {
        public static List<ItemAmount> Generate(ProtoDungeonLockbox proto, uint level)
        {
            List<ItemAmount> result = new List<ItemAmount>();
            ConfDungeonLockboxLoot loot = FindLoot(proto, level);
            // With no loot table at all, the result is an empty list.
            if (loot == null)
                return result;

            for (int i = 0; i < loot.items.Count; ++i)
            {
                ConfDungeonLockboxLootSection section = loot.items[i];
                for (uint t = 0; t < section.times; ++t)
                {
                    // A section naming categories never falls back to its quality pool, and an
                    // empty roll adds nothing.
                    if (section.superset.Count > 0)
                    {
                        uint set_item = RollSetItem(proto, section.superset);
                        if (set_item != 0)
                        {
                            ItemAmount ia = new ItemAmount();
                            ia.proto_id = set_item;
                            ia.amount = 1;
                            result.Add(ia);
                        }
                        continue;
                    }

                    ConfReward pool = FindQualityLoot(proto, section.quality);
                    // A quality with no matching pool adds nothing. Each of the times rolls draws
                    // again, so duplicates are possible.
                    if (pool != null)
                        result.AddRange(RewardGenerator.Generate(pool));
                }
            }
            return result;
        }

        static ConfDungeonLockboxLoot FindLoot(ProtoDungeonLockbox proto, uint level)
        {
            ConfDungeonLockboxLoot found = null;
            for (int i = 0; i < proto.loot.Count; ++i)
            {
                ConfDungeonLockboxLoot loot = proto.loot[i];
                // Example: tables at 5, 10 and 20 give 10 for level 12 and 20 for level 25; ties
                // keep the first listed.
                if (loot.level > level)
                    continue;
                if (found == null || loot.level > found.level)
                    found = loot;
            }
            // Below every table's level the lowest table is used.
            for (int i = 0; found == null && i < proto.loot.Count; ++i)
            {
                if (found == null || proto.loot[i].level < found.level)
                    found = proto.loot[i];
            }
            return found;
        }

        static ConfReward FindQualityLoot(ProtoDungeonLockbox proto, EnumItemQuality quality)
        {
            // Returns the first section whose quality matches; later duplicates are ignored.
            for (int i = 0; i < proto.quality_sections.Count; ++i)
            {
                if (proto.quality_sections[i].quality == quality)
                    return proto.quality_sections[i].loot;
            }
            return null;
        }

        static uint RollSetItem(ProtoDungeonLockbox proto, List<EnumEquipmentCategory> categories)
        {
            // Uses the local player's current weapon, so the roll depends on what is equipped when
            // this runs.
            EnumWeaponType weapon_type = G.self.player.combat.weapon.GetAttackType();
            for (int i = 0; i < proto.superset.Count; ++i)
            {
                if (proto.superset[i].type != weapon_type)
                    continue;
                ProtoEquipSet set = G.conf.Get<ProtoEquipSet>(proto.superset[i].set);
                List<uint> fitting = new List<uint>();
                // Items missing from config are skipped; the break adds an item once even when it
                // matches several categories.
                for (int j = 0; j < set.items.Count; ++j)
                {
                    ProtoItem item = G.conf.Find<ProtoItem>(set.items[j]);
                    if (item == null)
                        continue;
                    for (int c = 0; c < categories.Count; ++c)
                    {
                        if (item.categories.Contains(categories[c]))
                        {
                            fitting.Add(item.id);
                            break;
                        }
                    }
                }
                if (fitting.Count > 0)
                    return fitting[UnityEngine.Random.Range(0, fitting.Count)];
            }
            return 0;
        }
    }
}
