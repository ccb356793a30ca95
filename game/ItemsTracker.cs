/*
 * Caches, per GameObject, the counted inventory values and one upgrade candidate for each minimum
 * level that has been asked for. It reads the sibling Equipment, Inventory and Abilities
 * components fetched in Awake. Inventory and equipment change events only set a flag, and
 * LateUpdate then recounts every value and recomputes every cached level, so several changes in
 * one frame cost one rebuild. FindGem, FindMana and FindUpgradableItem search live state directly,
 * while GetItem reads only the cache.
 */
using UnityEngine;
using System.Collections.Generic;

namespace game
{
	public class ItemsTracker : MonoBehaviour
	{
		Equipment eq;
		Inventory inv;
		Abilities abs;

		/// <summary>
		/// Set by change events and by newly registered levels, and cleared only after LateUpdate
		/// has rebuilt both caches.
		/// </summary>
		bool refresh_requested = false;

		/// <summary>
		/// Keyed by minimum item level; LateUpdate fills it through FindUpgradableItem's default
		/// non-gem search, so gem candidates never appear here.
		/// </summary>
		Dictionary<uint, InventoryItem> upgradable_items = new Dictionary<uint, InventoryItem>();
		/// <summary>
		/// Keyed by the numeric value of the enum; filled on first read and fully recounted on
		/// every refresh.
		/// </summary>
		Dictionary<uint, int> inventory_values = new Dictionary<uint, int>();

		/// <summary>
		/// Tried in this order by the ability search; the entry equal to the current category is
		/// skipped there.
		/// </summary>
		static EnumEquipmentCategory[] ability_cats = new EnumEquipmentCategory[] {
			EnumEquipmentCategory.NONE,
			EnumEquipmentCategory.WEAPON_MELEE,
			EnumEquipmentCategory.WEAPON_RANGED,
			EnumEquipmentCategory.WEAPON_MAGIC
		};

		/// <summary>
		/// False when Awake could not obtain one of the three components; callers check this before
		/// searching.
		/// </summary>
		public bool IsValid()
		{
			return abs != null && inv != null && eq != null;
		}

		/// <summary>
		/// Walks the set of this category in slot order and returns the first gem at or above
		/// min_level that can still level up or has an evolution, so a maxed gem with an evolution
		/// still qualifies.
		/// </summary>
		private InventoryItem FindUpgradableAbilityForCategory(EnumEquipmentCategory cat, uint min_level)
		{
			for (int i = 0; i < Abilities.SET_SIZE; ++i) {

				var item = abs.GetAsItem(i, cat);
				var proto = item.proto as ProtoGem;
				if (proto == null || item.level < min_level)
					continue;

				if (item.CanUpgrade() || proto.evolution.Count > 0)
					return item;
			}

			return InventoryItem.Empty;
		}

		/// <summary>
		/// Holds every declared inventory-value kind, so a recount covers all of them.
		/// </summary>
		static EnumInventoryValue[] enum_vals = (EnumInventoryValue[])System.Enum.GetValues(typeof(EnumInventoryValue));

		/// <summary>
		/// Returns the first gem in inventory slot order, ignoring its level.
		/// </summary>
		public InventoryItem FindGem()
		{
			for (int i = 0; i < inv.TOTAL_SLOTS; ++i)
			{
				var item = inv.GetSlot(i);
				var proto = item.proto as ProtoGem;
				if (proto != null)
					return item;
			}

			return InventoryItem.Empty;
		}

		public InventoryItem FindMana()
		{
			for (int i = 0; i < inv.TOTAL_SLOTS; ++i)
			{
				var item = inv.GetSlot(i);
				// Matches on the item's stock rather than its proto.
				var proto = item.stock as ProtoManaJewel;
				if (proto != null)
					return item;
			}

			return InventoryItem.Empty;
		}

