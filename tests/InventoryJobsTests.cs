using game;
using UnityEngine;
using Xunit;
using static ScreenTests;
using static TownJobsTests;

// The bag's jobs (boosters, storage, item actions, lockboxes) through the windows' own handlers in
// the booted game (GameWorld).
public class InventoryJobsTests : KeepsTheBag
{
	[Fact]
	public void AGeneratedHeroIsGearedForItsClassWithOnePieceOfEachKind()
	{
		GameWorld.Ensure();
		foreach (EnumWeaponType type in new[] { EnumWeaponType.MELEE, EnumWeaponType.RANGED })
		{
			var gear = new System.Collections.Generic.List<InventoryItem>();
			foreach (DataItem d in Stranger.MakeEquipment(3, type))
				gear.Add(InventoryItem.Load(d));
			EnumEquipmentCategory cls = type == EnumWeaponType.MELEE ? EnumEquipmentCategory.WEAPON_MELEE : EnumEquipmentCategory.WEAPON_RANGED;
			Assert.Single(gear, i => i.proto is ProtoWeapon);
			Assert.Contains(cls, gear.Find(i => i.proto is ProtoWeapon).proto.categories);
			foreach (EnumEquipmentCategory kind in new[] { EnumEquipmentCategory.ARMOR_HELMET, EnumEquipmentCategory.ARMOR_BODY, EnumEquipmentCategory.ARMOR_BOOTS, EnumEquipmentCategory.RING, EnumEquipmentCategory.AMULET })
				Assert.Single(gear, i => i.proto.categories.Contains(kind));
			Assert.Equal(type == EnumWeaponType.RANGED ? 1 : 0, gear.FindAll(i => i.proto is ProtoQuiver).Count);
		}
	}

	static ItemInfoUI Info(GameObject slot)
	{
		Click(slot);
		ItemInfoUI info = null;
		GameWorld.Frames(30, () => (info = UI.FindItemInfo()) != null);
		GameWorld.Frames(3, () => false);
		Assert.NotNull(info);
		return info;
	}

	[Fact]
	public void AnItemsInfoEquipsUnequipsAndDropsIt()
	{
		GameWorld.Ensure();
		try
		{
			Character p = G.self.player;
			ProtoItem boots = G.conf.Get<ProtoItem>("@item/armor/boots_1");
			EquipmentSlot slot = p.equipment.FindSlot(boots.equipment_slot);
			if (!slot.Empty())
				p.equipment.UnequipToInventory(slot.item);
			Give("@item/armor/boots_1");
			uint in_bag = Count(boots.id);

			// Tapped in the bag, its info equips it.
			EquipmentUI ui = Open<EquipmentUI>();
			ItemInfoUI info = Info(ui.ev.inv_view.slots[ui.ev.inv_view.inv.FindItemIdx(boots.id).i]);
			Click(info.GetChildRecursive("btn_equip"));
			GameWorld.Frames(3, () => false);
			Assert.Equal(boots.id, p.equipment.FindSlot(boots.equipment_slot).item.proto_id);
			Assert.Equal(in_bag - 1, Count(boots.id));

			// Tapped where it is worn, its info takes it off.
			GameObject worn = ui.ev.eslots.Find(s => s.GetComponent<InventoryItemRef>() != null && s.GetComponent<InventoryItemRef>().item.proto_id == boots.id);
			info = Info(worn);
			Click(info.GetChildRecursive("btn_equip"));
			GameWorld.Frames(3, () => false);
			Assert.True(p.equipment.FindSlot(boots.equipment_slot).Empty());
			Assert.Equal(in_bag, Count(boots.id));

			// Dropped from the bag, it lies on the ground by the hero.
			int loots = G.self.loots.Count;
			info = Info(ui.ev.inv_view.slots[ui.ev.inv_view.inv.FindItemIdx(boots.id).i]);
			Click(info.GetChildRecursive("btn_drop"));
			GameWorld.Frames(3, () => false);
			Assert.Equal(in_bag - 1, Count(boots.id));
			Assert.Contains(G.self.loots, l => l.item.proto_id == boots.id);
			Assert.True(G.self.loots.Count > loots);
		}
		finally
		{
			UI.CloseItemInfo();
			UI.Close<EquipmentUI>();
		}
	}

