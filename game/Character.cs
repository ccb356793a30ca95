/*
 * Drives a player-controlled unit on top of Unit. Init wires reusable components (experience,
 * potion and three craft productions, chest and market inventories, a name label), Load fills them
 * from saved DataPlayer data and Save writes them back. Attack, GoTo and UseAbility each build an
 * ActionTarget for NewTarget, which weighs it against GetCurrentTarget and then runs it through
 * ExecTarget, fires it as a background ability or parks it in the one-slot tqueue that NextTarget
 * drains after an ability. Sleep and Wakeup take the unit out of play and back, and OnRelease
 * hands back the components Init took.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using game;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
public class Character : Unit, IReleasable, IReusable
{
	/// <summary>
	/// Parameterless callback type used for OnSleep and OnWakeup; OnRelease clears both.
	/// </summary>
	public delegate void OnChangeCb();
	public OnChangeCb OnSleep;
	public OnChangeCb OnWakeup;

	/// <summary>
	/// Created on the first Init and re-initialised on later ones, so a pooled character keeps one
	/// manager; OnRelease only resets it.
	/// </summary>
	private ItemScriptManager item_script_manager = null;
	/// <summary>
	/// Cache of the display name, built lazily by the name getter and set to null by the setter so
	/// the next read rebuilds it.
	/// </summary>
	private string unescaped_name_;
	/// <summary>
	/// Localised default name, looked up once through L.T and then shared by all characters.
	/// </summary>
	private static string def_name;
	private VFX target_vfx = null;
	/// <summary>
	/// Time.time of the last gamepad-driven path request; UpdateGamepadAxes uses it to allow at
	/// most one request per GOAL_POS_TIME_THRESHOLD seconds.
	/// </summary>
	private float last_update_goal_pos = 0.0f;

	/// <summary>
	/// Identity and timestamps held as ObscuredUInt; Load sets login_time from G.time_stamp and
	/// uses it for reg_time too when the saved one is 0.
	/// </summary>
	public ObscuredUInt id = 0;
	public ObscuredUInt reg_time = 0;
	public ObscuredUInt login_time = 0;
	public ObscuredUInt options = 0;
	public string version = string.Empty;
	/// <summary>
	/// Stored form of the name: backslashes stripped, cut to NAME_MAX_LENGTH and passed through
	/// NameUI.EncodeNonAsciiCharacters. Save writes this form, while name returns the unescaped,
	/// filtered one.
	/// </summary>
	public string name_ = string.Empty;
	private string fb_id_ = string.Empty;
	private string vk_id_ = string.Empty;
	/// <summary>
	/// Set by Sleep, cleared by Wakeup and OnRelease.
	/// </summary>
	private bool sleep = false;
	public bool force_is_bot = false;
	/// <summary>
	/// PvP standings loaded from DataPlayer or copied from PvpArena by SyncWithPvpArena; Save reads
	/// PvpArena directly, not these fields.
	/// </summary>
	public uint pvp_rating;
	public int league;
	public uint best_pvp_rating;
	public int best_league;
	public uint position_in_top;

	/// <summary>
	/// Asset path of the ring drawn under the current target; SetSelectionPrefab swaps it, and an
	/// empty value keeps UpdateTargetVFX from creating a ring.
	/// </summary>
	private string selection_prefab = "effects/selection_ring";
	private Vector3 gamepad_axes_vec = Vector3.zero;

	/// <summary>
	/// Saved copy of equipment, inventory and ability items: rebuilt by SnapshotItems, partly
	/// refreshed by ResnapshotItemsOfType, patched by AddStockToItemsSnapshot and copied out by
	/// CopyItemsSnapshot.
	/// </summary>
	private List<DataItem> items_snapshot = new List<DataItem>();
	private List<DataInventoryInfo> saved_inventories = new List<DataInventoryInfo>();

	/// <summary>
	/// Limit in characters, applied to the name before it is encoded.
	/// </summary>
	public static readonly int NAME_MAX_LENGTH = 14;
	public static readonly float PAIN_HP_PERCENT = 0.25f;
	/// <summary>
	/// Minimum seconds between two gamepad path requests.
	/// </summary>
	private static readonly float GOAL_POS_TIME_THRESHOLD = 0.1f;
	public static ProtoUnit conf_;

	public static ProtoUnit conf
	{
		get{
			if (conf_ == null)
				conf_ = G.conf.Get<ProtoUnit>("@unit/character");

			return conf_;
		}
	}

	/// <summary>
	/// Reading unescapes name_, runs it through the bad-word filter and caches the result. Writing
	/// strips backslashes, cuts to NAME_MAX_LENGTH, falls back to DEFAULT_NAME when nothing
	/// remains, encodes and refreshes the label.
	/// </summary>
	public string name
	{
		get {
			if (unescaped_name_ == null) {
				unescaped_name_ = Crosstales.BadWord.MultiManager.ReplaceAll(UIExtensions.Unescape(name_));
			}
			return unescaped_name_;
		}
		set {
			unescaped_name_ = null;
			name_ = value.Replace("\\", string.Empty);
			int N = Math.Min(name_.Length, NAME_MAX_LENGTH);
			// An empty value, or one made only of backslashes, leaves N at 0, so the default name
			// is stored instead.
			if (N == 0) {
				name_ = DEFAULT_NAME;
				N = Math.Min(name_.Length, NAME_MAX_LENGTH);
			}
			// The cut happens before encoding, e.g. a 20-character name keeps its first 14
			// characters.
			name_ = NameUI.EncodeNonAsciiCharacters(name_.Substring(0, N));

			if (nick_name_label != null) {
				string str = UIExtensions.Unescape(name_);
				// The label shows only the text before the first space, e.g. "Red Fox" shows
				// "Red".
				int space = str.IndexOf(" ");
				if (space != -1) {
					str = str.Substring(0, space);
				}
				nick_name_label.FindChild("txt_name").GetComponent<UILabel>().text = str;
			}
		}
	}

	public static string DEFAULT_NAME {
		get {
			if (def_name == null) {
				def_name = L.T("Player");
			}
			return def_name;
		}
	}

	public XP xp { get; private set; }
	public PotionProduction potion_prod { get; private set; }
	public CraftProduction craft_prod { get; private set; }
	public CraftProduction ability_upgrade_prod { get; private set; }
	public CraftProduction mana_drain_prod { get; private set; }
	public GameObject nick_name_label { get; private set; }
	public Inventory chest { get; private set; }
	public Inventory market { get; private set; }

	/// <summary>
	/// Null is ignored, so a Load with a missing id keeps the current value; vk_id behaves the
	/// same.
	/// </summary>
	public string fb_id {
		get { return fb_id_; }
		set {
			if (value == null) {
				return;
			}
			fb_id_ = value;
		}
	}
	
	public string vk_id {
		get { return vk_id_; }
		set {
			if (value == null) {
				return;
			}
			vk_id_ = value;
		}
	}
	
	/// <summary>
	/// Prefers fb_id; vk_id is returned only when fb_id is null or empty.
	/// </summary>
	public string soc_id {
		get { return string.IsNullOrEmpty(fb_id) ? vk_id : fb_id; }
	}

	/// <summary>
	/// Stores the stick vector for UpdateGamepadAxes and moves the world camera between
	/// PLAYER_TOP_DOWN and its gamepad mode: a non-zero vector outside battle mode enters it, a
	/// zero vector leaves it. Other camera modes are left alone.
	/// </summary>
	public void SetGamepadAxesVec(Vector3 vec) {
		gamepad_axes_vec = vec;
		WorldCamera wc = G.self.wcamera;
		if (wc == null) {
			return;
		}
		if (gamepad_axes_vec != Vector3.zero && !G.self.IsInBattleMode() && wc.mode == EnumCameraTrackingMode.PLAYER_TOP_DOWN) {
			wc.mode = EnumCameraTrackingMode.PLAYER_TOP_DOWN_GAMEPAD;
		}
		else if (gamepad_axes_vec == Vector3.zero && wc.mode == EnumCameraTrackingMode.PLAYER_TOP_DOWN_GAMEPAD) {
			wc.mode = EnumCameraTrackingMode.PLAYER_TOP_DOWN;
		}
	}

	/// <summary>
	/// Every component comes through ReuseComponent, so a pooled character can be initialised again
	/// after OnRelease.
	/// </summary>
	public void Init(ProtoUnit _proto)
	{
		base.Init(_proto);

		xp = ReuseComponent<XP>();

		combat.LinkToCharacter(this);
		combat.is_fixed_hp = false;
		combat.is_fixed_effect_resistance = false;

		potion_prod = ReuseComponent<PotionProduction>();

		craft_prod = ReuseComponent<CraftProduction>();
		// The three craft productions differ in item list; only mana drain gets a second list,
		// MANA_UPGRADE, and an OnUpgrade hook to ManaLimit.IncreaseLevel.
		craft_prod.Init(EnumItemList.CRAFTING, 3, EnumItemList.NONE);

		ability_upgrade_prod = ReuseComponent<CraftProduction>();
		ability_upgrade_prod.Init(EnumItemList.ABILITY_UPGRADE, 3, EnumItemList.NONE);

		mana_drain_prod = ReuseComponent<CraftProduction>();
		mana_drain_prod.Init(EnumItemList.MANA_DRAIN, 3, EnumItemList.MANA_UPGRADE);
		mana_drain_prod.OnUpgrade = ManaLimit.IncreaseLevel;

		chest = ReuseComponent<Inventory>();
		// Chest and market are separate inventories; only the chest gets an upgrade config path.
		chest.Init(5, 35, 5, "@config/inventory_upgrade/chest");

		market = ReuseComponent<Inventory>();
		market.Init(21, 21, 0, null);

		if (health_bar != null) {
			health_bar.SetActive(false);
		}

		// The name label is a separate object in UI.location_layer, one depth below
		// UI.INITIAL_DEPTH, hidden until shown; LateUpdate moves it over the character each frame.
		nick_name_label = ReuseGameObject(Assets.R("player_name"));
		nick_name_label.AddComponentOnce<UIPanel>().depth = UI.INITIAL_DEPTH - 1;
		UI.ChangeParent(nick_name_label, UI.location_layer);
		nick_name_label.SetActive(false);

		// Removing before adding keeps a single subscription when Init runs again on a reused
		// character.
		inventory.OnChange -= OnInventoryChange;
		inventory.OnChange += OnInventoryChange;

		if (item_script_manager == null) {
			item_script_manager = new ItemScriptManager(equipment, GetComponent<Unit>().ai);
		} else {
			item_script_manager.Init(equipment, GetComponent<Unit>().ai);
		}
		boosters.Init();
	}

	/// <summary>
	/// Builds a full character and then takes it out of play: AI ignored, equipment asset
	/// auto-loading off, friendly party, object inactive and equipment change callback cleared,
	/// while the name label stays active.
	/// </summary>
	public void InitDummy(ProtoUnit _proto) {
		Init(_proto);
		// Shown in windows only: no unit of a fight may pick it as its target.
		combat.Unregister();
		ai.state = EnumScriptState.IGNORE;
		equipment.auto_load_assets = false;
		party = EnumParty.FRIEND;

		if (health_bar != null) {
			health_bar.SetActive(false);
		}

		nick_name_label.SetActive(true);
		gameObject.SetActive(false);
		equipment.OnChange = null;
	}

	/// <summary>
	/// Order matters: components must exist before Load fills them, and HP is maxed only after Load
	/// has set the combat level.
	/// </summary>
	public void Init(ProtoUnit proto, DataPlayer data)
	{
		Init(proto);
		Load(data);
		combat.MaxHP();
		combat.Refresh();
	}

	/// <summary>
	/// Added, stacked and consumed items are logged only for the local player (G.self.player); slot
	/// upgrades send a storage or inventory event for any character.
	/// </summary>
	private void OnInventoryChange(InventoryEvent e) {
		if (e.type == InventoryEventType.ADDED && this == G.self.player) {
			if (e.with_tracking) {
				TrackAddedItem(e.item.proto_id, e.amount);
			}
		}
		else if (e.type == InventoryEventType.STACKED && this == G.self.player) {
			if (e.with_tracking) {
				TrackAddedItem(e.item.proto_id, e.amount);
			}
		}
		else if (e.type == InventoryEventType.CONSUME && this == G.self.player) {
			InventoryItem it = e.item;
			// Consuming proto 9211505 draws on paid gems first: consuming 10 with 4 paid gems
			// consumes 4 of proto 51128752, logs -4 on GEMS_PAID and -6 on GEMS.
			if (it.proto_id == 9211505u) {
				uint gems = inventory.GetPaidGems();
				uint to_consume_gems = Math.Min((uint)it.amount, gems);
				InventoryItem gem_item = InventoryItem.Make(51128752u, to_consume_gems);
				inventory.ConsumeItem(gem_item);
				uint to_consume_max_energy = (uint)(it.amount - to_consume_gems);
				NStats.LogResource(EnumStock.GEMS_PAID, (int)-to_consume_gems);
				NStats.LogResource(EnumStock.GEMS, (int)-to_consume_max_energy);
			} else if (it.proto_id != 51128752u) {
				NStats.LogResource(it.proto_id, -it.amount);
			}
		}
		else if (e.type == InventoryEventType.UPGRADE_SLOTS) {
			// The local player's chest selects the storage event; any other inventory counts as
			// the bag.
			if (inventory == G.self.player.chest) {
				AmpStats.Event("/storage/buy_upgrade");
			} else {
				AmpStats.Event("/inventory/buy_upgrade");
			}
		}
	}

	/// <summary>
	/// Adding proto 51128752 moves the amount from GEMS to GEMS_PAID in the stats and raises the
	/// snapshot stock of both 51128752 and 9211505; e.g. adding 5 logs +5 and -5 and adds 5 to each
	/// entry.
	/// </summary>
	private void TrackAddedItem(uint proto_id, int amount) {
		bool is_gem = proto_id == 51128752u;
		if (is_gem) {
			NStats.LogResource(EnumStock.GEMS_PAID, amount);
			NStats.LogResource(EnumStock.GEMS, -amount);
			AddStockToItemsSnapshot(51128752u, amount);
			AddStockToItemsSnapshot(9211505u, amount);
		} else {
			NStats.LogResource(proto_id, amount);
		}
	}

	/// <summary>
	/// Returns the components Init took and empties the snapshots and callbacks, so a pooled
	/// character carries nothing into its next Init.
	/// </summary>
	public override void OnRelease()
	{
		base.OnRelease();

		if (nick_name_label != null) {
			ReleaseGameObject(nick_name_label);
			nick_name_label = null;
		}

		EntityComponent.Release<XP>(xp);
		EntityComponent.Release<PotionProduction>(potion_prod);
		EntityComponent.Release<CraftProduction>(craft_prod);
		EntityComponent.Release<CraftProduction>(ability_upgrade_prod);
		EntityComponent.Release<CraftProduction>(mana_drain_prod);
		EntityComponent.Release<Inventory>(chest);
		EntityComponent.Release<Inventory>(market);
		items_snapshot.Clear();
		saved_inventories.Clear();
		if (item_script_manager != null) {
			item_script_manager.Reset();
		}

		OnSleep = null;
		OnWakeup = null;
		sleep = false;
	}

	public void Load(DataPlayer data)
	{
		id = data.id;

		fb_id = data.fb_id;
		vk_id = data.vk_id;

		pvp_rating = data.pvp_rating;
		league = data.league;
		best_pvp_rating = data.best_pvp_rating;
		best_league = data.best_league;
		position_in_top = data.position_in_top;

		login_time = (uint)G.time_stamp;

		reg_time = data.reg_time;
		if ((uint)reg_time == 0) {
			reg_time = (uint)G.time_stamp;
		}

		options = data.options;
		version = data.version;

		// A null or empty name, or one that throws while unescaping, falls back to DEFAULT_NAME.
		if (data.name == null || data.name.Length == 0) {
			name = DEFAULT_NAME;
		} else {
			try {
				name = UIExtensions.Unescape(data.name);
			} catch (Exception) {
				name = DEFAULT_NAME;
			}
		}

		// The saved language is applied only if the player has not switched language yet and the
		// value names an EnumLanguage member.
		if (!L.IsLanguageSwitched() && Enum.IsDefined(typeof(EnumLanguage), (int)data.lang)) {
			L.SwitchLanguage((EnumLanguage)data.lang);
		}

		// xp_new wins when positive, otherwise the older xp field is used; Save writes xp as 0 and
		// the current value into xp_new.
		if (data.xp_new > 0) {
			xp.Init(data.level, data.xp_new);
		} else {
			xp.Init(data.level, data.xp);
		}
		combat.SetXpLevel((uint)xp.level);
	}

	/// <summary>
	/// Copies PvpArena standings into the fields, the same values Save writes.
	/// </summary>
	public void SyncWithPvpArena() {
		league = (int)PvpArena.league_id;
		best_pvp_rating = (uint)PvpArena.best_pvp_rating;
		best_league = (int)PvpArena.best_league_id;
		pvp_rating = (uint)PvpArena.pvp_rating;
		position_in_top = (uint)PvpArena.position_in_top;
	}

	/// <summary>
	/// name_ is written in its stored, encoded form, not the filtered name; rating comes from
	/// TotalPower and PvP values from PvpArena.
	/// </summary>
	public void Save(ref DataPlayer data) {
		data.id = id;
		data.reg_time = reg_time;
		data.options = options;
		data.version = version;
		data.level = (uint)xp.level;
		data.name = name_;
		data.fb_id = fb_id;
		data.vk_id = vk_id;
		data.rating = TotalPower();
		data.login_time = (uint)login_time;
		data.lang = (uint)L.language;
		data.xp = 0;
		data.xp_new = xp.current;
		data.bill_table_id = Billing.GetConfig().id;
		data.league = (int)PvpArena.league_id;
		data.best_pvp_rating = (uint)PvpArena.best_pvp_rating;
		data.best_league = (int)PvpArena.best_league_id;
		data.pvp_rating = (uint)PvpArena.pvp_rating;
		data.position_in_top = (uint)PvpArena.position_in_top;
	}

	/// <summary>
	/// Writes the subset of player data used for a companion.
	/// </summary>
	public void SaveForCompanion(ref DataCompanion data) {
		data.friend_id = id;
		data.level = (uint)xp.level;
		data.name = name_;
		data.fb_id = fb_id;
		data.vk_id = vk_id;
		data.rating = TotalPower();
	}

	/// <summary>
	/// Reapplies the level held by xp to combat and refills HP.
	/// </summary>
	public void NewLevel(uint level) {
		combat.SetXpLevel((uint)xp.level);
		combat.MaxHP();
	}

	/// <summary>
	/// Undoes Sleep: reactivates AI, object, colliders, bar and label text, sets party to PLAYER,
	/// refills HP and re-registers combat before firing OnWakeup.
	/// </summary>
	public void Wakeup() {
		ai.state = EnumScriptState.ACTIVE;

		gameObject.SetActive(true);

		if (health_bar != null) {
			health_bar.SetActive(true);
		}
		if (nick_name_label != null) {
			nick_name_label.GetChild("txt_name").SetActive(true);
		}

		controller.enabled = true;
		sel_capsule.enabled = true;
		col_capsule.enabled = true;
		party = EnumParty.PLAYER;
		ResetIsStuck();

		combat.MaxHP();
		combat.Register();
		combat.Refresh();

		sleep = false;

		if (OnWakeup != null) {
			OnWakeup();
		}
	}

	/// <summary>
	/// Stops abilities and the brain and interrupts before the object is disabled, calls
	/// nav_guo.RemoveGUO, drops the target ring, and fires OnSleep only after sleep is set.
	/// </summary>
	public void Sleep() {
		StopAbilities();
		ResetHoldAbilities();
		RebootBrain();
		
		combat.Sleep();
		ResetFlags();
		Interrupt();
		ai.state = EnumScriptState.IGNORE;
		nav_guo.RemoveGUO();
		RemoveTargetVFX();
		gameObject.SetActive(false);

		if (health_bar != null) {
			health_bar.SetActive(false);
		}
		// The label hangs in the UI layer, not under the character: its name goes with him.
		if (nick_name_label != null) {
			nick_name_label.GetChild("txt_name").SetActive(false);
		}

		sleep = true;

		if (OnSleep != null) {
			OnSleep();
		}
	}

	/// <summary>
	/// Re-inits combat from the level and proto max health, restores controls and the PLAYER party,
	/// clears ability cooldowns and drinks a revive booster.
	/// </summary>
	public void Revive()
	{
		combat.Init((uint)xp.level, proto.max_health, CalcCombatRadius());
		combat.Refresh();
		combat.MaxHP();

		controller.enabled = true;
		sel_capsule.enabled = true;
		col_capsule.enabled = true;
		party = EnumParty.PLAYER;

		SetAbilityCooldowns(0);
		DrinkReviveBooster();

		Sound.Play(gameObject, "revive");
	}

	#region boosters api

	/// <summary>
	/// Passes force_ms to each ability's cooldown; Revive passes 0, the default -1 goes through as
	/// is.
	/// </summary>
	public void SetAbilityCooldowns(int force_ms = -1) {
		for (int i = 0; i < abilities.Count; ++i) {
			abilities.SetCooldown(abilities.At(i), 1f, force_ms);
		}
	}

	/// <summary>
	/// Builds a level 1 revive booster item and drinks it through the Boosters component on
	/// equipment.
	/// </summary>
	public void DrinkReviveBooster() {
		ProtoBooster revive_booster_proto = G.conf.Get<ProtoBooster>("@booster/revive/level_1");
		InventoryItem revive_booster = LootSpawn.CreateItem(revive_booster_proto.id, 1, 0);
		Boosters boosters_cmp = equipment.EnsureComponent<Boosters>();
		boosters_cmp.Drink(revive_booster, true);
	}

	#endregion

	#region Event

	public void Update() {
		base.Update();
		UpdateTargetVFX();
		UpdateGamepadAxes();
	}

	/// <summary>
	/// While the stick is off zero, at most every 0.1 s, aims one stick vector ahead, e.g. (1,0,0)
	/// aims 1 unit along x, and requests a path there only if that point is at least partly on
	/// screen.
	/// </summary>
	private void UpdateGamepadAxes() {
		if (gamepad_axes_vec != Vector3.zero && Time.time - last_update_goal_pos > GOAL_POS_TIME_THRESHOLD) {
			last_update_goal_pos = Time.time;

			Vector3 goal_pos_test = transform.position + gamepad_axes_vec;
			Vector2 size = G.self.wcamera.GetScreenRect(GetBounds()).size;
			if (G.self.wcamera.IsPartiallyInBounds(goal_pos_test, size, true)) {
				goal_pos.Set(transform.position + gamepad_axes_vec);
				nav_path.Set(seeker.StartPath(transform.position, goal_pos.Get()));
				G.self.astar.Update();
			}
		}
	}

	public void LateUpdate()
	{
		base.LateUpdate();
		UpdateNickNameLabel();
	}

	#endregion

	#region Action interface

	/// <summary>
	/// Re-attacking the current target only brings it to the foreground and interrupts; a new unit
	/// goes through NewTarget. Ignored while not responsive.
	/// </summary>
	public void Attack(Unit unit)
	{
		if (flags.is_responsive.No()) {
			return;
		}

		if (combat.target == unit) {
			if (!combat.target_is_foreground) {
				combat.target_is_foreground = true;
				Interrupt();
			}
		} else {
			ActionTarget at = default(ActionTarget);
			at.type = ActionType.UNIT;
			at.unit = unit;
 			NewTarget(at);
		}
	}

	public void GoTo(Vector3 point)
	{
		if (flags.is_responsive.No() || flags.is_mobile.No()) {
			return;
		}
		// Points closer than 0.5 units are ignored, compared by squared distance against 0.25.
		if ((point - transform.position).sqrMagnitude < 0.5f * 0.5f) {
			return;
		}

		ActionTarget at = default(ActionTarget);
		at.type = ActionType.POSITION;
		at.position = point;

		NewTarget(at);
	}

	/// <summary>
	/// Refuses when not interactive, when abilities are disallowed or the ability is missing, or
	/// under a blocking status effect; otherwise makes the combat target foreground and routes
	/// through NewTarget.
	/// </summary>
	private bool UseAbility(ActionTarget at)
	{
		if (!is_interactive) {
			return false;
		}

		if (!IsAbilityCanBeUsed(at.ability.id)) {
			return false;
		}

		if (stat_effects.HasBlockingEffect()) {
			return false;
		}

		combat.target_is_foreground = true;
		NewTarget(at);

		return true;
	}

	public bool UseAbility(uint ability_id)
	{
		ActionTarget at = default(ActionTarget);
		at.type = ActionType.ABILITY;
		at.ability = Abilities.Proto(ability_id);
		// -1 marks an ability chosen by id rather than slot, so it is later stopped by id.
		at.ability_idx = -1;
		return UseAbility(at);
	}

	public bool UseAbility(int ability_index, bool is_autopilot = false)
	{
		ActionTarget at = default(ActionTarget);
		at.type = ActionType.ABILITY;
		at.ability = abilities.At(ability_index).proto;
		at.ability_idx = ability_index;
		at.is_autopilot = is_autopilot;

		return UseAbility(at);
	}

	/// <summary>
	/// Priority: a pending move position, then the active primary ability, then a combat target
	/// that can still be targeted; otherwise the empty target.
	/// </summary>
	public ActionTarget GetCurrentTarget()
	{
		ActionTarget ret = ActionTarget.None();

		// ... check position ...
		Vector3 pos = Vector3.zero;
		if (GetGoPos(ref pos)) {
			ret.type = ActionType.POSITION;
			ret.position = pos;
		} else {
			// ... check active main ability ...
			if (abilities.FindActivePrimary() != null) {
				ret.type = ActionType.ABILITY;
				ret.ability = abilities.FindActivePrimary().proto;
			} else {
				// ... check unit ...
				if (combat.target != null && combat.target.can_be_target) {
					ret.type = ActionType.UNIT;
					ret.unit = combat.target;
				}
			}
		}

		return ret;
	}

	/// <summary>
	/// Looks the ability up by slot when the current target carries one, falling back to its id.
	/// </summary>
	private ActiveAbility FindActiveAbility() {
		ActiveAbility aa = null;
		ActionTarget at = GetCurrentTarget();
		if (at.ability_idx >= 0) {
			aa = abilities.FindActive(at.ability_idx);
		}
		if (aa != null) {
			return aa;
		}
		return abilities.FindActive(at.ability.id);
	}

	/// <summary>
	/// Equal target: nothing. No current target: run it. Background-capable abilities run
	/// alongside. An ability the current ability yields to stops it and runs. A current non-ability
	/// target is replaced. An ability interruptible by target change, unless it is primary and
	/// overrides main behaviour, gives way to non-ability targets, while ability targets are
	/// dropped. Everything else is queued.
	/// </summary>
	private void NewTarget(ActionTarget at)
	{
		ActionTarget ct_at = GetCurrentTarget();
		if (ct_at.Equal(at)) {
			return;
		}

		if (ct_at.Empty()) {
			ExecTarget(at);
		} else if (at.type == ActionType.ABILITY && at.ability.CanBeBackground()) {
			abilities.Use(at, false);
		} else if (at.type == ActionType.ABILITY && ct_at.type == ActionType.ABILITY && ct_at.ability.CanBeInterruptedBy(at.ability)) {
			if (ct_at.ability_idx >= 0) {
				abilities.StopActive(ct_at.ability_idx, false);
			} else {
				abilities.StopActive(ct_at.ability.id, false);
			}
			ExecTarget(at);
		} else if (ct_at.type != ActionType.ABILITY) {
			ExecTarget(at);
		} else if (ct_at.type == ActionType.ABILITY && ct_at.ability.CanBeInterruptedByChangeTarget() &&
			(!FindActiveAbility().is_primary || (FindActiveAbility().is_primary && !ct_at.ability.OverridesMainBehavior()))) {
			if (at.type != ActionType.ABILITY) {
				ExecTarget(at);
			}
		} else {
			QueueTarget(at);
		}
	}

	/// <summary>
	/// The queue keeps one target: an empty queue takes it, a single entry is replaced unless
	/// equal, and a longer queue is left unchanged.
	/// </summary>
	private void QueueTarget(ActionTarget at)
	{
		if (tqueue.Count == 0) {
			tqueue.Add(at);
		} else if (tqueue.Count == 1) {
			if (tqueue[0].Equal(at)) {
				return;
			}
			tqueue[0] = at;
		}
	}
	#endregion
	#region Visual

	/// <summary>
	/// Creates the ring lazily, turned 90 degrees to lie flat, and sets it at y 0.05 under the last
	/// queued unit target, else the combat target; hides it when there is none or it cannot be
	/// targeted.
	/// </summary>
	private void UpdateTargetVFX()
	{
		if (target_vfx == null && !string.IsNullOrEmpty(selection_prefab)) {
			target_vfx = VFX.Create(Assets.R(selection_prefab));
			target_vfx.manual = true;
			target_vfx.transform.localRotation = Quaternion.Euler(90f, 45f, 0f);
		}
		if (target_vfx != null) {
			Unit unit = tqueue.Count > 0 && tqueue[tqueue.Count - 1].type == ActionType.UNIT ? tqueue[tqueue.Count - 1].unit : combat.target;
			if (unit == null || !unit.can_be_target) {
				target_vfx.gameObject.SetActive(false);
				return;
			} else {
				target_vfx.gameObject.SetActive(true);
				Vector3 pos = unit.transform.position;
				pos.y = 0.05f;
				target_vfx.transform.position = pos;
			}
		}
	}

	/// <summary>
	/// Rebuilds the ring only when the prefab path changes.
	/// </summary>
	public void SetSelectionPrefab(string prefab) {
		if (prefab == selection_prefab) {
			return;
		}
		RemoveTargetVFX();

		selection_prefab = prefab;
		UpdateTargetVFX();
	}

	private void RemoveTargetVFX()
	{
		if (target_vfx != null) {
			VFX.Remove(target_vfx);
			target_vfx = null;
		}
	}

	/// <summary>
	/// Projects a point proto.nick_name_position above the character to screen space and back into
	/// the UI camera's world, so the label follows the character.
	/// </summary>
	private void UpdateNickNameLabel()
	{
		if (nick_name_label == null) {
			return;
		}
		if (G.self.wcamera != null && UI.camera != null) {
			Vector2 screen_pos = G.self.wcamera.camera.WorldToScreenPoint(transform.position + new Vector3(0, (float)proto.nick_name_position, 0));
			nick_name_label.transform.position = UI.camera.ScreenToWorldPoint(screen_pos);
		}
	}

	#endregion

	/// <summary>
	/// Passed to abilities.Use as its completion callback; runs the oldest queued target.
	/// </summary>
	public void NextTarget()
	{
		if (tqueue.Count == 0) {
			return;
		}

		ActionTarget at = tqueue[0];
		tqueue.RemoveAt(0);
		ExecTarget(at);
	}

	/// <summary>
	/// Power is read between BeginCalc and EndCalc of the calculator opened for this character.
	/// </summary>
	public uint TotalPower()
	{
		PlayerPowerCalculator calc = PlayerPowerCalculator.Open(this);

		calc.BeginCalc();
		uint ret = calc.GetTotalPower();
		calc.EndCalc();

		return ret;
	}

	public uint TotalRating()
	{
		uint ret = abilities.TotalRating();
		ret += equipment.TotalRating();
		return ret;
	}

	/// <summary>
	/// True only when flags allow abilities and the character owns the ability.
	/// </summary>
	public bool IsAbilityCanBeUsed(uint ability_id) {
		if (flags.can_use_abilities.No()) {
			return false;
		}
		Ability a = abilities.Find(ability_id);
		if (a == null) {
			return false;
		}
		return true;
	}

	#region Targeting API

	/// <summary>
	/// A position interrupts, moves combat to the background, sets the move goal and updates AI at
	/// once; a unit interrupts and becomes the foreground target; an ability runs only if usable,
	/// with NextTarget as callback.
	/// </summary>
	private void ExecTarget(ActionTarget at)
	{
		if (at.type == ActionType.POSITION) {
			Interrupt();
			combat.target_is_foreground = false;
			SetGoPos(at.position);
			ai.Update();
		} else if (at.type == ActionType.UNIT) {
			Interrupt();
			combat.target_is_foreground = true;
			combat.target = at.unit;
		} else if (at.type == ActionType.ABILITY) {
			if (IsAbilityCanBeUsed(at.ability.id)) {
				// Keeps the current combat target but marks it foreground before the ability
				// starts.
				if (at.ability.OverridesMainBehavior()) {
					Unit target = combat.target;
					combat.target_is_foreground = true;
					combat.target = target;
				}
				abilities.Use(at, true, NextTarget);
			}
		}
	}

	/// <summary>
	/// Faces the point 0.02 further along the camera path than the camera's progress, e.g. 0.50
	/// looks at 0.52.
	/// </summary>
	public void TurnTowardsPath() {
		if (G.self.wcamera.path == null) {
			return;
		}
		float after_percent = 0.02f;
		float percent = G.self.wcamera.curr_percent + after_percent;
		Vector3 turn_pos = G.self.wcamera.path.GetPathPosition(percent);
		transform.TurnTo(turn_pos);
	}

	#endregion

	/// <summary>
	/// Drops snapshot items of config type T and refills them from a fresh save of equipment and
	/// inventory; other items, abilities and saved_inventories stay untouched.
	/// </summary>
	public void ResnapshotItemsOfType<T>() where T: ProtoItem {
		for (int i = items_snapshot.Count - 1; i >= 0; --i) {
			DataItem it = items_snapshot[i];
			if (GameExtensions.IsConf<T>(it.proto_id)) {
				items_snapshot.RemoveAt(i);
			}
		}
		List<DataInventoryInfo> inventories = new List<DataInventoryInfo>();
		List<DataItem> saved_items = new List<DataItem>();
		equipment.Save(ref saved_items, 0u);
		inventory.Save(saved_items, inventories, EnumItemList.INVENTORY);
		for (int i = 0; i < saved_items.Count; ++i) {
			DataItem it = saved_items[i];
			if (GameExtensions.IsConf<T>(it.proto_id)) {
				items_snapshot.Add(it);
			}
		}
		Migration.OnSaveItems(items_snapshot);
	}

	public void SnapshotConsumableItems() {
		ResnapshotItemsOfType<ProtoPotion>();
		ResnapshotItemsOfType<ProtoBooster>();
	}

	/// <summary>
	/// Full rebuild from equipment, inventory and abilities; Migration.OnSaveItems then runs over
	/// the result.
	/// </summary>
	public void SnapshotItems() {
		items_snapshot.Clear();
		saved_inventories.Clear();

		equipment.Save(ref items_snapshot, 0u);
		inventory.Save(items_snapshot, saved_inventories, EnumItemList.INVENTORY);
		abilities.Save(items_snapshot, 0u);

		Migration.OnSaveItems(items_snapshot);
	}

	/// <summary>
	/// Adds to the first list-0 entry with the same proto id, or appends a new list-0 entry; e.g.
	/// adding 5 to a stock of 20 gives 25.
	/// </summary>
	public void AddStockToItemsSnapshot(uint proto_id, int amount) {
		bool found = false;
		for (int i = 0; i < items_snapshot.Count; ++i) {
			DataItem it = items_snapshot[i];
			if (it.list != 0) {
				continue;
			}
			if (items_snapshot[i].proto_id == proto_id) {
				DataItem it_update = items_snapshot[i];
				it_update.amount += (uint)amount;
				items_snapshot[i] = it_update;
				found = true;
				break;
			}
		}

		if (!found) {
			DataItem it_new = InventoryItem.Make(proto_id, (uint)amount).ToData();
			it_new.list = 0;
			items_snapshot.Add(it_new);
		}
	}

	/// <summary>
	/// Appends the snapshot and saved inventory info to the caller's lists without clearing them.
	/// </summary>
	public void CopyItemsSnapshot(List<DataItem> data, List<DataInventoryInfo> inventories) {
		for (int i = 0; i < items_snapshot.Count; ++i) {
			data.Add(items_snapshot[i]);
		}
		for (int i = 0; i < saved_inventories.Count; ++i) {
			inventories.Add(saved_inventories[i]);
		}
	}

	/// <summary>
	/// Armor and attack are rounded up, attack from the centre of the damage range; hire costs use
	/// the calculator's real level read between BeginCalc and EndCalc.
	/// </summary>
	public CharacterSummary GetSummary() {
		CharacterSummary ret = new CharacterSummary();

		ret.id = id;
		ret.name = name;
		ret.level = (uint)xp.level;
		ret.rating = TotalPower();
		ret.max_hp = combat.HP_MAX;
		ret.armor = Mathf.Ceil((float)combat.armor);
		ret.attack = Mathf.Ceil(combat.GetAttackDamage().Center());
		PlayerPowerCalculator calc = PlayerPowerCalculator.Open(this);
		calc.BeginCalc();
		uint calc_level = calc.GetRealLevel();
		ret.hire_cost = CostCalc.GetHirePvEFriendCost(calc_level);
		ret.pvp_hire_cost = CostCalc.GetHirePvPFriendCost(calc_level);
		ret.weapon_type = combat.weapon.GetAttackType();
		calc.EndCalc();

		return ret;
	}

	/// <summary>
	/// New items are committed in equipment, inventory and abilities before the snapshot is taken.
	/// </summary>
	public void CommitAndSaveItems() {
		equipment.CommitNew();
		inventory.CommitNew();
		abilities.CommitNew();
		SnapshotItems();
	}

	/// <summary>
	/// Generated items are loaded synchronously before equipment and abilities read them, then
	/// Stranger tweaks the character for the arena test.
	/// </summary>
	public void GenerateEquipment(EnumWeaponType weapon_type) {
		List<DataItem> data = Stranger.MakeEquipment((uint)xp.level, weapon_type);
		for (int i = 0; i < data.Count; ++i) {
			Assets.LoadSyncForResource(data[i].proto_id);
		}
		equipment.Load(data);
		abilities.Load(data);
		Stranger.TweakPvPGuyForArenaTest(this);
	}

	/// <summary>
	/// Same steps as GenerateEquipment, with dungeon equipment and the dungeon tweak.
	/// </summary>
	public void GenerateEquipmentAsDungeonGuy(EnumWeaponType weapon_type) {
		List<DataItem> data = Stranger.MakeDungeonGuyEquipment((uint)xp.level, weapon_type);
		for (int i = 0; i < data.Count; ++i) {
			Assets.LoadSyncForResource(data[i].proto_id);
		}
		equipment.Load(data);
		abilities.Load(data);
		Stranger.TweakDungeonGuy(this);
	}

	/// <summary>
	/// Needs the name label, so it is valid only between Init and OnRelease; ShowNickNameLabel has
	/// the same need.
	/// </summary>
	public void SetNickNameLabelColor(Color value) {
		nick_name_label.GetChild("txt_name").GetComponent<UILabel>().color = value;
	}

	public void ShowNickNameLabel(bool show) {
		nick_name_label.SetActive(show);
	}
};

}
