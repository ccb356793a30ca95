using System.Collections.Generic;

namespace game
{
    /// <summary>
    /// Items an inventory received since its last commit, grouped by the context they came from.
    /// Inventory.CommitNew logs them (Economics.LogGemsIn) and resets the log.
    /// </summary>
    public class GameLogInventory
    {
        public class Entry
        {
            public EnumEventContext context;
            public List<InventoryItem> items = new List<InventoryItem>();
        }

        List<Entry> entries = new List<Entry>();

        public void Add(EnumEventContext context, InventoryItem item)
        {
            Entry entry = null;
            for (int i = 0; i < entries.Count; ++i)
            {
                if (entries[i].context == context)
                {
                    entry = entries[i];
                    break;
                }
            }
            if (entry == null)
            {
                entry = new Entry();
                entry.context = context;
                entries.Add(entry);
            }
            entry.items.Add(item);
        }

        public List<Entry> getList()
        {
            return entries;
        }

        public void Reset()
        {
            entries.Clear();
        }
    }
}