	[Fact]
	public void AChestInTheBagOpensFromItsInfoForOneOfItsRewards()
	{
		GameWorld.Ensure();
		try
		{
			ProtoItem chest = G.conf.Get<ProtoItem>("@item/lockbox/common_1");
			Give("@item/lockbox/common_1");
			uint boxes = Count(chest.id);

			EquipmentUI ui = Open<EquipmentUI>();
			ItemInfoUI info = Info(ui.ev.inv_view.slots[ui.ev.inv_view.inv.FindItemIdx(chest.id).i]);
			Click(info.GetChildRecursive("btn_equip"));
			LockboxUI box = GameWorld.Wait<LockboxUI>();
			var rewards = new System.Collections.Generic.List<InventoryItem>();
			for (int i = 1; box.GetChild("items/item" + i).activeSelf; i++)
				rewards.Add(box.GetChild("items/item" + i).GetComponent<InventoryItemRef>().item);
			var before = rewards.ConvertAll(r => Count(r.proto_id));

			Click(box.GetChild("open_btn"));
			// The open saves at once: the bag's copy is already the hero's.
			Assert.Equal(boxes - 1, Count(chest.id));
			GameWorld.Frames(30, () => false);
			UI.Close<LockboxUI>();
			UI.Close<EquipmentUI>();
			GameWorld.Frames(3, () => false);
			Assert.Equal(boxes - 1, Count(chest.id));
			int got = 0;
			for (int i = 0; i < rewards.Count; i++)
				if (Count(rewards[i].proto_id) > before[i])
					got++;
			Assert.Equal(1, got);
		}
		finally
		{
			UI.Close<LockboxUI>();
			UI.CloseItemInfo();
			UI.Close<EquipmentUI>();
		}
	}

	[Fact]
	public void TheBagsPreviewOfTheHeroIsHiddenOnceTheBagCloses()
	{
		GameWorld.Ensure();
		Character preview = Open<EquipmentUI>().ev.player;
		UI.Close<EquipmentUI>();
		GameWorld.Frames(3, () => false);
		Assert.False(preview.gameObject.activeSelf);
	}

	[Fact]
	public void TheHeroIsRenamedFromHisEquipmentButNotToNothing()
	{
		GameWorld.Ensure();
		string old = G.self.player.name;
		try
		{
			EquipmentUI ui = Open<EquipmentUI>();
			Click(ui.GetChild("front/window/txt_name"));
			NameUI nw = GameWorld.Wait<NameUI>();
			UILabel typed = nw.GetChild("txt_name").GetComponent<UILabel>();
			Assert.Equal(old, typed.text);

			// Tapped, the field takes the keys typed in place of the name it shows: a name typed
			// and erased is refused.
			UICamera.Tap(typed.gameObject);
			GameWorld.Type(KeyCode.B, KeyCode.O, KeyCode.B, KeyCode.Backspace, KeyCode.Backspace, KeyCode.Backspace);
			Assert.Equal("", typed.text);
			Click(nw.GetChild("ok_btn"));
			Assert.Equal(old, G.self.player.name);
			Assert.NotNull(UI.Find<NameUI>());

			GameWorld.Type(KeyCode.B, KeyCode.E, KeyCode.R, KeyCode.T);
			Click(nw.GetChild("ok_btn"));
			Assert.Equal("bert", G.self.player.name);
			Assert.Equal("bert", (string)G.self.pmemory.Get(new VarName("PLAYER_NAME")));
			GameWorld.Frames(3, () => false);
			Assert.Null(UI.Find<NameUI>());
		}
		finally
		{
			G.self.player.name = old;
			G.self.PlayerName2Mem();
			UI.Close<NameUI>();
			UI.Close<EquipmentUI>();
		}
	}

