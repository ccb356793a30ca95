using System.Linq;
using game;
using UnityEngine;
using Xunit;

// Ability gems: put into the sword's set from the bag through the gem's info window, cast from the
// HUD's slot in a fight, cooling down before the next cast; a second gem of the same group asks to
// replace the first. A healing potion put on is drunk from the HUD's heal slot.
public class AbilityTests
{
	// The gem's slot in the open bag, tapped: its info window, whose button puts it to use.
	static void UseFromTheBag(uint gem)
	{
		EquipmentUI ui = GameWorld.Wait<EquipmentUI>();
		GameObject slot = ui.ev.inv_view.slots[ui.ev.inv_view.inv.FindItemIdx(gem).i];
		GameWorld.Press(slot);
		GameWorld.Press(GameWorld.Wait<AbilityItemInfoUI>().GetChild("body/equip_btn"));
		GameWorld.FramesUntil(60, () => UI.Find<AbilityItemInfoUI>() == null);
		// The bag's edited copy is written back to the hero on the window's next update.
		EngineLoop.Frame();
	}

	[Fact]
	public void AGemFromTheBagIsCastFromTheHudAndCoolsDownAndALikeGemReplacesIt()
	{
		GameWorld.Ensure();
		Character hero = G.self.player;
		uint gem = Configs.ID("@item/gem/cleave_1");
		uint cleave = Configs.ID("@ability/cleave");
		// A sword in hand: the melee set is the hero's.
		Assert.True(hero.inventory.AddItem(LootSpawn.CreateItem(Configs.ID("@item/weapon/sword_1"), 1, 1)).IsEmpty());
		hero.equipment.EquipFromInventory(hero.inventory.FindItemIdx(Configs.ID("@item/weapon/sword_1")).i);
		hero.abilities.Clear();
		try
		{
			Assert.True(hero.inventory.AddItem(LootSpawn.CreateItem(gem, 1, 1)).IsEmpty());
			uint gems = hero.inventory.GetTotalAmount(gem);

			GameWorld.Press(GameWorld.Wait<MainUI>().GetChild("btn_bag"));
			UseFromTheBag(gem);
			Assert.Equal(gems - 1, hero.inventory.GetTotalAmount(gem));
			Ability ab = hero.abilities.Find(cleave);
			Assert.NotNull(ab);
			// A gem just put in starts on its cooldown.
			Assert.True(ab.is_cooling);

			// A second one of the same group: the replace window, which swaps them.
			UI.Close<EquipmentUI>();
			Assert.True(hero.inventory.AddItem(LootSpawn.CreateItem(gem, 1, 1)).IsEmpty());
			GameWorld.Press(GameWorld.Wait<MainUI>().GetChild("btn_bag"));
			UseFromTheBag(gem);
			GameWorld.Press(GameWorld.Wait<ReplaceAbilityUI>().GetChild("replace_btn"));
			Assert.Equal(gems, hero.inventory.GetTotalAmount(gem));
			Assert.Single(hero.abilities.valid_indices);
			UI.Close<EquipmentUI>();

			// In the camp: the HUD's slot casts it on the goblins around the hero.
			// Its cooldown passes first: in the camp the goblins fight at once.
			GameWorld.FramesUntil(900, () => !hero.abilities.Find(cleave).is_cooling);
			uint camp = Configs.ID("@location/arena/first");
			G.self.TryGoToLocation(camp);
			GameWorld.FramesUntil(600, () => G.self.curr_loc_id == camp && G.self.units.Count(u => u.ntag == 1) == 2 && UI.Find<MainUI>() != null);
			ab = hero.abilities.Find(cleave);
			GameObject hud_slot = UI.Find<MainUI>().GetSlots().Single(s => s.GetIndex() == ab.index);
			var goblins = G.self.units.Where(u => u.ntag == 1).ToList();
			foreach (Unit g in goblins)
				g.transform.position = hero.transform.position + new Vector3(1.5f, 0f, 0f);
			uint[] hp = goblins.Select(g => g.combat.HP).ToArray();
			// Any hit is evaded on one roll in a hundred (CombatUnit.IsHitEvaded): a seeded roll keeps
			// that chance from deciding whether the swing hits both.
			Random.seed = 1;
			GameWorld.Press(hud_slot);
			GameWorld.FramesUntil(90, () => ab.is_cooling);
			// The swing hits both goblins around the hero.
			GameWorld.FramesUntil(30, () => goblins[0].combat.HP < hp[0] && goblins[1].combat.HP < hp[1]);
			Assert.True(ab.GetCooldownPercent() > 0f);
			// Cooling: the slot does nothing until the cooldown has passed.
			Assert.False(hero.abilities.Use(new ActionTarget { type = ActionType.ABILITY, ability = ab.proto, ability_idx = ab.index }, true));
			GameWorld.FramesUntil(30 * 9, () => !ab.is_cooling);
			G.self.StartCoroutine(G.self.TryReturnToTown(true));
			GameWorld.FramesUntil(600, GameWorld.InTown);
		}
		finally
		{
			// The gem set is emptied again: later tests' fights are the hero's own.
			hero.abilities.Clear();
		}
	}

