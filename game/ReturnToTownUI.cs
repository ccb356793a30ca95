/*
 * Asks the player to confirm leaving a level for town, listing the items picked up during it.
 * Start gathers new items from the inventory, equipment and abilities, sorts them and clones a
 * grid row for each. It also adds a PauseComponent. Resume closes this window and PauseUI. Return
 * drops the loot through DropLootHelper, logs the leave and loads the town.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace game {
	public class ReturnToTownUI : UIWindow<ReturnToTownUI> {

		public static readonly string[] PREFABS = new string[] { "collected_window" };

		private void Start() {
			// The window is made a floater and exclusive before its content is built.
			UI.MarkAsFloater(this);
			UI.MarkExclusive(this);
			MakeButton("close_btn", CloseSelf);
			GetChild("resume_btn/txt_resume").GetComponent<UILabel>().text = L.T("Resume Game");
			MakeButton("resume_btn", ResumeGame);
			GetChild("return_btn/txt_return").GetComponent<UILabel>().text = L.T("Return to Town");
			MakeButton("return_btn", DoReturnToTown);

			GetChild("description").GetComponent<UILabel>().text = L.T("You will lose all collected loot from this level");

			List<InventoryItem> new_items = new List<InventoryItem>();
			// All three sources add to one list, which is then sorted as a whole.
			G.self.player.inventory.GetNewItems(new_items);
			G.self.player.equipment.GetNewItems(new_items);
			G.self.player.abilities.GetNewItems(new_items);
			Inventory.HumanSort(new_items);
			UIGrid grid = GetChild("scroll_view/grid").GetComponent<UIGrid>();

			GameObject item_tpl = GetChild("scroll_view/grid/item");
			for (int i = 0; i < new_items.Count; i++) {
				InventoryItem item_am = new_items[i];
				ProtoStock stock = item_am.stock;

				GameObject item = CloneTpl(item_tpl);
				item.SetActive(true);
				item.GetChild("selection").SetActive(false);
				// Real items fill the full item view; other stock types fill a stock view with
				// their amount.
				if (stock is ProtoItem) {
					FillItemInfo(item, item_am);
				} else {
					FillStockInfo(item, stock, (uint) item_am.amount);
				}
				GameObject name = item.GetChild("txt_name");
				name.GetComponent<UILabel>().text = item_am.GetName();
				item.AddComponent<InventoryItemRef>().item = item_am;
				ItemInfoComponent iic = item.AddComponentOnce<ItemInfoComponent>();
				iic.onOpened = SetupItemInfo;
				iic.Refresh();
			}
			// The template stays active while it is cloned and is hidden only after the loop; each
			// clone is activated on its own, so the hidden template never takes a grid slot.
			item_tpl.SetActive(false);
			grid.Reposition();
			gameObject.AddComponentOnce<PauseComponent>();
		}

		private void SetupItemInfo(ItemInfoUI wnd) {
			wnd.item_owned = false;
		}

		private void DoReturnToTown(GameObject go=null) {
			// The loot is dropped before the leave is logged and the town load starts.
			DropLootHelper.DropForRevive(G.self.player.gameObject);
			G.self.curr_loc.LogLeave("return");
			G.self.StartCoroutine(G.self.GoToLocation(G.TOWN_ID));
		}

		private void ResumeGame(GameObject go=null) {
			UI.Close<PauseUI>();
			CloseSelf();
		}
	}
}
