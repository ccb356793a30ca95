/*
 * Tracks what a character has equipped in a list of configured slots plus a separate
 * default-weapon slot, and keeps the visible model in step: equipping attaches a prefab to a bone
 * or in place of a body part and rebuilds the combined mesh, and unequipping shows the body part
 * again. Items move to and from an Inventory component through EquipFromInventoryEx and
 * UnequipToInventory, which first check weapon and offhand compatibility and free inventory room.
 * Load rebuilds equipment from saved records and sets aside items whose slot is already taken, so
 * that DropConflictedItems can drop them later. Changes are reported to listeners through
 * OnChange. Slots must be added with AddSlot before anything can be equipped, because slot lookups
 * never create slots.
 */
using System.Collections.Generic;
using UnityEngine;

namespace game {
	/// <summary>
	/// On release, OnRelease calls Reset and then Purge, which leaves an instance with no slots and
	/// no listeners.
	/// </summary>
	public class Equipment : EntityComponent, IReleasable, IReusable {
		public delegate void OnChangeCb(EquipmentEvent e);
		public delegate void SlotCb(EquipmentSlot slot);
		public delegate void ProtoArmorCb(ProtoArmor armor, InventoryItem item);
		public delegate void ProtoEquipmentCb(ProtoEquipment armor, InventoryItem item);
		public delegate void ProtoAccessoryCb(InventoryItem item);
		public delegate void ProtoArtefactCb(InventoryItem item);

		/// <summary>
		/// When false, Equip skips the synchronous asset load and SetupSlot attaches no prefab, so
		/// items are recorded in slots without any visible object.
		/// </summary>
		public bool auto_load_assets = true;

		public List<EquipmentSlot> slots {
			get;
			private set;
		}

		/// <summary>
		/// Kept outside slots and named none, so loops over slots never see it. It holds the
		/// fallback weapon that is equipped whenever no real slot carries a ProtoWeapon.
		/// </summary>
		public EquipmentSlot default_weapon_slot;
		public ProtoWeapon default_weapon;

		public Equipment.OnChangeCb OnChange;

		CharacterCombiner character_combiner;

		/// <summary>
		/// Filled in parallel by Load with the saved ids and the loaded items that found their slot
		/// occupied. DropConflictedItems drains both lists.
		/// </summary>
		List<uint> conflicted_ids = new List<uint>();
		List<InventoryItem> loading_conflicts = new List<InventoryItem>();
		/// <summary>
		/// Reused buffers returned by GetAccessories and GetArtefacts; each call clears and refills
		/// them, so a list from one call is overwritten by the next.
		/// </summary>
		List<InventoryItem> accessories = new List<InventoryItem>();
		List<InventoryItem> artefacts = new List<InventoryItem>();

		/// <summary>
		/// Builds the same placeholder default-weapon slot that Purge recreates.
		/// </summary>
		Equipment() {
			slots = new List<EquipmentSlot>();
			default_weapon_slot = new EquipmentSlot();
			default_weapon_slot.conf = new ConfEquipmentSlot();
			default_weapon_slot.conf.name = EnumEquipmentSlot.none;
		}

		/// <summary>
		/// Caches a CharacterCombiner from the same object if none is set yet. Without one,
		/// RebuildCharacterMesh does nothing and LateUpdate copies bones itself.
		/// </summary>
		public void Start() {
			if(character_combiner == null) {
				character_combiner = gameObject.GetComponent<CharacterCombiner>();
			}
		}

		/// <summary>
		/// Unlike Reset, this drops configuration: slots are removed rather than emptied, auto
		/// loading is switched back on, and every OnChange listener is detached.
		/// </summary>
		public void Purge() {
			auto_load_assets = true;
			default_weapon = null;
			default_weapon_slot = new EquipmentSlot();
			default_weapon_slot.conf = new ConfEquipmentSlot();
			default_weapon_slot.conf.name = EnumEquipmentSlot.none;
			slots.Clear();
			conflicted_ids.Clear();
			loading_conflicts.Clear();
			OnChange = null;
		}

		public override void OnRelease() {
			Reset();
			Purge();
		}

		/// <summary>
		/// Empties every slot and shows the body parts and skinned renderers again, without going
		/// through Unequip, so listeners get one Reset event instead of per-item events.
		/// default_weapon becomes null, but default_weapon_slot keeps its item; callers restore it
		/// with SetDefaultWeapon, whose equality check then passes, so the slot is emptied and
		/// refilled.
		/// </summary>
		public void Reset() {
			default_weapon = null;

			int j = slots.Count;
			// Counts down with j-- > 0, visiting indexes Count-1 down to 0.
			while(j --> 0) {
				slots[j].Reset();
				if(slots[j].IsBodyPart()) {
					// Enable corresponding body part.
					Transform bp = transform.FindChild(slots[j].conf.as_body_part);
					if(bp) {
						bp.gameObject.SetActive(true);
					}
				}
			}

			// In case Equipment belongs to Cubement.
			Extensions.ForeachComponentR<SkinnedMeshRenderer>(gameObject, delegate(Component c) {
				c.gameObject.SetActive(true);
				(c as SkinnedMeshRenderer).enabled = true;
			});

			Notify(EquipmentEvent.Reset());
		}