	[Fact]
	public void TheStorageChestTakesAndGivesBackItemsAndExpandsForDiamondsButNotWithoutThem()
	{
		GameWorld.Ensure();
		try
		{
			Character p = G.self.player;
			uint helmet = G.conf.ValidID("@item/armor/helmet_1");
			Give("@item/armor/helmet_1");
			uint in_bag = Count(helmet), in_chest = p.chest.GetTotalAmount(helmet);

			// The chest by the town's square opens at a tap. A double tap moves an item from the bag
			// into the chest, and one in the chest back.
			UI.Close<StorageUI>();
			GameWorld.FramesUntil(60, () => G.self.chests.Exists(c => c.proto.id == Chest.TOWN_CHEST_ID));
			GameWorld.TapAt(G.self.chests.Find(c => c.proto.id == Chest.TOWN_CHEST_ID).transform.position);
			StorageUI ui = GameWorld.Wait<StorageUI>();
			DoubleClick(ui.inv_view.slots[p.inventory.FindItemIdx(helmet).i]);
			Assert.Equal(in_bag - 1, Count(helmet));
			Assert.Equal(in_chest + 1, p.chest.GetTotalAmount(helmet));
			DoubleClick(ui.chest_view.slots[p.chest.FindItemIdx(helmet).i]);
			Assert.Equal(in_bag, Count(helmet));
			Assert.Equal(in_chest, p.chest.GetTotalAmount(helmet));
			// The bag slot it came back to (emptied or empty before) shows its rating again.
			Assert.True(ui.inv_view.slots[p.inventory.FindItemIdx(helmet).i].GetChild("txt_rating").activeSelf);

			// Expanding the chest: refused one diamond short, then bought.
			uint price = p.chest.GetUpgradeCost();
			int slots = p.chest.TOTAL_SLOTS;
			SetStock(EnumStock.GEMS, price - 1);
			Click(ui.GetChild("content/btn_storage_upgrade"));
			ExpandInventoryUI exp = GameWorld.Wait<ExpandInventoryUI>();
			Click(exp.GetChild("upgrade_btn"));
			Assert.Equal(slots, p.chest.TOTAL_SLOTS);
			Assert.Equal(price - 1, Count((uint)EnumStock.GEMS));
			GameWorld.Frames(10, () => false);
			Assert.NotNull(UI.Find<NoMoneyUI>());
			UI.Close<NoMoneyUI>();
			SetStock(EnumStock.GEMS, price);
			Click(exp.GetChild("upgrade_btn"));
			Assert.True(p.chest.TOTAL_SLOTS > slots);
			Assert.Equal(0u, Count((uint)EnumStock.GEMS));
		}
		finally
		{
			UI.Close<NoMoneyUI>();
			UI.Close<ExpandInventoryUI>();
			UI.Close<StorageUI>();
		}
	}

