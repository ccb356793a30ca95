/*
 * Holds what a world object will drop: rewards still to roll, each with its level, and items that
 * are already rolled; Loot.Drop reads both lists.
 */
using System.Collections.Generic;

namespace game
{
    /* Client-side loot objects assembled from the GS's LootItems for any kind of object that drops
     * loot into world. */
    public class LootItems : UnityEngine.MonoBehaviour, IReleasable, IReusable
	{
        public List<LootItem> items = new List<LootItem>();
        public List<InventoryItem> pre_rolled_items = new List<InventoryItem>();

        /// <summary>
        /// Clears both lists so a pooled instance starts empty; OnRelease does the same through
        /// this method.
        /// </summary>
        public void Purge()
        {
            items.Clear();
            pre_rolled_items.Clear();
        }

        public void OnRelease()
        {
            Purge();
        }

        public void Add(InventoryItem item)
        {
            pre_rolled_items.Add(item);
        }

        public void Add(List<ConfReward> loot, uint level)
        {
            for (int i = 0; i < loot.Count; ++i)
                items.Add(new LootItem(loot[i], level));
        }

        public void Add(ConfReward reward, uint level)
        {
            items.Add(new LootItem(reward, level));
        }
    }
}