	// The healer's potion of each level.
	[Theory]
	[InlineData("@item/potion/heal_1", 30)]
	[InlineData("@item/potion/heal_2", 60)]
	public void AHealingPotionPutOnIsDrunkFromTheHudsHealSlotInALevel(string strid, uint percent)
	{
		GameWorld.Ensure();
		Character hero = G.self.player;
		uint potion = Configs.ID(strid);
		Assert.True(hero.inventory.AddItem(LootSpawn.CreateItem(potion, 2, 1)).IsEmpty());
		try
		{
			// Put on from its info window in the bag.
			GameWorld.Press(GameWorld.Wait<MainUI>().GetChild("btn_bag"));
			EquipmentUI ui = GameWorld.Wait<EquipmentUI>();
			GameWorld.Press(ui.ev.inv_view.slots[ui.ev.inv_view.inv.FindItemIdx(potion).i]);
			GameWorld.FramesUntil(30, () => UI.FindItemInfo() != null);
			GameWorld.Frames(3, () => false);
			GameWorld.Press(UI.FindItemInfo().GetChildRecursive("btn_equip"));
			UI.Close<EquipmentUI>();
			GameWorld.FramesUntil(30, () => hero.equipment.GetAmount(potion) == 2);

			// Hurt in a level: once its cooldown has passed, the slot gives back his health by the
			// potion's percent for one potion.
			uint level = Configs.ID("@location/fields/01_farmlands/a_level_01");
			G.self.TryGoToLocation(level);
			GameWorld.FramesUntil(600, () => G.self.curr_loc_id == level && G.self.units.Contains(hero) && UI.Find<MainUI>() != null);
			hero.combat.SetHP(hero.combat.HP_MAX / 4);
			GameWorld.FramesUntil(30 * 6, () => !hero.abilities.GetHealing().is_cooling);
			uint hp = hero.combat.HP;
			GameWorld.Press(UI.Find<MainUI>().GetChild("heal_slot"));
			GameWorld.FramesUntil(30, () => hero.combat.HP > hp);
			Assert.Equal(hp + hero.combat.HP_MAX * percent / 100, hero.combat.HP);
			Assert.Equal(1u, hero.equipment.GetAmount(potion));
		}
		finally
		{
			if (hero.equipment.GetAmount(potion) > 0)
				hero.equipment.Unequip(hero.equipment.FindItemSlot(potion));
			G.self.StartCoroutine(G.self.TryReturnToTown(true));
			GameWorld.FramesUntil(600, GameWorld.InTown);
		}
	}

	// An action aimed at an ability by its place in the set, once the set is shorter (a potion's last
	// charge drunk takes its entry out), uses nothing.
	[Fact]
	public void AnActionAimedPastTheEndOfTheAbilitySetUsesNothing()
	{
		GameWorld.Ensure();
		Abilities abs = G.self.player.abilities;
		Assert.False(abs.Use(new ActionTarget { type = ActionType.ABILITY, ability_idx = abs.Count }, true));
	}
}
