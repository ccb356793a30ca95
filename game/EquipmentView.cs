/*
 * Drives an equipment screen: a character model, labels for level, armor, damage, rating and
 * health, equipment slot widgets and, when a bag path is given, an inventory grid. In the hero's
 * own mode, the shown Character is a pooled copy of the hero, and the copy's changes are written
 * back to the hero. In friend mode, the shown Character is built from FriendInfo and is also the
 * source. Event handlers only raise flags (sync_back, refresh_inventory, refresh_equipment,
 * reset_cooldowns), and Update acts on them once per frame in a fixed order. The owner must call
 * Update and LateUpdate each frame and Destruct once when it closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


namespace game
{

	/// <summary>
	/// InvView is created with its parameterless constructor and bound to the shown copy's
	/// inventory; it is never given the hero's inventory.
	/// </summary>
	public class EquipmentView<InvView> where InvView : InventoryViewStub, new()
	{
		GameObject upgrade_btn;
		GameObject txt_level;
		GameObject txt_damage;
		GameObject txt_armor;
		UILabel name_label;
		UILabel rating_label;
		UILabel health_label;
		UISprite health_bar;
		/// <summary>
		/// The last HP and max HP drawn by UpdateHealthBar, kept so the label and bar are rewritten
		/// only when either value changes.
		/// </summary>
		uint hp;
		uint hp_max;
		public GameObject equipment_drag_surf { get; private set; }
		GameObject player_cam;
		string prefix;
		string prefix_inv;
		UIWindowBase root;

		public InvView inv_view;
		public List<GameObject> eslots;
		public UIEventListener.VoidDelegate InventoryOnClick;
		public UIEventListener.VoidDelegate InventoryOnDoubleClick;
		public UIEventListener.VoidDelegate EquipmentOnDoubleClick;
		public InventoryViewStub.OnFillItem on_fill;
		public EmbededBoosterPanel ebp;
		private GameObject main_drag_surf;

		public Character player { get; private set; }
		public bool with_new_version_content { get; private set; }
		public bool slot_clicked_once;

		/// <summary>
		/// Flag in the player's memory that records the booster list has already been revealed
		/// once.
		/// </summary>
		static VarName var_SHOW_BOOSTERS_LIST = new VarName("SHOW_BOOSTERS_LIST");
		static VarName var_IS_DUMMY = new VarName("IS_DUMMY");
		/// <summary>
		/// Nominal monster level used for every stat-screen figure; RefreshAttackLevel recomputes
		/// it before each use.
		/// </summary>
		private uint attack_level;
		public bool craft_mode;
		/// <summary>
		/// The character the view reads stats from and writes edits back to: the hero, or the shown
		/// friend copy itself.
		/// </summary>
		Character eq_source;
		EquipmentCharacterDummy dummy;
		FriendInfo finfo;
		GameObject info_btn;
		ConfStatsColorRules conf;
		/// <summary>
		/// The one stat popup open at a time, or null; ShowPopup and CloseCurrentInfoPopup keep at
		/// most one active.
		/// </summary>
		GameObject current_info_popup;
		/// <summary>
		/// Deferred-work flags set by event handlers and cleared by Update, so several events in
		/// one frame cause a single redraw or write-back.
		/// </summary>
		private bool refresh_equipment = false;
		private bool refresh_inventory = false;
		private bool sync_back = false;
		private bool reset_cooldowns = false;
		private bool pending_indicators_update = false;

		/// <summary>
		/// root is the window; prefix is the path of the equipment widgets and prefix_inv that of
		/// the bag (null: no bag). With finfo the view shows that friend; otherwise it edits a copy
		/// of the hero (player) that is written back to the hero (eq_source) on every change. The
		/// hero's own inventory screen (equipment and bag under one path) also gets the stats info
		/// button and the booster list.
		/// </summary>
		public EquipmentView(UIWindowBase root, string prefix, string prefix_inv, FriendInfo finfo = null)
		{
			this.root = root;
			this.prefix = prefix;
			this.prefix_inv = prefix_inv;
			this.finfo = finfo;
			eslots = new List<GameObject>();
			EquipmentOnDoubleClick = DefaultDoubleClickAction;
			conf = G.conf.Get<ConfStatsColorRules>("@config/stats_color_rules");

			// Friend mode: the copy is its own source, so edits never reach the hero and no
			// write-back handlers are attached.
			if(finfo != null)
			{
				player = FriendHelper.Create(finfo, Character.conf.strid, EnumParty.FRIEND, true);
				player.Wakeup();
				eq_source = player;
				with_new_version_content = finfo.newer_version;
			}
			else
			{
				eq_source = G.self.player;
				ProtoUnit prc = Character.conf;
				// The hero's copy comes from the entity pool and is initialised with the hero's
				// level and max health before SyncPlayer copies the items.
				player = Entity.Reuse<Character>(prc.prefab);
				player.Init(prc);
				player.xp.Init((uint)eq_source.xp.level, 0);
				player.combat.Init((uint)eq_source.xp.level, eq_source.proto.max_health, player.CalcCombatRadius());
				player.combat.SetXpLevel((uint)eq_source.xp.level);
				SyncPlayer(eq_source);
				// Drinking a booster on the copy drinks it on the hero, and any inventory or
				// equipment change on the copy schedules or performs a write-back.
				player.boosters.OnDrink += eq_source.boosters.Drink;
				player.inventory.OnChange += SyncBack;
				player.equipment.OnChange += SyncBack;
			}

			// Added after the write-back handlers, so on a hero's inventory change the hero is
			// updated before this view redraws.
			player.inventory.OnChange += OnInventoryChange;
			player.equipment.OnChange += OnEquipmentChange;
			// The armor and damage labels follow the source's combat modifiers;
			// UpdateCombatIndicators takes an optional CombatUnit so it fits this delegate.
			eq_source.combat.on_modifiers_changed += UpdateCombatIndicators;
			eq_source.boosters.OnChange += OnBoostersChange;

			dummy = EquipmentCharacterDummy.Make(player, GetChild(prefix + "/player_spot").transform, GetChild(prefix + "/bgr").GetComponent<UIWidget>());

			name_label = GetChild(prefix + "/txt_name").GetComponent<UILabel>();
			root.MakeButton(name_label.gameObject, OnClickName);
			rating_label = GetChild(prefix + "/txt_rating").GetComponent<UILabel>();
			health_label = GetChild(prefix + "/txt_health").GetComponent<UILabel>();
			txt_level = GetChild(prefix + "/txt_level");
			txt_level.SetText(L.T("Lv. {0}", eq_source.xp.level));
			txt_damage = GetChild(prefix + "/txt_damage");
			txt_armor = GetChild(prefix + "/txt_armor");
			equipment_drag_surf = GetChild(prefix + "/equipment_drag_surf");
			equipment_drag_surf.SetActive(false);
			MainUI main = UI.Find<MainUI>();
			if(main != null)
				main_drag_surf = main.drag_surf;

			inv_view = new InvView();
			inv_view.inv = player.inventory;
			inv_view.player = player;
			// The bag, its drag surface and the upgrade button exist only when a bag path is
			// given; without one, double-click unequip and slot dragging stay off.
			if(prefix_inv != null)
			{
				inv_view.inv_item_tpl_name = prefix_inv + "/inventory_item";
				inv_view.inv_drag_surf = prefix_inv + "/inventory_drag_surf";
				inv_view.other_drag_surf = prefix + "/equipment_drag_surf";
				inv_view.upgrade_btn_name = prefix_inv + "/upgrade_btn";
				upgrade_btn = root.MakeButton(inv_view.upgrade_btn_name, ShowUpgrade);
				GetChild(inv_view.inv_drag_surf).SetActive(false);
			}

			if(finfo == null && prefix == prefix_inv)
			{
				info_btn = root.MakeButton(prefix + "/info_btn", OnInfo);
				GetChild("back/window_bgr_stats").SetActive(false);
				GetChild("front/stats").SetActive(false);
				// The stat popups open from their info buttons.
				GetChild("front/level_info").SetActive(false);
				GetChild("front/attack_info").SetActive(false);
				GetChild("front/damage_info").SetActive(false);
				ebp = new EmbededBoosterPanel(root.GetChild("booster_list"), eq_source, true, true);
			}

			// Draws the armor and damage labels at once, before any equipment or modifier event
			// has arrived.
			UpdateCombatIndicators();
		}

		GameObject GetChild(string name)
		{
			return root.GetChild(name);
		}

		/// <summary>
		/// Toggles between the stat page and the bag: the stat page's state decides the icon, the
		/// bag, its background and the close button. Leaving the stat page closes any open popup;
		/// entering it refills the figures and popups.
		/// </summary>
		void OnInfo(GameObject btn)
		{
			var br = GetChild("back/window_bgr_stats");
			var fr = GetChild("front/stats");

			br.SetActive(!br.activeSelf);
			fr.SetActive(br.activeSelf);

			var info_btn = GetChild(prefix + "/info_btn");
			var info_btn_icon = info_btn.GetComponent<UISprite>();
			info_btn_icon.spriteName = br.activeSelf ? "info_on_btn" : "info_off_btn";

			inv_view.SetActive(!br.activeSelf);
			GetChild("back/window_bgr_inventory").SetActive(!br.activeSelf);
			GetChild("front/window/close_btn").SetActive(!br.activeSelf);

			if(!br.activeSelf)
				CloseCurrentInfoPopup();
			else
			{
				FillInfo();
				FillInfoPopups();
			}
		}

		/// <summary>
		/// Colors the value label by where color_value falls in the rule's thresholds. For example,
		/// with bad 10, middling 20 and normal 30, a value of 25 takes the param label's color, 8
		/// is red and 31 is green.
		/// </summary>
		private void SetColorForProperties(GameObject properties, ConfStatsColorRule color_rule, float color_value)
		{
			UILabel value_label = Extensions.GetChild(properties, "txt_value").GetComponent<UILabel>();
			if(color_value <= color_rule.bad)
				value_label.color = Color.red;
			else if(color_value <= color_rule.middling)
				value_label.color = Color.yellow;
			else if(color_value <= color_rule.normal)
				value_label.color = Extensions.GetChild(properties, "txt_param").GetComponent<UILabel>().color;
			else
				value_label.color = Color.green;
		}

		/// <summary>
		/// Picks the range list for the current weapon. A group with no types matches any weapon
		/// and ends the search. Otherwise a group matches when one of its types equals the equipped
		/// weapon's category. If no group matches, the ranges of the last group visited are
		/// returned; an empty list of groups gives null.
		/// </summary>
		private List<ConfStatsColorRule> GetRule(List<ConfStatsColorRuleGroup> color_rules)
		{
			List<ConfStatsColorRule> rule = null;
			for(int j = 0; j < color_rules.Count; ++j)
			{
				ConfStatsColorRuleGroup rule_group = color_rules[j];
				if(rule_group.types.Count == 0)
					return rule_group.ranges;
				
				for(int i = 0; i < rule_group.types.Count; ++i)
				{
					rule = rule_group.ranges;
					EnumEquipmentCategory category = player.equipment.GetWeaponCategory();
					if(rule_group.types[i] == category)
						return rule;
				}
			}
			return rule;
		}

		private void FillInfoRow(GameObject info, string path_to_block, string param, string value, 
			List<ConfStatsColorRuleGroup> color_rules = null, float color_value = 0)
		{
			GameObject properties = Extensions.GetChild(info, path_to_block);
			properties.GetChild("txt_param").SetText(param);
			properties.GetChild("txt_value").SetText(value.ToString());

			if(color_rules != null && color_rules.Count > 0)
			{
				List<ConfStatsColorRule> color_rule = GetRule(color_rules);
				// Scans from the end and takes the first entry whose level attack_level reaches,
				// falling back to the first entry. For example, with levels 1, 10 and 20 and
				// attack_level 15, the entry with level 10 is used.
				for(int i = color_rule.Count; i-- > 0; )
				{
					ConfStatsColorRule rule = color_rule[i];
					if(attack_level >= rule.level || i == 0)
					{
						SetColorForProperties(properties, rule, color_value);
						break;
					}
				}
			}
		}

		private void FillInfoRow(GameObject info, string path_to_block, string param, float value, 
			List<ConfStatsColorRuleGroup> color_rule = null, float color_value = 0)
		{
			FillInfoRow(info, path_to_block, param, value.ToString(), color_rule, color_value);
		}

		private string GetRankText()
		{
			uint position_in_top = 0;
			// A league of zero or less, or no top position, shows N/A instead of a number.
			position_in_top = (uint)PvpArena.position_in_top;
			if(player.league <= 0 || position_in_top <= 0)
				return L.T("N/A");
			else
				return position_in_top.ToString();
		}

		private float GetDodgeChance()
		{
			return Mathf.Round(eq_source.combat.CalcEvasionPercent(attack_level, eq_source.combat.relative_power));
		}

		private float GetDamageReduction()
		{
			// Converts the fraction to a rounded percent, e.g. 0.234 becomes 23.
			return Mathf.Round(eq_source.combat.GetDamageReduction(attack_level) * 100);
		}

		private float GetEffectReduction()
		{
			uint power_nL = PlayerPowerCalculator.GetBaseEffectAttackForNominalLevel((int)attack_level);
			// Can be negative. FillInfoPopups then states the absolute value as an increase, e.g.
			// -0.15 becomes -15, shown as "increased by 15%".
			return Mathf.Round(eq_source.combat.CalcEffectReduction(power_nL) * 100);
		}

		private void RefreshAttackLevel()
		{
			uint max_map_level_id = (uint)PlayerPowerCalculator.GetSavedMaxDungeonDifficulty();
			// Raises any saved difficulty below 2 to 2 before it is mapped to a nominal level;
			// higher values pass through unchanged.
			max_map_level_id = (uint)Mathf.Clamp((float)max_map_level_id, 2f, (float)max_map_level_id);
			attack_level = LocationComplexityAnalizer.GetLocationNominalLevel(max_map_level_id);
		}

		private void FillInfo()
		{
			// backup
			var on_modifiers_changed = eq_source.combat.on_modifiers_changed;
			eq_source.combat.on_modifiers_changed = null;
			eq_source.combat.Refresh();

			var pc = PlayerPowerCalculator.Open(eq_source);
			// The item and skill levels are read between BeginCalc and EndCalc; the reduction
			// figures are computed afterwards from attack_level, which RefreshAttackLevel sets
			// here.
			pc.BeginCalc();
			RefreshAttackLevel();
			float item_level = pc.GetNominalLevel();
			float skill_level = Mathf.Round(pc.GetAbilitiesNominalEffectiveLevel());
			pc.EndCalc();
			float effect_reduction = GetEffectReduction();
			float dodge_chance = GetDodgeChance();
			float damage_reduction = GetDamageReduction();

			var info = GetChild("front/stats");
			var league = Extensions.GetChild(info, "league").GetComponent<UISprite>();
			league.spriteName = ArenaUIUtils.LeaguePrefix(eq_source.league) + "_league_image";

			var league_icon = Extensions.GetChild(info, "league_icon").GetComponent<UISprite>();
			league_icon.spriteName = ArenaUIUtils.LeaguePrefix(eq_source.best_league) + "_league_image";

			Extensions.GetChild(info, "txt_rank").SetText(L.T("Rank"));
			Extensions.GetChild(info, "txt_rank_value").SetText(GetRankText());

			Extensions.GetChild(info, "txt_trophy").SetText(L.T("Trophies"));
			Extensions.GetChild(info, "txt_trophy_value").SetText(eq_source.pvp_rating.ToString());

			Extensions.GetChild(info, "txt_best").SetText(L.T("All time best"));
			Extensions.GetChild(info, "txt_best_trophy").SetText(eq_source.best_pvp_rating.ToString());

			string properties = "scroll_view/grid/level_properties/";
			FillInfoRow(info, properties + "xp_level", L.T("XP Level"), (uint)eq_source.xp.level);
			FillInfoRow(info, properties + "item_level", L.T("Item Level"), item_level);
			FillInfoRow(info, properties + "ability_level", L.T("Skill Level"), skill_level);

			// Fill attack information
			properties = "scroll_view/grid/attack_properties/";
			Extensions.GetChild(info, properties + "txt_stats").SetText(L.T("Offense"));
			FillInfoRow(info, properties + "attack_speed", L.T("Attack Speed"), (float)Math.Round(eq_source.combat.GetAPS(), 2));
			FillInfoRow(info, properties + "dps", L.T("DPS"), Mathf.Round(eq_source.combat.GetDPS()));
			FillInfoRow(info, properties + "crit_chance", L.T("Critical Chance"), Math.Round(eq_source.combat.crit_chance.Get(false) * 100, 1)+"%");
			FillInfoRow(info, properties + "crit_damage", L.T("Critical Damage"), Mathf.Round(eq_source.combat.crit_tweak.Get(false) * 100) + "%");

			// Fill defend information
			properties = "scroll_view/grid/damage_properties/";
			Extensions.GetChild(info, properties + "txt_stats").SetText(L.T("Defense"));
			// Armor and its reduction share one color, chosen by the reduction percent; evasion
			// and resistance are colored by their derived percents in the same way.
			FillInfoRow(info, properties + "armor", L.T("Armor"), (uint)eq_source.combat.armor, conf.damage_reduction, damage_reduction);
			FillInfoRow(info, properties + "damage_reduction", L.T("Damage Reduction"), damage_reduction+"%", conf.damage_reduction, damage_reduction);
			FillInfoRow(info, properties + "evasion", L.T("Evasion"), Mathf.Round(eq_source.combat.GetEvasion()), conf.dodge_chance, dodge_chance);
			FillInfoRow(info, properties + "dodge_chance", L.T("Dodge Chance"), dodge_chance+"%", conf.dodge_chance, dodge_chance);
			FillInfoRow(info, properties + "resistance", L.T("Resistance"), Mathf.Round(eq_source.combat.status_effect_resistance), conf.effect_reduction, effect_reduction);
			FillInfoRow(info, properties + "effect_reduction", L.T("Effect Reduction"), effect_reduction + "%", conf.effect_reduction, effect_reduction);

			// restore
			eq_source.combat.on_modifiers_changed = on_modifiers_changed;
		}

		/// <summary>
		/// Writes a title and a description into the named block of a popup.
		/// </summary>
		private void FillInfoPopupsBlock(GameObject popup, string path_to_block, string title, string description)
		{
			GameObject block = Extensions.GetChild(popup, path_to_block);

			Extensions.GetChild(block, "txt_param").SetText(title);
			Extensions.GetChild(block, "txt_description").SetText(description);
		}

		private void CloseCurrentInfoPopup(GameObject btn = null)
		{
			if(current_info_popup != null)
			{
				current_info_popup.SetActive(false);
				current_info_popup = null;
			}
		}

		private void OpenInfoPopup(GameObject info_popup)
		{
			current_info_popup = info_popup;
			current_info_popup.SetActive(true);
		}

		/// <summary>
		/// Clicking the button of the popup already open closes it; any other popup replaces the
		/// open one.
		/// </summary>
		void ShowPopup(string path)
		{
			var panel = GetChild(path);
			if(current_info_popup != panel)
			{
				CloseCurrentInfoPopup();
				OpenInfoPopup(panel);
			}
			else
				CloseCurrentInfoPopup();
		}

		void OnShowLevelPopup(GameObject btn)
		{
			ShowPopup("front/level_info");
		}

		void OnShowAttackPopup(GameObject btn)
		{
			ShowPopup("front/attack_info");
		}

		void OnShowDamagePopup(GameObject btn)
		{
			ShowPopup("front/damage_info");
		}

		private void FillInfoPopups()
		{
			// attack_level is refreshed here as well, because the popup texts quote it directly.
			RefreshAttackLevel();
			var info = GetChild("front/stats/scroll_view/grid");
			// Add Events on popup buttons
			root.MakeButton(Extensions.GetChild(info, "level_properties/info_btn"), OnShowLevelPopup);
			root.MakeButton(Extensions.GetChild(info, "attack_properties/info_btn"), OnShowAttackPopup);
			root.MakeButton(Extensions.GetChild(info, "damage_properties/info_btn"), OnShowDamagePopup);

			// Level info
			var popup = GetChild("front/level_info");
			Extensions.GetChild(popup, "txt_info").SetText(L.T("Overview"));
			FillInfoPopupsBlock(popup, "xp_level", L.T("XP Level"), L.T("Shows how many monsters you've killed. Affects Max HP."));
			FillInfoPopupsBlock(popup, "item_level", L.T("Item Level"), L.T("Average level of your currently equipped items."));
			FillInfoPopupsBlock(popup, "skill_level", L.T("Skill Level"), L.T("Average strength of your currently equipped Abilities."));
			root.MakeButton(Extensions.GetChild(popup, "close_btn"), CloseCurrentInfoPopup);

			// Attack info
			popup = GetChild("front/attack_info");
			Extensions.GetChild(popup, "txt_info").SetText(L.T("Offense"));
			FillInfoPopupsBlock(popup, "attack_speed", L.T("Attack Speed"), 
				L.T("How fast you attack with your weapon. You do {0} normal attacks in one second.", Math.Round(eq_source.combat.GetAPS(), 2))
			);
			FillInfoPopupsBlock(popup, "dps", L.T("DPS"),
				L.T("How much damage you do with normal attacks in one second. You do {0} Damage Per Second.", Mathf.Round(eq_source.combat.GetDPS()))
			);
			// The crit chance is inverted into "one in N attacks", e.g. 0.25 gives 4.
			FillInfoPopupsBlock(popup, "crit_chance", L.T("Critical Chance"), 
				L.T("How often can you score a critical hit. About 1 in every {0} attacks will be a critical hit.", Mathf.Round(1f / eq_source.combat.crit_chance.Get(false)))
			);
			FillInfoPopupsBlock(popup, "crit_damage", L.T("Critical Damage"), 
				L.T("How much damage do your critical hits do. Your critical attacks deal {0} damage.", Mathf.Round(eq_source.combat.crit_tweak.Get(false) * 100) + "%")
			);
			root.MakeButton(Extensions.GetChild(popup, "close_btn"), CloseCurrentInfoPopup);
			CheckScreenBounds(popup.transform);

			// Damage info
			popup = GetChild("front/damage_info");
			Extensions.GetChild(popup, "txt_info").SetText(L.T("Defense"));
			FillInfoPopupsBlock(popup, "evasion", L.T("Evasion"),
				L.T("Affects Dodge Chance. Some rings and amulets have a bonus to this stat.")
			);
			FillInfoPopupsBlock(popup, "dodge_chance", L.T("Dodge Chance"), 
				L.T("Odds of dodging an attack of a Lv. {0} monster is {1}%.", attack_level, GetDodgeChance())
			);
			FillInfoPopupsBlock(popup, "armor", L.T("Armor"),
				L.T("Total amount of equipped Armor. Affects Damage Reduction.")
			);
			FillInfoPopupsBlock(popup, "damage_reduction", L.T("Damage Reduction"), 
				L.T("Damage inflicted by a Lv. {0} monster will be reduced by {1}%", attack_level, GetDamageReduction())
			);
			FillInfoPopupsBlock(popup, "resistance", L.T("Resistance"),
				L.T("Affects Effect Reduction. Rings and amulets increase this stat.")
			);
			if(GetEffectReduction() >= 0)
				FillInfoPopupsBlock(popup, "effect_reduction", L.T("Effect Reduction"), 
					L.T("Duration of negative effects (like Stun) inflicted by a Lv. {0} monster will be reduced by {1}%.", attack_level, GetEffectReduction())
				);
			else
				FillInfoPopupsBlock(popup, "effect_reduction", L.T("Effect Reduction"), 
					L.T("Duration of negative effects (like Stun) inflicted by a Lv. {0} monster will be increased by {1}%.", attack_level, -GetEffectReduction())
				);
			root.MakeButton(Extensions.GetChild(popup, "close_btn"), CloseCurrentInfoPopup);
			CheckScreenBounds(popup.transform);
		}

		/// <summary>
		/// Moves the widget back inside the screen half-extents. Its bounds are taken relative to
		/// itself, shrunk by 0.5 at the top and bottom, then shifted by its local position. For
		/// example, with xmax 400, local x 350 and bounds.max.x 100, the right edge is at 450, so x
		/// becomes 400 - 100 = 300. Each axis is corrected on one side only, with the low edge
		/// checked first.
		/// </summary>
		protected void CheckScreenBounds(Transform transform)
		{
			Vector3 relative_position = transform.localPosition;
			
			Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(transform);
			Vector3 transform_min = bounds.min;
			Vector3 transform_max = bounds.max;
			transform_min.y += 0.5f;
			transform_max.y -= 0.5f;
			bounds.min = transform_min;
			bounds.max = transform_max;
			transform_min = transform.localPosition + transform_min;
			transform_max = transform.localPosition + transform_max;
			
			float xmax = UI.MakeRestrictionCoord(0.5f * Screen.width, 0);
			float ymax = UI.MakeRestrictionCoord(0.5f * Screen.height, 0);
			
			if(transform_min.x < -xmax)
				relative_position.x = -xmax - bounds.min.x;
			else if(transform_max.x > xmax)
				relative_position.x = xmax - bounds.max.x;

			if(transform_min.y < -ymax)
				relative_position.y = -ymax - bounds.min.y;
			else if(transform_max.y > ymax)
				relative_position.y = ymax - bounds.max.y;

			transform.localPosition = relative_position;
		}

		/// <summary>
		/// Refills the copy from source; equipment is cherry-picked while the other parts are
		/// copied, and combat is refreshed so stats match the new items.
		/// </summary>
		public void SyncPlayer(Character source)
		{
			player.inventory.CopyFrom(source.inventory);
			player.boosters.CopyFrom(source.boosters);
			player.equipment.CherryPickFrom(source.equipment);
			player.abilities.CopyFrom(source.abilities);
			player.combat.Refresh();
		}

		public void OnBoostersChange()
		{
			RefreshEquipmentDelayed();
		}

		/// <summary>
		/// Flushes a write-back scheduled by an equipment change; the flag is cleared even when
		/// nothing was pending.
		/// </summary>
		public void PerformPendingSyncBack()
		{
			if(sync_back)
				DoSyncBack();
			sync_back = false;
		}

		public void Destruct()
		{
			// The edited copy goes back to the pool: it must not write back into the hero later.
			player.inventory.OnChange -= OnInventoryChange;
			player.inventory.OnChange -= SyncBack;
			player.equipment.OnChange -= OnEquipmentChange;
			player.equipment.OnChange -= SyncBack;
			if(player != eq_source)
				player.boosters.OnDrink -= eq_source.boosters.Drink;
			eq_source.combat.on_modifiers_changed -= UpdateCombatIndicators;
			UI.CloseItemInfo();
			// The pending write-back runs before the copy is released, so the hero still receives
			// the last edit.
			PerformPendingSyncBack();
			// Refreshes still pending would draw the released copy on the window's last Update.
			refresh_inventory = refresh_equipment = false;
			if(ebp != null)
				ebp.Destruct();
			dummy.Destroy();
			// The window's last LateUpdate comes after this: the released copy must stay hidden.
			dummy = null;

			// The copy is released through the entity pool when the hero's own screen built it; in
			// every other case it goes through FriendHelper.
			if(finfo == null && info_btn != null)
				Entity.Release(player);
			else
				FriendHelper.Release(player);
			GameObject.Destroy(player_cam);
			eq_source.boosters.OnChange -= OnBoostersChange;
			info_btn = null;
		}

		/// <summary>
		/// Recomputes the source's armor and weapon before reading them. A friend with
		/// newer-version content shows "???" instead of numbers. When the stat page exists, its
		/// figures and popups are refilled too.
		/// </summary>
		public void UpdateCombatIndicators(CombatUnit cu = null)
		{
			eq_source.combat.RefreshArmor();
			eq_source.combat.RefreshWeapon();

			if(with_new_version_content)
			{
				txt_armor.GetComponent<UILabel>().text = "???";
				txt_damage.GetComponent<UILabel>().text = "???";
			}
			else
			{
				txt_armor.GetComponent<UILabel>().text = fmt.FmtKiloAfterMin((uint)eq_source.combat.armor, 100000);
				txt_damage.GetComponent<UILabel>().text = fmt.FmtKiloAfterMin((uint)eq_source.combat.GetAttackDamage().Center(), 100000);
			}

			if(info_btn != null)
			{
				FillInfo();
				FillInfoPopups();
			}
		}

		void RefreshEquipmentDelayed()
		{
			refresh_equipment = true;
		}

		void RefreshInventoryDelayed()
		{
			refresh_inventory = true;
		}

		/// <summary>
		/// Equipment changes only mark a write-back; Update or Destruct performs it.
		/// </summary>
		public void SyncBack()
		{
			sync_back = true;
		}

		public void ResetCooldownsDelayed()
		{
			reset_cooldowns = true;
		}

		public void SyncBack(EquipmentEvent e)
		{
			SyncBack();
		}

		public void SyncBack(InventoryEvent e)
		{
			// Written back at once: what goes into or out of this copy (a chest's pick, loot) is
			// committed and saved before the next Update (Loot.CollectEx, G.CommitOwnedItems).
			DoSyncBack();
		}

		/// <summary>
		/// True while a write-back or a redraw is still waiting for Update; a pending cooldown
		/// reset is not counted.
		/// </summary>
		public bool RefreshScheduled()
		{
			return sync_back || refresh_inventory || refresh_equipment;
		}

		/// <summary>
		/// Waits one frame before refreshing the indicators. While it waits, RefreshEquipment skips
		/// its own indicator refresh so the labels are not drawn twice.
		/// </summary>
		IEnumerator UpdateIndicatorsDelayed()
		{
			pending_indicators_update = true;
			yield return null;
			UpdateCombatIndicators();
			pending_indicators_update = false;
		}

		void DoSyncBack()
		{
			if(eq_source != null)
			{
				// Copies the copy's bag (with Inventory.SkipSpecials) and cherry-picks its
				// equipment into the source, then schedules the indicator refresh on the window's
				// coroutine runner.
				eq_source.inventory.CopyFrom(player.inventory, Inventory.SkipSpecials);
				eq_source.equipment.CherryPickFrom(player.equipment);
				root.StartCoroutine(UpdateIndicatorsDelayed());
			}
		}

		public void RefreshEquipment()
		{
			dummy.RefreshMesh();
			if(!pending_indicators_update)
				UpdateCombatIndicators();

			if(info_btn != null)
			{
				FillInfo();
				FillInfoPopups();
			}

			// First resets every slot widget named in EnumEquipmentSlot, skipping the enum's first
			// name: icons, highlights and amounts are hidden, the item ref is emptied, dragging is
			// disabled and click handlers are cleared. The second loop then fills only the slots
			// that hold an item.
			var slots = Enum.GetNames(typeof(EnumEquipmentSlot));
			for(int i = 1;i < slots.Length;i++)
			{
				var item = root.FindChild(prefix + "/right_side/" + slots[i]) ?? root.FindChild(prefix + "/left_side/" + slots[i]);
				if(item == null)
					continue;

				var eslot = item.GetChild("icon");
				eslot.SetActive(false);

				item.GetChild("selection").SetActive(false);
				var fx = item.FindChild("selection_particles");
				if(fx)
					fx.SetActive(false);
				item.GetChild("selection").SetActive(false);
				item.GetChild("txt_amount").SetActive(false);

				var itemRef = item.AddComponentOnce<InventoryItemRef>();
				itemRef.item = new InventoryItem();

				var dragdrop = item.AddComponentOnce<DragDropEquipmentItem>();
				dragdrop.enabled = false;
				UIEventListener.Get(item).onDoubleClick = null;
				UIEventListener.Get(item).onClick = null;
			}

			eslots.Clear();

			for(int i = 0; i < player.equipment.slots.Count;i++)
			{
				var es = player.equipment.slots[i];
				if(es.conf.name == EnumEquipmentSlot.none)
					continue;
				// The quiver is drawn in the left-hand widget (see FindEquipmentSlot), so an empty
				// quiver is skipped rather than redrawing that widget.
				if(es.conf.name == EnumEquipmentSlot.quiver && es.Empty())
					continue;

				var item = FindEquipmentSlot(es.conf.name);

				root.FillItemInfo(item, es.item);

				if(es.Empty())
					continue;
				eslots.Add(item);
				var eslot = item.GetChild("icon");
				// Fake slot items are tinted gray; real items are reset to white, since widgets
				// are reused between refreshes.
				if(es.IsFake())
				{
					eslot.GetChild("icon").GetComponent<UISprite>().color = Color.gray;
					eslot.GetChild("background").GetComponent<UISprite>().color = Color.gray;
				}else{
					eslot.GetChild("icon").GetComponent<UISprite>().color = Color.white;
					eslot.GetChild("background").GetComponent<UISprite>().color = Color.white;
				}

                item.GetChild("better_indicator").SetActive(false);
				eslot.SetActive(true);
				item.GetComponent<InventoryItemRef>().item = es.item;

				// Furnace, crafting
				if(prefix != null && prefix_inv != null)
				{
					var dragdrop = item.GetComponent<DragDropEquipmentItem>();
					dragdrop.enabled = true;
					dragdrop.can_drop = !craft_mode;
					dragdrop.slot_idx = eslots.Count - 1;
					dragdrop.player = player;
					dragdrop.otherSurf = GetChild(prefix + "/equipment_drag_surf");
					dragdrop.inventorySurf = GetChild(prefix_inv + "/inventory_drag_surf");
					dragdrop.mainSurf = main_drag_surf;
					dragdrop.cloneOnDrag = true;
				}
				// Clearing the handler before adding it leaves exactly one double-click handler on
				// the widget after each refresh.
				UIEventListener.Get(item).onDoubleClick = null;
				UIEventListener.Get(item).onDoubleClick += OnEquipmentItemDoubleClick;

				var comp = item.AddComponentOnce<ItemInfoComponent>();
				// The item info window opens on the side opposite the slot: right-hand slots use
				// the left alignment passed by SetupItemInfoRight, and the rest use
				// SetupItemInfoLeft.
				if(IsEquipmentSlotOnTheRight(es.conf.name))
					comp.onOpened = SetupItemInfoRight;
				else
					comp.onOpened = SetupItemInfoLeft;

				comp.Refresh();

				if(on_fill != null)
					on_fill(item, es.item);
			}

			SetOffhandIcon(player.equipment.GetWeaponSlot());

			if(health_bar != null)
			{
				UpdateHealthBar();
			}
			else if(health_label != null)
			{
				uint hp = player.combat.HP_MAX;
				if(with_new_version_content)
					health_label.text = "???";
				else if(finfo != null)
					health_label.text = fmt.FmtKiloAfterMin(hp, 100000);
			}
		}

		public GameObject FindEquipmentSlot(InventoryItem item) 
		{
			return FindEquipmentSlot(item.proto.equipment_slot);
		}

		/// <summary>
		/// Looks under the right side, then the left side, then the preview root; the quiver maps
		/// to the left-hand widget, and null means no widget has that name.
		/// </summary>
		public GameObject FindEquipmentSlot(EnumEquipmentSlot name)
		{
			if(name == EnumEquipmentSlot.quiver)
				return FindEquipmentSlot(EnumEquipmentSlot.left_hand);
			var item = root.FindChild(prefix + "/right_side/" + name);
			if(item != null)
				return item;
			item = root.FindChild(prefix + "/left_side/" + name);
			if(item != null)
				return item;
			item = root.FindChild("preview/" + name);
			return item;
		}

		public bool IsEquipmentSlotOnTheRight(EnumEquipmentSlot name)
		{
			GameObject item = root.FindChild(prefix + "/right_side/" + name);
			return item != null;
		}

		/// <summary>
		/// Picks the left-hand placeholder by the weapon: no weapon or melee gives the shield,
		/// ranged the quiver, magic the sphere, and any other weapon keeps the current sprite.
		/// Melee is checked first, so a weapon listed as both melee and ranged shows the shield. A
		/// name missing from the atlas is not applied.
		/// </summary>
		void SetOffhandIcon(EquipmentSlot eslot)
		{
			GameObject item = FindEquipmentSlot(EnumEquipmentSlot.left_hand);
			if(item == null)
				return;

			GameObject icon = item.GetChild("background_icon");
			if(icon == null)
				return;

			UISprite sprite = icon.GetComponent<UISprite>();
			if(sprite == null)
				return;

			string sprite_name = sprite.spriteName;

			var proto_weapon = eslot.item.proto as ProtoWeapon;
			if(proto_weapon == null)
				sprite_name = "shield_icon";
			else if(proto_weapon.categories.IndexOf(EnumEquipmentCategory.WEAPON_MELEE) >= 0)
				sprite_name = "shield_icon";
			else if(proto_weapon.categories.IndexOf(EnumEquipmentCategory.WEAPON_RANGED) >= 0)
				sprite_name = "quiver_icon";
			else if(proto_weapon.categories.IndexOf(EnumEquipmentCategory.WEAPON_MAGIC) >= 0)
				sprite_name = "sphere_icon";

			if(sprite.atlas.GetSprite(sprite_name) != null)
				sprite.spriteName = sprite_name;
		}

		void OnClickName(GameObject go)
		{
			if(eq_source == G.self.player) // only to change name for self equip!
				UI.Toggle<NameUI>();
		}

		/// <summary>
		/// Slot upgrades redraw the bag at once; every other change waits for Update, so a burst of
		/// changes redraws once.
		/// </summary>
		void OnInventoryChange(InventoryEvent e)
		{
			if(e.type == InventoryEventType.UPGRADE_SLOTS)
				RefreshInventory();
			else
				RefreshInventoryDelayed();
		}

		void OnEquipmentChange(EquipmentEvent e)
		{
			RefreshInventoryDelayed();
			RefreshEquipmentDelayed();
			// Equipping sets item cooldowns only for a non-stacked item; equipping any weapon also
			// schedules a reset of the source's cooldowns.
			if(e.type == EquipmentEventType.EQUIP && !e.stacked)
				player.abilities.SetItemCooldowns(e.item);
			if(e.type == EquipmentEventType.EQUIP && e.item.proto is ProtoWeapon)
				ResetCooldownsDelayed();
			if(e.type == EquipmentEventType.EQUIP_FROM_INV || e.type == EquipmentEventType.UNEQUIP_TO_INV)
				root.ItemSoundInteraction(e.item);
		}

		/// <summary>
		/// The rating label is updated even when there is no bag to redraw.
		/// </summary>
		public void RefreshInventory()
		{
			if(prefix_inv != null)
				inv_view.RefreshInventory(InventoryOnClick, InventoryOnDoubleClick);

			rating_label.text = with_new_version_content ? "???" : player.TotalPower().ToString();
		}

		private void SetupItemInfoLeft(ItemInfoUI ui)
		{
			SetupItemInfo(ui, true, true);
		}
		
		private void SetupItemInfoRight(ItemInfoUI ui)
		{
			SetupItemInfo(ui, false, true);
		}

		/// <summary>
		/// Default double-click handler, replaceable through EquipmentOnDoubleClick: without a bag
		/// it does nothing; otherwise a non-empty item goes back to the bag.
		/// </summary>
		public void DefaultDoubleClickAction(GameObject slot)
		{
			if(prefix_inv == null)
				return;
			InventoryItemRef itemRef = slot.GetComponent<InventoryItemRef>();
			if(!itemRef.item.IsEmpty())
				player.equipment.UnequipToInventory(itemRef.item);
		}

		/// <summary>
		/// A double-click is ignored while the item info window is open for this same slot;
		/// otherwise the window closes before the action runs.
		/// </summary>
		private void OnEquipmentItemDoubleClick(GameObject slot)
		{
			ItemInfoUI ui = UI.FindItemInfo();
			if(ui != null && ui.source == slot)
				return;
			UI.CloseItemInfo();
			slot_clicked_once = false;
			EquipmentOnDoubleClick(slot);
		}

		public void SetupItemInfo(ItemInfoUI wnd, bool align_left, bool from_equipment = false)
		{
			wnd.player = player;
			wnd.from_equipment = from_equipment;
			wnd.can_drop = !craft_mode;
			// Items count as owned only on the hero's own screen; in craft mode they also need an
			// open CraftUI that can upgrade this item.
			wnd.item_owned = (eq_source == G.self.player);
			wnd.align_to_left = align_left;

			if(craft_mode && wnd.item_owned)
			{
				var crafting_ui = UI.Find<CraftUI>();
				wnd.item_owned = crafting_ui && crafting_ui.CanUpgradeItemHere(wnd.item);
			}
		}

		/// <summary>
		/// Called by the expand dialog with the price. The stats event is committed only when the
		/// gems were spent; on failure the slots stay as they were and false is returned.
		/// </summary>
		bool OnUpgrade(uint price)
		{
			NStats.EventBegin("inventory/buy_upgrade");
			bool rv = Economics.Spend(
				EnumEventContext.UPGRADE_INV,
				EnumStock.GEMS,
				price);
			if (rv)
			{
				player.inventory.UpgradeSlots();
				NStats.EventCommit();
			}
			return rv;
		}

		public void ShowUpgrade(GameObject go)
		{
			ExpandInventoryUI.Show(OnUpgrade, player.inventory.GetUpgradeCost(), ExpandInventoryUI.Type.INVENTORY);
		}

		/// <summary>
		/// Name last drawn into name_label; the label is rewritten only when the source's name
		/// differs from it.
		/// </summary>
		string prev_name = "";
		public void LateUpdate()
		{
			if(!prev_name.Equals(eq_source.name))
			{
				name_label.text = eq_source.name;
				prev_name = eq_source.name;
			}

			if(dummy != null)
				dummy.LateUpdate();
		}

		/// <summary>
		/// Applies SetCooldown(ab, 1, -1) to every ability of the source except healing ones.
		/// </summary>
		void ResetCooldowns()
		{
			for(int i=0;i<eq_source.abilities.Count;++i)
			{
				Ability ab = eq_source.abilities.At(i);
				if(ab.is_healing)
					continue;
				eq_source.abilities.SetCooldown(ab, 1, -1);
			}
		}

		private void TryShowBoosterPanelInFirstTime()
		{
			if (eq_source != G.self.player)
				return;
			
			if(!G.self.pmemory.IsSet(var_SHOW_BOOSTERS_LIST))
			{
				// Despite its name, no_boosters is true when the copy has at least one booster or
				// booster icon; only then is the list revealed, at alpha 0 fading in over 0.2
				// seconds, and the memory flag is set so it happens once.
				bool no_boosters = (player.boosters.boosters.Count + player.booster_icons.GetIcons().Count) > 0;
				if(no_boosters)
				{
					GameObject booster_list_go = root.GetChild("booster_list");
					booster_list_go.SetActive(true);
					booster_list_go.GetComponent<UIPanel>().alpha = 0;
					G.self.pmemory.Set(var_SHOW_BOOSTERS_LIST, 1);
					TweenAlpha ta = TweenAlpha.Begin(booster_list_go, 0.2f, 1);
					ta.method = UITweener.Method.EaseIn;
				}
			}
		}

		void UpdateHealthBar()
		{
			if(health_bar != null)
			{
				if(hp != eq_source.combat.HP || hp_max != eq_source.combat.HP_MAX)
				{
					hp_max = eq_source.combat.HP_MAX;
					hp = eq_source.combat.HP;
					health_label.text = (fmt.FmtKiloAfterMin(hp, 100000) + "/" + fmt.FmtKiloAfterMin(hp_max, 100000));
					health_bar.fillAmount = eq_source.combat.HP_PERCENT;
				}
			}
		}

		/// <summary>
		/// Per-frame work in order: health, booster panel and popup bounds, then the pending
		/// write-back, then redraws. A pending bag redraw first copies the source's abilities into
		/// the copy, before the equipment and bag are redrawn. Each flag is cleared after its step.
		/// </summary>
		public void Update()
		{
			UpdateHealthBar();
			if(info_btn != null)
			{
				ebp.Update();
				TryShowBoosterPanelInFirstTime();

				if(current_info_popup != null)
					CheckScreenBounds(current_info_popup.transform);
			}

			PerformPendingSyncBack();
			if(refresh_inventory)
				player.abilities.CopyFrom(eq_source.abilities);
			if(refresh_equipment)
				RefreshEquipment();
			refresh_equipment = false;
			if(refresh_inventory)
				RefreshInventory();
			refresh_inventory = false;
			if(reset_cooldowns)
				ResetCooldowns();
			reset_cooldowns = false;
		}

		/// <summary>
		/// The slot's IdRef gives the bag index. Lockboxes open their window (ability lockboxes the
		/// mystery one), and execution still continues to the equip call below. Gems are equipped
		/// into the hero's abilities from this view's bag; anything else goes into the copy's
		/// equipment.
		/// </summary>
		public void EquipFromSlot(GameObject slot)
		{
			ItemInfoUI info_ui = UI.FindItemInfo();
			if(info_ui != null && info_ui.source == slot)
				return;

			slot_clicked_once = false;
			IdRef idRef = slot.GetComponent<IdRef>();
			int idx = (int)idRef.id;
			InventoryItem item = inv_view.inv.GetSlot(idx);
			if(item.proto as ProtoLockbox != null)
			{
				if(item.proto as ProtoAbilityLockbox != null)
					UI.Open<MisteryUI>(delegate(MisteryUI ui) {
						ui.inventory = inv_view.inv;
						ui.inventory_index = idx;
					});
				else
					UI.Open<LockboxUI>(delegate(LockboxUI ui) {
						ui.inventory = inv_view.inv;
						ui.inventory_index = idx;
					});
			}
			
			if(item.proto as ProtoGem != null)
				G.self.player.abilities.EquipFromInventory(inv_view.inv, idx);
			else
				player.equipment.EquipFromInventory(idx);
		}
	}
}
