/*
 * Shows the defeat screen with the player's at-risk loot and three choices: restart the location,
 * return to town, or pay gold to revive. Start marks the window exclusive, silences other audio,
 * logs the death, fills the button labels, hooks the click handlers and starts the ShowItems
 * coroutine. ShowItems reveals the items returned by Loot.GetRevivableItems one at a time in a
 * grid. Only OnRevive closes this window itself. The restart and town handlers hand control to
 * G.self.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace game {
	public class DefeatUI : UIWindow<DefeatUI> {

		public static readonly string[] PREFABS = new string[] { "defeat_window" };

		public void Start() {
			UI.MarkExclusive(this);
			Sound.StopAll();
			Sound.Event("defeat");
			// Logs one death event per opening, keyed by the current location's short name.
			NStats.Event("death/" + G.self.curr_loc.short_name);

			// Each Push is paired with a Pop when the window closes, so the counters return to
			// their earlier state however the window is left.
			CountersUI.Push();
			OnClosed += CountersUI.Pop;

			GetChild("window/txt_title").GetComponent<UILabel>().text = L.T("Defeat");
			GetChild("window/txt_warning").GetComponent<UILabel>().text = L.T("You will lose this loot unless you revive");
			GetChild("window/restart_btn/txt_restart").GetComponent<UILabel>().text = L.T("Restart");
			UIEventListener.Get(GetChild("window/restart_btn")).onClick += OnRestart;
			GetChild("window/return_to_town_btn/txt_return_to_town").GetComponent<UILabel>().text = L.T("Return to Town");
			UIEventListener.Get(GetChild("window/return_to_town_btn")).onClick += OnReturnToTown;
			GetChild("window/revive_btn/txt_revive").GetComponent<UILabel>().text = L.T("Revive");
			GameObject revive_btn = GetChild("window/revive_btn");
			UIEventListener.Get(revive_btn).onClick += OnRevive;
			// The label uses the same CostCalc.GetRevivePrice call that OnRevive charges, so the
			// shown price matches the charge as long as the price has not changed in between.
			revive_btn.GetChild("txt_revive_cost").GetComponent<UILabel>().text = CostCalc.GetRevivePrice().ToString();

			// The items appear over time while the buttons are already usable.
			StartCoroutine(ShowItems());
			UI.Close<EquipmentUI>();
		}

		private IEnumerator ShowItems() {
			// Becomes true only once a seventh item is placed; after that the grid is scrolled and
			// the name colliders are turned back on.
			bool need_to_scroll = false;
			List<InventoryItem> items = Loot.GetRevivableItems();
			Inventory.HumanSort(items);
			UIGrid grid = GetChild("window/scroll_view/grid").GetComponent<UIGrid>();

			GameObject item_tpl = GetChild("window/scroll_view/grid/item");
			// The template is hidden and the grid laid out empty before any clone exists, so the
			// hidden template never takes a visible slot.
			item_tpl.SetActive(false);
			grid.Reposition();

			for (int i=0; i < items.Count; i++) {
				// Each item waits 0.6 s before it appears, so eight items take 4.8 s to show in
				// full.
				yield return new WaitForSeconds(0.6f);
				InventoryItem item_am = items[i];
				ProtoStock stock = item_am.stock;

				GameObject item = CloneTpl(item_tpl);
				item.SetActive(true);
				GameObject item_icon = item.GetChild("source_item");

				fmt.FmtLabelNum(item_icon.GetChild("txt_amount").GetComponent<UILabel>(), item_am.amount);
				// The count badge is shown only for stacks of two or more.
				item_icon.GetChild("txt_amount").SetActive(item_am.amount > 1);

				// Real items draw their icon through SetItemIcon; other stock types use their
				// atlas icon on the nested icon child.
				if (stock is ProtoItem) {
					SetItemIcon(item_icon.GetChild("icon"), item_am);
				} else {
					GameObject icon = item_icon.GetChild("icon");
					SetAtlasIcon(icon.GetChild("icon"), stock.icon);
				}
				GameObject name = item.GetChild("txt_item_name");
				// The name collider stays off while the list is being built.
				name.collider.enabled = false;
				name.GetComponent<UILabel>().text = item_am.GetName();

				item.AddComponent<InventoryItemRef>().item = item_am;
				ItemInfoComponent iic = item.AddComponentOnce<ItemInfoComponent>();
				iic.onOpened = SetupItemInfo;
				iic.Refresh();

				// On the seventh item (i == 6) the grid switches to a right pivot at x = 220 and
				// every child already placed is moved 220 to the left, so the row stays in view as
				// it overflows.
				if (i == 6) {
					grid.pivot = UIWidget.Pivot.Right;
					Vector3 tmp = grid.transform.localPosition;
					tmp.x = 220;
					grid.transform.localPosition = tmp;
					for (int j=0; j < grid.transform.childCount; j++) {
						GameObject child = grid.transform.GetChild(j).gameObject;
						Vector3 pos = child.transform.localPosition;
						pos.x -= 220;
						child.transform.localPosition = pos;
					}
					need_to_scroll = true;
				} else if (i == 0) {
					grid.pivot = UIWidget.Pivot.Center;
					Vector3 tmp = grid.transform.localPosition;
					tmp.x = 10;
					grid.transform.localPosition = tmp;
				}
				grid.Reposition();
				MakeCustomAnimFor(item);
			}

			if (need_to_scroll) {
				for (int i=0; i < grid.transform.childCount; i++) {
					GameObject item = grid.transform.GetChild(i).gameObject;
					GameObject name = item.GetChild("txt_item_name");
					name.collider.enabled = true;
				}
				UIScrollView sv = NGUITools.FindInParents<UIScrollView>(grid.transform);
				if (sv) {
					sv.UpdateScrollbars(true);
				}
			}
		}

		private void MakeCustomAnimFor(GameObject item) {
			SpringPosition sp = item.GetComponent<SpringPosition>();
			if (sp) {
				sp.enabled = false;
			}
			item.transform.localPosition = sp.target;
			// Each item starts at 1.2 scale and bounces down to 1 over 0.5 s.
			item.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
			TweenScale.Begin(item, 0.5f, new Vector3(1, 1, 1)).method = UITweener.Method.BounceIn;
		}

		public void OnRestart(GameObject btn) {
			G.self.RestartLocation();
		}
		public void OnRevive(GameObject btn) {
			// The stats event is opened before paying and committed only after Spend succeeds, so
			// a failed payment records no revive.
			NStats.EventBegin("revive/" + G.self.curr_loc.short_name);
			if (!Economics.Spend(EnumEventContext.REVIVE, EnumStock.GOLD, CostCalc.GetRevivePrice()))
				return;
			NStats.EventCommit();
			// The window closes after the player's AI state is set to REVIVE.
			G.self.player.ai.state = EnumScriptState.REVIVE;
			UI.Close(this);
		}

		public void OnReturnToTown(GameObject btn) {
			G.self.curr_loc.LogLeave("death");
			G.self.StartCoroutine(G.self.GoToLocation(G.TOWN_ID));
		}

		private void SetupItemInfo(ItemInfoUI ui) {
			ui.item_owned = false;
		}
	}
}
