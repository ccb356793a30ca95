#define USE_MANA_IN_UPGRADE
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace game
{
	public class AbilityUpgradeUI : UIWindow<AbilityUpgradeUI>
	{
		public override UIInstanceGroup instance_group
		{
			get
			{
				return UIInstanceGroup.INVENTORY;
			}
		}

		public static readonly string[] PREFABS = new string[]
		{
			"ability_upgrade"
		};

		public GameObject abilities_drag_surf { get; private set; }
		public List<GameObject> set_slots { get; private set; }

		public AbilityInventoryView inv_view = new AbilityInventoryView();
		public ProtoCraft selected_upgrade { get; private set; }
		
		int selected_index = -1;
		int selected_ingredient_index = -1;
		bool selected_from_equipped = false;
		
		private List<ProtoCraft> recipes_protos;
		JobsView jv;
		Abilities abs;
		CraftProduction craft_prod;

		GameObject types;
		GameObject evolve;
		GameObject find_next;
		GameObject maxed;
		GameObject complete;
		GameObject txt_select;

		private static readonly int SPECIAL_DESC_LINES = 4;
		private static readonly string BONUS_TEXT_COLOR = "[731496]";
		private static readonly string HIDDEN_TEXT_COLOR = "[00000000]";
		private static readonly string BONUS_TEXT_DIFF_COLOR = "a2d200";
		private static readonly string COLOR_OVERRIDE_END_TAG = "[-]";
		private static VarName var_ABILITY_NAME_FOR_EVOLVE = new VarName("ABILITY_NAME_FOR_EVOLVE");
		private static VarName var_ABILITY_QUALITY_FOR_EVOLVE = new VarName("ABILITY_QUALITY_FOR_EVOLVE");

		private Vector3 reference_resource_pos = default(Vector3);
		private float reference_recipe_width = -1f;

		private float info_widget_ref_y = float.MinValue;
		private float info_bgr_ref_y = float.MinValue;
		private float info_ref_height = float.MinValue;
		private Color bonus_text_ref_color = Color.clear;

		private bool bonus_shadows_created = false;
		private bool complete_bonus_shadows_created = false;

		private System.Collections.IEnumerator anim_stopper = null;

		private struct Title
		{
			public UILabel label;
			public EnumItemQuality quality;
			
			public Title(GameObject label_go, EnumItemQuality q)
			{
				label = label_go.GetComponent<UILabel>();
				quality = q;
			}
		}
		
		private List<Title> titles = new List<Title>();

		UILabel SelectTitle(EnumItemQuality q)
		{
			return SelectTitle(titles, q);
		}
		
		static UILabel SelectTitle(List<Title> titles, EnumItemQuality q)
		{
			UILabel title = null;
			
			for(int idx = 0; idx < titles.Count; ++idx)
			{
				bool active = (titles[idx].quality == q);
				titles[idx].label.gameObject.SetActive(active);
				
				if(active)
					title = titles[idx].label;
			}
			
			if(title != null)
				return title;
			
			return titles[0].label;
		}

		void Start()
		{
			UI.MarkAsFloater(this);
			UI.MarkExclusive(this);

			CountersUI.Push();
			OnClosed += CountersUI.Pop;

			MakeButton("close_btn", CloseSelf);

			GetChild("txt_title").SetText(L.T("Upgrade Abilities"));
			
			set_slots = new List<GameObject>();

			craft_prod = G.self.player.ability_upgrade_prod;
			
			craft_prod.OnChange += RefreshJobs;
			craft_prod.OnChange += RefreshRecipes;
			
			types = GetChild("types");
			evolve = GetChild("evolve");
			find_next = GetChild("find_next");
			maxed = GetChild("maxed");
			complete = GetChild("complete");
			abilities_drag_surf = GetChild("abilities_drag_surf");
			
			HideCompletePopup();

			types.SetActive(true);
			evolve.SetActive(false);
			find_next.SetActive(false);
			maxed.SetActive(false);

			Extensions.GetChild(types, "txt_meele").SetText(L.T("Warrior"));
			Extensions.GetChild(types, "txt_bows").SetText(L.T("Archer"));
			Extensions.GetChild(types, "txt_staffs").SetText(L.T("Wizard"));
			
			abs = G.self.player.abilities;
			abs.OnChange += RefreshAbilities;
			
			RefreshAbilities();


			this.inv_view.inv_item_tpl_name = "inventory_item";
			this.inv_view.inv_drag_surf = "inventory_drag_surf";
			this.inv_view.other_drag_surf = "upgrade_drag_surf";
			this.inv_view.upgrade_btn_name = "btn_upgrade";
			this.inv_view.inv = G.self.player.inventory;
			this.inv_view.inv.OnChange += RefreshInventory;
			this.inv_view.player = G.self.player;
			this.inv_view.on_fill = RestrictAbility;
			this.inv_view.show_rating = false;
			this.inv_view.show_upgrade_button = true;
			this.inv_view.setup_item_info = SetupItemInfoNotEquipped;

			RefreshInventory();

			MakeButton("btn_upgrade", inv_view.ShowUpgrade);

			titles.Add(new Title(Extensions.GetChild(evolve, "txt_common_item"), EnumItemQuality.COMMON));
			titles.Add(new Title(Extensions.GetChild(evolve, "txt_rare_item"), EnumItemQuality.RARE));
			titles.Add(new Title(Extensions.GetChild(evolve, "txt_magical_item"), EnumItemQuality.MAGICAL));
			titles.Add(new Title(Extensions.GetChild(evolve, "txt_unique_item"), EnumItemQuality.UNIQUE));
			titles.Add(new Title(Extensions.GetChild(evolve, "txt_set_item"), EnumItemQuality.SET));

#if USE_MANA_IN_UPGRADE
			custom_mana_icon.atlas = Assets.R("item_icons_Atlas");
			custom_mana_icon.sprite = "mana";
#endif

			txt_select = GetChild("txt_select");
			txt_select.SetText(L.T("Select an ability gem to upgrade"));

			jv = new JobsView(this, craft_prod, G.self.player);

			RefreshJobs();
			RefreshRecipes();

			GetChild("txt_finish").SetActive(false);
			GetChild("txt_time").SetActive(false);
			GetChild("txt_total_time").SetActive(false);
			GetChild("boost_btn").SetActive(false);
		}

		void FillAbilitiesSet(EnumEquipmentCategory type, string prefix)
		{
			for(int abIdx = 0; abIdx < Abilities.SET_SIZE; ++abIdx)
			{
				GameObject item = Extensions.GetChild(types, "item_"+prefix+(abIdx+1));
				InventoryItem ab = abs.GetAsItem(abIdx, type);
				bool active = ab.IsValid();

				GameObject icon = Extensions.GetChild(item, "icon");
				GameObject selector = Extensions.GetChild(item, "border_pink");
				GameObject bgr = Extensions.GetChild(item, "value_gray_bgr");
				GameObject value = Extensions.GetChild(item, "txt_copy");
				GameObject upgrade_level = Extensions.GetChild(item, "txt_upgrade_level");
				GameObject _star = Extensions.GetChild(item, "rating_star_bgr");

				icon.SetActive(active);
				selector.SetActive(active);
				bgr.SetActive(active);
				value.SetActive(active);
				upgrade_level.SetActive(active && ab.level > 0);
				_star.SetActive(active && ab.level > 0);

				DragAbilitySetItem drag = item.AddComponentOnce<DragAbilitySetItem>();
				drag.slot_idx = set_slots.Count;
				drag.player = G.self.player;
				drag.otherSurf = GetChild("upgrade_drag_surf");
				drag.inventorySurf = GetChild("inventory_drag_surf");
				drag.cloneOnDrag = true;
				drag.enabled = active;

				IdRef idref = item.AddComponentOnce<IdRef>();
				idref.id = (uint)abIdx;
				
				if(active)
				{
					UISprite bg = selector.GetComponent<UISprite>();
					bg.spriteName = AbilityBorderName(ab.proto.quality);
					SetAtlasIcon(icon, ab.GetGemAbility().icon);

					UIEventListener.Get(item).onDoubleClick = OnAbilityItemDoubleClick;
					item.AddComponentOnce<InventoryItemRef>().item = ab;

					value.SetText(fmt.FmtClasse(((ProtoGem)ab.proto).evolve_class));
					upgrade_level.SetText("" + ab.level);

					ItemInfoComponent ii_comp = item.AddComponentOnce<ItemInfoComponent>();
					ii_comp.onOpened = SetupItemInfoEquipped;
					ii_comp.Refresh();
				}
				else
				{
					MakeButton(item, (UIEventListener.VoidDelegate)null);
					
					UIEventListener.Get(item).onDoubleClick = null;
				}

				set_slots.Add(item);
			}
		}

		private void SetupItemInfo(ItemInfoUI ui, bool equipped)
		{
			ui.from_equipment = equipped;
			ui.item_owned = !evolve.activeSelf;
			ui.align_to_left = false;
			ui.can_drop = false;
			ui.src_wnd = ItemInfoUI.SrcWndKind.ABILITY_UPG;
		}

		private void SetupItemInfoEquipped(ItemInfoUI ui)
		{
			SetupItemInfo(ui, true);
		}

		private void SetupItemInfoNotEquipped(ItemInfoUI ui)
		{
			SetupItemInfo(ui, false);
		}
		
		void RefreshAbilities()
		{
			set_slots.Clear();
			
			FillAbilitiesSet(EnumEquipmentCategory.WEAPON_MELEE, "meele");
			FillAbilitiesSet(EnumEquipmentCategory.WEAPON_RANGED, "bows");
			FillAbilitiesSet(EnumEquipmentCategory.WEAPON_MAGIC, "staffs");
		}

		private bool InvSlotLocked(GameObject slot)
		{
			if (selected_upgrade == null)
				return false;
			
			uint slot_id = slot.GetComponent<IdRef>().id;
			return (slot_id == selected_ingredient_index || (!selected_from_equipped && slot_id == selected_index));
		}
		
		private void RestrictAbility(GameObject slot, InventoryItem item)
		{
			bool can_drop = item.proto is ProtoGem;

			if (InvSlotLocked(slot))
			{
				can_drop = false;
				slot.collider.enabled = false;
			}
			else
			{
				slot.collider.enabled = true;
			}

			slot.GetComponent<UIDragDropItem>().enabled = can_drop;
			
			if(!can_drop)
				UIEventListener.Get(slot).onDoubleClick = null;

			UI.SetAlpha(slot, (can_drop ? 1.0f : 0.5f));
		}

		public void RefreshInventory(InventoryEvent e = default(InventoryEvent))
		{
			inv_view.RefreshInventory(null, OnInventoryItemDoubleClick);

			G.self.player.SnapshotItems();

			RefreshCollectedResource();
		}
		
		void OnAbilityItemDoubleClick(GameObject slot)
		{
			SelectForUpgrade(slot);
		}

		void OnInventoryItemDoubleClick(GameObject slot)
		{
			SelectForUpgrade(slot);
		}

		void DevUpgradeInventoryAbilityNow(GameObject slot)
		{
		}

		/// <summary>
		/// Tries to move ability item from inventory slot to ability tpl
		/// </summary>
		/// <param name="slot">src inventory item slot</param>
		public void EquipAbilityFromSlot(GameObject slot, int to_idx = -1)
		{
			InventoryItemRef ref0 = slot.GetComponent<InventoryItemRef>();
			IdRef slot_id = slot.GetComponent<IdRef>();
			
			abs.EquipFromInventory(inv_view.inv, (int)slot_id.id, to_idx, Abilities.GuessCategory(ref0.item.proto));
		}
		
		/// <summary>
		/// Tries to move ability item from ability tpl to inventory
		/// </summary>
		/// <param name="slot">src ability item slot</param>
		public void UnequipAbilityFromSlot(GameObject slot, int to_idx = -1)
		{
			InventoryItemRef ref0 = slot.GetComponent<InventoryItemRef>();
			IdRef slot_id = slot.GetComponent<IdRef>();
			
			abs.UnequipToInventory(inv_view.inv, (int)slot_id.id, to_idx, Abilities.GuessCategory(ref0.item.proto));
		}
		
		public void SwapEquippedAbility(GameObject src, GameObject dst)
		{
			InventoryItemRef ref0 = src.GetComponent<InventoryItemRef>();
			EnumEquipmentCategory cat = Abilities.GuessCategory(ref0.item.proto);
			
			if (src.name.Substring(0, 7).Equals(dst.name.Substring(0, 7))) // Eq category
			{
				abs.Swap(src.GetIndex(), dst.GetIndex(), cat);
				return;
			}
		}
		
		public void DropEquippedAbility(GameObject slot)
		{
			InventoryItemRef ref0 = slot.GetComponent<InventoryItemRef>();
			
			Loot.DropFromInventory(G.self.player.transform, ref0.item);
			G.self.player.abilities.RemoveUnsafe(slot.GetIndex(), Abilities.GuessCategory(ref0.item.proto));
		}
		
		public void DropInventoryItem(GameObject slot)
		{
			InventoryItem item = slot.GetComponent<InventoryItemRef>().item;
			if(!item.IsValid())
			   return;

			Loot.DropFromInventory(G.self.player.transform, item);

			if (inv_view.inv.ConsumeItem(slot.GetIndex(), item))
				Error.Verify(true);
			else
				Error.Verify(false);
		}

		void Update()
		{
			txt_select.SetActive(craft_prod.CanAddNewJob());
			jv.UpdateCraftJobs(this.gameObject);
		}

		void RefreshJobs()
		{
			jv.RefreshJobs(OnCompleteJob, OnBoostJob, AskUpgrade);
		}

		bool JobIsEvolve(CraftJob job)
		{
			return (job.product.level == 0);
		}
		
		void OnCompleteJob(GameObject wnd)
		{
			IdRef id = wnd.GetComponentInParent<IdRef>();
			int rid = craft_prod.FindJobIdx(id.id);
			CraftJob j = craft_prod.jobs[rid];
			
			Vector3 start = wnd.transform.TestLocalTranslate(-40, 15);

			ShowCompletePopup(j);
			
			{
				ProtoGem gem = j.product.proto as ProtoGem;
				if(gem != null)
				{
					if (j.product.level >= 5 && j.product.proto != null)
					{
						G.self.pmemory.Set(var_ABILITY_NAME_FOR_EVOLVE, j.product.stock.name);
						G.self.pmemory.Set(var_ABILITY_QUALITY_FOR_EVOLVE, (int)j.product.proto.quality);
					}
				}
				
                bool drop_to_slot = (gem != null && G.self.player.abilities.CanEquip(j.product));
                Loot.DropCollectFromUI(UI.GetGroundPosition(start), j.product, G.self.player.inventory, (drop_to_slot ? 1 : 0));
			}
			
			PromoEvents.RollActivityReward(EnumTownActivity.ABILITY_UPGRADE);
			
			craft_prod.RemoveJob(j);
		}

		private void HideCompletePopup()
		{
			Animator anim = complete.GetComponent<Animator>();
			anim.enabled = false;

			complete.SetActive(false);

			RefreshRecipes();
		}

		private void HideCompletePopupSmooth(GameObject go = null)
		{
			TweenAlpha tween = complete.AddComponentOnce<TweenAlpha>();
			tween.from = 1.0f;
			tween.to = 0.0f;
			tween.duration = 0.5f;
			tween.method = UITweener.Method.EaseIn;
			tween.ResetToBeginning();
			tween.SetOnFinished(HideCompletePopup);
			tween.PlayForward();
		}

		private void ShowCompletePopup(CraftJob job)
		{
			InventoryItem source_item = job.source;
			InventoryItem product_item = job.product;
			ProtoGem src_gem = source_item.proto as ProtoGem;
			ProtoGem dst_gem = product_item.proto as ProtoGem;

			if (dst_gem == null)
				return;
			
			ProtoAbility src_pa = source_item.GetGemAbility();
			ProtoAbility dst_pa = product_item.GetGemAbility();

			bool level_up = (src_gem.evolve_class != dst_gem.evolve_class);

			complete.SetActive(true);
			complete.GetChild("txt_title").SetText(!level_up ? 
			                                       L.T("Ability Upgraded") : 
			                                       L.T("Evolution Complete!"));
			complete.GetComponent<UIPanel>().alpha = 1f;

			GameObject txt_attack = complete.GetChild("txt_attack");
			if(dst_pa.base_value > 0f)
			{
				txt_attack.SetActive(true);
				txt_attack.SetText(UIExtensions.Describe(dst_pa.base_value_type));
				txt_attack.GetChild("txt_attack_old").SetText("" + src_pa.base_value);
				txt_attack.GetChild("txt_attack_new").SetText("" + dst_pa.base_value);

				UISprite s = txt_attack.GetChild("attack_icon").GetComponent<UISprite>();

				switch(dst_pa.base_value_type)
				{
				case EnumAbilityBaseValue.ARMOR:
					s.spriteName = "defence_icon";
					s.width = 16;
					break;
					
				case EnumAbilityBaseValue.HEALTH:
					s.spriteName = "health";
					s.width = 20;
					break;
					
				case EnumAbilityBaseValue.EVASION:
					s.spriteName = "dodge";
					s.width = 20;
					break;
					
				default:
					s.spriteName = "attack_icon";
					s.width = 20;
					break;
				}
			}
			else
			{
				txt_attack.SetActive(false);
			}

			GameObject txt_level = complete.GetChild("txt_level");
			txt_level.SetText(L.T("Evolution"));
			
			GameObject txt_level_new = txt_level.GetChild("txt_level_new");
			txt_level_new.SetActive(level_up);
			
			GameObject txt_level_value = txt_level.GetChild("value_gray_bgr");
			txt_level_value.SetActive(level_up);
			
			GameObject txt_level_arrow = txt_level.GetChild("arrow");
			txt_level_arrow.SetActive(level_up);
			
			txt_level.GetChild("txt_level_old").SetText(fmt.FmtClasse(src_gem.evolve_class));

			string new_level = fmt.FmtClasse(dst_gem.evolve_class);
			if(level_up)
				txt_level.GetChild("txt_level_new").SetText(new_level);
			
			GameObject rating = complete.GetChild("txt_rating");
			if(rating != null)
			{
				rating.SetActive(false);
				rating.SetText(L.T("Power"));
				rating.GetChild("txt_rating_old").SetText(""+source_item.GetRating());
				rating.GetChild("txt_rating_new").SetText(""+product_item.GetRating());
			}

			int cur_bgr_h = 234;

			for (int i = 0; i < SPECIAL_DESC_LINES; i++)
			{
				if (! this.FormatSpecialDescLine(this.complete, src_pa, dst_pa, i, ref bonus_shadows_created))
				{
					cur_bgr_h -= this.complete.GetChild("txt_bonus" + (i + 1)).GetComponent<UIWidget>().height;
				}
			}
			
			GameObject info_bgr = complete.GetChild("info_bgr");
			info_bgr.GetComponent<UIWidget>().height = cur_bgr_h;

			GameObject upgrade = complete.GetChild("txt_upgrade");
			upgrade.SetText(L.T("Grade"));
			FillUpgradeStars(upgrade, product_item);

			List<Title> titles = new List<Title>();
			titles.Add(new Title(Extensions.GetChild(complete, "item_titles/txt_common_item"), EnumItemQuality.COMMON));
			titles.Add(new Title(Extensions.GetChild(complete, "item_titles/txt_rare_item"), EnumItemQuality.RARE));
			titles.Add(new Title(Extensions.GetChild(complete, "item_titles/txt_magical_item"), EnumItemQuality.MAGICAL));
			titles.Add(new Title(Extensions.GetChild(complete, "item_titles/txt_unique_item"), EnumItemQuality.UNIQUE));
			titles.Add(new Title(Extensions.GetChild(complete, "item_titles/txt_set_item"), EnumItemQuality.SET));
			
			UILabel title = SelectTitle(titles, dst_gem.quality);
			title.text = dst_gem.name;

			GameObject got_btn = complete.GetChild("got_btn");
			MakeButton(got_btn, HideCompletePopupSmooth);
			got_btn.GetChild("txt_got").SetText(L.T("Got it"));

			GameObject icon = complete.GetChild("item_icon");
			icon.GetChild("txt_item_rating").SetActive(false);
			icon.GetChild("txt_level").SetText(new_level);

			SetAtlasIcon(icon, dst_pa.icon);

			UISprite border = icon.GetChild("border_blue").GetComponent<UISprite>();
			border.spriteName = AbilityBorderName(dst_gem.quality);

			GameObject upgrade_level_badge = icon.GetChild("upgrade_level_badge");
			upgrade_level_badge.SetActive(product_item.level > 0);

			GameObject txt_level_badge = icon.GetChild("txt_upgrade_level");
			txt_level_badge.SetActive(product_item.level > 0);
			fmt.FmtLabelNum(txt_level_badge.GetComponent<UILabel>(), product_item.level);
			
			UISprite cur_bgr = UI.exclusive_bg.GetComponent<UISprite>();
			UISprite bgr = complete.GetChild("black_background").GetComponent<UISprite>();
			bgr.width = cur_bgr.width;
			bgr.height = cur_bgr.height;
			bgr.color = new Color (0, 0, 0, 0.6f);
			MakeButton(bgr.gameObject, SkipCompletePopupAnim);
			
			Animator anim = complete.GetComponent<Animator>();
			anim.enabled = true;
			anim.Play("complete_anim", -1, 0f);

            StopAnimationSafe(6.15f);
		}

		void StopAnimationSafe(float delay)
		{
			if (anim_stopper != null)
				StopCoroutine(anim_stopper);

			anim_stopper = StopAnimation(delay);
			StartCoroutine(anim_stopper);
		}

		void SkipCompletePopupAnim(GameObject go)
		{
			Animator anim = complete.GetComponent<Animator>();
			anim.enabled = true;
			anim.Play("complete_anim", -1, 0.97f);

            StopAnimationSafe(0.05f);
		}

		IEnumerator StopAnimation(float delay)
		{
			float start = Time.realtimeSinceStartup;

			while (Time.realtimeSinceStartup - start < delay)
			{
				if (! complete.activeSelf)
				{
					anim_stopper = null;
					yield break;
				}

				yield return null;
			}

			for (int i = 0; i < SPECIAL_DESC_LINES; i++)
			{
				GameObject so = Extensions.FindChild(complete, "txt_bonus" + (i + 1) + "/txt_bonus" + (i + 1) + "_shadow");
				if (so)
					so.transform.localPosition -= 0.01f * Vector3.one;
			}
			
			complete.GetComponent<Animator>().enabled = false;

			anim_stopper = null;
		}

		void OnBoostJob(GameObject wnd)
		{
			uint id = wnd.GetComponentInParent<IdRef>().id;
			CraftJob job = craft_prod.FindJob(id);
			
			NStats.EventBegin( JobIsEvolve(job) ? "evolve/speed_up" : "ability_upgrade/speed_up" );
			EnumEventContext ctx = JobIsEvolve(job) ? EnumEventContext.BOOST_EVOLVE : EnumEventContext.BOOST_ABIL_UPG;
			
			if (Economics.Spend(ctx, EnumStock.GEMS, job.boost_cost))
			{
				craft_prod.BoostJob(job);
				NStats.EventCommit();
			}
		}

		public void AskUpgrade(GameObject wnd)
		{
			SlotBuyUI.Show(UpgradeJobs, CostCalc.GetUpgradeExtraSlotPrice());
		}
		
		bool UpgradeJobs(uint price)
		{
			if (craft_prod.UpgradeSlotsCount() == 0)
				return false;

			if (!Economics.Spend(EnumEventContext.BUY_JOB_SLOT, EnumStock.GEMS, price))
				return false;

			craft_prod.UpgradeSlots();
			return true;
		}

		public ProtoCraft LookupProtoCraft(InventoryItem item)
		{
			for (int i = 0; i < recipes_protos.Count; i++)
			{
				InventoryItem source_item = InventoryItem.Load(recipes_protos[i].source, true);
				if (item.IsCompatible(source_item))
					return recipes_protos[i];
			}

			return null;
		}

		void ResetSelected()
		{
			selected_upgrade = null;
			selected_index = -1;
			selected_ingredient_index = -1;
			selected_from_equipped = false;
		}

		void RefreshCollectedResource()
		{
			if (selected_upgrade == null)
				return;

			uint resource_id = GetResourceId();
			
			if (IsEvolve())
			{
				SetItemIcon(evolve.GetChild("recipe/recipe_wrapper/resource/icon"), resource_id.AsConf<ProtoStock>(), 0);
			}
			else
			{
#if USE_MANA_IN_UPGRADE
				SetAtlasIcon(evolve.GetChild("recipe/recipe_wrapper/resource/icon/icon"), custom_mana_icon);
				evolve.GetChild("recipe/recipe_wrapper/resource/icon/background").GetComponent<UISprite>().spriteName = string.Empty;
#endif
			}

			uint resource_amount = inv_view.inv.GetTotalAmount(resource_id);


			string counter = string.Format("[{0}]{2}[-]/[{0}]{1}[-]",
			                               (resource_amount < selected_upgrade.rating_cost) ? "ff0000" : "00ff00",
			                               fmt.FmtMana(resource_amount),
			                               fmt.FmtMana(selected_upgrade.rating_cost)
			                              );
			
			UILabel resource_label = evolve.GetChild("recipe/recipe_wrapper/resource/txt_counter").GetComponent<UILabel>();
			resource_label.color = Color.white;
			resource_label.text = counter;
		}

		void FindEvolveIngredientIdx(ProtoGem gem)
		{
			if (!IsEvolve())
				return;

			for (int i = 0; i < inv_view.inv.TOTAL_SLOTS; i++)
			{
				if (!selected_from_equipped && i == selected_index)
					continue;

				if (inv_view.inv.GetSlot(i).proto_id == gem.evolution[0].required_gem)
				{
					selected_ingredient_index = i;
					return;
				}
			}

			selected_ingredient_index = -1;
		}

		void NotFoundMessage()
		{
			UI.ShowError(L.T("Not found"),
			             L.T("You have not yet found a location where this ability can be obtained. Continue playing campaign to reach it."));
		}

		void OnFindLevel(GameObject btn)
		{
			uint id = btn.GetComponent<IdRef>().id;
			Location2Ability l2a = new Location2Ability();
			uint location_id = l2a.FindLocationByAbilityId(id);
			
			if (location_id != 0)
			{
				BaseDungeon bd = WorldNavigator.FindDungeon(location_id);
				ProtoBaseDungeon dungeon = (bd != null) ? bd.GetProtoId().AsConf<ProtoBaseDungeon>() : null;

				if ((dungeon != null) && (dungeon.map_id.Length > 0) && (dungeon.hidden == 0) && WorldNavigator.CalculateCompletion().CanEnter(bd))
				{
					UI.Open<MapUI>(ui => ui.focus_on_dungeon = bd);
					return;
				}
			}

			NotFoundMessage();
		}

		void SetLevel(GameObject src, InventoryItem item)
		{
			src.GetChild("rating_star_bgr").SetActive(item.level > 0);
			GameObject level_label = src.GetChild("txt_upgrade_level");
			level_label.SetActive(item.level > 0);
			level_label.SetText("" + item.level);
		}

#if USE_MANA_IN_UPGRADE
		ConfAtlasItem custom_mana_icon = new ConfAtlasItem();
#endif

		void SelectForFind(GameObject slot)
		{
			InventoryItemRef ref0 = slot.GetComponent<InventoryItemRef>();
			ProtoGem current_gem = ref0.item.proto as ProtoGem;
			InventoryItem inv_item = ref0.item;

			types.SetActive(false);

			Location2Ability l2a = new Location2Ability();
			uint next_evolution = l2a.FindMoreQualityVersion(current_gem);

			if (next_evolution != 0)
			{
				find_next.SetActive(true);
				maxed.SetActive(false);
				evolve.SetActive(false);

				GameObject find_back = find_next.GetChild("back_btn");
				find_back.GetChild("txt_back").SetText(L.T("Back"));
				MakeButton(find_back, OnBack);
			
				ProtoGem evolved_item = G.conf.Get<ProtoGem>(next_evolution);

				UILabel title = FText.SelectChildLabel(find_next.GetChild("title").transform, Loot.ChooseFtextStyle(evolved_item));
				title.text = evolved_item.name;
			
				SetItemIcon(find_next.GetChild("final_ability"), evolved_item, 0);
				find_next.GetChild("final_ability/background").GetComponent<UISprite>().spriteName = "inventory_item";
				find_next.GetChild("final_ability/txt_copy").SetText(fmt.FmtClasse(evolved_item.evolve_class));
				MakeAbilityFrame(find_next.GetChild("final_ability/frame"), evolved_item);
			
				SetItemIcon(find_next.GetChild("current_ability"), current_gem, 0);
				find_next.GetChild("current_ability/background").GetComponent<UISprite>().spriteName = "inventory_item";
				find_next.GetChild("current_ability/txt_copy").SetText(fmt.FmtClasse(current_gem.evolve_class));
				MakeAbilityFrame(find_next.GetChild("current_ability/frame"), current_gem);
				SetLevel(find_next.GetChild("current_ability"), inv_item);

				ProtoAbility ability = evolved_item.levels[0].ability.AsConf<ProtoAbility>();
				find_next.GetChild("txt_description").SetText(ability.description);

				GameObject find_btn = find_next.GetChild("find_btn");
				find_btn.GetChild("txt_find").SetText(L.T("Find"));
				find_btn.AddComponentOnce<IdRef>().id = next_evolution;
				MakeButton(find_btn, OnFindLevel);

				uint loc_id = l2a.FindLocationByAbilityId(next_evolution);
				if (loc_id != 0)
				{
					BaseDungeon bd = WorldNavigator.FindDungeon(loc_id);
					find_next.GetChild("txt_action_desc").SetText(string.Format(L.T("Next ability can be found in location '{0}'", bd.GetName())));
				}
				else
				{
					find_next.GetChild("txt_action_desc").SetText(string.Empty);
				}
			}
			else
			{
				maxed.SetActive(true);
				find_next.SetActive(false);
				evolve.SetActive(false);

				GameObject find_back = maxed.GetChild("back_btn");
				find_back.GetChild("txt_back").SetText(L.T("Back"));
				MakeButton(find_back, OnBack);
				
				UILabel title = FText.SelectChildLabel(maxed.GetChild("title").transform, Loot.ChooseFtextStyle(current_gem));
				title.text = current_gem.name;
				
				SetItemIcon(maxed.GetChild("final_ability"), current_gem, 0);
				maxed.GetChild("final_ability/background").GetComponent<UISprite>().spriteName = "inventory_item";
				maxed.GetChild("final_ability/txt_copy").SetText(fmt.FmtClasse(current_gem.evolve_class));
				SetLevel(maxed.GetChild("final_ability"), inv_item);
				ProtoAbility ability = current_gem.levels[0].ability.AsConf<ProtoAbility>();
				maxed.GetChild("txt_description").SetText(ability.description);
				MakeAbilityFrame(maxed.GetChild("final_ability/frame"), current_gem);
				maxed.GetChild("txt_action_desc").SetText(L.T("Congratulations! This ability is maxed to its full power"));
			}
			
			ResetSelected();
			RefreshInventory();
		}

		public void SelectForUpgrade(GameObject slot)
		{
			UI.CloseItemInfo();

			if (!craft_prod.CanAddNewJob())
			{
				UI.ShowError(L.T("Can't upgrade"), L.T("Empty job slot required"));
				return;
			}

			bool from_equipped = slot.name.StartsWith("item_");
			IdRef id = slot.GetComponent<IdRef>();
			InventoryItemRef ref0 = slot.GetComponent<InventoryItemRef>();
			ProtoGem current_gem = ref0.item.proto as ProtoGem;

			if (!ref0.item.CanUpgrade() && current_gem.evolution.Count == 0)
			{
				SelectForFind(slot);
				return;
			}
			
			InventoryItem inv_item = ref0.item;
			selected_upgrade = LookupProtoCraft(inv_item);
			if (selected_upgrade == null)
				return;

			bool evolving = (!ref0.item.CanUpgrade() && current_gem.evolution.Count != 0);
			evolve.SetActive(true);
			maxed.SetActive(false);
			find_next.SetActive(false);
			
			types.SetActive(false);

			GameObject recipe = evolve.GetChild("recipe/recipe_wrapper");

			selected_from_equipped = from_equipped;
			selected_index = (int) id.id;
			FindEvolveIngredientIdx(current_gem);

			InventoryItem product = InventoryItem.Load(selected_upgrade.product, true);

			UILabel title = SelectTitle(product.proto.quality);
			title.text = product.GetName();

			ProtoAbility ability = inv_item.GetGemAbility();
			string evolve_class = fmt.FmtClasse(current_gem.evolve_class);

			var source = recipe.GetChild("source");
			SetAtlasIcon(source.GetChild("icon"), ability.icon);
			source.GetChild("txt_copy").SetText(evolve_class);
			source.GetChild("rating_star_bgr").SetActive(inv_item.level > 0);

			var txt_upgrade_level = source.GetChild("txt_upgrade_level");
			txt_upgrade_level.SetActive(inv_item.level > 0);
			txt_upgrade_level.SetText("" + inv_item.level);

			int src_special_count = 0;

			GameObject info_bgr = evolve.GetChild("info_bgr");
			GameObject info_background = evolve.GetChild("info_background");

			if (this.info_widget_ref_y == float.MinValue)
			{
				this.info_widget_ref_y = info_bgr.transform.localPosition.y;
				this.info_bgr_ref_y = info_background.transform.localPosition.y;
				this.info_ref_height = info_background.GetComponent<UISprite>().height;
			}
			
			FillUpgradeStars(info_bgr, product);
			FillUpgradeResult(this, info_bgr, inv_item, product, out src_special_count);

			float new_height = info_ref_height - 18 * (AbilityUpgradeUI.SPECIAL_DESC_LINES - src_special_count);
			float dy = 0.5f * (info_ref_height - new_height);
			float bottom_shift = this.info_bgr_ref_y - dy;
			float top_shift = this.info_widget_ref_y - dy;
			info_background.GetComponent<UIWidget>().height = (int) new_height;
			info_background.transform.localPosition = VecSet.Y(info_background.transform.localPosition, bottom_shift);
			info_bgr.transform.localPosition = VecSet.Y(info_bgr.transform.localPosition, top_shift);

			evolve.GetChild("evolve_disable_btn").SetActive(false);

			GameObject evolve_btn = evolve.GetChild("evolve_btn");
			evolve_btn.GetChild("txt_evolve").SetText(!evolving ? L.T("Upgrade") : L.T("Evolve /note evolve"));

			Vector3 pos = evolve_btn.transform.localPosition;
			pos.x = 85;
			evolve_btn.transform.localPosition = pos;
			MakeButton(evolve_btn, OnUpgrade);
			
			GameObject evolve_back = evolve.GetChild("back_btn");
			evolve_back.GetChild("txt_back").SetText(L.T("Back"));
			
			pos = evolve_back.transform.localPosition;
			pos.x = -85;
			evolve_back.transform.localPosition = pos;
			MakeButton(evolve_back, OnBack);

			MakeAbilityFrame(source.GetChild("frame"), current_gem);

			if (selected_upgrade.cost > 0)
				evolve.GetChild("txt_gold_icon").SetText(selected_upgrade.cost.ToString());
			else
				evolve.GetChild("txt_gold_icon").SetText(L.T("Free"));
			evolve.GetChild("txt_time").SetText(fmt.FmtInterval(selected_upgrade.time));

			GameObject ingredient = recipe.GetChild("ingredient");
			GameObject resource = recipe.GetChild("resource");
			GameObject find_btn = recipe.GetChild("find_btn");

			GameObject plus_icon = recipe.GetChild("plus_icon");

			source.AddComponentOnce<InventoryItemRef>().item = inv_item;
			source.AddComponentOnce<ItemInfoComponent>().onOpened = SetupIngredientItemInfo;
			resource.AddComponentOnce<InventoryItemRef>().item = InventoryItem.Make(GetResourceId(), 1);
			resource.AddComponentOnce<ItemInfoComponent>().onOpened = SetupIngredientItemInfo;
			find_btn.GetChild("txt_find").SetText(L.T("Find"));
			MakeButton(find_btn, OnFind);

			if (reference_recipe_width < 0)
			{
				reference_recipe_width = NGUIMath.CalculateRelativeWidgetBounds(recipe.transform).size.x;
				reference_resource_pos = resource.transform.localPosition;
			}

			bool use_second_ingredient = (evolving && current_gem.evolution[0].required_gem != 0);
			bool use_resource = (!evolving || (selected_upgrade.extra_resource_id != 0 && selected_upgrade.rating_cost != 0));

			if (use_second_ingredient)
			{
				bool selected = (selected_ingredient_index >= 0);
				InventoryItem item = (! selected ? InventoryItem.Make(current_gem.evolution[0].required_gem, 1) :
				                                   inv_view.inv.GetSlot(selected_ingredient_index));
				ProtoGem gem_item = item.proto as ProtoGem;

				ingredient.GetChild("txt_upgrade_level").SetActive(false);

				ingredient.GetChild("txt_copy").SetText(fmt.FmtClasse(gem_item.evolve_class));

				ingredient.AddComponentOnce<InventoryItemRef>().item = item;
				ingredient.AddComponentOnce<ItemInfoComponent>().onOpened = SetupIngredientItemInfo;

				MakeAbilityFrame(ingredient.GetChild("frame"), gem_item);
				SetAtlasIcon(ingredient.GetChild("icon"), item.GetGemAbility().icon);
				UI.SetAlpha(ingredient, (! selected ? 0.6f : 1f));
				
				resource.transform.localPosition = reference_resource_pos;
			}
			else
			{
				resource.transform.localPosition = ingredient.transform.localPosition;
			}

			ingredient.SetActive(use_second_ingredient);
			find_btn.SetActive(use_second_ingredient);
			resource.SetActive(use_resource);
			plus_icon.SetActive(use_second_ingredient ? true : use_resource);

			resource.collider.enabled = evolving;

			float current_recipe_width = NGUIMath.CalculateRelativeWidgetBounds(recipe.transform).size.x;
			float width_delta = 0.5f * (reference_recipe_width - current_recipe_width);
			recipe.transform.localPosition = VecSet.X(recipe.transform.localPosition, width_delta);

			RefreshInventory();
		}

		private void SetupIngredientItemInfo(ItemInfoUI ui)
		{
			ui.item_owned = false;
		}

		void MakeShadows(GameObject root)
		{
			for (int i = 0; i < SPECIAL_DESC_LINES; i++)
			{
				GameObject so = Extensions.GetChild(root, "txt_bonus" + (i + 1));
				GameObject go = CloneTpl(so);
				
				var fl = go.GetComponent<UILabel>();
				
				fl.color = Color.black;
				fl.depth--;
				go.transform.localPosition = go.transform.localPosition + new Vector3(1, -1, 0);

				go.name = so.name + "_shadow";
				go.SetActive(false);
				
				go.transform.parent = so.transform;
			}
		}

		private string ShadowString(string regular_string)
		{
			string r = regular_string.Replace(COLOR_OVERRIDE_END_TAG, HIDDEN_TEXT_COLOR);
			r = r.Replace(BONUS_TEXT_COLOR, HIDDEN_TEXT_COLOR);
			r = r.Replace(BONUS_TEXT_DIFF_COLOR, "-");
			r = r.Replace(HIDDEN_TEXT_COLOR + HIDDEN_TEXT_COLOR, HIDDEN_TEXT_COLOR);

			return r;
		}

		private bool FormatSpecialDescLine(GameObject root, ProtoAbility src_pa, ProtoAbility dst_pa, int i, ref bool shadows_created)
		{
			var to = Extensions.GetChild(root, "txt_bonus" + (i + 1));
			
			if (shadows_created)
			{
				GameObject shadow = Extensions.GetChild(to, "txt_bonus" + (i + 1) + "_shadow");
				shadow.SetActive(false);
			}
			
			if (dst_pa.special_desc.Count > i)
			{
				to.SetActive(true);
				
				UILabel fl = to.GetComponent<UILabel>();
				if (this.bonus_text_ref_color.a == 0)
					this.bonus_text_ref_color = fl.color;				

				string text = dst_pa.SpecialDescComparedTo(src_pa, i, BONUS_TEXT_DIFF_COLOR);

				if (text.Equals(dst_pa.special_desc[i].text))
				{
					fl.color = this.bonus_text_ref_color;
					fl.text = text;
				}
				else
				{
					fl.color = Color.white;

					if (text.EndsWith(COLOR_OVERRIDE_END_TAG))
					{
						text = text.Substring(0, text.Length - COLOR_OVERRIDE_END_TAG.Length);
					}

					text = BONUS_TEXT_COLOR + text.Replace(COLOR_OVERRIDE_END_TAG, COLOR_OVERRIDE_END_TAG + BONUS_TEXT_COLOR);
					fl.text = text;
					
					if (! shadows_created)
					    MakeShadows(root);

					shadows_created = true;

					GameObject shadow = Extensions.GetChild(to, "txt_bonus" + (i + 1) + "_shadow");
					shadow.SetActive(true);
					shadow.SetText(this.ShadowString(text));
				}
			}
			else
			{
				to.SetActive(false);
				return false;
			}

			return true;
		}
		
		public void FillUpgradeResult(UIWindowBase ui,
		                              GameObject result_panel,
		                              InventoryItem source_item,
		                              InventoryItem product_item,
		                              out int bonus_strings_count)
		{
			ProtoGem src_gem = source_item.proto as ProtoGem;
			ProtoGem dst_gem = product_item.proto as ProtoGem;
			ProtoAbility src_pa = source_item.GetGemAbility();
			ProtoAbility dst_pa = product_item.GetGemAbility();

			string src_class = fmt.FmtClasse(src_gem.evolve_class);
			string dst_class = fmt.FmtClasse(dst_gem.evolve_class);
			
			GameObject level = result_panel.GetChild("txt_item_rating");
			GameObject _star = result_panel.GetChild("rating_star_bgr");
			level.SetActive(product_item.level > 0);
			_star.SetActive(product_item.level > 0);
			level.SetText("" + product_item.level);

			result_panel.GetChild("txt_level").SetText(L.T("Evolution"));
			result_panel.GetChild("txt_rating").SetActive(false);

			result_panel.GetChild("txt_upgrade").SetText(L.T("Grade"));
			
			bool level_up = (dst_gem.evolve_class > src_gem.evolve_class);
			
			result_panel.GetChild("txt_level_old").SetText(src_class);
			result_panel.GetChild("levels_arrow").SetActive(level_up);
			result_panel.GetChild("new_class_bgr").SetActive(level_up);
			GameObject txt_level_new = result_panel.GetChild("txt_level_new");
			GameObject txt_level_value = result_panel.GetChild("txt_level_value");
			txt_level_new.SetActive(level_up);
			txt_level_value.SetText(dst_class);
			
			if (level_up)
				txt_level_new.SetText(dst_class);

			result_panel.GetChild("rating_icon").SetActive(false);
			result_panel.GetChild("txt_rating_old").SetActive(false);
			result_panel.GetChild("rating_arrow").SetActive(false);
			result_panel.GetChild("txt_rating_new").SetActive(false);

			UISprite attack_icon = result_panel.GetChild("attack_icon").GetComponent<UISprite>();
			GameObject txt_attack = result_panel.GetChild("txt_attack");
			GameObject txt_attack_old = result_panel.GetChild("txt_attack_old");
			GameObject txt_attack_new = result_panel.GetChild("txt_attack_new");
			GameObject attack_arrow = result_panel.GetChild("attack_arrow");
			bool show_wave = (dst_pa.base_value > 0);

			txt_attack.SetActive(show_wave);
			txt_attack_old.SetActive(show_wave);
			txt_attack_new.SetActive(show_wave);
			attack_arrow.SetActive(show_wave);
			attack_icon.gameObject.SetActive(show_wave);
			if (show_wave)
			{
				txt_attack.SetText(UIExtensions.Describe(dst_pa.base_value_type));
				txt_attack_old.SetText("" + src_pa.base_value);
				txt_attack_new.SetText("" + dst_pa.base_value);
				
				switch(dst_pa.base_value_type)
				{
				case EnumAbilityBaseValue.ARMOR:
					attack_icon.spriteName = "defence_icon";
					attack_icon.width = 17;
					break;
					
				case EnumAbilityBaseValue.HEALTH:
					attack_icon.spriteName = "health";
					attack_icon.width = 21;
					break;
					
				case EnumAbilityBaseValue.EVASION:
					attack_icon.spriteName = "dodge";
					attack_icon.width = 21;
					break;
					
				default:
					attack_icon.spriteName = "attack_icon";
					attack_icon.width = 22;
					break;
				}
			}


			UISprite border = result_panel.GetChild("border_blue").GetComponent<UISprite>();
			border.spriteName = AbilityBorderName(product_item.proto.quality) + "_big";

			bonus_strings_count = 0;

			for (int i = 0; i < SPECIAL_DESC_LINES; i++)
			{
				if (this.FormatSpecialDescLine(result_panel, src_pa, dst_pa, i, ref complete_bonus_shadows_created))
				{
					++bonus_strings_count;
				}
			}

			GameObject item_icon = result_panel.GetChild("item_icon");
			ui.SetAtlasIcon(item_icon, dst_pa.icon);
		}
		
		public static void FillUpgradeStars(GameObject result_panel, InventoryItem product_item)
		{
			int max = product_item.proto.GetLevelsCount() - 1;

			for (int i = 1; i <= 5; ++i)
			{
				GameObject star = result_panel.GetChild("grade" + i);

				if (max < i)
				{
					star.SetActive(false);
				}
				else
				{
					star.SetActive(true);
					star.GetComponent<UISprite>().spriteName = ((int) product_item.level < i) ? "upgrade_star_empty" : "upgrade_star";
				}
			}
		}

		bool IsEvolve()
		{
			return (selected_upgrade != null) ? (selected_upgrade.product.level == 0) : false;
		}
		
		uint GetResourceId()
		{
			if (! IsEvolve())
				return 5847011u;

			if (selected_upgrade.extra_resource_id > 0)
			   return selected_upgrade.extra_resource_id;

			ProtoGem selected_recipe = G.conf.Get<ProtoGem>(selected_upgrade.source.proto_id);
			return selected_recipe.evolution[0].required_resource.proto_id;
		}

		void SpendResourcesAndStartUpgrade()
		{
			bool is_evolve = IsEvolve();
			uint resource_id = GetResourceId();

			NStats.EventBegin(!is_evolve ? "ability_upgrade/start" : "evolve/start");

			if (! Economics.Spend(EnumEventContext.START_ABIL_UPG, EnumStock.GOLD, selected_upgrade.cost, true))
				return;
			
			if (!Economics.Spend(EnumEventContext.START_ABIL_UPG, resource_id, selected_upgrade.rating_cost, true))
				Economics.Spend(EnumEventContext.START_ABIL_UPG, resource_id, inv_view.inv.GetTotalAmount(resource_id), true);
				
			CraftJob j = craft_prod.NewJob(selected_upgrade);
			NStats.EventCommit();

			if (selected_from_equipped)
			{
				ProtoItem tmp_i = G.conf.Get<ProtoItem>(selected_upgrade.source.proto_id);
				abs.RemoveUnsafe(selected_index, Abilities.GuessCategory(tmp_i));
			}
			else
			{
				InventoryItem consumed_item = InventoryItem.Load(selected_upgrade.source, true);
				inv_view.inv.ConsumeItem(selected_index, consumed_item);
			}

			if (is_evolve && selected_ingredient_index >= 0)
			{
				InventoryItem item = inv_view.inv.GetSlot(selected_ingredient_index);
				inv_view.inv.ConsumeItem(selected_ingredient_index, item);
			}
			
			OnBack();
		}

		Dungeon FindDungeon()
		{
			List<Dungeon> ds = new List<Dungeon>();
			GameCompletionInfo cmpl = WorldNavigator.CalculateCompletion();
			Dungeon d1 = null;
			
			for (int idx = 0; idx < G.self.dungeons.Count; ++idx)
			{
				Dungeon d = G.self.dungeons[idx] as Dungeon;
				if (d1 == null && d != null)
					d1 = d;

				if (d == null || d.proto.hidden > 0 || d.proto.never_show > 0 || !cmpl.CanEnter(d))
					continue;

				LocationComplexityAnalizer analizer = new LocationComplexityAnalizer();
				analizer.GetDifficulty(d.GetCurrentDifficultyLevel());
				
				if (analizer.avg_difficulty.type == EnumLevelRelativeDifficulty.NORMAL || analizer.avg_difficulty.type == EnumLevelRelativeDifficulty.EASY)
				{
					ds.Add(d);
				}
			}
			
			if (ds.Count == 0)
				return d1;
			else
				return ds[UnityEngine.Random.Range(0, ds.Count)];
		}

		void OnFind(GameObject btn)
		{
			Dungeon d = FindDungeon();

			UI.Open<MapUI>(ui => ui.focus_on_dungeon = d);
		}

		void OnRegularUpgrade()
		{
			if (!Economics.CheckSpend(EnumStock.GOLD, selected_upgrade.cost)) 
			{
				GoldBuyUI.SetStatsContext("ability_upgrade/buy_gold");
				return;
			}

			uint resource_id = GetResourceId();
			if (!Economics.CheckSpend(resource_id, selected_upgrade.rating_cost, false, SpendResourcesAndStartUpgrade))
				return;

			SpendResourcesAndStartUpgrade();
		}

		bool EvolverLootExists(uint evolver_id)
		{
			for (int i = 0; i < G.self.loots.Count; ++i)
			{
				Loot j = G.self.loots[i];
				if (j.item.proto_id == evolver_id)
					return true;
			}

			return false;
		}

		void OnEvolve()
		{
			ProtoGem current_gem = G.conf.Get<ProtoGem>(selected_upgrade.source.proto_id);

			if (current_gem.evolution[0].required_gem > 0 && selected_ingredient_index < 0)
			{
				ProtoGem requred_ingredient = G.conf.Get<ProtoGem>(current_gem.evolution[0].required_gem);
				UI.ShowError(
					L.T("Can't evolve"),
				    string.Format(L.T("An extra gem is required to perform evolution: {0}, class {1}.\nFind it first."), requred_ingredient.name, fmt.FmtClasse(requred_ingredient.evolve_class)),
					OnFind, L.T("Find"));
				return;
			}
			
			uint resource_id = GetResourceId();
			if (!Economics.CheckSpend(resource_id, selected_upgrade.rating_cost, true))
			{
				if (EvolverLootExists(resource_id))
				{
					var script = G.conf.Get<ConfStandaloneScript>("@script/show_evolver_loot").nodes;
					G.self.ai.AddUnique(script, (int)resource_id);
				}
				else
				{
					Economics.CheckSpend(resource_id, selected_upgrade.rating_cost, false);
				}
				return;
			}

			if (!Economics.CheckSpend(EnumStock.GOLD, selected_upgrade.cost))
			{
				GoldBuyUI.SetStatsContext("evolve/buy_gold");
                return;
            }
				
            SpendResourcesAndStartUpgrade();
		}

		void OnUpgrade(GameObject btn)
		{
			if(IsEvolve())
				OnEvolve();
			else
				OnRegularUpgrade();
		}
		
		void OnBack(GameObject btn = null)
		{
			evolve.SetActive(false);
			find_next.SetActive(false);
			maxed.SetActive(false);

			types.SetActive(true);
			
			ResetSelected();
			RefreshInventory();
		}

		void RefreshRecipes()
		{
			recipes_protos = CraftRecipes.GetAll(EnumItemList.ABILITY_UPGRADE, inv_view.player);
		}
		
		public override void OnRelease()
		{
			craft_prod.OnChange -= RefreshJobs;
			craft_prod.OnChange -= RefreshRecipes;
			abs.OnChange -= RefreshAbilities;
			inv_view.inv.OnChange -= RefreshInventory;
			
			base.OnRelease();
		}
	}
}
