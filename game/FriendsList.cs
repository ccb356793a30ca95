/*
 * Keeps the local player's friend ids in one static list, without duplicates and capped at
 * MAX_FRIENDS, filled from and written to DataFriendId records.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;

namespace game
{
    public static class FriendsList
    {
        public const int MAX_FRIENDS = 11;
        static List<uint> friend_ids = new List<uint>();

        public static int Count {
            get { return friend_ids.Count; }
        }

        /// <summary>
        /// A read-only view over the live list, so later Add and Remove calls show through it.
        /// </summary>
        public static IList<uint> All {
            get { return friend_ids.AsReadOnly(); }
        }

        public static void Load(List<DataFriendId> data)
        {
            friend_ids.Clear();
            for (int i = 0; i < data.Count; ++i)
                Add(data[i].friend_id);
        }

        /// <summary>
        /// Appends to data without clearing it, with the local player as owner of each record; an
        /// except_player_id of 0 skips nobody.
        /// </summary>
        public static void Save(ref List<DataFriendId> data, uint except_player_id = 0)
        {
            for (int i = 0; i < friend_ids.Count; ++i)
            {
                if (except_player_id > 0 && friend_ids[i] == except_player_id)
                    continue;
                DataFriendId fi = new DataFriendId();
                fi.player_id = (uint)G.self.player.id;
                fi.friend_id = friend_ids[i];
                data.Add(fi);
            }
        }

        public static bool IsFull() {
            return friend_ids.Count >= MAX_FRIENDS;
        }

        /// <summary>
        /// Ids past the cap are ignored without notice, so Load keeps only the first 11 distinct
        /// ids.
        /// </summary>
        public static void Add(uint id)
        {
            if (IsFull()) return;
            if (!friend_ids.Contains(id))
                friend_ids.Add(id);
        }

        public static void Remove(uint id)
        {
            friend_ids.Remove(id);
        }

        public static bool IsFriend(uint id)
        {
            return friend_ids.Contains(id);
        }
    }
}