		/// <summary>
		/// Returns true when the slot the item would take is occupied. For equipment with an equip
		/// script, it checks each Script_EquipmentSlotSet child of the script's first node, when
		/// that node is a ScriptComposite, and stops at the first occupied slot. An item with no
		/// proto never conflicts.
		/// </summary>
		bool SlotAlreadyOccupied(InventoryItem item) {
			if(item.proto == null) return false;

			ProtoEquipment proto = item.proto as ProtoEquipment;
			if(proto == null || proto.equip_script.IsEmpty()) {
				EquipmentSlot slot = EnsureSlot(item.proto.equipment_slot);
				return slot.Occupied();
			}

			// Artefact.
			ScriptComposite composite = proto.equip_script.nodes[0] as ScriptComposite;
			for(int j = 0; composite != null && j < composite.children.Count; j++) {
				Script_EquipmentSlotSet set_slot = composite.children[j] as Script_EquipmentSlotSet;
				if(set_slot == null) continue;
				EquipmentSlot slot = EnsureSlot(set_slot.slot);
				if(slot.Occupied()) return true;
			}

			return false;
		}

		/// <summary>
		/// Drops each item set aside by Load at the player's position, then appends their saved ids
		/// to ids when ids is given. Both lists are cleared either way, so a second call does
		/// nothing.
		/// </summary>
		public void DropConflictedItems(List<uint> ids) {
			for(int j = 0; j < loading_conflicts.Count; j++) {
				Loot.DropFromInventory(G.self.player.transform, loading_conflicts[j], 0);
			}

			loading_conflicts.Clear();

			if(ids != null) {
				for(int j = 0; j < conflicted_ids.Count; j++) {
					ids.Add(conflicted_ids[j]);
				}
			}

			conflicted_ids.Clear();
		}

		/// <summary>
		/// Empties all slots but keeps the default weapon: it is captured before Reset sets it to
		/// null and is restored afterwards.
		/// </summary>
		public void Clear() {
			ProtoWeapon pw = default_weapon;
			Reset();
			SetDefaultWeapon(pw);
		}

		/// <summary>
		/// Only records in the EQUIP list that belong to the given companion are loaded; 0 is the
		/// default. Example: with two saved records for the same slot, the first is equipped, and
		/// the second finds the slot occupied and goes to the conflict lists instead of replacing
		/// it.
		/// </summary>
		public void Load(List<DataItem> data, uint companion_uid = 0) {
			ProtoWeapon pw = default_weapon;
			Reset();

			for(int j = 0; j < data.Count; j++) {
				if(data[j].list != (uint)EnumItemList.EQUIP || data[j].companion_slot_id != companion_uid) continue;
				InventoryItem item = InventoryItem.Load(data[j], true);
				if(SlotAlreadyOccupied(item)) {
					conflicted_ids.Add(data[j].id);
					loading_conflicts.Add(item);
					continue;
				}

				InventoryItem res = Equip(item);
			}

			// Applied after the loop so that CheckEquipDefaultWeapon fills the default slot only
			// when no loaded item is a weapon.
			SetDefaultWeapon(pw);

			// One rebuild after all items, on top of any rebuilds SetupSlot already did for
			// body-part items.
			RebuildCharacterMesh();
		}

		/// <summary>
		/// Appends one record for each filled non-fake slot, with the slot's index as its position.
		/// Records whose amount is 0 are dropped, and data is never cleared.
		/// </summary>
		public void Save(ref List<DataItem> data, uint companion_uid = 0) {
			for(int j = 0; j < slots.Count; j++) {
				if(!slots[j].Empty() && !slots[j].IsFake()) {
					DataItem item = slots[j].item.Save(EnumItemList.EQUIP, j, companion_uid);
					if (item.amount > 0) {
						data.Add(item);
                    }
				}
			}
		}

		void Notify(EquipmentEvent e) {
			if(OnChange != null) {
				OnChange(e);
			}
		}

		// This does not smash the whole equipment.
		public void CherryPickFrom(Equipment other) {
			// Setting the field to null without unequipping lets the SetDefaultWeapon call at the
			// end apply other's weapon; when both weapons are equal, it is kept.
			if(other.default_weapon != default_weapon) {
				default_weapon = null;
			}

			int j = slots.Count;
			while(j --> 0) {
				if(!slots[j].Empty() && !slots[j].IsFake()) {
					EquipmentSlot slot = other.FindSlot(slots[j].conf.name);
					if(slot == null || !slot.item.IsEqual(slots[j].item)) {
						Unequip(slots[j].item);
					}
				}
			}

			for(int i = 0; i < other.slots.Count; i++) {
				if(!other.slots[i].Empty() && !other.slots[i].IsFake()) {
					EquipmentSlot slot = FindSlot(other.slots[i].conf.name);
					if(slot == null || slot.Empty()) {
						Equip(other.slots[i].item);
					}
				}
			}

			if(default_weapon == null) {
				SetDefaultWeapon(other.default_weapon);
			}
		}

		/// <summary>
		/// A full replacement: after Reset, every real item of other is equipped again, each
		/// raising its own Equip event, unlike CherryPickFrom.
		/// </summary>
		public void CopyFrom(Equipment other) {
			Reset();
			for(int j = 0; j < other.slots.Count; j++) {
				if(!other.slots[j].Empty() && !other.slots[j].IsFake()) {
					Equip(other.slots[j].item);
				}
			}
			SetDefaultWeapon(other.default_weapon);
		}

		/// <summary>
		/// There is no duplicate check; if two confs share a name, FindSlot only ever returns the
		/// first slot.
		/// </summary>
		public void AddSlot(ConfEquipmentSlot conf) {
			EquipmentSlot slot = new EquipmentSlot();
			slot.conf = conf;
			slots.Add(slot);
		}

