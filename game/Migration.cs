/*
 * Upgrades a player's loaded save data in place: Migrate runs a fixed sequence of steps over the
 * world's item list, mana level and dungeon records. Most steps read a flag in G.self.pmemory,
 * skip themselves when it is above zero, and set it once they finish, so they run only once per
 * player. The gem step is split in time. It rewrites gem items at load and holds unwanted gems in
 * loot_gems, which OnSaveItems keeps appending to saved data. It then waits for the TOWN_IS_READY
 * event to play a mage script that drops those gems and completes the migration. Static fields
 * carry state between these calls, so abilities_mapping and player_level are valid only after
 * MigrateProtoGem has run.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public static class Migration {
	/// <summary>
	/// Gems pulled out of the save for the mage to drop later; each is already mapped to its
	/// upgradable gem. It is re-created empty on every MigrateProtoGem call and cleared by
	/// CompleteGemsMigration.
	/// </summary>
	static List<DataItem> loot_gems;
	/// <summary>
	/// Player level captured by MigrateProtoGem, used by MapToUpgradableGem to pick a level range.
	/// </summary>
	static uint player_level;
	/// <summary>
	/// Loaded only when the gem migration actually runs; FindGemMapping depends on it.
	/// </summary>
	static ConfAbilitiesMapping abilities_mapping;
	/// <summary>
	/// When true, the gem, mana and 01_2016 ability steps mark themselves complete without changing
	/// any data.
	/// </summary>
	public static bool user_is_new = false;

	/// <summary>
	/// Persistent pmemory keys: a stored value above zero means the matching step has finished.
	/// </summary>
	static VarName MIGRATION_ABILITY_GEMS_COMPLETE = new VarName("MIGRATION_ABILITY_GEMS_COMPLETE");
	static VarName MIGRATION_ABILITY_GEMS_STARTED = new VarName("MIGRATION_ABILITY_GEMS_STARTED");

	static VarName MIGRATION_MANA_LIMIT_COMPLETE = new VarName("MIGRATION_MANA_LIMIT_COMPLETE");

	static VarName MIGRATION_GIVE_NEW_ABILITIES_01_2016_COMPLETED = new VarName("MIGRATION_GIVE_NEW_ABILITIES_01_2016_COMPLETED");

	static VarName MIGRATION_MigrateAbilityLockboxDungeonIdExtra1to2_COMPLETED = new VarName("MIGRATION_MigrateAbilityLockboxDungeonIdExtra1to2_COMPLETED");
	static VarName MIGRATION_MigrateQuiversSetInitialValues_COMPLETED = new VarName("MIGRATION_MigrateQuiversSetInitialValues_COMPLETED");
	static VarName MIGRATION_MigrateFocusSetInitialValues_COMPLETED = new VarName("MIGRATION_MigrateFocusSetInitialValues_COMPLETED");
	static VarName MIGRATION_MigrateAccessoriesSetInitialValues_COMPLETED = new VarName("MIGRATION_MigrateAccessoriesSetInitialValues_COMPLETED");
	static VarName MIGRATION_MigrateFocusAllInitialValues_COMPLETED = new VarName("MIGRATION_MigrateFocusAllInitialValues_COMPLETED");
	static VarName MIGRATION_MigrateAffixLootLevelValues_COMPLETED = new VarName("MIGRATION_MigrateAffixLootLevelValues_COMPLETED");

	/// <summary>
	/// Order matters: the 04_2016 focus and accessory steps run before their 05_2016 counterparts,
	/// which only touch items whose extra_1 is still 1 or less. CheckAchievements,
	/// MigrateItems_01_2016's proto remap and MigrateEmptyAccessories_05_2016 have no flag and run
	/// on every call.
	/// </summary>
	public static void Migrate(DataWorld w) {
		MigrateProtoGem(w.collections.items, w.player.level);
		MigrateManaLevel(w);
		CheckAchievements();
		MigrateItems_01_2016(w);
		MigrateAbilityLockboxDungeonIdExtra1to2(w);
		MigrateQuivers_04_2016(w);
		MigrateFocus_04_2016(w);
		MigrateAccessories_04_2016(w);
		MigrateFocusInitialValues_05_2016(w);
		MigrateEmptyAccessories_05_2016(w);
		MigrateAffixLootLevelValues_05_2016(w);
	}

	/// <summary>
	/// Hook for the save path. Gems still waiting for the mage drop are written out too, so they
	/// survive a restart before the cutscene.
	/// </summary>
	public static void OnSaveItems(List<DataItem> data) {
		OnSaveProtoGem(data);
	}

	static void OnSaveProtoGem(List<DataItem> data) {
		if (null == loot_gems || loot_gems.Count == 0) {
			return;
		}
		// Each gem is stamped with the current G.PLAYER_ID and stored back into loot_gems before
		// being appended to the saved list.
		for (int i=0; i<loot_gems.Count; i++) {
			var item = loot_gems[i];
			item.player_id = G.PLAYER_ID;
			loot_gems[i] = item;
			data.Add(loot_gems[i]);
		}
	}

	/// <summary>
	/// Scans every config entry without stopping early, so if several gems grant the ability at
	/// level 0, the last one visited wins. Returns null when none match.
	/// </summary>
	static ProtoGem FindGemForOldAbility(uint ability_id) {
		ProtoGem ret = null;
		G.conf.Foreach(delegate(ConfEntry ce) {
			var gem = ce.conf as ProtoGem;
			if (null != gem && gem.levels[0].ability == ability_id) {
				ret = gem;
			}
		});
		return ret;
	}

	static ConfAbilityMapping FindGemMapping(uint old_gem_id) {
		for (int i=0; i<abilities_mapping.gems.Count; i++) {
			if (abilities_mapping.gems[i].old_gem == old_gem_id) {
				return abilities_mapping.gems[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Falls back to the decimal id text when no config entry exists.
	/// </summary>
	static string GetStrid(uint id) {
		var proto = G.conf.Find<ConfBase>(id);
		if (null != proto) {
			return proto.strid;
		}
		return id.ToString();
	}

	/// <summary>
	/// Picks the first range whose player_level_max is at or above player_level. For example, with
	/// ranges capped at 10 and 20, level 15 gets the second range and level 30 falls through to the
	/// last. Ids with no mapping are returned unchanged.
	/// </summary>
	static uint MapToUpgradableGem(uint old_gem_id) {
		var gem = FindGemMapping(old_gem_id);
		if (null == gem) {
			return old_gem_id;
		}
		for (int i=0; i<gem.new_gems.Count; i++) {
			var range = gem.new_gems[i];
			if (range.player_level_max >= player_level) {
				var ret = range.new_gem;
				return ret;
			}
		}
		{
			var range = gem.new_gems[gem.new_gems.Count-1];
			return range.new_gem;
		}
	}

	static DataItem MapGemData(DataItem old_gem_data) {
		old_gem_data.proto_id = MapToUpgradableGem(old_gem_data.proto_id);
		return old_gem_data;
	}

	/// <summary>
	/// Rewrites data[i] in place: the proto is mapped to its upgradable gem, then moved to the
	/// ability list for its category. The new id keeps the old id's remainder modulo
	/// ITEM_LIST_CODE_OFFSET; a remainder of 0 becomes 1. Categories other than the three weapon
	/// kinds keep their list and id but still get the mapped proto.
	/// </summary>
	static void EquipGem(List<DataItem> data, int i, ProtoGem gem) {
		var cat = Abilities.GuessCategory(gem);
		var gem_data = MapGemData(data[i]);

		int uid = (int)gem_data.id % InventoryItem.ITEM_LIST_CODE_OFFSET;
		if (uid == 0) {
			uid = 1;
		}

		switch (cat) {
			case EnumEquipmentCategory.WEAPON_MELEE:
				gem_data.list = (uint)EnumItemList.ABILITIES_MELEE;
				gem_data.id = InventoryItem.Uid(EnumItemList.ABILITIES_MELEE, uid);
			break;
			case EnumEquipmentCategory.WEAPON_RANGED:
				gem_data.list = (uint)EnumItemList.ABILITIES_RANGED;
				gem_data.id = InventoryItem.Uid(EnumItemList.ABILITIES_RANGED, uid);
			break;
			case EnumEquipmentCategory.WEAPON_MAGIC:
				gem_data.list = (uint)EnumItemList.ABILITIES_MAGIC;
				gem_data.id = InventoryItem.Uid(EnumItemList.ABILITIES_MAGIC, uid);
			break;
		}
		data[i] = gem_data;
	}

	static void AddUnique(List<uint> list, uint val) {
		if (list.IndexOf(val) < 0) {
			list.Add(val);
		}
	}

	/// <summary>
	/// Three passes. The first collects each gem the player actually uses, from inventory sockets
	/// whose level grants an ability and from abilities on item protos. The second keeps owned
	/// single-level gems that are wanted and equips them, and moves the rest into loot_gems. The
	/// third creates and equips any wanted gem the player did not own.
	/// </summary>
	static void MigrateProtoGemMageUnlocked(List<DataItem> data) {
		List<uint> wanted_gems = new List<uint>();
		for (int i=0; i<data.Count; i++) {
			if (data[i].list != (uint)EnumItemList.INVENTORY) {
				continue;
			}
			var item = InventoryItem.Load(data[i], true);
			for (int j=0; j<item.gem_sockets.Capacity; j++) {
				var socket = item.gem_sockets[j];
				if (null == socket.gem) {
					continue;
				}
				var id = socket.gem.levels[socket.level].ability;
				if (0 != id) {
					AddUnique(wanted_gems, socket.gem.id);
				}
			}
			for (int j=0; j<item.proto.abilities.Count; j++) {
				var gem = FindGemForOldAbility(item.proto.abilities[j]);
				if (null != gem) {
					AddUnique(wanted_gems, gem.id);
				}
			}
		}

		// Walks backwards so RemoveAt does not shift entries still to be visited. Inventory items
		// and multi-level gems are left alone.
		for (int i=data.Count-1; i>=0; i--) {
			var item = data[i];
			var proto = item.proto_id.FindConf<ProtoGem>();
			if (data[i].list == (uint)EnumItemList.INVENTORY ||
					null == proto || proto.levels.Count > 1)
			{
				continue;
			}
			int idx = wanted_gems.IndexOf(proto.id);
			if (idx >= 0) {
				EquipGem(data, i, proto);
				// Removing the matched id means a duplicate gem of the same proto goes to
				// loot_gems rather than being equipped twice.
				wanted_gems.RemoveAt(idx);
			} else {
				loot_gems.Add(MapGemData(data[i]));
				data.RemoveAt(i);
			}
		}

		// Each gem created here is appended and then equipped through its new last index.
		for (int i=wanted_gems.Count-1; i>=0; i--) {
			var item = InventoryItem.Make(wanted_gems[i], 1);
			var data_item = item.ToData();
			data.Add(data_item);
			EquipGem(data, data.Count-1, item.proto as ProtoGem);
			wanted_gems.RemoveAt(i);
		}
	}

	/// <summary>
	/// Without the mage, every owned single-level gem outside the inventory is equipped and
	/// loot_gems stays empty, so the event handler completes at once.
	/// </summary>
	static void MigrateProtoGemNoMage(List<DataItem> data) {
		for (int i=data.Count-1; i>=0; --i) {
			var item = data[i];
			var proto = item.proto_id.FindConf<ProtoGem>();
			if (data[i].list == (uint)EnumItemList.INVENTORY ||
					null == proto || proto.levels.Count > 1)
			{
				continue;
			}
			EquipGem(data, i, proto);
		}
	}

	/// <summary>
	/// A completed flag short-circuits everything after loot_gems and player_level are reset. For
	/// new users the flag is set first, so they return here too.
	/// </summary>
	static void MigrateProtoGem(List<DataItem> data, uint level) {
		loot_gems = new List<DataItem>();
		player_level = level;
		if (user_is_new) {
			// New users must never see the mage cutscene
			G.self.pmemory.Set(MIGRATION_ABILITY_GEMS_COMPLETE, 1f);
		}
		if ((float)G.self.pmemory.GetOr(
				MIGRATION_ABILITY_GEMS_COMPLETE, 0f) > 0)
		{
			return;
		}
		abilities_mapping = G.conf.Get<ConfAbilitiesMapping>(
				"@config/ability_mapping");
		bool mage_unlocked = (int)G.self.pmemory.GetOr(
			new VarName("NPCS_ENABLED_MAGE_HINT"), 0) > 0;
		if (mage_unlocked) {
			MigrateProtoGemMageUnlocked(data);
		} else {
			MigrateProtoGemNoMage(data);
		}
		G.self.pmemory.Set(MIGRATION_ABILITY_GEMS_STARTED, 1f);
		// Completion is deferred until the town is ready; the handler unsubscribes itself in
		// CompleteGemsMigration.
		G.self.ai.OnEvent += StartMageCutsceneOnEvent;
	}

	static void StartMageCutsceneOnEvent(string event_name) {
		if (event_name != "TOWN_IS_READY") {
			return;
		}
		// With nothing to drop, or the mage hint not enabled, the migration is finished without
		// playing the script.
		if (null == loot_gems || loot_gems.Count == 0 ||
				G.self.pmemory.GetOr(
					new VarName("NPCS_ENABLED_MAGE_HINT"), 0) == 0)
		{
			CompleteGemsMigration();
			return;
		}
		G.self.player.InjectStandaloneScript(
				"@script/tutorial/12_mage_for_old_players", DropGems, null);
	}

	/// <summary>
	/// Drops land at the first unit whose proto is the town white mage, otherwise at the player.
	/// </summary>
	static UnityEngine.Transform GetDropTransform() {
		var mage_id = G.conf.ValidID("@unit/town/white_mage");
		for (int i=0; i<G.self.units.Count; i++) {
			if (G.self.units[i].proto.id == mage_id) {
				return G.self.units[i].transform;
			}
		}
		return G.self.player.transform;
	}

	/// <summary>
	/// When the game is quitting, nothing is dropped and the completion flag stays unset.
	/// </summary>
	static void DropGems(Brain brain) {
		if (G.is_quit) {
			return;
		}
		var drop_transform = GetDropTransform();
		for (int i=0; i<loot_gems.Count; i++) {
			// Each held gem is spawned fresh from its proto id, with i passed to Loot.Drop as its
			// drop index.
			var item = LootSpawn.Spawn(loot_gems[i].proto_id,
					1, 1, 0);
			Loot.Drop(drop_transform, item, i);
		}
		CompleteGemsMigration();
	}

	/// <summary>
	/// Clearing loot_gems stops OnSaveItems from saving the dropped gems again.
	/// </summary>
	static void CompleteGemsMigration() {
		if (null != loot_gems) {
			loot_gems.Clear();
		}
		G.self.ai.OnEvent -= StartMageCutsceneOnEvent;
		G.self.pmemory.Add(MIGRATION_ABILITY_GEMS_COMPLETE, 1f);
	}

	/// <summary>
	/// Players who already have a mana limit level, and new users, are only flagged. Otherwise xp
	/// is reset and the level comes from the first mana entry whose player_level_max covers the
	/// player's level. If none does, the level stays at its old value of 0.
	/// </summary>
	static void MigrateManaLevel(DataWorld w) {
		if ((float)G.self.pmemory.GetOr(
				MIGRATION_MANA_LIMIT_COMPLETE, 0f) > 0)
		{
			return;
		}
		var old = w.mana_limit_level;
		if (user_is_new || old.level > 0) {
			CompleteManaLevelMigration();
			return;
		}

		old.player_id = w.player.id;
		old.xp = 0;

		var conf = G.conf.Get<ConfAbilitiesMapping>(
				"@config/ability_mapping");
		for (int i=0; i<conf.mana.Count; i++) {
			var entry = conf.mana[i];
			if (entry.player_level_max >= w.player.level) {
				old.level = entry.mana_limit_level;
				break;
			}
		}

		// The edited value is stored back into w so the change is kept.
		w.mana_limit_level = old;
		CompleteManaLevelMigration();
	}

	static void CompleteManaLevelMigration() {
		G.self.pmemory.Set(MIGRATION_MANA_LIMIT_COMPLETE, 1f);
	}

	/// <summary>
	/// Not guarded by a flag. Each call re-unlocks the achievements for every NPC or chest hint
	/// already reached, but only while the game service is connected.
	/// </summary>
	public static void CheckAchievements() {
		if (!G.self.socnet.IsGameServiceConnected()) {
			return;
		}
		if ((float)G.self.pmemory.GetOr(
				new VarName("TUTORIAL_TOWN_CHEST_STARTED"), 0f) > 0)
		{
			G.self.socnet.AchievementUnlock("unlock_storage");
		}
		if ((float)G.self.pmemory.GetOr(
				new VarName("NPCS_ENABLED_BS_HINT"), 0f) > 0)
		{
			G.self.socnet.AchievementUnlock("unlock_blacksmith");
		}
		if ((float)G.self.pmemory.GetOr(
				new VarName("NPCS_ENABLED_JEWELLER_HINT"), 0f) > 0)
		{
			G.self.socnet.AchievementUnlock("unlock_jeweller");
		}
		if ((float)G.self.pmemory.GetOr(
				new VarName("NPCS_ENABLED_MAGE_HINT"), 0f) > 0)
		{
			G.self.socnet.AchievementUnlock("unlock_white_mage");
		}
	}

	static void MigrateItems_01_2016(DataWorld w) {
		var items = w.collections.items;
		var conf = G.conf.Get<ConfAbilitiesMigrate012016>(
				"@migrate/abilities_migrate_01_2016");

		// The dictionary indexer lets a later entry with the same from id override an earlier one.
		var map = new Dictionary<uint, uint>();
		for (int i = 0; i < conf.items.Count; i++) {
			var item = conf.items[i];
			map[item.from] = item.to;
		}

		for (int i = 0; i < items.Count; i++) {
			var item = items[i];

			uint new_proto_id = 0;
			if (map.TryGetValue(item.proto_id, out new_proto_id)) {
				item.proto_id = new_proto_id;
				items[i] = item;
			}
		}

		GiveNewAbilities_01_2016(items, w.collections.dungeons);
	}

	/// <summary>
	/// True only if a record for that dungeon exists with at least one difficulty completed.
	/// </summary>
	static bool IsPlayerStartPlayingDungeon(uint proto_id, List<DataDungeon> dungeons) {
		for (int i = 0; i < dungeons.Count; i++) {
			var dungeon = dungeons[i];
			if (dungeon.id == proto_id &&
				dungeon.difficults_done > 0)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Players who have already played the cutoff dungeon are flagged without receiving anything.
	/// Otherwise each class's configured gems are offered to its ability list.
	/// </summary>
	static void GiveNewAbilities_01_2016(List<DataItem> items, List<DataDungeon> dungeons) {
		if (user_is_new) {
			G.self.pmemory.Set(MIGRATION_GIVE_NEW_ABILITIES_01_2016_COMPLETED, 1f);
			return;
		}

		if ((float)G.self.pmemory.GetOr(MIGRATION_GIVE_NEW_ABILITIES_01_2016_COMPLETED, 0) > 0) {
			return;
		}

		var conf = G.conf.Get<ConfAbilitiesMigrate012016>(
			"@migrate/abilities_migrate_01_2016");

		if (IsPlayerStartPlayingDungeon(conf.dont_give_abilities_after_dungeon, dungeons)) {
			G.self.pmemory.Set(MIGRATION_GIVE_NEW_ABILITIES_01_2016_COMPLETED, 1f);
			return;
		}

		GiveAbilities(conf.archer,  items, EnumItemList.ABILITIES_RANGED);
		GiveAbilities(conf.warrior, items, EnumItemList.ABILITIES_MELEE);
		GiveAbilities(conf.wizard,  items, EnumItemList.ABILITIES_MAGIC);

		G.self.pmemory.Set(MIGRATION_GIVE_NEW_ABILITIES_01_2016_COMPLETED, 1f);
	}

	/// <summary>
	/// The item is saved directly into the target list at the slot order chosen by CanGiveAbility.
	/// </summary>
	static void GiveAbility(uint proto_id, List<DataItem> items, EnumItemList list, uint order) {
		var item = InventoryItem.Make(proto_id, 1);
		var data = item.Save(list, (int)order, 0);
		items.Add(data);
	}

	/// <summary>
	/// Because GiveAbility appends immediately, later gems in the same call see the earlier grants
	/// when counting slots and checking groups.
	/// </summary>
	static void GiveAbilities(List<uint> gems, List<DataItem> items, EnumItemList list) {
		for (int gem_idx = 0; gem_idx < gems.Count; gem_idx++) {
			var gem = gems[gem_idx];

			uint order = 0;
			if (CanGiveAbility(gem, items, list, ref order)) {
				GiveAbility(gem, items, list, order);
			}
		}
	}

	/// <summary>
	/// Counts items already in the target list. It refuses when any of them shares the candidate's
	/// ability group, or when 5 or more are equipped. For example, 3 equipped gems with other
	/// groups give order 4.
	/// </summary>
	static bool CanGiveAbility(uint proto_id, List<DataItem> items, EnumItemList list, ref uint order) {
		uint equip_size = 0;
		for (int i = 0; i < items.Count; i++) {
			var item = items[i];
			if (item.list != (uint) list) {
				continue;
			}

			++equip_size;

			if (item.proto_id.AsConf<ProtoGem>().levels[0].ability.AsConf<ProtoAbility>().group ==
				proto_id.AsConf<ProtoGem>().levels[0].ability.AsConf<ProtoAbility>().group) {
				// has the same group
				return false;
			}

		}

		if (equip_size >= 5) {
			// full
			return false;
		}

		order = equip_size + 1;
		return true;
	}

	/// <summary>
	/// Only lockboxes whose extra_1 names a known dungeon and whose extra_2 does not are changed;
	/// the dungeon id moves to extra_2 and extra_1 becomes 0.
	/// </summary>
	static void MigrateAbilityLockboxDungeonIdExtra1to2(DataWorld w) {
		if ((float)G.self.pmemory.GetOr(MIGRATION_MigrateAbilityLockboxDungeonIdExtra1to2_COMPLETED, 0) > 0) {
			return;
		}
		var items = w.collections.items;
		for (int i = 0; i < items.Count; i++) {
			var item = items[i];
			if (G.conf.Find<ProtoAbilityLockbox>(item.proto_id) == null) {
				continue;
			}

			if (G.conf.Find<ProtoDungeon>((uint)item.extra_1) == null) {
				continue;
			}

			if (G.conf.Find<ProtoDungeon>((uint)item.extra_2) != null) {
				continue;
			}

			item.extra_2 = item.extra_1;
			item.extra_1 = 0;
			items[i] = item;
		}

		G.self.pmemory.Set(MIGRATION_MigrateAbilityLockboxDungeonIdExtra1to2_COMPLETED, 1f);
	}

	static void MigrateQuivers_04_2016(DataWorld w) {
		if ((float)G.self.pmemory.GetOr(MIGRATION_MigrateQuiversSetInitialValues_COMPLETED, 0) > 0) {
			return;
		}

		var items = w.collections.items;
		for (int i = 0; i < items.Count; i++) {
			var item = items[i];

			var proto = G.conf.Find<ProtoQuiver>(item.proto_id);
			if (proto == null) {
				continue;
			}

			// UnityEngine.Random.Range with int arguments excludes the upper bound, so a
			// bonus_damage of [3, 6] yields 3, 4 or 5.
			item.extra_1 = UnityEngine.Random.Range((int) proto.bonus_damage[0], (int) proto.bonus_damage[1]);

			items[i] = item;
		}

		G.self.pmemory.Set(MIGRATION_MigrateQuiversSetInitialValues_COMPLETED, 1f);
	}

	static void MigrateFocus_04_2016(DataWorld w) {
		if ((float)G.self.pmemory.GetOr(MIGRATION_MigrateFocusSetInitialValues_COMPLETED, 0) > 0) {
			return;
		}

		var items = w.collections.items;

		var focusConf = G.conf.Find<ConfFocusMigrate042016>("@migrate/focus_migrate_04_2016");

		for (int i = 0; i < items.Count; i++) {
			var item = items[i];

			var proto = G.conf.Find<ProtoFocus>(item.proto_id);
			if (proto == null) {
				continue;
			}

			// Matching entries replace the focus proto with one chosen by the item's loot level
			// and roll a fresh focus power for it.
			for (int j = 0; j < focusConf.items.Count; j++) {
				var migrate = focusConf.items[j];
				if (migrate.from != proto.id) {
					continue;
				}

				// Starts from the first target even if loot_level is below its threshold. The loop
				// then keeps the last target whose level is reached: with levels 1, 10 and 20,
				// loot level 15 picks the second.
				var give = migrate.to[0].give;

				for (int k = 0; k < migrate.to.Count; k++) {
					if (item.loot_level >= migrate.to[k].level) {
						give = migrate.to[k].give;
					}
				}

				var protoGive = G.conf.Find<ProtoFocus>(give);

				item.proto_id = protoGive.id;

				item.extra_1 = UnityEngine.Random.Range((int) protoGive.focus_power[0], (int) protoGive.focus_power[1]);

				items[i] = item;
			}
		}

		G.self.pmemory.Set(MIGRATION_MigrateFocusSetInitialValues_COMPLETED, 1f);
	}

	static void MigrateAccessories_04_2016(DataWorld w) {
		if ((float)G.self.pmemory.GetOr(MIGRATION_MigrateAccessoriesSetInitialValues_COMPLETED, 0) > 0) {
			return;
		}

		var items = w.collections.items;

		var accessoryConf = G.conf.Find<ConfAccessoryMigrate042016>("@migrate/accessory_migrate_04_2016");

		for (int i = 0; i < items.Count; i++) {
			var item = items[i];

			var proto = G.conf.Find<ProtoAccessory>(item.proto_id);
			if (proto == null) {
				continue;
			}

			// Each matching entry swaps in its single target accessory, rolls extra_1 from that
			// target's effect resistance range, and strips the effect resistance affix.
			for (int j = 0; j < accessoryConf.items.Count; j++) {
				var migrate = accessoryConf.items[j];
				if (migrate.from != proto.id) {
					continue;
				}

				var give = migrate.to;

				var protoGive = G.conf.Find<ProtoAccessory>(give);

				item.proto_id = protoGive.id;

				item.extra_1 = UnityEngine.Random.Range((int) protoGive.base_effect_resistance[0], (int) protoGive.base_effect_resistance[1]);

				item = RemoveEffectResistAffix(item);

				items[i] = item;
			}
		}

		G.self.pmemory.Set(MIGRATION_MigrateAccessoriesSetInitialValues_COMPLETED, 1f);
	}

	/// <summary>
	/// Only the affix ids are zeroed; values and levels in those slots are left as they were.
	/// </summary>
	static DataItem RemoveEffectResistAffix(DataItem item) {
		var effectResistBonusAffix = G.conf.Find<ProtoAffix>("@affix/effect_resist_bonus");
		if (item.affix1 == effectResistBonusAffix.id) {
			item.affix1 = 0;
		}
		if (item.affix2 == effectResistBonusAffix.id) {
			item.affix2 = 0;
		}
		if (item.affix3 == effectResistBonusAffix.id) {
			item.affix3 = 0;
		}
		if (item.affix4 == effectResistBonusAffix.id) {
			item.affix4 = 0;
		}
		if (item.affix5 == effectResistBonusAffix.id) {
			item.affix5 = 0;
		}
		return item;
	}

	/// <summary>
	/// Fills focus items still at extra_1 of 1 or less, including those the 04_2016 step did not
	/// remap, by rolling from their own proto's focus power range. Items with a value above 1 keep
	/// it.
	/// </summary>
	static void MigrateFocusInitialValues_05_2016(DataWorld w) {
		if ((float)G.self.pmemory.GetOr(MIGRATION_MigrateFocusAllInitialValues_COMPLETED, 0) > 0) {
			return;
		}

		var items = w.collections.items;
		
		for (int i = 0; i < items.Count; i++) {
			var item = items[i];
			
			var proto = G.conf.Find<ProtoFocus>(item.proto_id);
			if (proto == null) {
				continue;
			}

			if (item.extra_1 > 1) {
				continue;
			}

			item.extra_1 = UnityEngine.Random.Range((int) proto.focus_power[0], (int) proto.focus_power[1]);
			
			items[i] = item;
		}
		
		G.self.pmemory.Set(MIGRATION_MigrateFocusAllInitialValues_COMPLETED, 1f);
	}

	/// <summary>
	/// No completion flag, so this repeats on every Migrate. The extra_1 of 1 or less check is done
	/// before the proto lookup and limits it to accessories whose resistance value was never set.
	/// </summary>
	static void MigrateEmptyAccessories_05_2016(DataWorld w) {

		var items = w.collections.items;

		var accessoryConf = G.conf.Find<ConfAccessoryMigrate042016>("@migrate/accessory_migrate_04_2016");

		for (int i = 0; i < items.Count; i++) {
			var item = items[i];

			if (item.extra_1 > 1) {
				continue;
			}

			var proto = G.conf.Find<ProtoAccessory>(item.proto_id);
			if (proto == null) {
				continue;
			}

			for (int j = 0; j < accessoryConf.items.Count; j++) {
				var migrate = accessoryConf.items[j];
				if (migrate.from != proto.id) {
					continue;
				}

				var give = migrate.to;

				var protoGive = G.conf.Find<ProtoAccessory>(give);

				item.proto_id = protoGive.id;

				item.extra_1 = UnityEngine.Random.Range((int) protoGive.base_effect_resistance[0], (int) protoGive.base_effect_resistance[1]);

				item = RemoveEffectResistAffix(item);

				items[i] = item;
			}
		}

	}

	/// <summary>
	/// Only items whose ProtoItem has a base level of at least 1 are touched. Each of the five
	/// affix slots is rerolled at that level. A result above 0.01 stamps the slot's level;
	/// otherwise the affix id is cleared.
	/// </summary>
	static void MigrateAffixLootLevelValues_05_2016(DataWorld w) {
		if ((float)G.self.pmemory.GetOr(MIGRATION_MigrateAffixLootLevelValues_COMPLETED, 0) > 0) {
			return;
		}

		var items = w.collections.items;

		for (int i = 0; i < items.Count; i++) {
			var item = items[i];

			var protoItemId = item.proto_id;

			var protoItem = G.conf.Find<ProtoItem>(protoItemId);
			if (protoItem == null) {
				continue;
			}

			if (protoItem.base_level < 1) {
				continue;
			}

			item.affix1_value = ComposeNewAffixValue(item.affix1, item.affix1_value, protoItem);
			if (item.affix1_value > 0.01f) {
				item.affix1_level = (byte)protoItem.base_level;
			} else {
				item.affix1 = 0;
			}


			item.affix2_value = ComposeNewAffixValue(item.affix2, item.affix2_value, protoItem);
			if (item.affix2_value > 0.01f) {
				item.affix2_level = (byte)protoItem.base_level;
			} else {
				item.affix2 = 0;
			}

			item.affix3_value = ComposeNewAffixValue(item.affix3, item.affix3_value, protoItem);
			if (item.affix3_value > 0.01f) {
				item.affix3_level = (byte)protoItem.base_level;
			} else {
				item.affix3 = 0;
			}

			item.affix4_value = ComposeNewAffixValue(item.affix4, item.affix4_value, protoItem);
			if (item.affix4_value > 0.01f) {
				item.affix4_level = (byte)protoItem.base_level;
			} else {
				item.affix4 = 0;
			}

			item.affix5_value = ComposeNewAffixValue(item.affix5, item.affix5_value, protoItem);
			if (item.affix5_value > 0.01f) {
				item.affix5_level = (byte)protoItem.base_level;
			} else {
				item.affix5 = 0;
			}

			items[i] = item;
		}

		G.self.pmemory.Set(MIGRATION_MigrateAffixLootLevelValues_COMPLETED, 1f);
	}

	/// <summary>
	/// Empty slots (value below 0.01 or id 0) and unknown affix protos return the old value
	/// unchanged. The caller then clears the id of any slot whose value is 0.01 or below. Otherwise
	/// a new value is rolled for the item at its base level.
	/// </summary>
	static float ComposeNewAffixValue(uint affix_proto_id, float affix_value, ProtoItem item_proto) {

		if (affix_value < 0.01f || affix_proto_id < 1) {
			return affix_value;
		}
		
		var prototAffix = affix_proto_id.AsConf<ProtoAffix>();
		if (prototAffix == null) {
			return affix_value;
		}
		
		var newAffixValue = AffixValueCalculator.RollValue(prototAffix, item_proto, item_proto.base_level, false);

		return newAffixValue;
	}
}
}
