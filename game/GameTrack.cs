/*
 * Keeps an in-memory list of tracked events and moves it, with its id counters, into and out of a
 * DataGameTrackState. Each event holds the player id, a rising id, a context code, a value and a
 * timestamp. Track appends an event. RemoveLessOrEqual drops events up to a given id and records
 * that id as last_saved_id.
 */
namespace game
{
    using System.Collections.Generic;
    using UnityEngine;

    public static class GameTrack
    {
        private static uint last_saved_id = 0u;
        private static uint next_id = 0u;
        private static List<DataGameTrack> items = new List<DataGameTrack>();

        public static void Load(DataGameTrackState state)
        {
            items = state.items;
            next_id = state.next_id;
            last_saved_id = state.last_saved_id;
        }

        public static void Save(ref DataGameTrackState state)
        {
            state.next_id = next_id;
            state.last_saved_id = last_saved_id;
            state.items.Clear();
            for (int i = 0; i < items.Count; i++)
            {
                DataGameTrack item = items[i];
                // Each saved entry gets the current G.PLAYER_ID, whatever id it was tracked with.
                item.player_id = G.PLAYER_ID;
                state.items.Add(item);
            }
        }

        public static void Track(EnumGameTrack context, uint value)
        {
            DataGameTrack item = new DataGameTrack
            {
                player_id = G.PLAYER_ID,
                id = ++next_id,
                context = (uint)context,
                value = value,
                ctime = (uint)G.time_stamp,
            };

            items.Add(item);
        }

        public static void RemoveLessOrEqual(uint id)
        {
            // Walks backwards so RemoveAt does not shift entries that are still to be checked.
            for (int i = items.Count; i-- > 0;)
            {
                if (items[i].id <= id)
                {
                    items.RemoveAt(i);
                }
            }

            last_saved_id = id;
        }
    }
}
