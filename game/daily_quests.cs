/*
 * Drag-and-drop behaviour for items in the shop window's inventory and market grids, plus the two
 * view types that bind each grid to its drag class. Picking up an item switches the shop to its
 * sell tab. Where the item is released decides what happens: it is moved within its own list, sold
 * or bought back, or, for inventory items, dropped into the world.
 */
using UnityEngine;


namespace game {
public class DragDropShopInvItem : DragDropInGameItem {
    /// <summary>
    /// Returns null when no shop window is open; otherwise the inventory view slot at slot_idx.
    /// </summary>
    protected override GameObject GetOrigSlot() {
        ShopUI ui = UI.Find<ShopUI>();
        if (ui == null){
            return null;
        }
        return ui.inv_view.slots[slot_idx];
    }

    protected override void UpdateItemOnStart(GameObject original) {
        ShopUI ui = UI.Find<ShopUI>();
        if (ui != null) {
            ui.ActivateSellTab(true);
        }
    }

    protected override void UpdateItemOnRelease(GameObject original,
                                                GameObject surface) {
        IdRef own_ref = original.GetComponent<IdRef>();
        IdRef surf_ref = surface.GetComponent<IdRef>();

        // Released on another slot: the two inventory entries are swapped or stacked by id.
        if (surf_ref != null && own_ref != null) {
            player.inventory.SwapOrStack((int)surf_ref.id, (int)own_ref.id);
            return;
        } 

        if (surface == otherSurf) {
            ShopUI.SellFromSlot(original, gameObject);
            return;
        } 

        // Released on the main surface or the exclusive background: the item spawns as loot at the
        // player's position and is then removed from the inventory, and Verify checks that the
        // removal succeeded. Invalid items are ignored.
        if (surface == mainSurf || surface == UI.exclusive_bg) {
            InventoryItem itm = original.GetComponent<InventoryItemRef>().item;
            if (!itm.IsValid()){ return; }
            Loot.DropFromInventory(G.self.player.transform, itm);
            bool ok = G.self.player.inventory.ConsumeItem((int)own_ref.id, itm);
            Error.Verify(ok);
        }
    }
}

public class DragDropMarketInvItem : DragDropInGameItem {
    protected override GameObject GetOrigSlot() {
        ShopUI ui = UI.Find<ShopUI>();
        if (ui == null){
            return null;
        }
        return ui.market_view.slots[slot_idx];
    }

    protected override void UpdateItemOnStart(GameObject original) {
        ShopUI ui = UI.Find<ShopUI>();
        if (ui != null) {
            ui.ActivateSellTab(true);
        }
    }

    protected override void UpdateItemOnRelease(GameObject original,
                                                GameObject surface) {
        IdRef own_ref = original.GetComponent<IdRef>();
        IdRef surf_ref = surface.GetComponent<IdRef>();

        // Same as the inventory case but within the market list; releasing anywhere other than a
        // slot or otherSurf does nothing.
        if (surf_ref != null && own_ref != null) {
            player.market.SwapOrStack((int)surf_ref.id, (int)own_ref.id);
            return;
        } 

        if (surface == otherSurf) {
            ShopUI.BuyBackFromSlot(original);
            return;
        } 
        
    }
}


public class ShopInventory : InventoryView<ShopUI, DragDropShopInvItem> {
}

public class ShopMarketInventory : InventoryView<ShopUI, DragDropMarketInvItem> {
}
}