	[Fact]
	public void BoostersStackWhenDrunkAndExpireInTownToBeRenewedForDiamondsOrDismissed()
	{
		GameWorld.Ensure();
		try
		{
			Character p = G.self.player;
			ProtoBooster proto = G.conf.Get<ProtoBooster>("@item/booster/evasion_1");
			p.boosters.Clear();
			Give("@item/booster/evasion_1");
			Give("@item/booster/evasion_1");
			uint in_bag = Count(proto.id);
			float evasion = p.combat.evasion_bonus.Get();

			// Drunk twice from the bag by a double tap: one booster, stacked, with extra time. Its
			// info, opened and tapped shut first, is not left open.
			EquipmentUI ui = Open<EquipmentUI>();
			for (int n = 0; n < 2; n++)
			{
				GameObject slot = ui.ev.inv_view.slots[ui.ev.inv_view.inv.FindItemIdx(proto.id).i];
				if (n == 0)
				{
					Info(slot);
					Click(slot);
					GameWorld.Frames(30, () => false);
				}
				DoubleClick(slot);
				GameWorld.Frames(3, () => false);
				Assert.Null(UI.Find<BoosterItemInfoUI>());
			}
			UI.Close<EquipmentUI>();
			Assert.Equal(in_bag - 2, Count(proto.id));
			Booster b = Assert.Single(p.boosters.boosters);
			Assert.Equal(2u, (uint)b.stack);
			Assert.Equal((int)(proto.active_duration + proto.extra_duration) * 1000, (int)b.time_left_ms);
			Assert.Equal(evasion + 10, p.combat.evasion_bonus.Get());
			// It keeps for the day the bag's info tells of.
			Assert.InRange(b.stop_timestamp - G.time_stamp, 24 * 3600 - 60, 24 * 3600);

			// Its day over in town, it expires and the renewal is offered: refused one diamond
			// short, then bought.
			b.SetStopTimestamp(G.time_stamp);
			BoosterExpiredUI exp = GameWorld.Wait<BoosterExpiredUI>();
			Assert.Empty(p.boosters.boosters);
			uint cost = (uint)proto.price_gems * 2;
			SetStock(EnumStock.GEMS, cost - 1);
			Click(exp.GetChild("expived/buy_btn"));
			Assert.Empty(p.boosters.boosters);
			GameWorld.Frames(10, () => false);
			Assert.Equal(1, UI.Find<NoMoneyUI>().lack);
			UI.Close<NoMoneyUI>();
			SetStock(EnumStock.GEMS, cost);
			Click(exp.GetChild("expived/buy_btn"));
			Assert.Equal(0u, Count((uint)EnumStock.GEMS));
			b = Assert.Single(p.boosters.boosters);
			Assert.Equal(2u, (uint)b.stack);
			Assert.False(b.IsExpired());

			// Dismissed, the effect is gone.
			EffectDismissUI dis = Open<EffectDismissUI>(w => { w.booster = b; w.player = p; });
			Click(dis.GetChild("dismiss_btn"));
			GameWorld.Frames(3, () => false);
			Assert.Empty(p.boosters.boosters);
			Assert.Equal(evasion, p.combat.evasion_bonus.Get());
		}
		finally
		{
			UI.Close<NoMoneyUI>();
			UI.Close<BoosterExpiredUI>();
			UI.Close<EffectDismissUI>();
			UI.Close<EquipmentUI>();
		}
	}

	static uint Saved(uint proto_id)
	{
		uint n = 0;
		foreach (DataItem d in G.self.SaveWorld().collections.items)
			if (d.proto_id == proto_id)
				n += d.amount;
		return n;
	}

	[Fact]
	public void ABoosterDrunkInALevelStaysSpentInTheSaveAndShowsOnTheHud()
	{
		GameWorld.Ensure();
		uint level = G.conf.ValidID("@location/fields/01_farmlands/a_level_01");
		ProtoBooster proto = G.conf.Get<ProtoBooster>("@item/booster/evasion_1");
		try
		{
			G.self.player.boosters.Clear();
			Give("@item/booster/evasion_1");
			G.CommitOwnedItems();
			uint saved = Saved(proto.id);
			G.self.TryGoToLocation(level);
			GameWorld.Frames(600, () => G.self.curr_loc_id == level && G.self.units.Contains(G.self.player) && UI.Find<MainUI>() != null);

			// Drunk from the bag in the level: the save (taken from the level's start) loses it too.
			// The level's HUD shows it among its boosters, which the open bag hides.
			EquipmentUI ui = Open<EquipmentUI>();
			GameObject hud_boosters = UI.Get<BoosterPanel>().GetChild("booster_list_compact");
			Assert.False(hud_boosters.activeSelf);
			DoubleClick(ui.ev.inv_view.slots[ui.ev.inv_view.inv.FindItemIdx(proto.id).i]);
			GameWorld.Frames(3, () => false);
			UI.Close<EquipmentUI>();
			Assert.True(hud_boosters.GetChild("frame1/icon").activeInHierarchy);
			Assert.Single(G.self.player.boosters.boosters);
			Assert.Equal(saved - 1, Saved(proto.id));
		}
		finally
		{
			G.self.player.boosters.Clear();
			G.self.TryGoToLocation(G.TOWN_ID);
			GameWorld.Frames(900, GameWorld.InTown);
		}
	}
}
