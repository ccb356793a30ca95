/*
 * Keeps the reward items of each lockbox in memory so repeated Get calls return the same rolled
 * contents. A lockbox item is linked to its entry by an id in its extra_value_1; Register or a
 * first Get creates the entry by rolling items with the generator for the prototype's kind, Forget
 * drops it, and Cleanup removes entries whose box is gone. Save writes every reward item as its
 * own DataItem with entry id and item index packed into its id, and Load rebuilds entries from
 * that before registering inventory boxes still lacking one. current_id and rewards are static
 * state shared by all of these.
 */
using System;
using System.Collections.Generic;


namespace game
{


/// Whenever someone touches a lockbox, its rewards exist here in a list.
/// 1. Register
/// 2. Get
/// 3. Forget

public static class LockboxRewards
{
    /// <summary>
    /// Save packs reward.id * ID_OFFSET + item index (entry 7, third item gives 7002) and Load
    /// undoes it by division, so the index must stay below ID_OFFSET; MAX_ITEMS_PER_BOX keeps it at
    /// most 5.
    /// </summary>
    public static readonly int ID_OFFSET = 1000; // for storing in DataItem
    /// <summary>
    /// Largest entry id whose packed ids still stay below ITEM_LIST_CODE_OFFSET.
    /// </summary>
    public static readonly int MAX_ID = ((int)InventoryItem.ITEM_LIST_CODE_OFFSET / ID_OFFSET) - 1;
    /// <summary>
    /// Load only advances current_id from ids below this bound.
    /// </summary>
    private static readonly int MAX_INVENTORY_ID = MAX_ID - 200;
    public static readonly int MAX_ITEMS_PER_BOX = 6;
    public static readonly int MAX_ITEMS_PER_ABILITY_BOX = 3;

    /// <summary>
    /// Pre-incremented when used, so issued ids start at 1 and a 0 in extra_value_1 means the item
    /// has no entry.
    /// </summary>
    private static int current_id = 0; // ids assigned to registered lockboxes

    private struct LockboxReward
    {
        public int id;
        public List<InventoryItem> items;
    }

    private static List<LockboxReward> rewards = new List<LockboxReward>();

    private static bool Exists(int id)
    {
        for (int i = 0; i < rewards.Count; i++)
        {
            if (rewards[i].id == id) return true;
        }
        return false;
    }

    public static List<InventoryItem> GenerateRewards(ref InventoryItem lockbox_item)
    {
        if (lockbox_item.proto is ProtoCommonLockbox) return GenerateRewardsForCommonLockbox(ref lockbox_item);
        if (lockbox_item.proto is ProtoAbilityLockbox) return GenerateRewardsForAbilityLockbox(ref lockbox_item);
        if (lockbox_item.proto is ProtoDungeonLockbox) return GenerateRewardsForDungeonLockbox(ref lockbox_item);

        return new List<InventoryItem>();
    }

    private static List<InventoryItem> GenerateRewardsForAbilityLockbox(ref InventoryItem lockbox_item)
    {
        uint rwd_level = (uint)lockbox_item.loot_level;
        List<ItemAmount> reward_set;
        // extra_value_2 is read as the arena uid that picks the reward config; loot_level is used
        // without the fallback or clamping the other kinds get.
        int value_of_arena_uid = (int)lockbox_item.extra_value_2;
        Location2Ability loc = new Location2Ability();
        ConfReward loot_reward3 = loc.GetLocationAbilityLockbox((uint) value_of_arena_uid);
        reward_set = RewardGenerator.Generate(loot_reward3);

        return MakeInventoryItems(rwd_level, reward_set);
    }

    private static List<InventoryItem> GenerateRewardsForCommonLockbox(ref InventoryItem lockbox_item)
    {
        ProtoCommonLockbox lockbox_proto = lockbox_item.proto as ProtoCommonLockbox;
        uint rwd_level = (uint)lockbox_item.loot_level;
        // Example: loot_level 0, nominal level 7 and min_level 10 give 10; loot_level 12 stays 12.
        rwd_level = rwd_level <= 0 ? LootCalculator.GetPlayerNominalLootLevel() : rwd_level;
        rwd_level = Math.Max(rwd_level, lockbox_proto.min_level);

        LootGenerator lg = new LootGenerator();
        lg.Init(lockbox_proto.loot, 0);
        ConfReward loot_reward = lg.GetForLevelNoAdjust(rwd_level);
        List<ItemAmount> reward_set = RewardGenerator.Generate(loot_reward);

        return MakeInventoryItems(rwd_level, reward_set);
    }

