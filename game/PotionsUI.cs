/*
 * Potion-brewing window that mirrors the player's potion production. Slots show running or
 * finished jobs, a recipe list starts brews, and an XP bar gates a level-up whose job takes the
 * middle slot while it runs. Start subscribes RefreshJobs to production changes. RefreshRecipes
 * subscribes only while an upgrade runs and drops itself afterwards. A brew has two stages: a
 * click reserves a slot and its cost with a flying icon, and the spend and job creation happen
 * only when the icon lands. Update redraws timers every frame.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Object = UnityEngine.Object;

namespace game
{
	public class PotionsUI : UIWindow<PotionsUI>
	{
		public static readonly string[] PREFABS = {"potions_window"};

		private GameObject jobs_boost;
		private uint total_skip_cost;
		private PotionProduction craft_prod;
		private SmoothProgressBar progress_bar;
		private GameObject level_btn;
		private UILabel level_text;
		private List<GameObject> recipes = new List<GameObject>();
		/// <summary>
		/// Icons still flying toward a slot. Each one counts as an occupied slot when capacity is
		/// checked.
		/// </summary>
		private List<GameObject> flying_icons = new List<GameObject>();
		/// <summary>
		/// Total cost of brews whose icons are still in flight, added to each new check so rapid
		/// clicks cannot all pass against one balance. With a balance of 100 and a cost of 60, the
		/// first click passes and pending becomes 60. The second click then checks 120 and is
		/// refused.
		/// </summary>
		private uint pending_cost;

		private static VarName var_POTIONS_STARTED_TIMES = new VarName("POTIONS_STARTED_TIMES");
		private static VarName var_POTIONS_BREWED = new VarName("POTIONS_BREWED");

		private ProtoRecipe upgrade_recipe;

		private void Start()
		{
			UI.MarkAsFloater(this);
			UI.MarkExclusive(this);

			var player = G.self.player;
			GetChild("txt_title").GetComponent<UILabel>().text = L.T("Potion-Making");
			UIEventListener.Get(GetChild("close_btn")).onClick += OnClose;
			
			craft_prod = player.potion_prod;
			craft_prod.OnChange += RefreshJobs;

			// RefreshRecipes is static and finds the window through UI.Find, so it can hang off
			// production changes. It is hooked only while an upgrade runs and removes itself once
			// the upgrade has ended.
			if (craft_prod.is_upgrading)
			{
				craft_prod.OnChange += RefreshRecipes;
			}

			level_text = GetChild("txt_level").GetComponent<UILabel>();
			level_btn = GetChild("levelup_btn");
			level_btn.GetChild("txt_level_up").GetComponent<UILabel>().text = L.T("Level Up /note Healer level");
			var bgr = GetChild("window_bgr").GetComponent<UISprite>();
			level_btn.ForeachComponentR<ParticleSystem>(c =>
			{
				var wrq = c.gameObject.AddComponentOnce<WidgetRenderQueue>();
				wrq.enabled = true;
				wrq.target = bgr;
				wrq.offset = 1;
			});
			MakeButton(level_btn, OnSelectUpgrade);

			// RefreshProgress needs progress_bar and level_text, and RefreshJobs calls
			// RefreshProgress, so both must be assigned before these refresh calls.
			progress_bar = new SmoothProgressBar(GetChild("progress/progress_bar"));
			RefreshProgress(false);

			RefreshJobs();
			RefreshRecipes();

			GetChild("txt_finish").SetActive(false);
			GetChild("txt_time").SetActive(false);
			GetChild("txt_total_time").SetActive(false);
			GetChild("boost_btn").SetActive(false);
		}

		public override void OnRelease()
		{
			base.OnRelease();
			craft_prod.OnChange -= RefreshJobs;

			// Flying icons are parented to the window's parent rather than the window, so they
			// must be destroyed explicitly here.
			for (int i = 0; i < flying_icons.Count; i++)
			{
				Destroy(flying_icons[i]);
			}
		}

		private void RefreshProgress(bool smooth = true)
		{
			upgrade_recipe = PotionCraftRecipesList.GetUpgradeRecipe();
			// The shown level is current_level + 1, so level 0 displays as "Level 1".
			level_text.text = L.T("Level {0}", PotionCraftRecipesList.current_level + 1);
			var xp_progress = PotionCraftRecipesList.GetXpProgress();
			progress_bar.SetProgress(xp_progress, smooth);

			// With no upgrade recipe available, both the level button and the XP bar are hidden.
			var visible = upgrade_recipe != null;
			level_btn.SetActive(visible);
			progress_bar.GetLayout().SetActive(visible);

			// The button is clickable, glowing and fully opaque only when XP progress has reached
			// 1 and no upgrade is running. Otherwise it is dimmed to half alpha.
			var em = xp_progress >= 1f && !craft_prod.is_upgrading;
			level_btn.collider.enabled = em;
			level_btn.GetChild("glow").SetActive(em);
			UI.SetAlpha(level_btn, em ? 1f : 0.5f);
		}

		private static void RefreshRecipes()
		{
			var wnd = UI.Find<PotionsUI>();
			if (wnd == null)
			{
				return;
			}

			// Once the upgrade has finished, this handler unhooks itself. It stays hooked while
			// upgrading so that the list can be restored when the upgrade ends.
			if (!wnd.craft_prod.is_upgrading)
			{
				wnd.craft_prod.OnChange -= RefreshRecipes;
			}

			var grid_go = wnd.GetChild("scroll_view");
			var tpl = grid_go.GetChild("grid/recipe");

			// Earlier clones are always destroyed first. While upgrading, the list is left empty
			// and the template hidden.
			for (int i = 0; i < wnd.recipes.Count; i++)
			{
				Destroy(wnd.recipes[i]);
			}
			wnd.recipes.Clear();

			if (wnd.craft_prod.is_upgrading)
			{
				tpl.SetActive(false);
				return;
			}

			tpl.SetActive(true);

			var recipes = PotionCraftRecipesList.GetAll();

			for (int i = 0; i < recipes.Count; i++)
			{
				var recipe = recipes[i];
				var potion = G.conf.Get<ProtoItem>(recipe.product.proto_id);
				// Recipes whose product is not a potion get no row.
				if (!(potion is ProtoPotion))
				{
					continue;
				}

				var go = CloneTpl(tpl);
				var item = InventoryItem.Make(potion.id, recipe.product.amount);
				wnd.FillItemInfo(go.GetChild("item"), item);
				go.GetChild("txt_time_amount").GetComponent<UILabel>().text = fmt.FmtInterval(recipe.time);
				// A name with a {0} placeholder is formatted with the potion name, so "Strong {0}"
				// with "Healing Potion" gives "Strong Healing Potion". Any other recipe name is
				// ignored in favour of the potion name.
				if (recipe.name.Contains("{0}"))
				{
					go.GetChild("txt_recipe_title").GetComponent<UILabel>().text = string.Format(recipe.name, potion.name);
				}
				else
				{
					go.GetChild("txt_recipe_title").GetComponent<UILabel>().text = potion.name;
				}
				fmt.FmtLabelNum(go.GetChild("txt_gold_amount").GetComponent<UILabel>(), recipe.cost);

				var cc = go.AddComponent<ItemComponent>();
				cc.item = item;
				// OnSelect recovers the recipe from this ConfComponent with GetComponentInParent,
				// starting from the clicked button.
				var rc = go.AddComponent<ConfComponent>();
				rc.conf = recipe;

				var btn = go.GetChild("recipe_btn");
				// onClick is reset before OnSelect is added, so the button ends with a single
				// handler.
				UIEventListener.Get(btn).onClick = null;
				UIEventListener.Get(btn).onClick += wnd.OnSelect;
				btn.GetChild("txt_label").GetComponent<UILabel>().text = L.T("Brew");
				btn.collider.enabled = true;

				var desc_cmp = go.GetChild("txt_description").GetComponent<UILabel>();
				// The description comes from the potion's first ability when it has any, and from
				// the potion itself otherwise.
				if (potion.abilities.Count > 0)
				{
					var ability = G.conf.Get<ProtoAbility>(potion.abilities[0]);
					desc_cmp.text = ability.description;
				}
				else
				{
					desc_cmp.text = potion.description;
				}

				wnd.recipes.Add(go);
			}

			tpl.SetActive(false);
			// The template is hidden again, and the scroll view stays hidden until Reposition runs
			// one frame later.
			grid_go.SetActive(false);
			wnd.StartCoroutine(wnd.Reposition());
		}

		IEnumerator Reposition()
		{
			yield return null;
			GetChild("scroll_view").SetActive(true);
			var grid = GetChild("scroll_view/grid").GetComponent<UIGrid>();
			grid.Reposition();
		}

		/// <summary>
		/// Called from the level-up window. It returns true only if no upgrade is running and the
		/// upgrade cost was spent. upgrade_recipe comes from RefreshProgress, and the level button
		/// is hidden whenever it is null.
		/// </summary>
		public bool PerformUpgrade()
		{
			if (craft_prod.is_upgrading)
			{
				return false;
			}

			// The stats event names the level being reached as two digits, so current_level 3
			// gives "potion/levelup/level05".
			string event_id = string.Format("potion/levelup/level{0:00}", PotionCraftRecipesList.current_level + 2);
			NStats.EventBegin(event_id);

			if (!Economics.Spend(
				Wallet.OutReason.potion_upgrade_cost,
				Wallet.Currency.BOARD_FOOD,
				upgrade_recipe.cost))
			{
				GoldBuyUI.SetStatsContext("potion/levelup/buy_gold");
				return false;
			}

			// Hooking RefreshRecipes here lets the recipe list empty during the upgrade and refill
			// when it ends.
			craft_prod.OnChange += RefreshRecipes;
			var job = craft_prod.StartUpgrade(upgrade_recipe);
			NStats.EventCommit();
			return true;
		}

		private void OnSelectUpgrade(GameObject wnd)
		{
			UI.Open<PotionsUpgradeUI>();
		}

		void OnSelect(GameObject wnd)
		{
			var item_cc = wnd.GetComponentInParent<ConfComponent>();
			var current_craft = item_cc.conf as ProtoRecipe;
			var potion = G.conf.Get<ProtoItem>(current_craft.product.proto_id);

			if (!(potion is ProtoPotion))
			{
				return;
			}

			// Capacity counts real jobs plus icons in flight. With TOTAL_SLOTS 3, two jobs and one
			// flying icon block any further click.
			if ((craft_prod.jobs.Count + flying_icons.Count) >= craft_prod.TOTAL_SLOTS)
			{
				return;
			}

			if (!Economics.CheckSpend(Wallet.Currency.BOARD_FOOD, current_craft.cost + pending_cost))
			{
				GoldBuyUI.SetStatsContext("potion/brew/buy_gold");
				return;
			}

			var icon = CloneTpl(wnd.GetParent().GetChild("item/icon"));
			// The icon is drawn above its background and moved under the window's parent so it can
			// fly over the window.
			icon.GetChild("icon").GetComponent<UIWidget>().depth = 101;
			icon.GetChild("background").GetComponent<UIWidget>().depth = 100;
			icon.transform.parent = gameObject.transform.parent;
			flying_icons.Add(icon);

			// The target is the next free slot. With one job and this icon now counted in
			// flying_icons, the count is 2 and the icon flies to slot2.
			var slot = GetChild("slot" + (craft_prod.jobs.Count + flying_icons.Count));
			pending_cost += current_craft.cost;

			string event_id = "potion/brew/potions_" + current_craft.product.amount;
			// When the icon lands after 0.5 s, its reservation is released and the real spend is
			// attempted. If the balance has dropped in the meantime, the spend fails and no job is
			// created.
			LootTween.Pickup(icon.transform, slot.transform, 0.5f, tfm =>
			{
				flying_icons.Remove(icon);
				Destroy(icon);
				pending_cost -= current_craft.cost;
				NStats.EventBegin(event_id);
				if (!Economics.Spend(
						Wallet.OutReason.potion_cost,
						Wallet.Currency.BOARD_FOOD,
						current_craft.cost))
				{
					return;
				}
				var job = craft_prod.NewJob(current_craft);
				G.self.pmemory.Add(var_POTIONS_STARTED_TIMES);
				
				NStats.EventCommit();
			});
		}

		private int GetUpgradeJobSlot()
		{
			// Integer division picks the middle index, so with MAX_SLOTS 5 the upgrade uses index
			// 2, which is named slot3.
			return PotionProduction.MAX_SLOTS / 2;
		}

		/// <summary>
		/// Rebuilds every slot from production state. First every slot is reset. While upgrading,
		/// only the upgrade job is shown in the middle slot and the method stops. Otherwise slots
		/// are cleared, one slot is filled per job, and buyable slots are shown locked.
		/// </summary>
		private void RefreshJobs()
		{
			for (int i = 0; i < PotionProduction.MAX_SLOTS; i++)
			{
				var slot_name = "slot" + (i + 1);
				var slot = GetChild(slot_name);
				// While upgrading, only the middle slot stays visible.
				var is_visible = !craft_prod.is_upgrading || i == GetUpgradeJobSlot();
				slot.SetActive(is_visible);

				var boost_btn = GetChild("slot_" + (i + 1) + "_job_btn");
				var take_btn = GetChild("slot_" + (i + 1) + "_take_btn");
				boost_btn.SetActive(false);
				take_btn.SetActive(false);

				slot.GetChild("selection").SetActive(false);

				UIEventListener.Get(take_btn).onClick = null;
				UIEventListener.Get(take_btn).onClick += OnCompleteJob;
			}

			RefreshProgress();

			if (craft_prod.is_upgrading)
			{
				// upgrade[0] is the running upgrade job, and its slot and button names use the
				// 1-based slot_id.
				var job = craft_prod.upgrade[0];
				int slot_id = GetUpgradeJobSlot() + 1;
				var slot_name = "slot" + slot_id;
				var slot = GetChild(slot_name);

				slot.GetChild("txt_job_time").SetActive(true);
				FillItemInfo(slot, job.item);

				var boost_btn = GetChild("slot_" + slot_id + "_job_btn");
				fmt.FmtLabelNum(boost_btn.GetChild("txt_job_btn").GetComponent<UILabel>(), job.boost_cost);
				UIEventListener.Get(boost_btn).onClick = null;
				UIEventListener.Get(boost_btn).onClick += OnBoostUpgrade;
				boost_btn.SetActive(true);
				boost_btn.AddComponentOnce<IdRef>().id = job.id;

				slot.GetChild("lock").SetActive(false);
				slot.GetChild("mask").SetActive(false);
				return;
			}

			for (int i = 0; i < PotionProduction.MAX_SLOTS; i++)
			{
				var slot_name = "slot" + (i + 1);
				var slot = GetChild(slot_name);
				slot.GetChild("txt_job_time").SetActive(false);
				slot.GetChild("icon").collider.enabled = false;
				FillItemInfo(slot, new InventoryItem());

				UIEventListener.Get(slot.GetChild("icon")).onClick = null;
				UIEventListener.Get(slot.GetChild("icon")).onClick += OnCompleteJob;

				slot.GetChild("lock").SetActive(false);
				slot.GetChild("mask").SetActive(false);
			}

			// total_skip_cost is rebuilt as the sum of boost costs of jobs that are not yet ready.
			total_skip_cost = 0;
			for (int i = 0; i < craft_prod.jobs.Count; i++)
			{
				var job = craft_prod.jobs[i];

				var slot_name = "slot" + (i + 1);
				var slot = GetChild(slot_name);
				slot.GetChild("txt_job_time").SetActive(true);
				FillItemInfo(slot, job.item);

				var boost_btn = GetChild("slot_" + (i + 1) + "_job_btn");
				var take_btn = GetChild("slot_" + (i + 1) + "_take_btn");
				take_btn.GetChild("txt_job_btn").GetComponent<UILabel>().text = L.T("Take");
				fmt.FmtLabelNum(boost_btn.GetChild("txt_job_btn").GetComponent<UILabel>(), job.boost_cost);
				UIEventListener.Get(boost_btn).onClick = null;
				UIEventListener.Get(boost_btn).onClick += OnBoostJob;
				boost_btn.SetActive(!job.ready);
				take_btn.SetActive(job.ready);
				boost_btn.AddComponentOnce<IdRef>().id = job.id;
				take_btn.AddComponentOnce<IdRef>().id = job.id;

				slot.AddComponentOnce<IdRef>().id = job.id;

				if (!job.ready)
				{
					slot.GetChild("mask").SetActive(true);
					total_skip_cost += job.boost_cost;
				}
				else
				{
					slot.GetChild("mask").SetActive(false);
				}
			}

			// Buyable slots follow the owned ones. With TOTAL_SLOTS 3 and 2 to buy, slot4 and
			// slot5 show a locked buy button. Their IdRef holds the 0-based index slot_id - 1.
			int slots_to_buy = craft_prod.UpgradeSlotsCount();
			for (int i = 0; i < slots_to_buy; i++)
			{
				int slot_id = craft_prod.TOTAL_SLOTS + i + 1;

				var boost_btn = GetChild("slot_" + slot_id + "_job_btn");
				fmt.FmtLabelNum(boost_btn.GetChild("txt_job_btn").GetComponent<UILabel>(), CostCalc.GetPotionExtraSlotPrice());
				UIEventListener.Get(boost_btn).onClick = null;
				UIEventListener.Get(boost_btn).onClick += AskUpgrade;
				boost_btn.SetActive(true);
				boost_btn.AddComponentOnce<IdRef>().id = (uint)(slot_id - 1);

				var slot_name = "slot" + slot_id;
				var slot = GetChild(slot_name);

				slot.GetChild("lock").SetActive(true);
				slot.GetChild("mask").SetActive(true);
			}
		}

		private void Update()
		{
			// Runs every frame. While upgrading it refreshes only the upgrade job; otherwise it
			// refreshes each job's slot by its index.
			if (craft_prod.is_upgrading)
			{
				for (int i = 0; i < PotionProduction.MAX_SLOTS; i++)
				{
					var slot_name = "slot" + (i + 1);
					var slot = GetChild(slot_name);

					if (i == GetUpgradeJobSlot())
					{
						FillJob(slot, craft_prod.upgrade[0], i);
					}
				}

				return;
			}

			for (int i = 0; i < craft_prod.jobs.Count; i++)
			{
				var job = craft_prod.jobs[i];

				var slot_name = "slot" + (i + 1);
				var slot = GetChild(slot_name);
				slot.SetActive(true);

				FillJob(slot, job, i);
			}
		}

		/// <summary>
		/// i is the 0-based slot index. While time remains, it shows the countdown and boost price
		/// and disables the icon. Once time runs out, it hides the timer and mask, makes the icon
		/// clickable, and binds the take button to the job id.
		/// </summary>
		private void FillJob(GameObject slot, RecipeJob job, int i)
		{
			var boost_btn = GetChild("slot_" + (i + 1) + "_job_btn");
			var take_btn = GetChild("slot_" + (i + 1) + "_take_btn");

			slot.GetChild("selection").SetActive(job.ready);

			if (job.left > 0f)
			{
				slot.GetChild("txt_job_time").GetComponent<UILabel>().text = fmt.FmtTimer((uint)job.seconds_left);

				fmt.FmtLabelNum(boost_btn.GetChild("txt_job_btn").GetComponent<UILabel>(), job.boost_cost);

				take_btn.SetActive(false);
				boost_btn.SetActive(true);

				slot.GetChild("icon").collider.enabled = false;
			}
			else
			{
				boost_btn.SetActive(false);
				slot.GetChild("txt_job_time").SetActive(false);
				slot.GetChild("mask").SetActive(false);
				slot.GetChild("icon").collider.enabled = true;

				take_btn.SetActive(true);
				take_btn.AddComponentOnce<IdRef>().id = job.id;
			}
		}

		void OnClose(GameObject wnd)
		{
			UI.Close(this);
		}

		void OnBoostUpgrade(GameObject wnd)
		{
			var job = craft_prod.upgrade[0];

			NStats.EventBegin("potion/levelup/speed_up");

			// The upgrade boost is paid in SC_EVERYWHERE, and BoostUpgrade runs only if that spend
			// succeeds.
			if (!Economics.Spend(
				Wallet.OutReason.potion_levelup_boost_cost,
				Wallet.Currency.SC_EVERYWHERE,
				job.boost_cost))
			{
				return;
			}

			craft_prod.BoostUpgrade(job);

			NStats.EventCommit();
		}

		void OnBoostJob(GameObject wnd)
		{
			// The job id comes from the IdRef that RefreshJobs put on the clicked button, or on
			// one of its parents.
			var id_cc = wnd.GetComponentInParent<IdRef>();

			var job = craft_prod.FindJob(id_cc.id);

			NStats.EventBegin("potion/brew/speed_up");

			if (!Economics.Spend(
				Wallet.OutReason.potion_boost_cost,
				Wallet.Currency.SC_EVERYWHERE,
				job.boost_cost))
			{
				return;
			}

			NStats.EventCommit();
			craft_prod.BoostJob(job);
		}

		void OnCompleteJob(GameObject wnd)
		{
			var id_cc = wnd.GetComponentInParent<IdRef>();
			var job = craft_prod.FindJob(id_cc.id);

			// The job is removed before its item is dropped into the inventory. XP from the item
			// is then added and the bar refreshed, so the level-up button can enable at once.
			craft_prod.RemoveJob(job);

			var go_pos = UI.GetGroundPosition(wnd.transform.TestLocalTranslate(-40, 15));
			Loot.DropCollectFromUI(go_pos, job.item, G.self.player.inventory);
			PotionCraftRecipesList.AddXp(job.item);
			RefreshProgress();
			
			// The brewed counter grows by the item amount, not by one per job.
			G.self.pmemory.Add(var_POTIONS_BREWED, job.item.amount);
			
			PromoEvents.RollActivityReward(EnumTownActivity.POTION_BREW);
		}

		/// <summary>
		/// Callback for the slot-purchase dialog. It returns false when no slots remain to buy or
		/// the spend fails, and true after the slots are upgraded.
		/// </summary>
		bool OnUpgrade(uint price)
		{
			if (craft_prod.UpgradeSlotsCount() == 0)
			{
				return false;
			}

			NStats.EventBegin("potion/buy_job_slot");

			if (!Economics.Spend(
				Wallet.OutReason.potion_extra_slot_cost,
				Wallet.Currency.SC_EVERYWHERE,
				price))
			{
				return false;
			}

			craft_prod.UpgradeSlots();
			NStats.EventCommit();
			return true;
		}

		void AskUpgrade(GameObject wnd)
		{
			// The price is computed when the dialog opens and is handed back to OnUpgrade as its
			// argument.
			SlotBuyUI.Show(OnUpgrade, CostCalc.GetPotionExtraSlotPrice());
		}
	}
}