		/// <summary>
		/// A linear search that returns the first slot with this name, or null. default_weapon_slot
		/// is never returned because it is not in slots.
		/// </summary>
		public EquipmentSlot FindSlot(EnumEquipmentSlot name) {
			for(int j = 0; j < slots.Count; j++) {
				if(slots[j].conf.name == name) {
					return slots[j];
				}
			}
			return null;
		}

		/// <summary>
		/// Public form without look_at. The slot must already exist, because EnsureSlot only looks
		/// it up.
		/// </summary>
		public EquipmentSlot SetupSlot(EnumEquipmentSlot es, string prefab) {
			EquipmentSlot slot = EnsureSlot(es);
			SetupSlot(slot, prefab);
			return slot;
		}

		// look_at: required for companions, look_at can be null.
		void SetupSlot(EquipmentSlot slot, string prefab, Transform look_at = null) {
			if(!auto_load_assets) {
				return;
			}

			slot.AttachObject(prefab);
			slot.obj_look_at = look_at;
			
			if(slot.IsAttachedToBone()) {
				Transform bone = transform.FindRecursive(slot.ResolveBone());
				Error.Verify(bone != null, slot.ResolveBone());

				GameObject obj = slot.obj;
				obj.transform.parent = bone;
				obj.transform.localPosition = slot.conf.transform.t.ToVector3();
				obj.transform.localRotation = slot.conf.transform.r.ToQuaternion();
			} else if(slot.IsBodyPart()) {
				Transform bp = transform.FindChild(slot.conf.as_body_part);
				Error.Verify(bp != null, slot.conf.as_body_part);
				slot.obj.transform.parent = transform;

				// With ForceAsBodyPart, the base body part stays visible next to the attached
				// object.
				if(!slot.ForceAsBodyPart()) {
					bp.gameObject.SetActive(false);
					bp.gameObject.GetComponent<SkinnedMeshRenderer>().enabled = false;
				}

				RebuildCharacterMesh();
			}
		}

		void RebuildCharacterMesh() {
			if(character_combiner != null) {
				character_combiner.Rebuild();
			}
		}

		/// <summary>
		/// Only looks up the slot; it creates nothing and returns null when no slot has this name.
		/// </summary>
		public EquipmentSlot EnsureSlot(EnumEquipmentSlot es) {
			EquipmentSlot slot = FindSlot(es);
			return slot;
		}

		/// <summary>
		/// Equips into the slot named by the item's proto and returns the overflow when the item
		/// stacks onto the one already there.
		/// </summary>
		public InventoryItem Equip(InventoryItem item) {
			EquipmentSlot slot = EnsureSlot(item.proto.equipment_slot);
			return Equip(slot, item);
		}

		/// <summary>
		/// Returns the item unchanged when nothing was equipped, otherwise Equip's result. It
		/// equips only into an empty slot with nothing attached whose item passes the weapon and
		/// offhand checks, and it refuses a left_hand item while the quiver slot is filled.
		/// </summary>
		public InventoryItem EquipIfSlotEmpty(InventoryItem item) {
			EquipmentSlot slot = FindSlot(item.proto.equipment_slot);

			if(slot == null) {
				// No corresponding slot found.
				return item;
			}

			if(slot.conf.name == EnumEquipmentSlot.left_hand) {
				// Don't check shield slot if offhand equipped.
				EquipmentSlot offhand_slot = FindSlot(EnumEquipmentSlot.quiver);
				if(offhand_slot != null && !offhand_slot.Empty()) {
					return item;
				}
			}

			if(slot.Empty() && !slot.IsAttached() && CheckCompat(item)) {
				return Equip(slot, item);
			}
			return item;
		}

		// Don't unequip default weapon and no registered callbacks for it in Unequip.
		InventoryItem Equip(EquipmentSlot slot, InventoryItem item) {
			if (auto_load_assets) {
				Assets.LoadSyncForResource(item.proto_id);
			}

            // A new weapon first empties the default slot. Otherwise GetWeaponSlot, which checks
            // that slot first, would keep reporting the fallback weapon.
            if ((item.proto as ProtoWeapon) != null)
            {
                UnequipDefaultWeapon();
            }

            // Scale is forced to one while objects are parented and placed and is restored
            // afterwards, so parenting under a scaled character does not distort the attached
            // objects.
            Vector3 ls = transform.localScale;
			transform.localScale = Vector3.one;

			InventoryItem res = new InventoryItem();
			bool prev = false;

			if(slot.item.CanEquipMore(item)) {
				InventoryItem new_item = slot.item;
				// prev is true when the item stacks onto an existing one, which lets listeners
				// tell a larger stack from a fresh equip.
				prev = !new_item.IsEmpty();
				res = new_item.Add(item);
				slot.item = new_item;
			} else {
				slot.item = item;
			}

			for(int j = 0; j < item.proto.additional_slots.Count; j++) {
				EquipmentSlot fake_slot = EnsureSlot(item.proto.additional_slots[j]);
				fake_slot.item = item;
				fake_slot.is_shadow = true;
			}

			ProtoEquipment proto = item.proto as ProtoEquipment;
			if(proto != null && proto.equip_script.IsEmpty() && proto.equipment_prefab.Length > 0) {
				SetupSlot(slot, proto.equipment_prefab);
			}

			Notify(EquipmentEvent.Equip(slot.item, prev));

			transform.localScale = ls;

			return res;
		}

		/// <summary>
		/// Does nothing for the same weapon. Otherwise it empties the default slot and equips the
		/// new weapon only if no real weapon is equipped; passing null just empties the slot.
		/// </summary>
		public void SetDefaultWeapon(ProtoWeapon pw) {
			if(default_weapon == pw) return;
			UnequipDefaultWeapon();
			default_weapon = pw;
			CheckEquipDefaultWeapon();
		}

