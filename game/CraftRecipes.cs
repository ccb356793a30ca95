/*
 * Builds the list of craft recipes for one recipe class. It scans a character's inventory slots,
 * then the equipment slots, and, for ability upgrades only, the current player's ability set,
 * turning each eligible item into a ProtoCraft with gold cost, time, rating cost and boost cost.
 * GetAll clears and refills one shared static list and sets the static type that the per-item
 * methods dispatch on. Time and boost cost mostly come from the craft_cost tier picked by gold
 * cost, and both configs are loaded lazily. The tutorial checks use recipes.Count == 0, which
 * means the first recipe added in the current call.
 */
using System.Collections.Generic;
using UnityEngine;

namespace game
{
public static class CraftRecipes
{
    /// <summary>
    /// Shared result list; GetAll returns this same instance, so a list held from an earlier call
    /// is cleared and refilled by the next one.
    /// </summary>
    static readonly List<ProtoCraft> recipes = new List<ProtoCraft>();

    /// <summary>
    /// Recipe class of the current GetAll call; it must be set before the Add methods run, because
    /// AddRecipeForItem and AddFromAbilities read it.
    /// </summary>
    private static EnumItemList type;
    private static ConfCraftCosts _cost_conf;
    private static ConfAbilityEvolves _evolves_conf;

    /// <summary>
    /// Loads the craft cost config on first access and reuses it afterwards.
    /// </summary>
    private static ConfCraftCosts cost_conf
    {
        get
        {
            if (_cost_conf == null)
            {
                _cost_conf = G.conf.Get<ConfCraftCosts>("@config/craft_cost");
            }
            return _cost_conf;
        }
    }

    private static ConfAbilityEvolves evolves_conf
    {
        get
        {
            if (_evolves_conf == null)
            {
                _evolves_conf = G.conf.Get<ConfAbilityEvolves>("@config/ability_evolve");
            }
            return _evolves_conf;
        }
    }

    /// <summary>
    /// Recipes are appended in a fixed order: inventory, then equipment, then abilities. A null
    /// player falls back to G.self.player, while ability recipes are always read from
    /// G.self.player.
    /// </summary>
    public static List<ProtoCraft> GetAll(EnumItemList recipe_class, Character player = null)
    {
        recipes.Clear();

        if (player == null) player = G.self.player;

        type = recipe_class;

        AddFromInventory(player);
        AddFromEquipment(player);
        AddFromAbilities();

        return recipes;
    }

    /// <summary>
    /// Keeps the last tier in list order whose gold_min is at or below gold_cost, and falls back to
    /// the first tier if none match. Example: gold_min values 0, 100 and 500 with a cost of 250
    /// select the 100 tier.
    /// </summary>
    static ConfCraftTime GetSpecByCost(uint gold_cost)
    {
        ConfCraftTime ret = null;
        for (int i = 0; i < cost_conf.upgrades.Count; i++)
        {
            if (gold_cost >= cost_conf.upgrades[i].gold_min)
            {
                ret = cost_conf.upgrades[i];
            }
        }
        if (ret == null)
            return cost_conf.upgrades[0];
        return ret;
    }

    /// <summary>
    /// Uses the same tier scan, keyed by seconds instead of gold, and returns that tier's boost
    /// cost. Example: tiers at 0, 60 and 600 seconds with a duration of 120 return the boost of the
    /// 60 tier.
    /// </summary>
    public static uint GetBoostCostByDuration(uint duration)
    {
        ConfCraftTime ret = null;
        for (int i = 0; i < cost_conf.upgrades.Count; i++)
        {
            if (duration >= cost_conf.upgrades[i].seconds)
            {
                ret = cost_conf.upgrades[i];
            }
        }
        if (ret != null)
            return ret.boost;
        return cost_conf.upgrades[0].boost;
    }