    private static List<InventoryItem> GenerateRewardsForDungeonLockbox(ref InventoryItem lockbox_item)
    {
        ProtoDungeonLockbox lockbox_proto = lockbox_item.proto as ProtoDungeonLockbox;
        uint rwd_level = (uint)lockbox_item.loot_level;
        // Dungeon boxes only clamp, so a loot_level of 0 becomes min_level.
        rwd_level = Math.Max(rwd_level, lockbox_proto.min_level);

        List<ItemAmount> reward_set = DungeonLockboxRewardGenerator.Generate(lockbox_proto, rwd_level);
        return MakeInventoryItems(rwd_level, reward_set);
    }

    private static List<InventoryItem> MakeInventoryItems(uint rwd_level, List<ItemAmount> reward_set)
    {
        List<InventoryItem> items = new List<InventoryItem>();

        // Rewards past MAX_ITEMS_PER_BOX are dropped; CreateItem does no asset loading.
        for (int i = 0; i < reward_set.Count && i < MAX_ITEMS_PER_BOX; i++)
        {
            var ia = reward_set[i];
            InventoryItem item = LootSpawn.CreateItem(ia.proto_id, ia.amount, rwd_level);
            items.Add(item);
        }

        return items;
    }

    /// <summary>
    /// Writes the entry id back through ref. A nonzero id without an entry, as after Forget or a
    /// load, is reused instead of issuing a new one.
    /// </summary>
    private static void RegisterEx(ref InventoryItem lockbox_item, int as_copy_of = int.MinValue)
    {
        ProtoLockbox lockbox_proto = lockbox_item.proto as ProtoLockbox;
        if (lockbox_proto == null)
            return; // not a lockbox!

        if (lockbox_item.extra_value_1 != 0 && Exists(lockbox_item.extra_value_1))
            return; // already registered

        int id = lockbox_item.extra_value_1 != 0 ? lockbox_item.extra_value_1 : ++current_id;
        lockbox_item.extra_value_1 = id; // store
        LockboxReward reward = new LockboxReward();

        // When as_copy_of names an existing entry, that same list object is stored under the new
        // id, so both entries share their items.
        List<InventoryItem> items = GetUnsafe(as_copy_of);
        if (items != null)
        {
            reward.items = items;
        }
        else
        {
            reward.items = GenerateRewards(ref lockbox_item);
        }

        reward.id = id;
        rewards.Add(reward);
    }

    public static void Register(ref InventoryItem lockbox_item)
    {
        RegisterEx(ref lockbox_item);
    }

    private static List<InventoryItem> GetUnsafe(int id)
    {
        for (int i = 0; i < rewards.Count; i++)
        {
            LockboxReward reward = rewards[i];
            if (reward.id == id)
                return rewards[i].items;
        }
        return null;
    }

    /// <summary>
    /// Registers lazily, then returns the stored list itself, so changes to it alter the kept and
    /// saved rewards. A non-lockbox gets no entry and the result is null.
    /// </summary>
    public static List<InventoryItem> Get(ref InventoryItem lockbox_item)
    {
        int id = lockbox_item.extra_value_1;
        if (id == 0 || !Exists(id))
            Register(ref lockbox_item);

        id = lockbox_item.extra_value_1;
        List<InventoryItem> items = GetUnsafe(id);
        return items;
    }

    public static InventoryItem Get(ref InventoryItem lockbox_item, int index)
    {
        // An index outside the box's items throws, as does a non-lockbox item, since Get then
        // returns null.
        return Get(ref lockbox_item)[index];
    }

    /// <summary>
    /// The id stays in extra_value_1, so a later Get rolls new rewards under the same id.
    /// </summary>
    public static void Forget(ref InventoryItem lockbox_item)
    {
        int id = lockbox_item.extra_value_1;
        if (id == 0)
            return;

        // Walks backwards so RemoveAt does not skip an entry.
        for (int i = rewards.Count - 1; i >= 0; i--)
        {
            if (rewards[i].id == id)
            {
                rewards.RemoveAt(i);
            }
        }
    }