		void UnequipDefaultWeapon() {
			if(!default_weapon_slot.Empty()) {
				Unequip(default_weapon_slot);
			}
		}

		void CheckEquipDefaultWeapon() {
			if(default_weapon != null && GetWeapon() == null) {
				InventoryItem item = InventoryItem.MakeFromIDless(default_weapon, 1);
				Equip(default_weapon_slot, item);
			}
		}

		/// <summary>
		/// Callback for the expand-inventory dialog. It spends price gems and, only when that
		/// succeeds, upgrades slots through the open EquipmentUI's inventory view, or the player's
		/// inventory when that UI is not found.
		/// </summary>
		bool UpgradePlayerInventory(uint price) {
			if(!Economics.Spend(EnumEventContext.UPGRADE_INV, EnumStock.GEMS, price)) {
				return false;
			}

			EquipmentUI equipment_ui = UI.Find<EquipmentUI>();
			if(equipment_ui != null) {
				equipment_ui.ev.inv_view.inv.UpgradeSlots();
			} else {
				G.self.player.inventory.UpgradeSlots();
			}
			
			return true;
		}

		void ShowExpandInventory(ExpandInventoryUI.Type type) {
			ExpandInventoryUI.Show(UpgradePlayerInventory, G.self.player.inventory.GetUpgradeCost(), type);
		}

		/// <summary>
		/// Forwards to the Boosters component obtained through EnsureComponent.
		/// </summary>
		public void DismissBooster(ProtoBooster proto_booster) {
			Boosters bs = EnsureComponent<Boosters>();
			bs.Dismiss(proto_booster);
		}

		/// <summary>
		/// Moves one inventory item into equipment. A booster is drunk and one unit is consumed
		/// instead of being equipped. Any other item must pass CanBeEquipped and the weapon check,
		/// and the inventory must have room for everything it displaces. The item is then taken
		/// from the inventory, the matching slots are emptied back into it, and the item is
		/// equipped.
		/// </summary>
		public void EquipFromInventoryEx(
			int item_idx,
			Inventory inventory
		) {
			Inventory.Index idx = new Inventory.Index(item_idx, true);
			InventoryItem item = inventory.GetItem(idx);

			if(item.proto as ProtoBooster != null) {
				// Check booster.
				Boosters bs = EnsureComponent<Boosters>();
				if(!bs.CanDrink(item)) {
					if(bs.IsFull()) {
						UI.ShowError(
							L.T("No slots left!"),
							L.T("You can have up to 3 different booster effects active at the same time."));
					} else {
						UI.ShowError(
							L.T("Similar booster is active!"),
							L.T("You already have a similar effect from another booster!"));
					}
					return;
				}

				bs.Drink(item, false);

				// tmp with amount 1 tells ConsumeItem to take a single unit of the stack.
				InventoryItem tmp = item;
				tmp.amount = 1;
				inventory.ConsumeItem(idx, tmp);

				Notify(EquipmentEvent.EquipFromInventory(item));
				return;
			}

			if(!item.CanBeEquipped()) {
				// On item equip fail, nothing should happen - effect is rather non-instant.
				// Error popup is handled elsewhere.
				return;
			}

			if(!CheckWeaponCompat(item, false)) {
				return;
			}

			// Counts the inventory slots needed. Example: a sword that displaces a sword and an
			// incompatible shield gives 2; if the sword itself occupies an inventory slot
			// (RequiresSlot), that freed slot offsets one, leaving 1, which must not exceed
			// TOTAL_SLOTS minus busy slots.
			int replaced_items = 0;

			// Check offhand slot compatibility.
			bool conflicting_offhand = false;
			EquipmentSlot offhand_slot = GetOffhandSlot();
			if(offhand_slot != null) {
				if(!CheckOffhandCompat(item)) {
					conflicting_offhand = true;
					++replaced_items;
				}
			}

			// Check how many items will be replaced by this one.
			ForeachMatchingSlot(item, delegate(EquipmentSlot slot) {
				// The offhand slot is left out here because the check above already counted it,
				// and only when it is incompatible.
				if(!slot.IsFake() && slot != offhand_slot) {
					++replaced_items;
				}
			});

			if(item.RequiresSlot()) {
				--replaced_items;
			}

			int busy_slots = inventory.CountBusySlots();

			if(replaced_items > inventory.TOTAL_SLOTS - busy_slots) {
				ExpandInventoryUI.Show(ExpandInventoryUI.Type.CANT_EQUIP);
				return;
			}

			bool consumed = inventory.ConsumeItem(idx, item);

			InventoryItem left = new InventoryItem();
			// When the slot's item can stack, its amount merges into the item being equipped and
			// only the overflow goes back to the inventory at idx. Otherwise the whole slot item
			// goes back. Fake slots are only emptied.
			ForeachMatchingSlot(item, delegate(EquipmentSlot slot) {
				if(!slot.IsFake()) {
					if(slot.item.CanEquipMore(item)) {
						left = item.Add(slot.item);
						left = inventory.AddItem(left, idx);
					} else {
						InventoryItem tmp = inventory.AddItem(slot.item, idx);
					}
				}

				Unequip(slot);
			});

			// If weapon is equipped unequip previous one and return it into the inventory.
			ProtoWeapon pw = item.proto as ProtoWeapon;
			if(pw != null) {
				EquipmentSlot weapon_slot = GetWeaponSlot();
				// The none check skips default_weapon_slot, so the fallback weapon never ends up
				// in the inventory.
				if(weapon_slot != null && weapon_slot.conf.name != EnumEquipmentSlot.none) {
					UnequipToInventory(weapon_slot.item, item_idx);
				}
				// An incompatible offhand item is returned to the inventory only when the new item
				// is a weapon.
				if(conflicting_offhand) {
					UnequipToInventory(offhand_slot.item, item_idx);
				}
			}

			Notify(EquipmentEvent.EquipFromInventory(item));
			// This Notify fires before Equip, which raises its own Equip event.
			left = Equip(item);
		}

