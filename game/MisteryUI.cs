using System.Collections.Generic;
using UnityEngine;

namespace game {
	/// <summary>
	/// The mystery (ability) chest: its gems (LockboxRewards) lie face down; tapping one takes the
	/// chest from the inventory slot or daily reward it came from and gives that gem, then all are
	/// shown.
	/// </summary>
	public class MisteryUI : UIWindow<MisteryUI> {
		public static readonly string[] PREFABS = new string[] { "mistery_window" };

		public InventoryItem lockbox_item;
		public Inventory inventory;
		public int inventory_index = -1;
		public int daily_reward_index = -1;

		List<InventoryItem> rewards = new List<InventoryItem>();
		List<GameObject> slots = new List<GameObject>();
		bool opened;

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
			GetChild("txt_description").SetText(L.T("Choose one"));
			for (int i = 0; i < LockboxRewards.MAX_ITEMS_PER_ABILITY_BOX; ++i) {
				GameObject slot = GetChild("items/item" + (i + 1));
				slot.SetActive(i < rewards.Count);
				if (i >= rewards.Count)
					continue;
				slot.SetIndex(i);
				slot.GetChild("icon").SetActive(false);
				slot.GetChild("selection").SetActive(false);
				SetAtlasIcon(slot.GetChild("question"), UI.GetItemIconAtlas(UI.GetQuality(rewards[i].stock), true));
				MakeButton(slot, OnPick);
				slots.Add(slot);
			}
		}

		bool TakeLockbox() {
			if (daily_reward_index >= 0) {
				DailyReward dr = DailyRewards.Get(daily_reward_index);
				if (!dr.IsUnlocked())
					return false;
				dr.Claim();
				return true;
			}
			InventoryItem one = lockbox_item;
			one.amount = 1;
			return inventory_index >= 0 && inventory.ConsumeItem(inventory_index, one);
		}

		void OnPick(GameObject slot) {
			if (opened || !TakeLockbox())
				return;
			opened = true;
			int picked = slot.GetIndex();
			for (int i = 0; i < slots.Count; ++i) {
				slots[i].GetChild("question").SetActive(false);
				FillItemInfo(slots[i], rewards[i]);
				slots[i].GetChild("selection").SetActive(i == picked);
			}
			Vector3 pos = slot.transform.TestLocalTranslate(-40, 15, 0);
			Loot.DropCollectFromUI(UI.GetGroundPosition(pos), rewards[picked], inventory);
			GetChild("txt_description").SetText(L.T("You got"));
			G.self.TrySaveLocal();
		}

		public override void OnRelease() {
			if (opened)
				LockboxRewards.Forget(ref lockbox_item);
			base.OnRelease();
		}
	}
}