    /// <summary>
    /// The gems flag decides whether only gem items (abilities) or only non-gem items qualify, so
    /// one method serves both crafting and ability upgrades. Items with a negative
    /// next_level_rating have no next level and are skipped.
    /// </summary>
    private static void AddItemUpgradeRecipe(InventoryItem item, bool gems = false)
    {
        bool is_gems = item.proto is ProtoGem;
        if (is_gems != gems)
            return;

        ItemLevelInfo info = item.GetLevelInfo();
        if (info.next_level_rating < 0)
        {
            return;
        }
        ProtoCraft recipe = new ProtoCraft();
        recipe.source = item.ToData();

        // The product is the source item at amount 1 and one level higher; for example, level 3
        // becomes 4.
        DataItem product = recipe.source;
        product.amount = 1;
        product.level = (uint)(info.level + 1);
        recipe.product = product;

        ConfCraftItem reqitem = new ConfCraftItem();

        if (gems)
        {
            // A gem upgrade is free only for the first recipe of this call while the new-mage
            // tutorial is started but not yet complete.
            if (G.self != null && recipes.Count == 0 &&
                G.self.pmemory.GetOr("TUTORIAL_MAGE_NEW_COMPLETE", 0) == 0 &&
                G.self.pmemory.GetOr("TUTORIAL_MAGE_NEW_STARTED", 0) == 1)
            {
                // Tutorial mage, no cost here
                recipe.cost = 0;
            }
            else
            {
                recipe.cost = CostCalc.GetAbilUpgradeGoldCost(ItemUpgrades.GetFullRatingForRecipe(item, info.level + 1));
            }
        }
        else
        {
            recipe.cost = CostCalc.GetUpgradeGoldCost(ItemUpgrades.GetFullRatingForRecipe(item, info.level + 1));
            // Non-gem upgrades get six required-item entries, all the same empty ConfCraftItem
            // instance.
            for (int k = 0; k < 6; ++k)
            {
                recipe.items.Add(reqitem);
            }
        }

        // The tier chosen by gold cost always supplies the boost cost. Non-gem upgrades also take
        // their time from it, while gem upgrades use a fixed 5 seconds and a mana-based rating
        // cost. A free tutorial cost of 0 selects the tier with gold_min 0, or else the first
        // tier.
        ConfCraftTime upgrade_spec = GetSpecByCost(recipe.cost);
        if (is_gems)
        {
            recipe.rating_cost = CostCalc.GetAbilityUpgradeCostInMana(item, item.proto as ProtoGem);
            recipe.time = 5;
        }
        else
        {
            recipe.rating_cost = (uint)(info.next_level_rating);
            recipe.time = upgrade_spec.seconds;
        }
        recipe.boost_cost = upgrade_spec.boost;

        recipes.Add(recipe);
    }

    /// <summary>
    /// Only gems with at least one evolution entry qualify, and the product is a new item built
    /// from the first entry's target. If that entry requires a resource, the cost comes from the
    /// rating formula at level 0 and time and boost come from the cost tier. Otherwise, cost, time,
    /// resource and boost all come from FindEvolveSpec.
    /// </summary>
    private static void AddEvolveRecipe(InventoryItem item)
    {
        ProtoGem proto = item.proto as ProtoGem;
        if (proto == null || proto.evolution.Count == 0)
            return;

        ProtoCraft recipe = new ProtoCraft();
        recipe.source = item.ToData(); // Upgrades from current state.

        ConfEvolutionSpec evol_spec = proto.evolution[0];
        InventoryItem product = InventoryItem.Make(evol_spec.evolves_to);
        recipe.product = product.ToData();

        if (evol_spec.required_resource.amount > 0)
        {
            recipe.cost = CostCalc.GetAbilUpgradeGoldCost(ItemUpgrades.GetFullRatingForRecipe(item, 0));
            ConfCraftTime upgrade_spec = GetSpecByCost(recipe.cost);
            recipe.time = upgrade_spec.seconds;
            recipe.rating_cost = evol_spec.required_resource.amount;
            recipe.extra_resource_id = evol_spec.required_resource.proto_id;
            recipe.boost_cost = upgrade_spec.boost;
        }
        else
        {
            var evolve_spec = FindEvolveSpec(proto);

            // The evolve cost is free for the first recipe of this call while the tutorial has
            // given the evolver but the evolve is not yet complete; the same condition zeroes the
            // boost cost below.
            if (G.self != null && recipes.Count == 0 &&
                G.self.pmemory.GetOr("TUTORIAL_MAGE_EVOLVE_COMPLETE", 0) == 0 && 
                G.self.pmemory.GetOr("TUTORIAL_MAGE_GAVE_EVOLVER", 0) == 1)
            {
                // Tutorial mage, no cost here.
                recipe.cost = 0;
            }
            else
            {
                recipe.cost = evolve_spec.cost;
            }
            
            recipe.time = evolve_spec.time;
            recipe.rating_cost = evolve_spec.resource_amount;
            recipe.extra_resource_id = evolve_spec.resource;

            if (G.self != null && recipes.Count == 0 &&
                G.self.pmemory.GetOr("TUTORIAL_MAGE_GAVE_EVOLVER", 0) == 1 &&
                G.self.pmemory.GetOr("TUTORIAL_MAGE_EVOLVE_COMPLETE", 0) == 0)
            {
                // Tutorial mage, no boost cost here
                recipe.boost_cost = 0;
            }
            else
            {
                recipe.boost_cost = evolve_spec.boost_cost;
            }
        }

        recipes.Add(recipe);
    }

    /// <summary>
    /// Returns the first evolve row whose gen, evolve_class and quality all equal the gem's, or
    /// null when no row matches.
    /// </summary>
    public static ConfAbilityEvolve FindEvolveSpec(ProtoGem proto)
    {
        for (int k = evolves_conf.evolves.Count, i = 0; i < k; ++i)
        {
            ConfAbilityEvolve evolve = evolves_conf.evolves[i];
            if (evolve.gen != proto.gen) continue;
            if (evolve.evolve_class != proto.evolve_class) continue;
            if (evolve.quality != proto.quality) continue;

            return evolve;
        }

        return null;
    }