    public static void OnInventoryChanged(InventoryEvent e)
    {
        // Only an added lockbox triggers a rescan; the rescan is what gives the new box its id.
        bool do_register = (e.type == InventoryEventType.ADDED && (e.item.proto is ProtoLockbox));
        if (do_register)
            RegisterAll();
    }

    /// <summary>
    /// Covers inventory slots only, not the chest. Each slot is written back with SetItem so the id
    /// set on the local item reaches the inventory.
    /// </summary>
    private static void RegisterAll()
    {
        for (int i = 0; i < G.self.player.inventory.TOTAL_SLOTS; ++i)
        {
            InventoryItem item = G.self.player.inventory.GetSlot(i);
            if (item.proto is ProtoLockbox)
            {
                LockboxRewards.Register(ref item);
                Inventory.Index index = new Inventory.Index(i, true);
                G.self.player.inventory.SetItem(index, item);
            }
        }
    }

    private static bool LockboxIsStillInIventory(Inventory inventory, int id)
    {
        for (int i = 0; i < inventory.TOTAL_SLOTS; ++i)
        {
            InventoryItem item = inventory.GetSlot(i);
            if (item.proto is ProtoLockbox && item.extra_value_1 == id)
            {
                return true;
            }
        }
        return false;
    }

    private static bool LockboxIsStillInIventory(int id)
    {
        return (
            LockboxIsStillInIventory(G.self.player.inventory, id) ||
            LockboxIsStillInIventory(G.self.player.chest, id)
        );
    }

    private static bool LockboxBelongsToDailyRewards(int id)
    {
        for (int i = 0; i < DailyRewards.Count; i++)
        {
            DailyReward dr = DailyRewards.Get(i);
            if (!dr.IsClaimed())
            {
                InventoryItem item = dr.item;
                if (item.proto is ProtoLockbox)
                {
                    if (dr.item.extra_value_1 == id)
                        return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Keeps an entry while its box is in the inventory or chest, its shop_lockbox_reroll limit for
    /// that id is reached, or an unclaimed daily reward holds it; all others are removed, walking
    /// backwards for RemoveAt.
    /// </summary>
    public static void Cleanup()
    {
        for (int i = rewards.Count - 1; i >= 0; i--)
        {
            int id = rewards[i].id;

            if (LockboxIsStillInIventory(id))
                continue;

            LimitId uid = EnumLimit.shop_lockbox_reroll.AsId((uint)id);
            if (Limits.Reached(uid))
                continue;

            if (LockboxBelongsToDailyRewards(id))
                continue;

            rewards.RemoveAt(i);
        }
    }

    public static void Save(List<DataItem> data)
    {
        for (int r = 0; r < rewards.Count; r++)
        {
            LockboxReward reward = rewards[r];
            for (int i = 0; i < reward.items.Count; i++)
            {
                int id = reward.id * ID_OFFSET + i;
                DataItem item = reward.items[i].Save(EnumItemList.LOCKBOX_REWARD, id);
                data.Add(item);
            }
        }
    }

    public static void Load(List<DataItem> data)
    {
        rewards.Clear();

        for (int i = 0; i < data.Count; i++)
        {
            DataItem di = data[i];
            if (di.list != (uint)EnumItemList.LOCKBOX_REWARD) continue;
            InventoryItem item = InventoryItem.Load(di, true);

            // The modulo strips the list code and the division the item index: a remainder of 7002
            // gives id 7. The index is discarded, so items are appended in the order they appear
            // in data.
            long code = (long)(ulong)di.id % InventoryItem.ITEM_LIST_CODE_OFFSET;
            int id = (int)(code / ID_OFFSET);
            // current_id is only raised, never reset here, so ids issued later stay above every
            // loaded id below MAX_INVENTORY_ID.
            if (id > current_id && id < MAX_INVENTORY_ID)
                current_id = id;

            List<InventoryItem> items = GetUnsafe(id);
            if (items != null)
            {
                // Items past MAX_ITEMS_PER_BOX for one id are ignored.
                if (items.Count < MAX_ITEMS_PER_BOX)
                    items.Add(item);
            }
            else
            {
                LockboxReward reward = new LockboxReward();
                reward.items = new List<InventoryItem>();
                reward.items.Add(item);
                reward.id = id;
                rewards.Add(reward);
            }
        }

        // Inventory boxes whose id already has a loaded entry are left as they are; only those
        // without one get rewards rolled.
        RegisterAll();
    }
}

}