		public void EquipFromInventory(int item_idx) {
			Inventory inventory = EnsureComponent<Inventory>();
			EquipFromInventoryEx(item_idx, inventory);
		}

		/// <summary>
		/// An empty slot never matches. Example: a shield aimed at left_hand also matches a filled
		/// quiver slot, so equipping the shield displaces the quiver item.
		/// </summary>
		bool SlotMatchesItem(EquipmentSlot slot, InventoryItem item) {
			if(!slot.item.IsValid() || item.proto == null) {
				return false;
			}

			EnumEquipmentSlot ts = item.proto.equipment_slot;
			ProtoItem psi = slot.item.proto;

			return
				// Normally slots match.
				psi.equipment_slot == ts
				// This slot has equipped fake slot.
				|| psi.additional_slots.Contains(ts)
				// Shield can be inserted to larger offhand slot.
				|| psi.equipment_slot == EnumEquipmentSlot.quiver && ts == EnumEquipmentSlot.left_hand
				// Shield fills offhand slot.
				|| item.proto.additional_slots.Contains(psi.equipment_slot);
		}

		/// <summary>
		/// Calls cb for each matching slot in list order. Callbacks may unequip the slot they
		/// receive, because Unequip empties slots but never removes them from the list.
		/// </summary>
		public void ForeachMatchingSlot(InventoryItem item_to_match, SlotCb cb) {
			for(int j = 0; j < slots.Count; j++) {
				if(SlotMatchesItem(slots[j], item_to_match)) {
					cb(slots[j]);
				}
			}
		}

		/// <summary>
		/// Returns false and shows the expand dialog when the item needs a free slot and none is
		/// left. Each matching real slot adds the item at inventory_slot_idx, -1 by default. If
		/// only part fits, that part is taken back out and the slot keeps the item. success is
		/// shared, so after one failure, later real slots are not unequipped either; fake slots are
		/// always emptied.
		/// </summary>
		public bool UnequipToInventory(InventoryItem item, int inventory_slot_idx = -1) {
			Inventory inventory = EnsureComponent<Inventory>();

			bool success = true;

			int busy_slots = inventory.CountBusySlots();

			if(item.RequiresSlot() && busy_slots >= inventory.TOTAL_SLOTS) {
				ExpandInventoryUI.Show(ExpandInventoryUI.Type.CANT_UNEQUIP);
				return false;
			}

			ForeachMatchingSlot(item, delegate(EquipmentSlot slot) {
				if(!slot.IsFake()) {
					InventoryItem left = inventory.AddItem(item, new Inventory.Index(inventory_slot_idx, true));
					if(!left.IsEmpty()) {
						item.Sub(left);
						if(!item.IsEmpty()) {
							bool consumed = inventory.ConsumeItem(item);
						}
						success = false;
					}

					Notify(EquipmentEvent.UnequipToInventory(item));

					if(success) {
						Unequip(slot);
					}
				} else {
					Unequip(slot);
				}
			});
			return success;
		}

