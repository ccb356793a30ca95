using System.Collections.Generic;
using UnityEngine;

namespace game {
	/// <summary>
	/// A chest: shows what it may hold (LockboxRewards) and opens it for one random item of those
	/// (buy_all: all of them), paid when bought in the shop (shop_price in shop_currency), or taking the
	/// chest from the inventory slot or the daily reward it came from. An opened chest can be opened
	/// once more for diamonds (CostCalc.GetLockboxReopenPrice). auto_buy opens it at once.
	/// </summary>
	public class LockboxUI : UIWindow<LockboxUI> {
		public static readonly string[] PREFABS = new string[] { "lockbox_window" };

		public InventoryItem lockbox_item;
		public Inventory inventory;
		public int inventory_index = -1;
		public int daily_reward_index = -1;
		public bool from_shop;
		public uint shop_price;
		public EnumStock shop_currency = EnumStock.GOLD;
		public bool auto_buy;
		public bool buy_all;
		public string nstats_special_event;

		List<InventoryItem> rewards = new List<InventoryItem>();
		List<GameObject> reward_slots = new List<GameObject>();
		bool opened;
		bool taken;

		void Start() {
			UI.MarkAsFloater(this);
			UI.MarkExclusive(this);
			MakeButton("close_btn", CloseSelf);

			if (!lockbox_item.IsValid() && inventory != null && inventory_index >= 0)
				lockbox_item = inventory.GetSlot(inventory_index);
			if (inventory == null)
				inventory = G.self.player.inventory;
			rewards.AddRange(LockboxRewards.Get(ref lockbox_item));

			GetChild("txt_title").SetText(lockbox_item.GetName());
			GetChild("txt_description").SetText(L.T("Open this box to see rewards"));
			for (int i = 0; i < LockboxRewards.MAX_ITEMS_PER_BOX; ++i) {
				GameObject slot = GetChild("items/item" + (i + 1));
				slot.SetActive(i < rewards.Count);
				if (i >= rewards.Count)
					continue;
				FillItemInfo(slot, rewards[i]);
				slot.GetChild("selection").SetActive(false);
				slot.AddComponentOnce<InventoryItemRef>().item = rewards[i];
				slot.AddComponentOnce<ItemInfoComponent>().onOpened = SetupItemInfo;
				reward_slots.Add(slot);
			}

			GetChild("open_btn/txt_open").SetText(L.T("Open"));
			GetChild("open_btn/txt_price").SetText(shop_price.ToString());
			GetChild("open_btn/txt_price").SetActive(from_shop && shop_price > 0);
			MakeButton("open_btn", OnOpen);
			GetChild("reopen_btn/txt_reopen").SetText(L.T("Open again"));
			GetChild("reopen_btn/txt_price").SetText(CostCalc.GetLockboxReopenPrice().ToString());
			MakeButton("reopen_btn", OnReopen);
			GetChild("reopen_btn").SetActive(false);

			if (auto_buy)
				OnOpen(null);
		}

		static void SetupItemInfo(ItemInfoUI ui) {
			ui.item_owned = false;
			ui.can_drop = false;
		}

		/// <summary>
		/// Pays for the chest, or takes it from where it lies. False when it can't be had.
		/// </summary>
		bool TakeLockbox() {
			if (from_shop) {
				if (shop_price > 0 && !Economics.Spend(EnumEventContext.OPEN_LOCKBOX, shop_currency, shop_price))
					return false;
				return true;
			}
			if (daily_reward_index >= 0) {
				DailyReward dr = DailyRewards.Get(daily_reward_index);
				if (!dr.IsUnlocked())
					return false;
				dr.Claim();
				taken = true;
				return true;
			}
			if (inventory_index >= 0) {
				InventoryItem one = lockbox_item;
				one.amount = 1;
				if (!inventory.ConsumeItem(inventory_index, one))
					return false;
				taken = true;
				return true;
			}
			return false;
		}

		void OnOpen(GameObject btn) {
			if (opened || rewards.Count == 0 || !TakeLockbox())
				return;
			opened = true;
			if (nstats_special_event != null)
				NStats.Event(nstats_special_event);
			if (buy_all) {
				for (int i = 0; i < rewards.Count; ++i)
					Give(i);
			} else {
				Give(Random.Range(0, rewards.Count));
				GetChild("reopen_btn").SetActive(rewards.Count > 1);
			}
			GetChild("open_btn").SetActive(false);
			GetChild("txt_description").SetText(L.T("You got"));
			G.self.TrySaveLocal();
		}

		void OnReopen(GameObject btn) {
			if (!opened)
				return;
			if (!Economics.Spend(EnumEventContext.OPEN_BOX_AGAIN, EnumStock.GEMS, CostCalc.GetLockboxReopenPrice()))
				return;
			var left = new List<int>();
			for (int i = 0; i < rewards.Count; ++i)
				if (!reward_slots[i].GetChild("selection").activeSelf)
					left.Add(i);
			if (left.Count > 0)
				Give(left[Random.Range(0, left.Count)]);
			GetChild("reopen_btn").SetActive(left.Count > 1);
			G.self.TrySaveLocal();
		}

		void Give(int i) {
			GameObject slot = reward_slots[i];
			slot.GetChild("selection").SetActive(true);
			Vector3 pos = slot.transform.TestLocalTranslate(-40, 15, 0);
			// Currencies go to the hero himself: a window's working copy of the bag (the equipment
			// window's) hands back only its items.
			Inventory to = Inventory.SkipSpecials(rewards[i].proto_id) ? inventory : G.self.player.inventory;
			Loot.DropCollectFromUI(UI.GetGroundPosition(pos), rewards[i], to);
		}

		public override void OnRelease() {
			if (taken)
				LockboxRewards.Forget(ref lockbox_item);
			base.OnRelease();
		}
	}
}
