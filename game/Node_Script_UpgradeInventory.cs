using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Upgrades the hero's bag for free until it has conf.slots slots, or as far as upgrades go.
    /// </summary>
    public class Node_Script_UpgradeInventory : ScriptNode<Script_UpgradeInventory>
    {
        public override BHS execute(object agent)
        {
            Inventory inv = G.self.player.inventory;
            while (inv.TOTAL_SLOTS < conf.slots && inv.UpgradeSlotsCount() > 0 && inv.SLOTS_PER_UPGRADE > 0)
                inv.UpgradeSlots();
            return BHS.SUCCESS;
        }
    }
}