    /// <summary>
    /// Only mana jewels qualify. The product is the unchanged source item, the rating cost is 0,
    /// and time and boost follow the tier of the drain gold cost.
    /// </summary>
    private static void AddManaDrainRecipe(InventoryItem item)
    {
        ProtoManaJewel manaGem = item.proto as ProtoManaJewel;
        if (null == manaGem)
            return;

        ProtoCraft recipe = new ProtoCraft();
        recipe.source = item.ToData();
        recipe.product = recipe.source;
        recipe.cost = CostCalc.GetManaDrainGoldCost(ItemUpgrades.GetFullRatingForRecipe(item, 0));
        ConfCraftTime upgrade_spec = GetSpecByCost(recipe.cost);
        recipe.time = upgrade_spec.seconds;
        recipe.rating_cost = 0;
        recipe.boost_cost = upgrade_spec.boost;

        recipes.Add(recipe);
    }

    /// <summary>
    /// Dispatches on the current recipe class; any other class adds nothing per item.
    /// </summary>
    private static void AddRecipeForItem(InventoryItem item)
    {
        if (type == EnumItemList.MANA_DRAIN)
        {
            AddManaDrainRecipe(item);
        }
        else if (type == EnumItemList.CRAFTING)
        {
            AddItemUpgradeRecipe(item);
        }
        else if (type == EnumItemList.ABILITY_UPGRADE)
        {
            TryAddAbility(item);
        }
        else if (type == EnumItemList.ABILITY_EXTRACT)
        {
            AddAbilityExtractRecipe(item);
        }
    }

    private static void AddFromInventory(Character player)
    {
        Inventory inv = player.inventory;
        // Every slot up to TOTAL_SLOTS is visited, and empty slots are recognised by proto_id 0.
        for (int k = inv.TOTAL_SLOTS, i = 0; i < k; ++i)
        {
            InventoryItem item = inv.GetSlot(i);
            if (item.proto_id == 0)
                continue;

            AddRecipeForItem(item);
        }
    }

    private static void AddFromEquipment(Character player)
    {
        List<EquipmentSlot> eslots = player.equipment.slots;
        int k = eslots.Count;
        for (int i = 0; i < k; ++i)
        {
            EquipmentSlot slot = eslots[i];
            if (slot.item.proto_id == 0) continue;
            // Fake equipment slots are skipped even when they hold an item.
            if (slot.IsFake()) continue;

            AddRecipeForItem(slot.item);
        }
    }

    /// <summary>
    /// Invalid items are skipped. Items that can still level get an upgrade recipe with gems set to
    /// true, and the rest try an evolve recipe, which also requires a gem with evolution entries.
    /// </summary>
    private static void TryAddAbility(InventoryItem item)
    {
        if (!item.IsValid())
            return;

        if (!item.CanUpgrade())
        {
            AddEvolveRecipe(item);
        }
        else
        {
            AddItemUpgradeRecipe(item, true);
        }
    }

    /// <summary>
    /// Only gems qualify. Source and product are the same item data, the cost comes from the
    /// extract config, and time and boost come from that cost's tier.
    /// </summary>
    private static void AddAbilityExtractRecipe(InventoryItem item)
    {
        ProtoGem gem = item.proto as ProtoGem;
        if (gem == null)
        {
            return;
        }

        ProtoCraft recipe = new ProtoCraft();
        recipe.source = recipe.product = item.ToData();

        recipe.cost = CostCalc.GetAbilityExtractConf(gem).cost;
        ConfCraftTime spec = GetSpecByCost(recipe.cost);

        recipe.time = spec.seconds;
        recipe.rating_cost = 0;
        recipe.boost_cost = spec.boost;

        recipes.Add(recipe);
    }

    /// <summary>
    /// Runs only for ABILITY_UPGRADE. It asks for the melee, ranged and magic form of each set
    /// index, so up to 3 × SET_SIZE ability items are considered.
    /// </summary>
    private static void AddFromAbilities()
    {
        if (type != EnumItemList.ABILITY_UPGRADE)
            return;

        for (int i = 0; i < Abilities.SET_SIZE; ++i)
        {
            TryAddAbility(G.self.player.abilities.GetAsItem(i, EnumEquipmentCategory.WEAPON_MELEE));
            TryAddAbility(G.self.player.abilities.GetAsItem(i, EnumEquipmentCategory.WEAPON_RANGED));
            TryAddAbility(G.self.player.abilities.GetAsItem(i, EnumEquipmentCategory.WEAPON_MAGIC));
        }
    }
}
}
