/*
 * Three window classes: a jewelry window that turns mana stones and ability gems into timed
 * crafting jobs, a level-up dialog that calls back into it, and a start-of-level banner that
 * closes itself after a countdown. The jewelry window works on its own Inventory, copied from the
 * player's without specials. AddJewel and RemoveJewel move one jewel between that copy and
 * current_craft, and RefreshLayout redraws the slot, the predicted result and the inventory view
 * after each change. OnDrain checks limits, SpendGoldAndDrain and DoDrain charge gold, start the
 * job and copy the working inventory back to the player's. OnCompleteJob drops rewards, adds xp
 * and syncs again, and OnRelease returns any jewel left in the slot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace game
{
/// <summary>
/// current_craft holds the recipe for the jewel in the slot, and inv is the working inventory the
/// window edits. Both must stay consistent, because the slotted jewel has been consumed from inv
/// and exists only as current_craft.source.
/// </summary>
public class ManaDrainUI: UIWindow<ManaDrainUI>
{
	public static readonly string[] PREFABS = new string[] {
		"jewellery_window",
	};

	/// <summary>
	/// Fade-in duration in seconds for the superb extraction panel shown by ShowExtraction.
	/// </summary>
	static readonly float TWEEN_TIME = 0.5f;

	/// <summary>
	/// Handle of the running SuperbExtraction coroutine. SkipSuperbExtraction acts only while it is
	/// non-null and clears it, so the panel's reward is dropped once, whether the player clicks or
	/// the coroutine clicks after 3 seconds.
	/// </summary>
	Coroutine superb_extraction = null;

	/// <summary>
	/// Cleared while DoDrain's flying icon animates so OnDrain ignores repeated presses. It is set
	/// again only in the tween callback, and only if this window is still the open one.
	/// </summary>
	bool drain_enabled = true;

	CraftProduction craft_prod;
	GameObject jobs_boost;
	GameObject drain_btn;
	GameObject txt_select;
	GameObject resource_item;

	List<ProtoCraft> recipes_protos;
	/// <summary>
	/// Null means the slot is empty. AddJewel sets it, RemoveJewel replaces it, and a successful
	/// DoDrain clears it.
	/// </summary>
	ProtoCraft current_craft;

	JobsView jv;
	/// <summary>
	/// Working copy of the player's inventory. It is written back to G.self.player.inventory after
	/// a drain starts, after a job completes, and on close when sync_back_on_close is set.
	/// </summary>
	Inventory inv;
	public GameObject selected_jewel { get; private set; }
	public InvView inv_view { get; private set; }
	/// <summary>
	/// Shared mana icon, used for the single result preview and for ready mana jobs in Update.
	/// </summary>
	ConfAtlasItem custom_mana_icon = new ConfAtlasItem();

	public class InvView : InventoryView<ManaDrainUI, DragDropManaJewel>
	{
	}

	public override UIInstanceGroup instance_group { get { return UIInstanceGroup.INVENTORY; } }

	/// <summary>
	/// Order matters: jv, progress_bar, levelup_btn and current_level must exist before
	/// RefreshProgress and RefreshJobs run. RefreshLayout at the end fills recipes_protos, which
	/// AddJewel needs through FindRecipe.
	/// </summary>
	void Start()
	{
		UI.MarkAsFloater(this);
		UI.MarkExclusive(this);

		MakeButton("close_btn", CloseSelf);

		GetChild("txt_title").GetComponent<UILabel>().text = L.T("Jewelry");
		GetChild("txt_description").GetComponent<UILabel>().text = L.T("Select mana stone or ability gem");
		craft_prod = G.self.player.mana_drain_prod;
		craft_prod.OnChange += RefreshJobs;

		txt_select = GetChild("txt_select");
		txt_select.GetComponent<UILabel>().text = L.T("You can extract mana from mana stones, or evolution essence from ability gems");
		selected_jewel = GetChild("resource_item");
		selected_jewel.GetChild("selection").SetActive(false);
		drain_btn = GetChild("drain_btn");
		drain_btn.GetChild("txt_drain").GetComponent<UILabel>().text = L.T("Extract");
		GetChild("result_item/selection").SetActive(false);
		custom_mana_icon.atlas = Assets.R("item_icons_Atlas");
		custom_mana_icon.sprite = "mana";
		UI.SetAtlasIcon(GetChild("result_single_item/icon/icon"), custom_mana_icon);
		MakeButton(drain_btn, OnDrain);
		resource_item = GetChild("resource_item");

		inv_view = new InvView();
		inv_view.player = G.self.player;
		inv = gameObject.AddComponentOnce<Inventory>();
		inv.Init(6, 21, 3, "@config/inventory_upgrade/player");
		// From here on the window changes only inv, never the player's inventory directly.
		inv.CopyFrom(G.self.player.inventory, Inventory.SkipSpecials);

		inv_view.inv_item_tpl_name = "inventory_item";
		inv_view.inv_drag_surf = "inventory_drag_surf";
		inv_view.other_drag_surf = "upgrade_drag_surf";
		inv_view.upgrade_btn_name = "btn_upgrade";
		inv_view.inv = inv;
		// Non-jewel items are greyed and made undraggable by RestrictItem on every fill.
		inv_view.on_fill = RestrictItem;
		inv_view.setup_item_info = SetupItemInfo;
		inv.OnChange += OnInventoryChange;

		jv = new JobsView(this, craft_prod, G.self.player);

		jv.nstats_boost_event = "mana/levelup/speed_up";

		levelup_btn = GetChild("levelup_btn");
		levelup_btn.GetChild("txt_level_up").SetText(L.T("Level Up /note Jeweler level"));
		{
			UISprite bgr = GetChild("background").GetComponent<UISprite>();
			// Ties each particle system under the level-up button to the background's render
			// queue.
			levelup_btn.ForeachComponentR<ParticleSystem>(delegate (Component c) {
				c.gameObject.AddComponentOnce<WidgetRenderQueue>().target = bgr;
				c.gameObject.GetComponent<WidgetRenderQueue>().offset = 1; // to draw it after bgr, but under text
			});
		}
		MakeButton(levelup_btn, OnLevelUp);

		progress_bar = new SmoothProgressBar(GetChild("progress/progress_bar"));
		current_level = GetChild("txt_current_level");

		// false makes the bar jump to its value on open instead of animating.
		RefreshProgress(false);
		RefreshJobs();
		RefreshLayout();

		GetChild("txt_finish").SetActive(false);
		GetChild("txt_time").SetActive(false);
		GetChild("txt_total_time").SetActive(false);
		GetChild("boost_btn").SetActive(false);
		GetChild("result_items").SetActive(false);
		GetChild("separator").SetActive(false);
		GetChild("chance_label").SetActive(false);
		GetChild("result_chance_item").SetActive(false);
	}

	bool sync_back_on_close = false;
	SmoothProgressBar progress_bar;
	GameObject levelup_btn;
	GameObject current_level;

	/// <summary>
	/// The level-up button is clickable only when xp is full, no upgrade is running and the level
	/// is below the last upgrade. For example, with 5 upgrade entries, level index 4 counts as max:
	/// the bar and button hide and the label reads "Level 5".
	/// </summary>
	void RefreshProgress(bool smooth = true)
	{
		float fill = ManaLimit.GetXpProgress();
		bool max_level = ManaLimit.current_level >= (uint)ManaLimit.conf.upgrades.Count - 1;
		bool enabled = fill >= 1f && !craft_prod.is_upgrading && !max_level;

		progress_bar.SetProgress(fill, smooth);
		progress_bar.GetLayout().SetActive(!max_level);

		levelup_btn.SetActive(!max_level);
		levelup_btn.GetChild("glow").SetActive(enabled);
		levelup_btn.collider.enabled = enabled;
		if (!max_level)
			UI.SetAlpha(levelup_btn, (!enabled) ? 0.6f : 1.0f);

		current_level.SetText(string.Format(L.T("Level {0}"), ManaLimit.current_level + 1));
	}

	/// <summary>
	/// Cached on the first Show; the delegate does no per-window setup.
	/// </summary>
	static UI.UIWindowInitializer<ManaDrainUI> init = null;
	public static void Show()
	{
		if (init == null) {
			init = new UI.UIWindowInitializer<ManaDrainUI>(delegate (ManaDrainUI wnd) {
			});
		}

		UI.Open(init);
	}

	/// <summary>
	/// Handlers are removed first so the write-back below does not trigger RefreshLayout on a
	/// closing window. The jewel is returned and inv copied out only when a completed job synced
	/// inv while a jewel sat in the slot.
	/// </summary>
	public override void OnRelease()
	{
		inv.OnChange -= OnInventoryChange;
		craft_prod.OnChange -= RefreshJobs;

		if (sync_back_on_close && current_craft != null) {
			RemoveJewel();
			G.self.player.inventory.CopyFrom(inv, Inventory.SkipSpecials);
		}

		base.OnRelease();
	}

	void RefreshJobs()
	{
		jv.RefreshJobs(OnCompleteJob, OnBoostJob, AskUpgrade);
		RefreshProgress();
	}

	void OnInventoryChange(InventoryEvent e)
	{
		RefreshLayout();
	}

	/// <summary>
	/// True when either tutorial flag is positive and no jobs exist. RefreshLayout then sets the
	/// slotted recipe's cost to 0, and DoDrain sets its boost_cost to 0.
	/// </summary>
	bool IsTutorial()
	{
		return (((int)G.self.pmemory.GetOr("TUTORIAL_JEWELER_DUST_ENABLED", (DynVal)0) > 0 ||
			(int)G.self.pmemory.GetOr("TUTORIAL_JEWELER_MANA_ENABLED", (DynVal)0) > 0) &&
			craft_prod.jobs.Count <= 0);
	}

	/// <summary>
	/// Every result widget is hidden first, then only the one matching the slotted jewel's kind is
	/// shown. With an empty slot, nothing but the inventory is visible and the drain button is
	/// dimmed.
	/// </summary>
	void RefreshLayout()
	{
		bool enabled = current_craft != null;
		GetChild("time_icon").SetActive(enabled);
		GetChild("gold_icon").SetActive(enabled);

		GameObject gold_l = GetChild("txt_gold");
		GameObject time_l = GetChild("txt_duration");
		GameObject icon_go = resource_item.GetChild("icon");
		gold_l.SetActive(enabled);
		time_l.SetActive(enabled);
		icon_go.SetActive(enabled);
		resource_item.collider.enabled = enabled;

		GetChild("result_single_item").SetActive(false);
		GetChild("result_item").SetActive(false);
		GetChild("result_chance_item").SetActive(false);
		GetChild("separator").SetActive(false);
		GetChild("chance_label").SetActive(false);

		GameObject frame = resource_item.GetChild("frame");
		frame.SetActive(false);

		if (enabled) {
			time_l.SetText(fmt.FmtInterval(current_craft.time));

			InventoryItem resource = InventoryItem.Load(current_craft.source);

		    if (IsTutorial()) {
				current_craft.cost = 0;
			}

			if (current_craft.cost > 0)
				gold_l.SetText(current_craft.cost.ToString());
			else
                gold_l.SetText(L.T("Free"));

			resource_item.AddComponentOnce<InventoryItemRef>().item = resource;
			var iic = resource_item.AddComponentOnce<ItemInfoComponent>();
			iic.onOpened = SetupItemInfo;
			iic.Refresh();

			// For a mana stone, the label shows the stone's Mana, while the result item carries
			// ManaToAdd as a MANA stock amount.
			if (resource.proto is ProtoManaJewel) {
				GameObject result = GetChild("result_single_item");
				result.SetActive(true);

				ManaJewel mana_jewel = ManaJewel.Make(resource);

				result.GetChild("level").SetActive(false);

				GameObject go_mana_amount = result.GetChild("txt_price");
				go_mana_amount.SetActive(true);
				go_mana_amount.SetText(fmt.FmtMana(mana_jewel.Mana));

				SetItemIcon(icon_go, mana_jewel.proto);
				uint mana = mana_jewel.ManaToAdd();

				InventoryItem res = InventoryItem.Make((uint)EnumStock.MANA, mana);
				SetItemIcon(result.GetChild("icon"), res.stock);
				result.AddComponentOnce<InventoryItemRef>().item = res;
				var iic_res = result.AddComponentOnce<ItemInfoComponent>();
				iic_res.onOpened = SetupItemInfo;
				iic_res.Refresh();
			} else if (resource.proto is ProtoGem) {
				ConfAbilityExtract cae = CostCalc.GetAbilityExtractConf(resource.proto as ProtoGem);
				List<ConfReward> rewards = cae.reward.all;
				GameObject result = GetChild(rewards.Count <= 1 ? "result_single_item" : "result_item");
				result.SetActive(true);

				frame.SetActive(true);
				SetItemIcon(icon_go, resource.stock);
				MakeAbilityFrame(frame, resource.proto as ProtoGem);

				var proto = G.conf.Get<ProtoGemEvolver>(rewards[0].proto_id);
				SetItemIcon(result.GetChild("icon"), proto);
				UILabel uil = FText.SelectChildLabel(result.GetChild("level").transform, Loot.ChooseFtextStyle(proto));
				uil.text = rewards[0].amount.ToString();
				result.GetChild("level").SetActive(true);
				result.GetChild("txt_price").SetActive(false);

				InventoryItem res = InventoryItem.Make(rewards[0].proto_id, rewards[0].amount);
				result.AddComponentOnce<InventoryItemRef>().item = res;
				var iic_res = result.AddComponentOnce<ItemInfoComponent>();
				iic_res.onOpened = SetupItemInfo;
				iic_res.Refresh();

				if (rewards.Count > 1) {
					GameObject go_chance_item = GetChild("result_chance_item");
					GetChild("separator").SetActive(true);
					go_chance_item.SetActive(true);

					var proto2 = G.conf.Get<ProtoGemEvolver>(rewards[1].proto_id);
					SetItemIcon(go_chance_item.GetChild("icon"), proto2);
					UILabel uil2 = FText.SelectChildLabel(go_chance_item.GetChild("level").transform, Loot.ChooseFtextStyle(proto2));
					uil2.text = rewards[1].amount.ToString();

					InventoryItem res2 = InventoryItem.Make(rewards[1].proto_id, rewards[1].amount);
					go_chance_item.AddComponentOnce<InventoryItemRef>().item = res2;
					var iic_res2 = go_chance_item.AddComponentOnce<ItemInfoComponent>();
					iic_res2.onOpened = SetupItemInfo;
					iic_res2.Refresh();

					if (rewards[1].p < 100) {
						GetChild("chance_label").SetActive(true);
						GetChild("chance_label/txt_chance").SetText(string.Format(L.T("{0}%\nChance"), rewards[1].p));
					}
				} else {
					GetChild("result_chance_item").SetActive(false);
					GetChild("separator").SetActive(false);
				}
			}

			// Lets the slotted jewel be dragged back out toward the inventory or main surfaces.
			// cloneOnDrag drags a copy of the widget.
			DragDropManaJewelOut dd2 = resource_item.AddComponentOnce<DragDropManaJewelOut>();

			dd2.slot_idx = 0;
			dd2.player = G.self.player;
			dd2.otherSurf = GetChild("upgrade_drag_surf");
			dd2.inventorySurf = GetChild("inventory_drag_surf");
			dd2.mainSurf = UI.Get<MainUI>().drag_surf;
			dd2.cloneOnDrag = true;

		}

		drain_btn.collider.enabled = enabled;
		UI.SetAlpha(drain_btn, (!enabled) ? 0.6f : 1.0f);

		// The recipe list is rebuilt on each refresh from the mana drain and ability extract
		// lists, in that order, which sets FindRecipe's match priority.
		recipes_protos = new List<ProtoCraft>(CraftRecipes.GetAll(EnumItemList.MANA_DRAIN));
		recipes_protos.AddRange(CraftRecipes.GetAll(EnumItemList.ABILITY_EXTRACT));

		inv_view.RefreshInventory(null, OnInventoryItemDoubleClick);

		GetChild("btn_upgrade").SetActive(false);
	}

	/// <summary>
	/// The double-clicked widget's IdRef id is treated as the inventory slot index.
	/// </summary>
	void OnInventoryItemDoubleClick(GameObject go)
	{
		UI.CloseItemInfo();
		IdRef idr = go.GetComponent<IdRef>();
		AddJewel((int)idr.id);
	}

	/// <summary>
	/// item_owned is true only for mana stones.
	/// </summary>
	void SetupItemInfo(ItemInfoUI wnd)
	{
		wnd.src_wnd = ItemInfoUI.SrcWndKind.JEWELLERY;
		wnd.item_owned = wnd.item.proto is ProtoManaJewel;
		wnd.can_drop = false;
		wnd.align_to_left = false;
		wnd.player = inv_view.player;
	}

	/// <summary>
	/// Passed to SlotBuyUI as the purchase callback. It returns false when no slot upgrades remain
	/// or spending fails, and it commits the stats event only after slots are added.
	/// </summary>
	bool UpgradeJobs(uint price)
	{
		if (craft_prod.UpgradeSlotsCount() == 0)
			return false;

		NStats.EventBegin("mana/buy_job_slot");
		if (!Economics.Spend(EnumEventContext.BUY_JOB_SLOT, EnumResource.UPGRADE_SLOTS, price)) {
			return false;
		}

		craft_prod.UpgradeSlots();
		NStats.EventCommit();

		return true;
	}

	public void AskUpgrade(GameObject wnd)
	{
		SlotBuyUI.Show(UpgradeJobs, CostCalc.GetUpgradeExtraSlotPrice());
	}

	/// <summary>
	/// The job is removed before rewards drop. Mana goes straight to the player's inventory; gem
	/// rewards go into inv, which is then copied to the player. If a jewel is slotted, that copy
	/// lacks it, so sync_back_on_close makes OnRelease put it back and copy again.
	/// </summary>
	void OnCompleteJob(GameObject wnd)
	{
		IdRef id_ref = wnd.GetComponentInParent<IdRef>();
		int job_idx = craft_prod.FindJobIdx(id_ref.id);
		CraftJob job = craft_prod.jobs[job_idx];

		Vector3 tfm_local_pos = wnd.transform.TestLocalTranslate(-40, 15, 0);

		craft_prod.RemoveJob(job);

		if (job.product.proto is ProtoManaJewel) {
			ManaJewel mana_jewel = ManaJewel.Make(job.product);
			uint mana = mana_jewel.ManaToAdd();

			InventoryItem res = InventoryItem.Make((uint)EnumStock.MANA, mana);
			Loot.DropCollectFromUI(UI.GetGroundPosition(tfm_local_pos), res, G.self.player.inventory);

			ManaLimit.AddManaXp(mana_jewel.Mana);
			PromoEvents.RollActivityReward(EnumTownActivity.MANA_DRAIN);
		} else if (job.product.proto is ProtoGem) {
			ProtoGem gem = (job.source.proto as ProtoGem);

			ConfAbilityExtract cae = CostCalc.GetAbilityExtractConf(gem);
			List<ItemAmount> rewards = RewardGenerator.Generate(cae.reward);
			// Index 1 is the extra reward from the gem's reward list, shown in the superb
			// extraction panel and dropped with the SUPERB loot kind.
			for (int i = 0; i < rewards.Count; ++i) {
				InventoryItem res = InventoryItem.Make(rewards[i].proto_id, rewards[i].amount);

				Loot.Kind lk = default(Loot.Kind);
				if (i == 1) {
					ShowExtraReward(res);
					lk = Loot.Kind.SUPERB;
				}

				Loot.DropCollectFromUI(UI.GetGroundPosition(tfm_local_pos), res, inv, lk);
			}

			ManaLimit.AddEvolverXp(((ConfItemLevel)gem.levels[0]).rating, gem.gen);
		}

		RefreshProgress(true);

		G.self.player.inventory.CopyFrom(inv, Inventory.SkipSpecials);

		if (current_craft != null) {
			sync_back_on_close = true;
		}
	}

	/// <summary>
	/// After fading the panel in, it waits 3 seconds and then simulates a click, so the reward is
	/// collected even if the player does nothing.
	/// </summary>
	IEnumerator SuperbExtraction()
	{
		ShowExtraction();
		yield return new WaitForSeconds(3.0f);

		GetChild("extraction/extraction_item").SendMessage("OnClick");
	}

	void SkipSuperbExtraction(GameObject wnd)
	{
		if (superb_extraction != null) {
			StopCoroutine(superb_extraction);
			superb_extraction = null;

			GetChild("extraction").SetActive(false);

			InventoryItem reward = wnd.GetComponent<InventoryItemRef>().item;

			Vector3 tfm_local_pos = wnd.transform.TestLocalTranslate(-40, 15, 0);
			Loot.DropCollectFromUI(UI.GetGroundPosition(tfm_local_pos), reward, inv, Loot.Kind.EXTRACTION);
			wnd.SetActive(false);
		}
	}

	void ShowExtraReward(InventoryItem reward)
	{
		GetChild("extraction/extraction_item").SetActive(true);

		SetItemIcon(GetChild("extraction/extraction_item/icon"), reward.stock);
		UILabel uil = FText.SelectChildLabel(GetChild("extraction/level").transform, Loot.ChooseFtextStyle(reward.stock));
		uil.text = reward.amount.ToString();

		UIWidget bgr = GetChild("extraction/extraction_bgr").GetComponent<UIWidget>();
		bgr.color = uil.color;

		GetChild("extraction/txt_extraction_title").SetText(L.T("Superb Extraction"));

		InventoryItemRef sireward = GetChild("extraction/extraction_item").AddComponentOnce<InventoryItemRef>();
		sireward.item = reward;

		MakeButton(GetChild("extraction/extraction_item"), SkipSuperbExtraction);

		superb_extraction = StartCoroutine(SuperbExtraction());
	}

	void ShowExtraction()
	{
		GameObject go_extraction = GetChild("extraction");
		go_extraction.SetActive(true);
		// Alpha is zeroed before TweenAlpha.Begin so the fade starts from fully transparent.
		go_extraction.GetComponent<UIWidget>().alpha = 0.0f;
		TweenAlpha ta = TweenAlpha.Begin(go_extraction, TWEEN_TIME, 1.0f); // setting value will set the from value, setting it to 0 will cause TweenAlpha.Begin to think that we want to fade in from this value
		ta.method = UITweener.Method.EaseIn;
	}

	/// <summary>
	/// Spends the UPGRADE_SLOTS resource equal to the job's boost_cost; the stats event is
	/// committed only when spending succeeds.
	/// </summary>
	void OnBoostJob(GameObject wnd)
	{
		uint job_id = wnd.GetComponentInParent<IdRef>().id;
		CraftJob job = craft_prod.FindJob(job_id);

		NStats.EventBegin("mana/drain/speed_up");

		if (Economics.Spend(EnumEventContext.BOOST_JOB, EnumResource.UPGRADE_SLOTS, job.boost_cost)) {
			craft_prod.BoostJob(job);
			NStats.EventCommit();
		}
	}

	/// <summary>
	/// Flies a copy of the slotted icon to the next free job slot: with 2 jobs it targets "slot3".
	/// Gold is spent only when the flight ends. If spending fails, current_craft stays set and no
	/// job starts.
	/// </summary>
	void DoDrain()
	{
		drain_enabled = false;
		GameObject icon = UIWindowBase.CloneTpl(resource_item.GetChild("icon"));
		// Depths 100 and 101 keep the flying icon above the window, with its picture over its own
		// background.
		icon.GetChild("icon").GetComponent<UIWidget>().depth = 101;
		icon.GetChild("background").GetComponent<UIWidget>().depth = 100;
		icon.transform.parent = gameObject.transform.parent;

		GameObject my_slot = GetChild("slot" + (craft_prod.jobs.Count + 1));

		LootTween.Pickup(icon.transform, my_slot.transform, 0.5f, (tfm) => {
			GameObject.Destroy(icon);
			// Unity's overloaded == makes this true once the window is destroyed; the second check
			// covers another jewelry window having replaced this one.
			if (this == null || UI.Find<ManaDrainUI>() != this) {
				return;
			}
			drain_enabled = true;
			NStats.EventBegin("mana/drain/start");

			if (!Economics.Spend(EnumEventContext.START_DRAIN, EnumResource.GOLD, current_craft.cost))
				return;

			if (IsTutorial()) {
				current_craft.boost_cost = 0;
			}

			CraftJob job = craft_prod.NewJob(current_craft);

			NStats.LogResource(EnumStock.MANA, (int)ManaJewel.Make(job.source).Mana);
			NStats.EventCommit();
			current_craft = null;

			G.self.player.inventory.CopyFrom(inv, Inventory.SkipSpecials);
			RefreshLayout();
		});
	}

	/// <summary>
	/// DoDrain is handed to CheckSpend. When CheckSpend returns false, only the stats context for a
	/// gold purchase is set here.
	/// </summary>
	void SpendGoldAndDrain(GameObject wnd = null)
	{
		if (!Economics.CheckSpend(EnumResource.GOLD, current_craft.cost, false, DoDrain)) {
			GoldBuyUI.SetStatsContext("mana/drain/buy_gold");
			return;
		} else {
			DoDrain();
		}
	}

	/// <summary>
	/// The checks run in order: animation in progress, upgrade running, no free job slot, then a
	/// warning when part of the mana would exceed the current limit. Confirming the warning goes
	/// through SpendGoldAndDrain with the dialog's button.
	/// </summary>
	void OnDrain(GameObject wnd)
	{
		if (!drain_enabled)
			return;

		if (craft_prod.is_upgrading) {
			UI.ShowError(L.T("Can't extract"), L.T("Can't extract during upgrade"));
			return;
		}

		if (!craft_prod.CanAddNewJob()) {
			UI.ShowError(L.T("Can't extract"), L.T("Empty job slot required"));
			return;
		}

		InventoryItem recipe = InventoryItem.Load(current_craft.source);
		ManaJewel mana_jewel = ManaJewel.Make(recipe);

		uint mana_truncated = mana_jewel.TruncatedMana();
		if (mana_truncated > 0) {
			UI.ShowChoice(string.Format(L.T("Your current mana limit is {0}.\n{1} mana may go to waste.\nDo you want to continue?"), ManaLimit.Get(), mana_truncated),
						  L.T("Extract"),
						  SpendGoldAndDrain,
						  L.T("Cancel"));
		} else {
			SpendGoldAndDrain();
		}
	}

	/// <summary>
	/// Indexes past TOTAL_SLOTS and items with no recipe are ignored. If a jewel is already
	/// slotted, the new item is consumed and the old one is returned to the same index with the new
	/// recipe as its replacement, a swap.
	/// </summary>
	public void AddJewel(int inventory_idx)
	{
		UI.CloseItemInfo();
		if (inventory_idx >= inv.TOTAL_SLOTS) {
			return;
		}

		InventoryItem item = inv.GetSlot(inventory_idx);

		ProtoCraft recipe = FindRecipe(item);
		if (recipe == null) {
			return;
		}

		bool put_back = current_craft != null;
		if (put_back) {
			inv.ConsumeItem(inventory_idx, item);
			RemoveJewel(inventory_idx, recipe);
		} else {
			current_craft = recipe;
			inv.ConsumeItem(inventory_idx, item);
			Sound.Event("interact_gem");
		}

	}

	/// <summary>
	/// Requires current_craft to be non-null. An index of -1 leaves the placement to
	/// Inventory.AddItem.
	/// </summary>
	public void RemoveJewel(int to_inventory_idx = -1, ProtoCraft replacement = null)
	{
		InventoryItem recipe = InventoryItem.Load(current_craft.source);
		current_craft = replacement;
		inv.AddItem(recipe, new Inventory.Index(to_inventory_idx));
		Sound.Event("interact_gem");
	}

	/// <summary>
	/// First recipe whose source matches both proto_id and extra_1 wins; null when none match.
	/// </summary>
	ProtoCraft FindRecipe(InventoryItem item)
	{
		for (int i = 0; i < recipes_protos.Count; ++i) {
			var recipe = recipes_protos[i];
			if (recipe.source.proto_id == item.proto_id &&
				recipe.source.extra_1 == (int)item.extra_value_1) {
				return recipe;
			}
		}
		return null;
	}

	/// <summary>
	/// Only mana stones and gems stay draggable at full alpha; others drop to 0.5. Rating widgets
	/// are always hidden.
	/// </summary>
	void RestrictItem(GameObject slot, InventoryItem item)
	{
		bool is_item_jewel = (item.proto is ProtoManaJewel || item.proto is ProtoGem);
		slot.GetComponent<UIDragDropItem>().enabled = is_item_jewel;
		UI.SetAlpha(slot, (is_item_jewel) ? 1.0f : 0.5f);

		GameObject rating_ico = slot.FindChild("rating_icon");
		GameObject rating_label = slot.FindChild("txt_rating");

		rating_ico.SetActive(false);
		rating_label.SetActive(false);
	}

	/// <summary>
	/// The hidden txt_amount label doubles as a flag: each ready job's slot gets its icon and
	/// amount once, and later frames skip it because the label is active.
	/// </summary>
	void Update()
	{
		txt_select.SetActive(craft_prod.CanAddNewJob());
		jv.UpdateCraftJobs(gameObject);

		for (int i=0; i<craft_prod.jobs.Count; ++i) {
			CraftJob job = craft_prod.jobs[i];

			GameObject my_slot = GetChild("slot" + (i + 1));
			GameObject txt_amount = my_slot.GetChild("txt_amount");
			if (txt_amount.activeSelf == false && job.ready == true) {
				if (job.source.proto is ProtoManaJewel) {
					GameObject go_icon = my_slot.GetChild("icon/icon");
					SetAtlasIcon(go_icon, custom_mana_icon);
					ManaJewel manajewel = ManaJewel.Make(job.product);

					txt_amount.SetActive(true);
					txt_amount.SetText(manajewel.Mana.ToString());
				} else if (job.source.proto is ProtoGem) {
					GameObject go_icon = my_slot.GetChild("icon/icon");
					ConfAbilityExtract cae = CostCalc.GetAbilityExtractConf((job.source.proto as ProtoGem));
					List<ConfReward> rewards = cae.reward.all;

					var proto = G.conf.Get<ProtoGemEvolver>(rewards[0].proto_id);
					my_slot.GetChild("frame").SetActive(false);
					SetAtlasIcon(go_icon, proto.icon);

					txt_amount.SetActive(true);
					txt_amount.SetText(rewards[0].amount.ToString());
				}
			}

		}
	}

	void OnLevelUp(GameObject wnd)
	{
		UI.Open<ManaUpgradeUI>();
	}

	/// <summary>
	/// The stats name uses PotionCraftRecipesList.current_level + 2 with two digits, e.g. level 3
	/// gives "mana/levelup/level05". It returns true only when gold was spent and StartUpgrade ran.
	/// </summary>
	public bool PerformUpgrade()
	{
		if (craft_prod.is_upgrading)
			return false;

		var cur_item = ManaLimit.GetUpgradeRecipe();
		string stats_level = String.Format("mana/levelup/level{0:00}", PotionCraftRecipesList.current_level + 2);

		NStats.EventBegin(stats_level);

		if (!Economics.Spend(EnumEventContext.MANA_UPGRADE, EnumResource.GOLD, cur_item.cost)) {
			GoldBuyUI.SetStatsContext("mana/levelup/buy_gold");
			return false;
		} else {
			CraftJob job = craft_prod.StartUpgrade(cur_item);
			NStats.EventCommit();
			return true;
		}
	}
}

/// <summary>
/// OnUpgrade does nothing when no jewelry window is open. It closes itself and saves locally only
/// after PerformUpgrade succeeds.
/// </summary>
public class ManaUpgradeUI: UIWindowBase
{
	public static readonly string[] PREFABS = new string[] {
		"potions_levelup_window",
	};

	void OnUpgrade(GameObject go)
	{
		ManaDrainUI wnd = UI.Find<ManaDrainUI>();
		if (wnd == null)
			return;
		if (wnd.PerformUpgrade()) {
			CloseSelf();
			// Save progress
			G.self.TrySaveLocal();
		}
	}
}

/// <summary>
/// Banner naming the current dungeon or location; Update counts ttl down from 3 seconds and closes
/// it at or below zero.
/// </summary>
public class StartLevelUI : UIWindow<StartLevelUI>
{
	public static readonly string[] PREFABS = new string[] {
		"start_level_screen",
	};

	float ttl = 3.0f;

	public void Start()
	{
		var info = WorldNavigator.GetInfo(G.self.curr_loc);
		if (info.dungeon != null) {
			GetChild("txt_dungeon_title").GetComponent<UILabel>().text = info.dungeon.GetName();
			// The level number is shown only for dungeons with more than one level, and is
			// 1-based.
			GetChild("txt_level_num").SetActive(info.dungeon.GetLevels().Count > 1);
			GetChild("txt_level_num").GetComponent<UILabel>().text = L.T("Level {0}", info.dungeon.GetCurrentLevelIndex() + 1);
		} else if (info.location != null) {
			GetChild("txt_dungeon_title").GetComponent<UILabel>().text = info.location.name;
			GetChild("txt_level_num").SetActive(false);
		} else {
			GetChild("txt_dungeon_title").GetComponent<UILabel>().text = string.Empty;
			GetChild("txt_level_num").SetActive(false);
		}
	}

	public void Update()
	{
		ttl -= UnityEngine.Time.deltaTime;
		if (ttl <= 0)
			UI.Close(this);
	}
}

}