		/// <summary>
		/// Matches by the equipment slot type of item, not by identity: it returns the first real
		/// slot holding any item of that type.
		/// </summary>
		public EquipmentSlot FindItemSlot(InventoryItem item) {
			for(int j = 0; j < slots.Count; j ++) {
				if(!slots[j].IsFake() && slots[j].item.IsValid() && slots[j].item.proto.equipment_slot == item.proto.equipment_slot) {
					return slots[j];
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the first slot holding this proto id, fake slots included; ConsumeItem and
		/// GetAmount rely on it.
		/// </summary>
		public EquipmentSlot FindItemSlot(uint proto_id) {
			for(int j = 0; j < slots.Count; j++) {
				if(slots[j].item.IsValid() && slots[j].item.proto_id == proto_id) {
					return slots[j];
				}
			}
			return null;
		}

		/// <summary>
		/// Empties every slot that SlotMatchesItem accepts, including shadow slots and slots of
		/// related types such as the quiver for a shield.
		/// </summary>
		public void Unequip(InventoryItem item) {
			ForeachMatchingSlot(item, delegate(EquipmentSlot slot) {
				Unequip(slot);
			});
		}

		/// <summary>
		/// A fake slot is only reset. Otherwise the covered body part is shown again, and the slot
		/// is cleared: an offhand slot only gets an empty item instead of a full Reset. Listeners
		/// then get the removed item and object. The default weapon is re-equipped if no weapon
		/// remains, except when this slot is the default slot, because refilling it here would undo
		/// the removal.
		/// </summary>
		public void Unequip(EquipmentSlot slot) {
			if(slot.Empty()) {
				return;
			}

			if(slot.IsFake()) {
				slot.Reset();
				return;
			}

			Vector3 ls = transform.localScale;
			transform.localScale = Vector3.one;

			bool changed_looks = false;

			// This is done if all body parts don't cover body completely.
			if(slot.IsBodyPart()) {
				// Enable corresponding body part.
				Transform bp = transform.FindChild(slot.conf.as_body_part);
				Error.Verify(bp != null, slot.conf.as_body_part);
				bp.gameObject.SetActive(true);
				bp.gameObject.GetComponent<SkinnedMeshRenderer>().enabled = true;
				changed_looks = true;
			}

			// For callback.
			InventoryItem saved_item = slot.item;
			GameObject saved_obj = slot.obj;

			if(slot.IsOffhand()) {
				slot.item = new InventoryItem();
			} else {
				slot.Reset();
			}

			if(changed_looks) {
				RebuildCharacterMesh();
			}

			Notify(EquipmentEvent.Unequip(saved_item, saved_obj));
			transform.localScale = ls;

			if(slot != default_weapon_slot) {
				CheckEquipDefaultWeapon();
			}
		}

		/// <summary>
		/// Returns false when no slot holds proto_id or when it holds less than amount. Example:
		/// with 5 held, consuming 5 unequips the slot, while consuming 2 leaves 3 and raises a
		/// Consume event.
		/// </summary>
		public bool ConsumeItem(uint proto_id, uint amount = 1) {
			EquipmentSlot es = FindItemSlot(proto_id);
			if(es == null) {
				return false;
			}

			InventoryItem item = es.item;

			if(item.amount < amount) {
				return false;
			}

			if(item.amount - amount == 0) {
				Unequip(es);
			} else {
				item.amount -= (int)amount;
				es.item = item;

				Notify(EquipmentEvent.Consume(item));
			}

			return true;
		}

		/// <summary>
		/// Without an enabled combiner, each filled non-fake body-part slot copies bones from the
		/// character every frame. Every slot then gets its own Update, whether filled or not.
		/// </summary>
		public void LateUpdate() {
			bool has_cc = character_combiner != null && character_combiner.enabled;

			for(int j = 0; j < slots.Count; j++) {
				EquipmentSlot s = slots[j];

				if(!has_cc && !s.Empty() && !s.IsFake() && s.IsBodyPart()) {
					s.CopyBones(transform);
				}

				s.Update();
			}
		}

		public ProtoWeapon GetWeapon() {
			InventoryItem item = GetWeaponItem();
			if(item.IsValid()) {
				return item.proto as ProtoWeapon;
			}
			return null;
		}

		public InventoryItem GetWeaponItem() {
			EquipmentSlot slot = GetWeaponSlot();
			return slot != null ? slot.item : new InventoryItem();
		}

		/// <summary>
		/// The default slot wins when it is filled; otherwise the first non-fake slot with a
		/// ProtoWeapon is returned, or null. Equip empties the default slot whenever a real weapon
		/// goes on.
		/// </summary>
		public EquipmentSlot GetWeaponSlot() {
			if(!default_weapon_slot.Empty()) {
				return default_weapon_slot;
			}

			for(int j = 0; j < slots.Count; j++) {
				if(!slots[j].IsFake() && slots[j].item.proto as ProtoWeapon != null) {
					return slots[j];
				}
			}

			return null;
		}

		/// <summary>
		/// Returns an empty string for categories that are not weapons.
		/// </summary>
		public static string WeaponCategoryName(EnumEquipmentCategory cat) {
			switch (cat) {
			case EnumEquipmentCategory.WEAPON_MELEE:
				return L.T("Melee Weapons");
			case EnumEquipmentCategory.WEAPON_RANGED:
				return L.T("Bows");
			case EnumEquipmentCategory.WEAPON_MAGIC:
				return L.T("Staves");
			}

			return string.Empty;
		}

		/// <summary>
		/// Always passes when weapon is empty or not a ProtoWeapon. Otherwise a focus needs a magic
		/// weapon, a quiver a ranged one and a shield a melee one; desc gets the localized reason.
		/// </summary>
		bool CheckItemCompat(InventoryItem weapon, InventoryItem item, out string desc) {
			desc = L.T("OK");
			if(weapon.IsEmpty() || weapon.proto as ProtoWeapon == null) {
				return true;
			}

			if(item.CategoryIs(EnumEquipmentCategory.FOCUS) && !weapon.CategoryIs(EnumEquipmentCategory.WEAPON_MAGIC)) {
				desc = L.T("Sources can only be equipped with Staves.");
				return false;
			}

			if(item.CategoryIs(EnumEquipmentCategory.QUIVER) && !weapon.CategoryIs(EnumEquipmentCategory.WEAPON_RANGED)) {
				desc = L.T("Quivers can only be equipped with Bows.");
				return false;
			}

			if(item.CategoryIs(EnumEquipmentCategory.SHIELD) && !weapon.CategoryIs(EnumEquipmentCategory.WEAPON_MELEE)) {
				desc = L.T("Shields can only be equipped with Melee Weapons.");
				return false;
			}

			return true;
		}

		public bool CheckWeaponCompat(InventoryItem item, out string desc) {
			return CheckItemCompat(GetWeaponItem(), item, out desc);
		}

		/// <summary>
		/// With silent false, a failure shows its reason in an error dialog.
		/// </summary>
		public bool CheckWeaponCompat(InventoryItem item, bool silent = true) {
			string s = string.Empty;
			bool result = CheckWeaponCompat(item, out s);

			if(!result && !silent) {
				UI.ShowError(L.T("Can't equip"), s);
			}

			return result;
		}

		/// <summary>
		/// While the quiver slot is the offhand slot, a weapon that is not ranged conflicts before
		/// any category rule is checked.
		/// </summary>
		public bool CheckOffhandCompat(InventoryItem item) {
			EquipmentSlot offhand_slot = GetOffhandSlot();

			if(offhand_slot != null && item.proto as ProtoWeapon != null) {
				if(offhand_slot.conf.name == EnumEquipmentSlot.quiver && !item.CategoryIs(EnumEquipmentCategory.WEAPON_RANGED)) {
					return false;
				}
			}

			InventoryItem offhand_item = offhand_slot != null ? offhand_slot.item : new InventoryItem();
			string unused = null;

			// The candidate is passed as the weapon and the offhand item as the item, so a new
			// weapon is checked against what the offhand already holds, while a non-weapon
			// candidate always passes.
			return CheckItemCompat(item, offhand_item, out unused);
		}

		public bool CheckCompat(InventoryItem item) {
			return CheckWeaponCompat(item) && CheckOffhandCompat(item);
		}

		/// <summary>
		/// A weapon in the default slot counts as NONE, so only real equipped weapons yield a
		/// category.
		/// </summary>
		public EnumEquipmentCategory GetWeaponCategory() {
			EquipmentSlot es = GetWeaponSlot();

			if(es == null || es.Empty() || es == default_weapon_slot) {
				return EnumEquipmentCategory.NONE;
			}

			if(es.item.CategoryIs(EnumEquipmentCategory.WEAPON_MELEE)) {
				return EnumEquipmentCategory.WEAPON_MELEE;
			}
			if(es.item.CategoryIs(EnumEquipmentCategory.WEAPON_RANGED)) {
				return EnumEquipmentCategory.WEAPON_RANGED;
			}
			if(es.item.CategoryIs(EnumEquipmentCategory.WEAPON_MAGIC)) {
				return EnumEquipmentCategory.WEAPON_MAGIC;
			}
			return EnumEquipmentCategory.NONE;
		}

		/// <summary>
		/// Prefers the quiver slot when it is filled, otherwise returns the left_hand slot even if
		/// empty. A quiver slot is expected to exist, since its result is used before any null
		/// check.
		/// </summary>
		public EquipmentSlot GetOffhandSlot() {
			EquipmentSlot slot = FindSlot(EnumEquipmentSlot.quiver);
			if(!slot.Empty()) {
				return slot;
			}

			return FindSlot(EnumEquipmentSlot.left_hand);
		}

		/// <summary>
		/// Checks only the two artefact slots and keeps ProtoAccessory items; the result is the
		/// shared buffer.
		/// </summary>
		public List<InventoryItem> GetAccessories() {
			accessories.Clear();

			EquipmentSlot es1 = FindSlot(EnumEquipmentSlot.artefact1);
			if(es1 != null && es1.item.proto as ProtoAccessory != null) {
				accessories.Add(es1.item);
			}

			EquipmentSlot es2 = FindSlot(EnumEquipmentSlot.artefact2);
			if(es2 != null && es2.item.proto as ProtoAccessory != null) {
				accessories.Add(es2.item);
			}

			return accessories;
		}

		public void ForeachAccessory(ProtoAccessoryCb cb) {
			List<InventoryItem> accs = GetAccessories();
			for(int j = 0; j < accs.Count; j++) {
				cb(accs[j]);
			}
		}

		/// <summary>
		/// Keeps ProtoEquipment items from the two artefact slots and the quiver slot, and adds the
		/// left_hand item whenever that slot counts as offhand. The result is the shared buffer.
		/// </summary>
		public List<InventoryItem> GetArtefacts() {
			artefacts.Clear();

			EquipmentSlot es1 = FindSlot(EnumEquipmentSlot.artefact1);
			if(es1 != null && es1.item.proto as ProtoEquipment != null) {
				artefacts.Add(es1.item);
			}

			EquipmentSlot es2 = FindSlot(EnumEquipmentSlot.artefact2);
			if(es2 != null && es2.item.proto as ProtoEquipment != null) {
				artefacts.Add(es2.item);
			}

			EquipmentSlot es3 = FindSlot(EnumEquipmentSlot.left_hand);
			if(es3 != null && es3.IsOffhand()) {
				artefacts.Add(es3.item);
			}

			EquipmentSlot es4 = FindSlot(EnumEquipmentSlot.quiver);
			if(es4 != null && es4.item.proto as ProtoEquipment != null) {
				artefacts.Add(es4.item);
			}

			return artefacts;
		}

		public void ForeachArtefact(ProtoArtefactCb cb) {
			List<InventoryItem> arts = GetArtefacts();
			for(int j = 0; j < arts.Count; j++) {
				cb(arts[j]);
			}
		}

		public EquipmentSlot GetShieldSlot() {
			EquipmentSlot slot = FindSlot(EnumEquipmentSlot.left_hand);
			if(slot != null && slot.item.proto as ProtoArmor != null) {
				return slot;
			}
			return null;
		}

		/// <summary>
		/// Returns the first ProtoArmor in slot order; fake slots are not skipped.
		/// </summary>
		public ProtoArmor GetArmor() {
			for(int j = 0; j < slots.Count; j++) {
				ProtoArmor armor = slots[j].item.proto as ProtoArmor;
				if(armor != null) return armor;
			}
			return null;
		}

		/// <summary>
		/// Fake slots are not skipped, so armor that fills additional slots reaches cb once per
		/// slot.
		/// </summary>
		public void ForeachArmor(ProtoArmorCb cb) {
			for(int j = 0; j < slots.Count; j++) {
				ProtoArmor armor = slots[j].item.proto as ProtoArmor;
				if(armor != null) cb(armor, slots[j].item);
			}
		}

		public void ForeachEquipment(ProtoEquipmentCb cb) {
			for(int j = 0; j < slots.Count; j++) {
				ProtoEquipment equipment = slots[j].item.proto as ProtoEquipment;
				if(equipment != null) cb(equipment, slots[j].item);
			}
		}

		/// <summary>
		/// Skips empty and fake slots, so each equipped item contributes its abilities once.
		/// </summary>
		public void EnumAbilities(ref HList<ProtoAbility> abilities) {
			for(int j = 0; j < slots.Count; j++) {
				if(slots[j].Empty() || slots[j].IsFake()) {
					continue;
				}
				InventoryItem item = slots[j].item;
				InventoryItem.EnumAbilities(item, ref abilities);
			}
		}

		/// <summary>
		/// Skips empty slots, fake slots and items with no new amount; old_amount is zeroed before
		/// the item is stacked into new_items.
		/// </summary>
		public void GetNewItems(List<InventoryItem> new_items) {
			for(int j = 0; j < slots.Count; j++) {
				if(slots[j].Empty() || slots[j].IsFake()) {
					continue;
				}
				if(slots[j].item.new_amount == 0) {
					continue;
				}
				InventoryItem item = slots[j].item;
				item.old_amount = 0;
				InventoryItem.StackNewItem(new_items, item);
			}
		}

		public uint GetAmount(uint proto_id) {
			EquipmentSlot es = FindItemSlot(proto_id);
			return es == null ? 0 : (uint) es.item.amount;
		}

		/// <summary>
		/// For every filled slot, fake ones included, folds new_amount into old_amount and writes
		/// the item back. Example: old 2 and new 3 become old 5 and new 0.
		/// </summary>
		public void CommitNew() {
			for(int j = 0; j < slots.Count; j++) {
				if(slots[j].Empty()) {
					continue;
				}
				if(slots[j].item.new_amount == 0) {
					continue;
				}
				InventoryItem item = slots[j].item;
				item.old_amount += item.new_amount;
				item.new_amount = 0;
				slots[j].item = item;
			}
		}

		/// <summary>
		/// Adds up the upgrade rating of each filled non-fake slot.
		/// </summary>
		public uint TotalRating() {
			uint rating = 0;

			for(int j = 0; j < slots.Count; j++) {
				if(!slots[j].Empty() && !slots[j].IsFake()) {
					rating += ItemUpgrades.GetRating(slots[j].item);
				}
			}

			return rating;
		}

		#region equip sets
		public struct SetBonus {
			public ConfEquipSetBonus conf;
			public bool available;
		}

		/// <summary>
		/// items_total is the item count of the set's proto, and bonuses is filled by Fill.
		/// </summary>
		public struct SetInfo {
			public ProtoEquipSet proto;
			public HList<SetBonus> bonuses;
			public uint items_equipped;
			public uint items_total;

			public SetInfo(uint set_id) {
				proto = G.conf.Get<ProtoEquipSet>(set_id);
				bonuses = new HList<SetBonus>();
				items_equipped = 0;
				items_total = (uint) proto.items.Count;
			}

			public SetInfo(uint set_id, uint items_equipped): this(set_id) {
				Fill(items_equipped);
			}

			/// <summary>
			/// Appends one entry per bonus and marks it available when enough pieces are equipped.
			/// Example: with 3 pieces, bonuses needing 2 and 4 give available and unavailable.
			/// Calling it twice appends a second copy of every bonus.
			/// </summary>
			public void Fill(uint items_equipped) {
				this.items_equipped = items_equipped;
				// Currently we output all bonuses without any flags.
				// We can instead cut set bonuses list to current bonus plus 1-2 next (preview).
				for(int j = 0; j < proto.bonuses.Count; j++) {
					SetBonus bonus = new SetBonus();
					bonus.conf = proto.bonuses[j];
					bonus.available = items_equipped >= bonus.conf.items_required;
					bonuses.Add(bonus);
				}
			}
		}

		/// <summary>
		/// Counts the slots whose item belongs to set_id; fake slots are not skipped, so an item
		/// that fills extra slots counts once per slot.
		/// </summary>
		public SetInfo CalcSetInfo(uint set_id) {
			uint num_peaces = 0;

			for(int j = 0; j < slots.Count; j++) {
				if(slots[j].item.GetEquipmentSetId() == set_id) {
					num_peaces++;
				}
			}

			return new SetInfo(set_id, num_peaces);
		}

		/// <summary>
		/// Groups slots by set id in first-seen order using parallel id and count lists, skipping
		/// id 0. Example: set ids 7, 0, 7, 9 give 7 with 2 pieces and 9 with 1.
		/// </summary>
		public HList<SetInfo> CalcAllSetsInfo() {
			HList<uint> ids = new HList<uint>();
			HList<uint> counters = new HList<uint>();
			HList<SetInfo> result = new HList<SetInfo>();

			for(int j = 0; j < slots.Count; j++) {
				uint equipment_set_id = slots[j].item.GetEquipmentSetId();
				if(equipment_set_id == 0) continue;

				int idx = ids.IndexOf(equipment_set_id);
				if(idx >= 0) {
					counters[idx]++;
				} else {
					ids.Add(equipment_set_id);
					counters.Add(1);
				}
			}

			for(int j = 0; j < ids.Count; j++) {
				SetInfo info = new SetInfo(ids[j]);
				info.Fill(counters[j]);
				result.Add(info);
			}

			return result;
		}
		#endregion

		/// <summary>
		/// Uses the sounds of the weapon found by GetWeapon, which may be the filled default slot,
		/// then default_weapon, and otherwise an empty config.
		/// </summary>
		public ConfAttackSoundFX GetWeaponAttackSoundFX() {
			ProtoWeapon weapon = GetWeapon();
			if(weapon != null) {
				return weapon.sfx;
			}

			if(default_weapon != null) {
				return default_weapon.sfx;
			}

			return new ConfAttackSoundFX();
		}
	}
}
