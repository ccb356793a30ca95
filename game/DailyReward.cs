/*
 * Holds one day's entry in the monthly daily reward track: the reward item, its LOCKED, UNLOCKED
 * or CLAIMED state and, for dynamic-stock items, a concrete rolled reward. Every state change
 * fires DailyRewards.OnChange. Save packs the state and the rolled reward into spare DataItem
 * fields, and Load reads them back, rolling again only when no reward was stored.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

namespace game
{
    public class DailyReward
    {
        private InventoryItem item_;
        /// <summary>
        /// Reusable request buffer for RewardGenerator, created on first need.
        /// </summary>
        private ConfReward buf;
        /// <summary>
        /// Concrete item id and amount rolled for dynamic-stock items; left unset for other items.
        /// </summary>
        private ItemAmount dynamic_reward;

        // Use factory
        private DailyReward()
        {
            item_ = default(InventoryItem);
            state = State.LOCKED;
        }

        // Use factory
        public DailyReward(InventoryItem item)
        {
            item_ = item;
            state = State.LOCKED;
            Recalc();
        }

        public enum State
        {
            LOCKED, // Invisible
            UNLOCKED, // Claimable
            CLAIMED // Done
        }

        public State state { get; private set; }
        public InventoryItem item { get { return item_; } }

        /// <summary>
        /// For dynamic-stock items, returns a new item built from the rolled id and amount instead
        /// of the stock item itself.
        /// </summary>
        public InventoryItem CalcActualReward()
        {
            if (item_.stock is ProtoDynamicStock)
            {
                return InventoryItem.Make(dynamic_reward.proto_id, dynamic_reward.amount);
            }
            else
            {
                return item_;
            }
        }

        public void SetState(State state)
        {
            this.state = state;
            if (DailyRewards.OnChange != null)
                DailyRewards.OnChange();
        }

        public void Claim() { SetState(State.CLAIMED); }
        public void Unlock() { SetState(State.UNLOCKED); }

        public bool IsUnlocked() { return state == State.UNLOCKED; }
        public bool IsClaimed() { return state == State.CLAIMED; }

        public DataItem Save(int i)
        {
            // The list position is saved as i + 1. The state goes into pending_socket, and the
            // rolled id and amount go into affix1 and affix2.
            DataItem data = item_.Save(EnumItemList.DAILY_REWARD, i + 1, 0);
            data.pending_socket = (uint)state;
            if (item_.stock is ProtoDynamicStock)
            {
                data.affix1 = dynamic_reward.proto_id;
                data.affix2 = dynamic_reward.amount;
            }
            return data;
        }

        public static DailyReward Load(DataItem data)
        {
            // Uses the private constructor so no roll happens before the saved state is applied.
            DailyReward reward = new DailyReward();
            reward.item_ = InventoryItem.Load(data, true);
            reward.state = (State)data.pending_socket;
            if (reward.item_.stock is ProtoDynamicStock)
            {
                reward.dynamic_reward.proto_id = data.affix1;
                reward.dynamic_reward.amount = data.affix2;
                if (reward.dynamic_reward.proto_id == 0)
                {
                    // A stored id of 0 means nothing was rolled. The roll is forced because the
                    // loaded state may already be unlocked or claimed.
                    reward.Recalc(true);
                }
            }
            return reward;
        }

        public void Recalc(bool force = false)
        {
            // Without force, only locked entries re-roll, so a reward that is already claimable or
            // claimed keeps its contents.
            if (!force && state != State.LOCKED)
                return;
            
            if (item_.proto is ProtoLockbox)
            {
                // A lockbox is unregistered, given the player's current real loot level with
                // extra_value_1 reset, and then registered again.
                LockboxRewards.Forget(ref item_);

                item_.loot_level = (int)LootCalculator.GetPlayerRealLootLevel();
                item_.extra_value_1 = 0;
                LockboxRewards.Register(ref item_);
            }
            else if (item_.stock is ProtoDynamicStock)
            {
                if (buf == null)
                {
                    buf = new ConfReward();
                }
                buf.proto_id = item_.proto_id;
                buf.amount = (uint)item.amount;
                // Only the first generated reward is kept.
                dynamic_reward = RewardGenerator.Generate(buf)[0];
            }
        }
    }

}
