/*
 * Spends and grants stock for the current player through G.self.player.inventory. Overloads taking
 * an enum or a raw id wrap it in an InventoryItem and forward to the item versions. A spend either
 * consumes the stock and logs premium currency outflow, or, unless silent, opens a purchase dialog
 * sized to the shortfall. Rewards add what fits, drop the remainder and log premium inflow.
 * BuyBack and Exchange pair a payment with a transfer, paying first.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

namespace game
{

public static class Economics
{
    public static bool Spend(EnumEventContext context,
                             EnumStock id, uint amount,
                             bool silent = false,
                             BuyUI.UserBuyCb on_buy = null)
    {
        // Casts the enum to its id so both overloads share one spending path.
        return Spend(context, (uint)id, amount, silent, on_buy);
    }

    public static bool Spend(EnumEventContext context,
                             uint stock_id, uint amount,
                             bool silent = false,
                             BuyUI.UserBuyCb on_buy = null)
    {
        var item = InventoryItem.Make(stock_id, amount);
        // Wraps the id and amount in an item so the item overload does the consuming and the
        // shortfall reporting.
        return Spend(context, item, silent, on_buy);
    }

    /// <summary>
    /// Chooses a dialog by currency: premium currency, gold, mana, or any id whose config is a
    /// ProtoResource; other ids show nothing. on_buy reaches the gold, mana and resource dialogs
    /// but not the premium one.
    /// </summary>
    static void ShowLackMessage(uint proto_id, int lack,
                                BuyUI.UserBuyCb on_buy = null)
    {
        if (proto_id == CONF_IDS.GMONEY)
        {
            UI.Open<NoMoneyUI>((NoMoneyUI wnd) =>
            {
                wnd.billing_group = (int)NoMoneyMessage.BillingGroup.FOR_EXTERNAL_RESOURCE;
                wnd.lack = lack;
            });
        }
        else if (proto_id == CONF_IDS.GOLD)
        {
            GoldBuyUI.Show((uint)lack, on_buy);
        }
        else if (proto_id == CONF_IDS.MANA)
        {
            ManaBuyUI.Show((uint)lack, on_buy);
        }
        else if (GameExtensions.AsConf<ConfBase>(proto_id) is ProtoResource)
        {
            EvolverBuyUI.Show(proto_id, (uint)lack, on_buy);
        }
    }

    public static bool Spend(EnumEventContext context, 
                             InventoryItem item,
                             bool silent = false,
                             BuyUI.UserBuyCb on_buy = null)
    {
        // A negative amount is rejected before anything is consumed.
        if (item.amount < 0)
        {
            return false;
        }
        // The result of ConsumeItem alone decides success, and outflow is logged only when it
        // succeeds.
        bool success = G.self.player.inventory.ConsumeItem(item);
        if (success)
        {
            LogGemsOut(context, item);
        }
        else
        {
            if (!silent)
            {
                // Shortfall is the requested amount minus what the player owns; the dialog shown
                // depends on the currency.
                var lack = (int)(item.amount - G.self.player.inventory.GetTotalAmount(item));
                ShowLackMessage(item.proto_id, lack, on_buy);
            }
        }

        return success;
    }

    public static bool CheckSpend(EnumStock id, uint amount,
                                  bool silent = false,
                                   BuyUI.UserBuyCb on_buy = null)
    {
        return CheckSpend((uint)id, amount, silent, on_buy);
    }

    public static bool CheckSpend(
        uint id, uint amount,
        bool silent = false,
        BuyUI.UserBuyCb on_buy = null)
    {
        var item = InventoryItem.Make(id, amount);
        return CheckSpend(item, silent, on_buy);
    }

    public static bool BuyBack(Inventory.Index buy_back_idx)
    {
        Inventory market = G.self.player.market;
        // The item is read from the market inventory, not the player's, so the index must point
        // into the market.
        InventoryItem take_item = market.GetItem(buy_back_idx);

        // Gold equals sell price times stack size and is taken before the item is removed from the
        // market.
        if (!Spend(EnumEventContext.BUY_BACK,
                   EnumStock.GOLD, (uint)(CostCalc.GetSellPrice(take_item) * take_item.amount)))
        {
            return false;
        }

        bool success = market.ConsumeItem(buy_back_idx, take_item);
        if (success)
        {
            // Anything that does not fit in the inventory drops at the player's position.
            if (G.self.player.inventory.CanAddItem(take_item))
            {
                G.self.player.inventory.AddItem(take_item, default(Inventory.Index));
            }
            else
            {
                Loot.DropFromInventory(G.self.player.transform, take_item, 0);
            }
        }

        return success;
    }

    public static bool Spend(
        EnumEventContext context, Inventory.Index take_item_idx)
    {
        // Consumes whatever the slot holds; unlike the item overload, a failure opens no dialog.
        Inventory inv = G.self.player.inventory;
        InventoryItem take_item = inv.GetItem(take_item_idx);
        bool success = inv.ConsumeItem(take_item_idx, take_item);
        if (success)
        {
            LogGemsOut(context, take_item);
        }
        return success;
    }

    public static void LogGemsOut(
        EnumEventContext context, InventoryItem item)
    {
        // Any other currency returns here without logging.
        if (item.proto_id != CONF_IDS.GMONEY)
            return;

        // Only premium currency spending is logged.
        GoldLog.Spending(context, (uint)item.amount, 0,
            G.self.player.inventory.GetTotalGems());
    }

    public static void LogGemsIn(
        EnumEventContext context, InventoryItem item)
    {
        // Inflow is logged for premium currency and for one further proto id.
        if (item.proto_id != CONF_IDS.GMONEY &&
            item.proto_id != 51128752u)
            return;

        GoldLog.Addition(context, (uint)item.amount, 0,
            G.self.player.inventory.GetTotalGems());
    }

    public static bool CheckSpend(InventoryItem item,
                                  bool silent = false,
                                  BuyUI.UserBuyCb on_buy = null)
    {
        if (item.amount < 0)
        {
            return false;
        }
        // Same shortfall arithmetic as Spend, but nothing is consumed: asking 50 with 30 owned
        // gives lack 20 and false, while owning 60 gives -10, which counts as enough.
        int lack = (int)(item.amount - G.self.player.inventory.GetTotalAmount(item));
        bool success = (lack <= 0);
        if (!success && !silent)
        {
            ShowLackMessage(item.proto_id, lack, on_buy);
        }
        return success;
    }

    public static void Reward(EnumEventContext context, EnumStock id, uint amount)
    {
        Reward(context, (uint)id, amount);
    }

    public static void Reward(EnumEventContext context, uint id, uint amount,
                              uint level, uint loot_level)
    {
        // LootSpawn.Spawn receives loot_level before level, the reverse of this method's parameter
        // order.
        InventoryItem item = LootSpawn.Spawn(id, amount, loot_level, level);
        Reward(context, item);
    }

    public static void Reward(EnumEventContext context, uint id, uint amount)
    {
        // Uses the player's XP level as the loot level and 0 as the item level.
        InventoryItem item = LootSpawn.Spawn(id, amount, (uint)G.self.player.xp.level, 0);
        Reward(context, item);
    }

    public static void Reward(EnumEventContext context, InventoryItem item)
    {
        Inventory inv = G.self.player.inventory;
        // Adds what fits; the leftover is dropped on the ground instead of being lost.
        InventoryItem rest = inv.AddItem(item, default(Inventory.Index));

        // Logged for the full amount, including any part that was dropped.
        LogGemsIn(context, item);

        // Commit is called with the whole item only when everything fit; when part of it is
        // dropped, Commit is not called.
        if (rest.IsEmpty())
        {
            inv.Commit(item);
        }
        else
        {
            Loot.DropFromInventory(G.self.player.transform, rest, 0);
        }
    }

    public static bool Exchange(InventoryItem give, InventoryItem take)
    {
        // Payment comes first, so a failed spend grants nothing.
        bool success = Spend(EnumEventContext.EXCHANGE_OUT, take);
        if (!success)
        {
            return false;
        }

        Reward(EnumEventContext.EXCHANGE_IN, give);
        return true;
    }

    public static bool Exchange(InventoryItem give,
                                Inventory.Index take_item_idx)
    {
        Inventory inv = G.self.player.inventory;
        // Consumes the slot directly rather than through Spend, so no premium outflow is logged
        // and no shortfall dialog opens.
        bool success = inv.ConsumeItem(take_item_idx, inv.GetItem(take_item_idx));
        if (!success)
        {
            return false;
        }

        Reward(EnumEventContext.EXCHANGE_IN, give);
        return true;
    }
}

}
