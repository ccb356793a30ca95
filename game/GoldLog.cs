/*
 * Keeps an in-memory journal of gold gains and spendings. Each entry takes the next running id and
 * records its context, item proto, resulting balance and time. Load and Save move the entry list
 * and both counters to and from DataGoldLogState. RemoveLessOrEqual drops entries up to a given id
 * and records that id as last saved, so later entries stay queued.
 */
using System.Collections.Generic;

namespace game
{
    public static class GoldLog
    {
        static uint last_saved_id = 0;
        /// <summary>
        /// Id of the most recently created entry. _add pre-increments it, so from a zero counter
        /// the first entry gets id 1.
        /// </summary>
        static uint next_id = 0;
        static List<DataGoldLog> items = new List<DataGoldLog>();

        public static void Load(DataGoldLogState state)
        {
            items = state.items;
            next_id = state.next_id;
            last_saved_id = state.last_saved_id;
        }

        public static void Save(ref DataGoldLogState state)
        {
            state.next_id = next_id;
            state.last_saved_id = last_saved_id;
            state.items.Clear();
            for (int i = 0; i < items.Count; ++i) {
                var log = items[i];
                // Every entry is stamped with the current player id again as it is written to the
                // state.
                log.player_id = G.PLAYER_ID;
                state.items.Add(log);
            }
        }

        public static void Spending(EnumEventContext context, uint amount, uint proto_id, uint balance)
        {
            if (amount > 0) {
                // Spendings are stored as negative amounts. A zero amount creates no entry at all.
                _add(context, -(int)amount, proto_id, balance);
            }
        }

        public static void Addition(EnumEventContext context, uint amount, uint proto_id, uint balance)
        {
            if (amount > 0) {
                _add(context, (int)amount, proto_id, balance);
            }
        }

        static void _add(EnumEventContext context, int amount, uint proto_id, uint balance)
        {
            DataGoldLog log = new DataGoldLog();
            log.player_id = G.PLAYER_ID;
            log.id = ++next_id;
            log.context = (uint)context;
            log.amount = amount;
            log.proto_id = proto_id;
            log.balance = balance;
            log.ctime = (uint)G.time_stamp;
            items.Add(log);
        }

        public static void RemoveLessOrEqual(uint id)
        {
            // Iterating backwards means RemoveAt never shifts an entry that has not been checked
            // yet.
            for (int i = items.Count; i-- > 0;) {
                if (items[i].id <= id) {
                    items.RemoveAt(i);
                }
            }
            last_saved_id = id;
        }
    }
}