		/// <summary>
		/// Tries equipped sources first, which are the ability sets of the other categories for
		/// gems or the equipped gear for items, then the inventory slots of the same kind. The
		/// first match wins, and the rating for the affordability check is read once from the
		/// cache.
		/// </summary>
		public InventoryItem FindUpgradableItem(uint min_level, bool is_ability_upgrade = false)
		{
			int inv_rating = GetInventoryValue(EnumInventoryValue.RATING);

			if (is_ability_upgrade)
			{
				for (int i = 0; i < ability_cats.Length; ++i)
				{
					// The active category's set is not searched.
					if (abs.current_category == ability_cats[i])
						continue;

					InventoryItem item = FindUpgradableAbilityForCategory(ability_cats[i], min_level);
					if (item.IsValid())
						return item;
				}
			}
			else
			{
				for (int i = 0; i < eq.slots.Count; ++i)
				{
					// Equipped gear must be upgradable, at or above min_level and affordable with
					// the inventory rating, checked as not coming from inventory.
					if (eq.slots[i].item.CanUpgrade() && eq.slots[i].item.level >= min_level
						&& EquipUtils.EnoughRatingToUpgrade(eq.slots[i].item, false, inv_rating))
						return eq.slots[i].item;
				}
			}

			for (int i = 0; i < inv.TOTAL_SLOTS; ++i)
			{
				var item = inv.GetSlot(i);
				var proto = item.proto as ProtoGem;
				bool is_ability = proto != null;

				// Keeps the scan to the requested kind: only gems for ability upgrades, only
				// non-gems otherwise.
				if (is_ability != is_ability_upgrade || item.level < min_level)
					continue;

				if (is_ability)
				{
					if (item.CanUpgrade() || proto.evolution.Count > 0)
						return item;
				}
				else if (item.CanUpgrade() && EquipUtils.EnoughRatingToUpgrade(item, true, inv_rating))
					return item;
			}

			return InventoryItem.Empty;
		}

		private void RefreshItems()
		{
			refresh_requested = true;
		}

		void OnInvChanged(InventoryEvent evt)
		{
			RefreshItems();
		}

		void OnEqChanged(EquipmentEvent evt)
		{
			RefreshItems();
		}

		void Awake()
		{
			eq = gameObject.AsComponent<Equipment>();
			inv = gameObject.AsComponent<Inventory>();
			abs = gameObject.AsComponent<Abilities>();

			eq.OnChange += OnEqChanged;
			inv.OnChange += OnInvChanged;
		}

		void LateUpdate()
		{
			if (refresh_requested)
			{
				// Values are recounted before items because FindUpgradableItem reads the rating
				// through GetInventoryValue.
				RefreshInventoryValues();

				// The keys are copied first because assigning into the dictionary while
				// enumerating its key collection would invalidate the enumerator.
				var keys = new List<uint>(upgradable_items.Keys);
				for (int i = 0; i < keys.Count; ++i)
					upgradable_items[keys[i]] = FindUpgradableItem(keys[i]);

				refresh_requested = false;
			}
		}

		void AddMinLevel(uint val)
		{
			// Only an unseen level is registered, and only once inventory and equipment exist, so
			// a repeated level triggers no new refresh.
			if (upgradable_items.ContainsKey(val) == false && inv != null && eq != null) {
				upgradable_items[val] = InventoryItem.Empty;
				RefreshItems();
			}
		}

		void RefreshInventoryValue(EnumInventoryValue val)
		{
			inventory_values[(uint)val] = EquipUtils.CountInventoryValue(inv, val);
		}

		void RefreshInventoryValues()
		{
			for (int i = 0; i < enum_vals.Length; ++i)
				RefreshInventoryValue(enum_vals[i]);
		}

		/// <summary>
		/// For example, the first GetItem(5) stores Empty under 5, requests a refresh and returns
		/// Empty, and after the next LateUpdate GetItem(5) returns the found item.
		/// </summary>
		public InventoryItem GetItem(uint min_level)
		{
			AddMinLevel(min_level);
			if (upgradable_items.ContainsKey(min_level))
				return upgradable_items[min_level];

			return InventoryItem.Empty;
		}

		public int GetInventoryValue(EnumInventoryValue val)
		{
			if (inv == null)
				return 0;

			// The first read of any kind recounts all kinds, and later reads hit the cache until a
			// change triggers a refresh.
			if (inventory_values.ContainsKey((uint)val) == false)
				RefreshInventoryValues();

			return inventory_values[(uint)val];
		}
	}
}
