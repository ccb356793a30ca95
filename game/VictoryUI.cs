/*
 * Runs the end of a won level in two windows. VictoryUI pushes the counters and drops any
 * final-level rewards at the player. It keeps an End Level button hidden while the summary window,
 * a lockbox window or a pending chest is present. Each frame it kills every interactive enemy.
 * VictorySummaryUI lists the items gained during the level and offers the next level, the map or
 * the town. Each of these choices saves through CompleteLevel when a dungeon is active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace game {
	public class VictoryUI : UIWindow<VictoryUI>
	{
		public static readonly string[] PREFABS = new string[] { "victory_screen" };
		private GameObject end_level_btn;
		private GameObject button_shine;
		/// <summary>
		/// Read from G.self.memory; a value above zero means a chest is still awaited.
		/// </summary>
		static private VarName var_WAITING_FOR_CHEST = new VarName("WAITING_FOR_CHEST");

		public void Start() {
			CountersUI.Push();
			OnClosed += CountersUI.Pop;
			G.self.ForceIdleMusic();
			GetChild("txt_victory").GetComponent<UILabel>().text = L.T("Victory");

			end_level_btn = GetChild("end_level_btn");
			end_level_btn.GetChild("txt_end_level").GetComponent<UILabel>().text = L.T("End Level");
			button_shine = GetChild("button_shine");
			UIEventListener.Get(end_level_btn).onClick += OnEnd;
			gameObject.AddComponent<KeepUILayer>();
			// This is set on every victory, before any rewards are dropped.
			Loot.pickup_opts = 3;
			var dungeon = WorldNavigator.CurrentDungeon();
			// Rewards drop only on a dungeon's last level, each spawned at the current difficulty
			// and logged as a resource.
			if (dungeon != null && dungeon.IsLastLevel()) {
				var rewards = dungeon.RollReward();
				for (int i = 0; i < rewards.Count; ++i) {
					var am = rewards[i];
					Loot.Drop(G.self.player.transform, LootSpawn.Spawn(am, dungeon.GetCurrentDifficultyLevel()), 0);
					NStats.LogResource(am.proto_id, (int)am.amount);
				}
			}

			// The button starts hidden; Update shows it once no blocking window is open.
			ActivateButton(false);
			gameObject.GetComponent<UIPanel>().depth = 1;
		}

		private void ActivateButton(bool active) {
			end_level_btn.SetActive(active);
			button_shine.SetActive(active);
		}

		private bool IncompatibleWindowsOpen() {
			return UI.Find<VictorySummaryUI>() !=null || UI.Find<LockboxUI>() !=null || IsWaitingForChest();
		}

		private bool IsWaitingForChest() {
			return (float)G.self.memory.GetOr(var_WAITING_FOR_CHEST, 0) > 0;
		}

		private void Update() {
			// The two checks show or hide the button only when its state needs to change, and the
			// second sees the result of the first.
			if (end_level_btn.activeSelf && IncompatibleWindowsOpen()) {
				ActivateButton(false);
			}

			if (!end_level_btn.activeSelf && !IncompatibleWindowsOpen()) {
				ActivateButton(true);
			}

			// This runs every frame, so enemies spawned after the win are also removed.
			KillUnits();
		}

		private void KillUnits() {
			for (int i=0; i < G.self.units.Count; i++)
				if (Combat.IsEnemy(G.self.player.combat.party, G.self.units[i].combat.party) && G.self.units[i].is_interactive)
					G.self.units[i].Kill();
		}

		public void OnEnd(GameObject btn=null) {
			// The tutorial case and the normal case both open the summary window.
			if (G.self.in_tutorial) {
				UI.Open<VictorySummaryUI>();
				return;
			}
			UI.Open<VictorySummaryUI>();
		}
	}

	public class VictorySummaryUI : UIWindow<VictorySummaryUI> {

		public static readonly string[] PREFABS = new string[] { "victory_window" };
		private List<InventoryItem> new_items;

		public void Start() {
			Sound.StopAll();
			UI.MarkExclusive(this);
			UI.MarkAsFloater(this);
			Sound.Event("victory");
			GameObject window = GetChild("window");
			window.GetChild("txt_title").GetComponent<UILabel>().text = L.T("Victory");

			GameObject next_level_btn = window.GetChild("next_level_btn");
			// With no dungeon, or on its last level, the button shows the map; otherwise it moves
			// on to the next level.
			if (WorldNavigator.CurrentDungeon() == null || WorldNavigator.CurrentDungeon().IsLastLevel()) {
				next_level_btn.GetChild("txt_next_level").GetComponent<UILabel>().text = L.T("Show map");
				UIEventListener.Get(next_level_btn).onClick += OnShowMap;
			} else {
				next_level_btn.GetChild("txt_next_level").GetComponent<UILabel>().text = L.T("Next level");
				UIEventListener.Get(window.GetChild("next_level_btn")).onClick += OnNextLevel;
			}

			GameObject return_to_town_btn = window.GetChild("return_to_town_btn");
			return_to_town_btn.GetChild("txt_return_to_town").GetComponent<UILabel>().text = L.T("Return to Town");
			UIEventListener.Get(return_to_town_btn).onClick += OnTown;
			window.GetChild("txt_reward").GetComponent<UILabel>().text = L.T("Reward");

			StartCoroutine(ShowItems());
		}

		private IEnumerator ShowItems() {
			bool need_to_scroll = false;
			new_items = new List<InventoryItem>();
			G.self.player.inventory.GetNewItems(new_items);
			G.self.player.equipment.GetNewItems(new_items);
			G.self.player.abilities.GetNewItems(new_items);
			Inventory.HumanSort(new_items);
			UIGrid grid = GetChild("window/scroll_view/grid").GetComponent<UIGrid>();

			GameObject item_tpl = GetChild("window/scroll_view/grid/item");
			item_tpl.SetActive(false);

			for (int i=0; i < new_items.Count; i++) {
				yield return new WaitForSeconds(0.6f);
				InventoryItem item_am = new_items[i];
				ProtoStock stock = item_am.stock;

				GameObject item = CloneTpl(item_tpl);
				item.SetActive(true);
				GameObject item_icon = item.GetChild("item_icon");
				// Here the icon collider is also switched off during the reveal, and it is turned
				// back on only when the list grows past six items.
				item_icon.collider.enabled = false;

				fmt.FmtLabelNum(item_icon.GetChild("txt_amount").GetComponent<UILabel>(), item_am.amount);
				item_icon.GetChild("txt_amount").SetActive(item_am.amount > 1);

				if (stock is ProtoItem) {
					SetItemIcon(item_icon.GetChild("icon"), item_am);
				} else {
					GameObject icon = item_icon.GetChild("icon");
					SetAtlasIcon(icon.GetChild("icon"), stock.icon);
				}
				GameObject name = item.GetChild("txt_item_name");
				name.collider.enabled = false;
				name.GetComponent<UILabel>().text = item_am.GetName();

				item.AddComponent<InventoryItemRef>().item = item_am;
				ItemInfoComponent iic = item.AddComponentOnce<ItemInfoComponent>();
				iic.onOpened = SetupItemInfo;
				iic.Refresh();

				// The seventh item switches the grid to a right pivot at x = 220 and moves all
				// placed items 220 to the left.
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
					GameObject item_icon = item.GetChild("item_icon");
					item_icon.collider.enabled = true;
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
			item.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
			TweenScale.Begin(item, 0.5f, new Vector3(1, 1, 1)).method = UITweener.Method.BounceIn;
		}

		private void CompleteLevel() {
			// The items are committed first, then the dungeon completes the level, then the game
			// saves locally.
			G.self.player.CommitAndSaveItems();
			var dungeon = WorldNavigator.CurrentDungeon();
			dungeon.CompleteLevel();
			G.self.SaveLocal();
		}

		private void OnTown(GameObject btn) {
			// In the tutorial, the town choice shows a message and does nothing else.
			if (G.self.in_tutorial) {
				UI.ShowError(string.Empty, L.T("You need to clear wheat fields off the gremlins first!"));
				return;
			}
			if (WorldNavigator.CurrentDungeon() != null) {
				CompleteLevel();
			}
			G.self.StartCoroutine(G.self.GoToLocation(G.TOWN_ID));
			UI.Close(this);
		}
		private void OnShowMap(GameObject btn) {
			// Outside a dungeon, the items are still committed and saved before the map opens;
			// this window stays open.
			if (WorldNavigator.CurrentDungeon() != null) {
				CompleteLevel();
			} else {
				G.self.player.CommitAndSaveItems();
			}
			UI.Open<MapUI>();
		}
		private void OnNextLevel(GameObject btn) {
			CompleteLevel();
			// The dungeon is read again after CompleteLevel, and its current level and difficulty
			// then decide where the player goes.
			var dungeon = WorldNavigator.CurrentDungeon();
			if (dungeon == null) {
				G.self.StartCoroutine(G.self.GoToLocation(G.TOWN_ID));
			} else {
				ProtoLocation loc = dungeon.GetCurrentLevel();
				G.self.TryGoToLocation(loc.id, dungeon.GetCurrentDifficultyLevel());
			}
			UI.Close(this);
		}

		private void SetupItemInfo(ItemInfoUI ui) {
			ui.item_owned = false;
		}
	}
}
