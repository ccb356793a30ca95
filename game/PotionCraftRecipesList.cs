/*
 * Tracks the player's potion-craft level and XP and builds the brewing recipe list from the
 * potions config. Load and Save move level and XP to and from saved data. GetAll rebuilds a shared
 * list with one recipe per configured type, each brewing the current level's potion, and adds an
 * upgrade recipe when a higher level exists. GetCached reuses that list until Load or
 * IncreaseLevel empties it. AddXp accumulates XP, and GetXpProgress reports it against the next
 * level's requirement.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


namespace game {
	public static class PotionCraftRecipesList
	{
		public static ConfPotions conf { get; private set; }
		public static uint        current_level { get; private set; }
		public static uint        current_xp { get; private set; }

		/// <summary>
		/// GetAll and GetCached both return this same instance, so a later rebuild changes the list
		/// callers already hold.
		/// </summary>
		private static readonly List<ProtoRecipe> recipes = new List<ProtoRecipe>();

		public static void Load(DataPotionCraftLevel data) {
			EnsureConfig();

			// Emptying the cache makes the next GetCached rebuild for the loaded level.
			recipes.Clear();
			current_level = data.level;
			current_xp    = data.xp;
		}

		public static void Save(ref DataPotionCraftLevel data) {
			data.player_id = G.PLAYER_ID;
			data.level     = current_level;
			data.xp        = current_xp;
		}

		public static List<ProtoRecipe> GetAll()
		{
			EnsureConfig();

			recipes.Clear();

			AddFromConfig();
			AddUpgradeRecipe();

			return recipes;
		}

		public static List<ProtoRecipe> GetCached()
		{
			// An empty list counts as not built yet and is rebuilt through GetAll.
			if (recipes.Count == 0)
				return GetAll();

			return recipes;
		}

		private static void AddFromConfig()
		{
			for (int i = 0; i < conf.types.Count; i++) {
				var type  = conf.types[i];
				// Every type brews the potion of the current level's upgrade entry; only amount,
				// price multiplier, time and boost cost vary per type.
				var level = conf.upgrades[(int)current_level];

				var item = new ItemAmount();
				item.amount   = type.amount;
				item.proto_id = level.potion;

				var recipe = new ProtoRecipe();
				recipe.name  = type.name;
				// Ids are 1-based, so three types get ids 1, 2 and 3, and the upgrade recipe takes
				// the next id, 4.
				recipe.id    = (uint)(i + 1);
				recipe.product = item;

				var potion = G.conf.Get<ProtoPotion>(level.potion);
				recipe.cost  = CalculatePrice(potion, type.amount, (float)type.price_mult);
				recipe.time  = type.time;
				recipe.boost_cost = type.boost_cost;

				recipes.Add(recipe);
			}
		}

		private static void AddUpgradeRecipe()
		{
			var upgrade = GetUpgradeRecipe();
			if (upgrade != null)
				recipes.Add(upgrade);
		}
			
		public static ProtoRecipe GetUpgradeRecipe()
		{
			// No upgrade exists at the top level; with 3 upgrade entries and current_level 2, 2 +
			// 1 >= 3 returns null.
			if ((current_level + 1) >= conf.upgrades.Count)
				return null;
			
			var level = conf.upgrades[(int)current_level+1];

			var item = new ItemAmount();
			item.amount   = 1;
			// The product is one of the next level's visual dummy item, and cost and time come
			// from that next level's entry.
			item.proto_id = level.visual_dummy;

			var recipe = new ProtoRecipe();
			recipe.id      = (uint)conf.types.Count + 1;
			recipe.product = item;
			recipe.cost    = level.cost;
			recipe.time    = level.time;
			recipe.boost_cost = level.boost_cost;

			return recipe;
		}

		private static void EnsureConfig()
		{
			if (conf == null)
				conf = G.conf.Get<ConfPotions> ("@config/potions");

			// A level beyond the config is clamped to the last entry; with zero entries Math.Max
			// keeps it at 0.
			if (current_level >= conf.upgrades.Count)
				current_level = (uint)Math.Max(conf.upgrades.Count - 1, 0);
		}

		/// <summary>
		/// Brew material cost times amount times the multiplier, truncated by the cast; cost 12,
		/// amount 5 and multiplier 1.5 give 60 * 1.5 = 90.
		/// </summary>
		public static uint CalculatePrice(ProtoPotion potion, uint amount, float price_mult)
		{
			var material_cost = CostCalc.GetBrewPotionCost(potion);
			var total_cost = (float)(material_cost * amount);
			var result = total_cost * price_mult;
			return (uint)result;
		}

		public static void IncreaseLevel()
		{
			// XP restarts at zero and the cache is cleared so the next GetCached builds recipes
			// for the new level.
			current_level++;
			current_xp = 0;
			recipes.Clear();

			GameTrack.Track(EnumGameTrack.POTION_LVL, current_level);
		}

		public static void AddXp(InventoryItem potion)
		{
			var proto = potion.proto as ProtoPotion;
			if (proto == null)
				return;
			// Adds XP per potion times the stack amount; items whose proto is not a potion add
			// nothing.
			current_xp += proto.potion_xp * (uint)potion.amount;
		}

		public static float GetXpProgress()
		{
			// At the last level progress reports full, 1.
			if (current_level + 1 >= conf.upgrades.Count)
				return 1;
			var level = conf.upgrades[(int)current_level + 1];

			// 150 XP with the next level needing 600 gives 0.25; the result is not capped at 1.
			return ((float)current_xp)/level.potion_xp;
		}
	}
}
