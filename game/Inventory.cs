/*
 * Keeps a game entity's items in two lists: a slots list whose length is the slot count, for items
 * that need a slot, and an open-ended stocks list for everything else. Incoming items go through
 * AddItemEx: they are first stacked onto an unfilled entry of the same proto, then placed in a
 * requested or first empty slot, and any overflow recurses. Consuming, swapping, copying and
 * resetting change these lists and report through OnChange as InventoryEvent values. Init records
 * the default slot count that Reset and Load rely on. new_amount is held as freshly received until
 * CommitNew moves it into old_amount.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using System.Collections;
using System.Collections.Generic;

namespace game {

  /// <summary>
  /// Inventory change event.
  /// </summary>
  public struct InventoryEvent {
    /// <summary>
    /// Event type, see InventoryEventType.
    /// </summary>
    public InventoryEventType type;
    /// <summary>
    /// Item the event concerns; the whole-inventory events carry a default InventoryItem here
    /// instead.
    /// </summary>
    public InventoryItem item;
    /// <summary>
    /// Number of units stacked or placed by this event; zero for events built without an amount.
    /// </summary>
    public int amount;
    /// <summary>
    /// If true, it is counted as received amount.
    /// </summary>
    public bool with_tracking;
    /// <summary>
    /// Always zeroed by the constructor; none of the factory methods below set it.
    /// </summary>
    public int user_arg;

    /// <summary>
    /// Assigns every field, user_arg included, because a struct constructor must fully initialise
    /// the struct before it returns.
    /// </summary>
    public InventoryEvent(
        InventoryEventType type,
        InventoryItem item,
        int amount = 0,
        bool with_tracking = false) {
      this.type = type;
      this.item = item;
      this.amount = amount;
      this.with_tracking = with_tracking;
      this.user_arg = 0;
    }

    static public InventoryEvent Change() {
      return new InventoryEvent(InventoryEventType.CHANGE, new InventoryItem());
    }

    static public InventoryEvent Consume(InventoryItem item) {
      return new InventoryEvent(InventoryEventType.CONSUME, item);
    }

    static public InventoryEvent Added(InventoryItem item, int amount, bool with_tracking) {
      return new InventoryEvent(InventoryEventType.ADDED, item, amount, with_tracking);
    }

    static public InventoryEvent Stacked(InventoryItem item, int amount, bool with_tracking) {
      return new InventoryEvent(InventoryEventType.STACKED, item, amount, with_tracking);
    }

    static public InventoryEvent UpdateIndicators() {
      return new InventoryEvent(InventoryEventType.UPDATE_INDICATORS, new InventoryItem());
    }

    /// <summary>
    /// Sent when slot count is increased.
    /// </summary>
    static public InventoryEvent UpgradeSlots() {
      return new InventoryEvent(InventoryEventType.UPGRADE_SLOTS, new InventoryItem());
    }
  }

  /// <summary>
  /// Slot placement is bounded by TOTAL_SLOTS and, when loading old saves, by MAX_SLOTS; stocks
  /// grow without limit.
  /// </summary>
  public class Inventory : EntityComponent, IReleasable, IReusable {
    /// <summary>
    /// Addresses one entry in either list; default(Index) has type 0, so it is invalid, and methods
    /// such as FindItemIdx return it to mean "not found" or "any place".
    /// </summary>
    public struct Index {
      private static readonly int TYPE_SLOT = 1;
      private static readonly int TYPE_STOCK = 2;
      public int type;
      public int i;

      public Index(int idx, bool is_slot = true) {
        i = idx;
        type = is_slot ? TYPE_SLOT : TYPE_STOCK;
      }

      /// <summary>
      /// Example: new Index() gives invalid, new Index(2) gives slots[2], and new Index(2, false)
      /// gives stocks[2].
      /// </summary>
      public bool valid { get { return type > 0 && i >= 0; } }
      public bool slot { get { return type == TYPE_SLOT; } }

      public override string ToString() {
        return string.Format("{0}[{1}]", !valid ? "invalid" : slot ? "slots" : "stocks", i);
      }
    }

    public delegate bool IndexAction(Index index);
    public delegate bool ItemFilter(uint proto_id);
    public delegate bool SearchConstraint(InventoryItem item);
    public delegate void OnChangeCb(InventoryEvent e);

    /// <summary>
    /// Adding this proto with tracking also adds the same amount of GEM_PROTO_ID, so GetTotalGems
    /// includes paid gems and GetBonusGems subtracts them back out.
    /// </summary>
    const uint PAID_GEM_PROTO_ID = 51128752;
    const uint GEM_PROTO_ID = 9211505;

    public int SLOTS_PER_UPGRADE { get; private set; }
    public int MAX_SLOTS { get; private set; }
    public int TOTAL_SLOTS {
      get {
        return slots.Count;
      }
      // Grows by appending empty items or shrinks by dropping entries from the end, along with
      // whatever they hold; e.g. going from 6 to 4 removes slots 5 and then 4.
      private set {
        for (int i = slots.Count; i < value; ++i) {
          slots.Add(new InventoryItem());
        }
        for (int i = slots.Count-1; i >= value; --i) {
          slots.RemoveAt(i);
        }
      }
    }

    public OnChangeCb OnChange;
    public GameLogInventory game_log_inv;

    List<InventoryItem> stocks;
    List<InventoryItem> slots;
    ConfInventoryUpgrades upgrade_conf;

    /// <summary>
    /// Default total slots value set in Init().
    /// </summary>
    int default_total_slots = 6;

    /// <summary>
    /// Create an instance.
    /// </summary>
    private Inventory() {
      slots = new List<InventoryItem>();
      stocks = new List<InventoryItem>();
      game_log_inv = new GameLogInventory();
    }

    /// <summary>
    /// Remove all items.
    /// </summary>
    public void Purge() {
      slots.Clear();
      stocks.Clear();
      game_log_inv.Reset();
      // Restores the built-in default before applying it, so a released instance starts with 6
      // empty slots until Init runs again; listeners and the upgrade config are dropped as well.
      default_total_slots = 6;
      TOTAL_SLOTS = default_total_slots;
      upgrade_conf = null;
      OnChange = null;
    }

    public override void OnRelease() {
      Purge();
    }

    public void Init(
        int init_total_slots,
        int max_slots,
        int slots_per_upgrade = 0,
        string upgrade_conf_strid = null) {
      // Must be applied before default_total_slots is recorded below, since Reset and
      // GetUpgradeCost measure from that default.
      TOTAL_SLOTS = init_total_slots;
      if(upgrade_conf_strid != null) {
        upgrade_conf = G.conf.Get<ConfInventoryUpgrades>(upgrade_conf_strid);
      }
      MAX_SLOTS = max_slots;
      SLOTS_PER_UPGRADE = slots_per_upgrade;
      // Save default value of TOTAL_SLOTS to handle reset.
      // Next instances of Inventory component should have all those values
      // before calling Load.
      default_total_slots = TOTAL_SLOTS;
    }

    /// <summary>
    /// Unlike Purge, this keeps listeners, the upgrade config and the recorded default; clearing
    /// slots first makes the setter refill every slot with an empty item.
    /// </summary>
    public void Reset() {
      slots.Clear();
      stocks.Clear();
      TOTAL_SLOTS = default_total_slots;
      Notify(InventoryEvent.Change());
    }

    public int CountBusySlots() {
      int res = 0;
      for (int i = 0; i < slots.Count; ++i) {
        if (!slots[i].IsEmpty()) {
          res ++;
        }
      }
      return res;
    }

    uint GetInvMetaId(EnumItemList equip_type) {
      // NONE maps to INVENTORY, so the main inventory saves and looks up its info record under the
      // INVENTORY id.
      return (uint)(equip_type != EnumItemList.NONE ? equip_type : EnumItemList.INVENTORY);
    }

    public void Load(
        List<DataItem> data,
        List<DataInventoryInfo> infos,
        EnumItemList equip_type,
        uint companion_uid = 0) {
      // The first info record whose id matches either the mapped id or the raw list id selects the
      // newer format and its saved slot count; without one the older format is used.
      uint inv_meta_id = GetInvMetaId(equip_type);
      for (int i = 0; i < infos.Count; ++i) {
        if (infos[i].id == inv_meta_id || infos[i].id == (uint)equip_type) {
          LoadNew(data, equip_type, infos[i].total_slots, companion_uid);
          return;
        }
      }
      LoadOld(data, equip_type);
    }

    /// <summary>
    /// Only entries for this list and companion are taken, and entries whose proto is missing from
    /// G.conf or which load as invalid are skipped.
    /// </summary>
    public void LoadNew(
        List<DataItem> data, EnumItemList equip_type, uint total_slots, uint companion_uid = 0) {
      Reset();
      TOTAL_SLOTS = (int) total_slots;
      List<InventoryItem> to_stack = new List<InventoryItem>();
      for (int i = 0; i < data.Count; ++i) {
        if (data[i].list != (uint)equip_type ||
            data[i].companion_slot_id != companion_uid) {
          continue;
        }

        if (G.conf.Find<ConfBase>(data[i].proto_id) == null) {
          continue;
        }
        InventoryItem item = InventoryItem.Load(data[i]);
        if (!item.IsValid()) {
          continue;
        }

        if (item.RequiresSlot()) {
          // The low part of the saved id is the 1-based position written by Save; e.g. a remainder
          // of 3 means slot 2.
          int idx = (int) (data[i].id % InventoryItem.ITEM_LIST_CODE_OFFSET) - 1;
          if (idx < slots.Count && !slots[idx].IsValid()) {
            slots[idx] = item;
          } else {
            // Items are deferred when their saved position is past the slot count or already
            // taken, and are placed only after every positioned item is in, so they cannot claim
            // another item's saved slot.
            to_stack.Add(item);
          }
        } else {
          stocks.Add(item);
        }
      }
      for (int i = 0; i < to_stack.Count; ++i) {
        LoadItem(to_stack[i], new Index());
      }
    }

    /// <summary>
    /// Used when no info record exists: the slot count is rebuilt from the data, counting
    /// slot-requiring and invalid entries as used positions.
    /// </summary>
    public void LoadOld(List<DataItem> data, EnumItemList equip_type) {
      Reset();
      int req_slots = 0;
      for (int i = 0; i < data.Count; ++i) {
        if (data[i].list != (uint)equip_type) {
          continue;
        }
        InventoryItem item = InventoryItem.Load(data[i]);
        var container = !item.RequiresSlot() ? stocks : slots;
        bool over_limit = !item.IsValid() || item.RequiresSlot();
        if (over_limit) {
          ++req_slots;
          // Entries past MAX_SLOTS are not given a position and go through LoadItem, so they stack
          // or take the first free slot.
          if (req_slots > MAX_SLOTS) {
            if (item.IsValid()) {
              LoadItem(item, new Index());
            }
            continue;
          }
        }
        if (req_slots > TOTAL_SLOTS) {
          // Grows by one upgrade step whenever the counted positions exceed the current count;
          // e.g. with 6 slots and a step of 2, the 7th position raises it to 8.
          TOTAL_SLOTS += SLOTS_PER_UPGRADE;
        }
        if (item.IsValid()) {
          // Stock items are routed to stocks; slot items are offered the last slot index, and
          // PlaceAtSlot falls back to the first empty slot when that one is taken.
          LoadItem(item, new Index(container.Count - 1, over_limit));
        }
      }
    }

    public void Save(
        List<DataItem> data,
        List<DataInventoryInfo> inventories,
        EnumItemList equip_type,
        uint companion_uid = 0) {
      int counter = 0;
      // The counter advances for every position, empty ones included, so slot items are saved with
      // their 1-based slot number, which LoadNew uses; stocks continue the numbering after the
      // last slot.
      ForeachItem(delegate(Index idx) {
        counter = counter + 1;
        InventoryItem item = GetItem(idx);
        if (!item.IsValid()) {
          return true;
        }
        DataItem to_save = item.Save(equip_type, counter, companion_uid);
        data.Add(to_save);
        return true;
      });
      // With a null list only the items are written, without the slot-count record that lets Load
      // choose LoadNew.
      if (inventories == null) {
        return;
      }
      DataInventoryInfo inv = new DataInventoryInfo();
      inv.player_id = G.PLAYER_ID;
      inv.id = GetInvMetaId(equip_type);
      inv.total_slots = (uint)TOTAL_SLOTS;
      inventories.Add(inv);
    }

    /// <summary>
    /// With a filter, entries passing it are removed from items, walking backwards so indices stay
    /// valid, and then other's passing entries are appended; without a filter items becomes other's
    /// contents. Because TOTAL_SLOTS is slots.Count, the copied slot list length becomes the slot
    /// count.
    /// </summary>
    private void CopyList(
        List<InventoryItem> items, List<InventoryItem> other, ItemFilter filter) {
      if (filter != null) {
        for (int i = items.Count; i-- > 0;) {
          if (filter(items[i].proto_id)) {
            items.RemoveAt(i);
          }
        }
      } else {
        items.Clear();
      }
      for (int i = 0; i < other.Count; ++i) {
        if (filter != null && !filter(other[i].proto_id)) {
          continue;
        }
        items.Add(other[i]);
      }
    }

    /// <summary>
    /// Copy other inventory. Old items are lost.
    /// </summary>
    public void CopyFrom(Inventory other, ItemFilter filter = null) {
      TOTAL_SLOTS = other.TOTAL_SLOTS;
      upgrade_conf = other.upgrade_conf;
      CopyList(slots, other.slots, filter);
      CopyList(stocks, other.stocks, filter);
      Notify(InventoryEvent.Change());
    }

    public void UpgradeSlots() {
      // No bound against MAX_SLOTS is applied here.
      TOTAL_SLOTS += SLOTS_PER_UPGRADE;
      Notify(InventoryEvent.UpgradeSlots());
    }

    /// <summary>
    /// Makes inventory notify all listeners of state update.
    /// </summary>
    public void UpdateIndicators() {
      Notify(InventoryEvent.UpdateIndicators());
    }

    /// <summary>
    /// Get total amount of slot upgrades available.
    /// </summary>
    public int UpgradeSlotsCount() {
      // Counts remaining slots, not steps: MAX_SLOTS 10 and TOTAL_SLOTS 6 give 4.
      return MAX_SLOTS - TOTAL_SLOTS;
    }

    /// <summary>
    /// Returns upgrade price that will be given for upgrade number N.
    /// </summary>
    uint CostForUpgradeNumber(uint n) {
      // Without an upgrade config every upgrade costs 0.
      if (upgrade_conf == null) {
        return 0;
      }
      for (int i = 0; i < upgrade_conf.prices.Count; ++i) {
        var price = upgrade_conf.prices[i];
        if (price.upgrade_number != n) {
          continue;
        }
        return price.price;
      }
      // When no entry matches n, the last listed price is used, or 30 when the list is empty; e.g.
      // with entries for 1 to 3, n = 5 uses the third entry's price.
      var count = upgrade_conf.prices.Count;
      return count > 0 ? upgrade_conf.prices[count-1].price : 30;
    }

    public uint GetUpgradeCost() {
      // Example: default 6, step 2 and 10 slots give (10 - 6) / 2 + 1 = 3, the price of the third
      // upgrade.
      int next_slots_upgrade_num = (TOTAL_SLOTS - default_total_slots) / SLOTS_PER_UPGRADE + 1;
      return CostForUpgradeNumber((uint) next_slots_upgrade_num);
    }

    /// <summary>
    /// Visits every slot and then every stock entry, including empty slots; the action returning
    /// false stops the walk.
    /// </summary>
    public void ForeachItem(IndexAction ia) {
      for (int i = 0; i < slots.Count; ++i) {
        if (!ia(new Index(i))) {
          return;
        }
      }
      for (int i = 0; i < stocks.Count; ++i) {
        if (!ia(new Index(i, false))) {
          return;
        }
      }
    }

    /// <summary>
    /// Returns the first match, searching slots before stocks, or an invalid Index when nothing
    /// matches.
    /// </summary>
    public Index FindItemIdx(SearchConstraint sc) {
      for (int i = 0; i < slots.Count; ++i) {
        if (sc(slots[i])) {
          return new Index(i);
        }
      }
      for (int i = 0; i < stocks.Count; ++i) {
        if (sc(stocks[i])) {
          return new Index(i, false);
        }
      }
      return new Index();
    }

    /// <summary>
    /// With required_amount 0 any non-full entry of the proto qualifies; otherwise the whole amount
    /// must fit, e.g. slot_max 20 and amount 15 reject a request for 6. An entry with no proto has
    /// no cap.
    /// </summary>
    public Index FindUnfilledItemIdx(uint proto_id, int required_amount = 0) {
      return FindItemIdx(delegate(InventoryItem item) {
        if (item.proto_id != proto_id) {
          return false;
        }
        if (item.IsFull()) {
          return false;
        }
        uint slot_max = item.proto != null ? item.proto.slot_max : uint.MaxValue;
        if (item.amount + required_amount > slot_max) {
          return false;
        }
        return true;
      });
    }

    /// <summary>
    /// Finds item with matching proto.
    /// </summary>
    public Index FindItemIdx(uint proto_id) {
      return FindItemIdx(delegate(InventoryItem item) {
        return item.proto_id == proto_id;
      });
    }

    /// <summary>
    /// Finds compatible item with least amount remaining after consumption.
    /// </summary>
    public Index FindConsumableItemIdx(InventoryItem item) {
      // Picks the entry that is left with the least after consumption; e.g. amounts 5, 12 and 8
      // with 7 needed give diffs -2, 5 and 1, so the 8 is chosen. min_diff of -1 means "none yet".
      int min_diff = -1;
      Index best_idx = new Index();
      ForeachItem(delegate(Index idx) {
        InventoryItem o = GetItem(idx);
        if (o.IsCompatible(item)) {
          int diff = o.amount - item.amount;
          if (diff >= 0) {
            if (min_diff == -1 || diff < min_diff) {
              min_diff = diff;
              best_idx = idx;
            }
          }
        }
        return true;
      });
      return best_idx;
    }

    InventoryItem StackItem(InventoryItem new_item, bool with_tracking) {
      // Only the first unfilled entry is tried, so part of new_item may remain; e.g. an entry at
      // 15 of 20 takes 5 of 10 and leaves 5, and the Stacked event reports 5.
      var idx = FindUnfilledItemIdx(new_item.proto_id);
      if (!idx.valid) {
        return new_item;
      }
      InventoryItem existing = GetItem(idx);
      InventoryItem leftover = existing.Add(new_item);
      SetItem(idx, existing);
      Notify(InventoryEvent.Stacked(new_item, new_item.amount - leftover.amount, with_tracking));
      return leftover;
    }

    /// <summary>
    /// dry_run reports whether a place exists without stamping or storing anything. The time stamp
    /// set here is what ReplaceOtherOldItem compares.
    /// </summary>
    bool PlaceAtSlot(InventoryItem item, Index slot_idx, bool dry_run = false) {
      if (!dry_run) {
        item.time_stamp = G.time_stamp;
      }
      // A stock index or an item that needs no slot always succeeds by appending to stocks.
      if ((slot_idx.valid && !slot_idx.slot) || !item.RequiresSlot()) {
        if (!dry_run) {
          stocks.Add(item);
        }
        return true;
      }
      // The requested slot is used only when it lies within the slot count and is empty; otherwise
      // the first empty slot is taken, and false means every slot is occupied.
      if (slot_idx.valid && slot_idx.i < TOTAL_SLOTS) {
        InventoryItem existing = slots[slot_idx.i];
        if (existing.IsEmpty()) {
          if (!dry_run) {
            slots[slot_idx.i] = item;
          }
          return true;
        }
      }
      for (int i = 0; i < slots.Count; ++i) {
        if (slots[i].IsEmpty()) {
          if (!dry_run) {
            slots[i] = item;
          }
          return true;
        }
      }
      return false;
    }

    public bool CanAddItem(InventoryItem item) {
      // True when one existing entry can absorb the whole amount or a fresh place exists; stacking
      // part and placing the rest is not considered.
      Index idx = FindUnfilledItemIdx(item.proto_id, item.amount);
      return idx.valid || PlaceAtSlot(item, new Index(), true);
    }

    public InventoryItem AddItem(InventoryItem new_item, Index slot_idx = new Index()) {
      return AddItemEx(new_item, slot_idx, true);
    }

    /// <summary>
    /// Load an item in inventory, without adding it to the stats.
    /// </summary>
    public InventoryItem LoadItem(InventoryItem new_item, Index slot_idx = new Index()) {
      // with_tracking false skips the paid-gem companion item and marks emitted events as
      // untracked.
      return AddItemEx(new_item, slot_idx, false);
    }

    InventoryItem AddItemEx(InventoryItem new_item, Index slot_idx, bool with_tracking) {
      bool is_donate_gem = new_item.proto_id == PAID_GEM_PROTO_ID;
      if (with_tracking) {
        // The companion add uses GEM_PROTO_ID, which differs from the paid id, so this recursion
        // goes only one level deep.
        if (is_donate_gem) {
          InventoryItem donate_notice = InventoryItem.Make(GEM_PROTO_ID, (uint) new_item.amount);
          AddItemEx(donate_notice, new Index(), with_tracking);
        }
      }
      new_item = StackItem(new_item, with_tracking);
      // Fully absorbed by stacking: the empty remainder is returned and nothing is placed.
      if (new_item.IsEmpty()) {
        return new_item;
      }
      InventoryItem empty = new_item.GetEmpty();
      // A fresh empty item of the proto takes as much as one entry can hold; the rest becomes
      // leftover.
      InventoryItem leftover = empty.Add(new_item);
      if (!PlaceAtSlot(empty, slot_idx)) {
        empty.new_amount += leftover.new_amount;
        empty.old_amount += leftover.old_amount;
        // No place: the partly filled item is returned with leftover's new_amount and old_amount
        // folded into it.
        return empty;
      }
      Notify(InventoryEvent.Added(new_item, new_item.amount - leftover.amount, with_tracking));
      if (!leftover.IsEmpty()) {
        // Overflow is added again with no position, so it stacks or takes further slots; e.g. 45
        // units with slot_max 20 end up as entries of 20, 20 and 5.
        leftover = AddItemEx(leftover, new Index(), with_tracking);
      }
      return leftover;
    }

    public InventoryItem AddItemOrEquip(InventoryItem new_item) {
      var stock = new_item.stock as ProtoItem;
      // Equipping is tried only for ProtoItem stock whose equip_auto is set and whose equipment
      // slot exists and can take more; otherwise the item goes to the inventory.
      if (stock == null || stock.equip_auto == 0) {
        return AddItem(new_item);
      }
      var equipment = EnsureComponent<Equipment>();
      var slot = equipment.FindSlot(stock.equipment_slot);
      if (slot == null || !slot.item.CanEquipMore(new_item)) {
        return AddItem(new_item);
      }
      // Try to fit in equipment slot.
      var leftover = equipment.Equip(new_item);
      // Whatever the equipment slot could not take goes into the inventory.
      if (!leftover.IsEmpty()) {
        return AddItem(leftover);
      }
      return leftover;
    }

    /// <summary>
    /// Summarily consumes all compatible items.
    /// </summary>
    public bool ConsumeItems(InventoryItem item) {
      // Check resources first.
      int remaining = item.amount;
      // Both passes look at slots only; the first one just checks that compatible amounts cover
      // the request, so a shortfall returns false before anything is changed.
      for (int i = 0; i < slots.Count; ++i) {
        Index idx = new Index(i);
        if (remaining <= 0) {
          break;
        }
        InventoryItem o = GetItem(idx);
        if (o.IsCompatible(item)) {
          remaining -= o.amount;
        }
      }
      if (remaining > 0) {
        return false;
      }
      // Whole entries are consumed until the rest is smaller than an entry; e.g. 25 from 10, 10
      // and 8 takes both 10s and then consumes 5 through the best-fit search.
      remaining = item.amount;
      for (int i = 0; i < slots.Count; ++i) {
        Index idx = new Index(i);
        if (remaining <= 0) {
          break;
        }
        InventoryItem o = GetItem(idx);
        if (o.IsCompatible(item)) {
          int diff = remaining - o.amount;
          if (diff >= 0) {
            ConsumeItem(idx, o);
          } else {
            ConsumeItem(InventoryItem.Make(o.proto_id, (uint) remaining));
          }
          remaining -= o.amount;
        }
      }
      return true;
    }

    public bool ConsumeItem(InventoryItem item) {
      // One entry that covers the whole amount is preferred; otherwise the amount is spread over
      // compatible slots.
      Index satisfactory_item_idx = FindConsumableItemIdx(item);
      if (!satisfactory_item_idx.valid) {
        return ConsumeItems(item);
      }
      return ConsumeItem(satisfactory_item_idx, item);
    }

    public bool ConsumeItem(Index idx, InventoryItem item) {
      var container = !idx.slot ? stocks : slots;
      InventoryItem existing = container[idx.i];
      // An entry holding less than requested fails without changes.
      if (existing.amount < item.amount) {
        return false;
      }
      existing.Sub(item);
      container[idx.i] = existing;
      // Slot entries that reach zero are cleared so the slot counts as free; stock entries stay in
      // the list with amount 0.
      if (existing.amount == 0 && existing.RequiresSlot()) {
        // Delete empty items requiring a slot.
        container[idx.i] = new InventoryItem();
      }
      Notify(InventoryEvent.Consume(item));
      return true;
    }

    public bool ConsumeItem(int slot_index, InventoryItem item) {
      return ConsumeItem(new Index(slot_index), item);
    }

    /// <summary>
    /// Convinient overloaded method - like ConsumeItem(InventoryItem)
    /// </summary>
    public bool ConsumeItem(uint proto_id, uint amount) {
      var item = new InventoryItem();
      item.proto_id = proto_id;
      item.amount = (int)amount;
      return this.ConsumeItem(item);
    }

    public void ReplaceOtherOldItem(InventoryItem new_item) {
      // Find the oldest item.
      double ts = G.time_stamp;
      int oldest_item_idx = 0;
      for (int i = 0; i < slots.Count; ++i) {
        InventoryItem item = slots[i];
        if (item.time_stamp < ts) {
          ts = item.time_stamp;
          oldest_item_idx = i;
        }
      }
      if (oldest_item_idx >= 0) {
        // The chosen slot's whole item is consumed, which clears the slot, and the new item is
        // then offered that same slot.
        ConsumeItem(oldest_item_idx, slots[oldest_item_idx]);
        AddItem(new_item, new Index(oldest_item_idx));
      } else {
        AddItem(new_item);
      }
    }

    void Notify(InventoryEvent e) {
      // No listener means the change goes unreported.
      if (OnChange != null) {
        OnChange(e);
      }
    }

    /// <summary>
    /// Filled once from EnumStock and shared by all instances; lookups are linear.
    /// </summary>
    static List<int> enumStockValues = null;

    static bool IsEnumStockValue(int val) {
      if (enumStockValues == null) {
        var values = Enum.GetValues(typeof(EnumStock));
        enumStockValues = new List<int>(values.Length);
        for (int i = 0; i < values.Length; ++i) {
          enumStockValues.Add((int)values.GetValue(i));
        }
      }
      for (int i = 0; i < enumStockValues.Count; ++i) {
        if (enumStockValues[i] == val) {
          return true;
        }
      }
      return false;
    }

    bool IsStock(uint proto_id) {
      // Values of EnumStock count as stocks; any other id is decided by its ProtoStock config
      // through TypeRequiresSlot.
      if (IsEnumStockValue((int)proto_id)) {
        return true;
      }
      return !InventoryItem.TypeRequiresSlot(proto_id.AsConf<ProtoStock>());
    }

    public uint GetTotalAmount(uint proto_id) {
      uint amount = 0;
      // Only one list is summed, chosen by the proto, and entries must match the id exactly.
      var container = !IsStock(proto_id) ? slots : stocks;
      for (int i = 0; i < container.Count; ++i) {
        InventoryItem item = container[i];
        if (item.proto_id != proto_id) {
          continue;
        }
        amount += (uint) container[i].amount;
      }
      return amount;
    }

    public uint GetTotalAmount(InventoryItem item) {
      uint amount = 0;
      // Sums compatible entries in the list matching the item's slot requirement.
      var container = !item.RequiresSlot() ? stocks : slots;
      for (int i = 0; i < container.Count; ++i) {
        InventoryItem o = container[i];
        if (!o.IsCompatible(item)) {
          continue;
        }
        amount += (uint) container[i].amount;
      }
      return amount;
    }

    public uint GetTotalAmount(DataItem item) {
      return GetTotalAmount(InventoryItem.Load(item, true));
    }

    private void WarnInvalidIndex(Index idx) {
    }

    public InventoryItem GetItem(Index idx) {
      // Out-of-range indices yield a default InventoryItem instead of throwing.
      if (idx.slot && idx.i < slots.Count) {
        return slots[idx.i];
      }
      if (!idx.slot && idx.i < stocks.Count) {
        return stocks[idx.i];
      }
      WarnInvalidIndex(idx);
      return new InventoryItem(); // invalid type
    }

    /// <summary>
    /// Convinient inden.
    /// </summary>
    public InventoryItem GetSlot(int i) {
      return GetItem(new Index(i));
    }

    public void SetItem(Index idx, InventoryItem item) {
      // Out-of-range writes are ignored; neither list is grown.
      if (idx.slot && idx.i < slots.Count) {
        slots[idx.i] = item;
      } else if (!idx.slot && idx.i < stocks.Count) {
        stocks[idx.i] = item;
      } else {
        WarnInvalidIndex(idx);
      }
    }

    /// <summary>
    /// Appends to the caller's list without clearing it; each entry with pending new units goes
    /// through StackNewItem as a copy with old_amount set to 0.
    /// </summary>
    public void GetNewItems(List<InventoryItem> new_items) {
      ForeachItem(delegate(Index idx) {
        var item = GetItem(idx);
        if (item.new_amount == 0) {
          return true;
        }
        var new_item = item;
        new_item.old_amount = 0;
        InventoryItem.StackNewItem(new_items, new_item);
        return true;
      });
    }

    public void CommitNew() {
      ForeachItem(delegate(Index idx) {
        var item = GetItem(idx);
        if (item.new_amount == 0) {
          return true;
        }
        // Pending units become committed, so GetNewItems no longer reports them.
        item.old_amount += item.new_amount;
        item.new_amount = 0;
        SetItem(idx, item);
        return true;
      });
      // Each item in the game log is then passed to Economics.LogGemsIn with its context, and the
      // log is cleared.
      var list = game_log_inv.getList();
      for (int j = 0; j < list.Count; ++j) {
        var iter = list[j];
        for (int i = 0; i < iter.items.Count; ++i) {
          Economics.LogGemsIn(iter.context, iter.items[i]);
        }
      }
      game_log_inv.Reset();
    }

    public void Commit(InventoryItem item) {
      Index item_idx = FindItemIdx(item.proto_id);
      InventoryItem inv_item = GetItem(item_idx);
      // Only the first entry of the proto is used; if it has fewer pending units than requested,
      // nothing changes. E.g. new 5 and commit 3 leave old +3 and new 2.
      if (!item_idx.valid || inv_item.new_amount < item.amount) {
        return;
      }
      inv_item.old_amount += (uint) item.amount;
      inv_item.new_amount -= (uint) item.amount;
      SetItem(item_idx, inv_item);
    }

    static Comparison<InventoryItem> proto_items_last;

    public static void HumanSort(List<InventoryItem> items) {
      if (proto_items_last == null) {
        // Items whose stock is a ProtoItem sort after all others; List.Sort is not stable, so
        // order within each group can change.
        proto_items_last = (p1, p2) => (p1.stock is ProtoItem ? 1 : 0) - (p2.stock is ProtoItem ? 1 : 0);
      }
      items.Sort(proto_items_last);
    }

    public void Swap(int i1, int i2) {
      // Works on slots only; negative or identical indices do nothing.
      if (i1 < 0 || i2 < 0 || i1 == i2) {
        return;
      }
      InventoryItem buf = slots[i1];
      slots[i1] = slots[i2];
      slots[i2] = buf;
      Notify(InventoryEvent.Change());
    }

    /// <summary>
    /// Stack source item to destination item if they are present and compatible.
    /// </summary>
    public void SwapOrStack(int i1, int i2) {
      SwapOrStack(this, i1, this, i2);
    }

    static bool ItemsAreValidForSwap(
        Inventory inv1, int idx1, Inventory inv2, int idx2) {
      // Both positions must be in range and distinct, and each must hold an empty/invalid item or
      // a slot-requiring item.
      if (idx1 < 0 || idx2 < 0 ||
          idx1 >= inv1.slots.Count || idx2 >= inv2.slots.Count ||
          (inv1 == inv2 && idx1 == idx2)) {
        return false;
      }
      InventoryItem item1 = inv1.slots[idx1];
      InventoryItem item2 = inv2.slots[idx2];
      bool are_items_valid =
        (!item1.IsValid() || item1.RequiresSlot()) &&
        (!item2.IsValid() || item2.RequiresSlot());
      return are_items_valid;
    }

    public static void Swap(Inventory inv1, int idx1, Inventory inv2, int idx2) {
      if (!ItemsAreValidForSwap(inv1, idx1, inv2, idx2)) {
        return;
      }
      InventoryItem item1 = inv1.slots[idx1];
      InventoryItem item2 = inv2.slots[idx2];
      inv1.slots[idx1] = item2;
      inv2.slots[idx2] = item1;
      // Each distinct inventory is notified once; with the same inventory on both sides only one
      // event is sent.
      inv1.Notify(InventoryEvent.Change());
      if (inv1 != inv2) {
        inv2.Notify(InventoryEvent.Change());
      }
    }

    public static void PlayItemMoveSound(ProtoItem item) {
      var snd = item.inventory_move_sound;
      if (!string.IsNullOrEmpty(snd)) {
        Sound.Event(snd);
      }
    }

    public static void SwapOrStack(Inventory inv1, int idx1, Inventory inv2, int idx2) {
      if (!ItemsAreValidForSwap(inv1, idx1, inv2, idx2)) {
        return;
      }
      InventoryItem item1 = inv1.slots[idx1];
      InventoryItem item2 = inv2.slots[idx2];
      // The sound comes from the item at idx1, or from the item at idx2 when idx1 has no proto.
      if (item1.proto != null) {
        PlayItemMoveSound(item1.proto);
      } else if (item2.proto != null) {
        PlayItemMoveSound(item2.proto);
      }
      // Incompatible items, or a full item at idx1, are swapped instead of merged.
      if (!item1.IsCompatible(item2) || item1.IsFull()) {
        Swap(inv1, idx1, inv2, idx2);
        return;
      }
      // The item at idx1 absorbs as much as it can from idx2; the remainder stays at idx2, or the
      // slot is cleared, e.g. 15 of 20 with 10 becomes 20 with 5 left.
      item2 = item1.Add(item2);
      inv1.slots[idx1] = item1;
      inv2.slots[idx2] = item2.IsEmpty() ? new InventoryItem() : item2;
      inv1.Notify(InventoryEvent.Change());
      if (inv1 != inv2) {
        inv2.Notify(InventoryEvent.Change());
      }
    }

    public static bool SkipSpecials(uint proto_id) {
      // True for 0 and for any id that is not an EnumStock value.
      return proto_id == 0 || !IsEnumStockValue((int)proto_id);
    }

    public uint GetTotalGems() {
      return GetTotalAmount(GEM_PROTO_ID);
    }

    public uint GetPaidGems() {
      return GetTotalAmount(PAID_GEM_PROTO_ID);
    }

    public uint GetBonusGems() {
      // Unsigned subtraction: total gems minus the paid portion.
      return GetTotalGems() - GetPaidGems();
    }
  }

}
