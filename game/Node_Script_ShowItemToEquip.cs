/*
 * Behavior-tree node that shows a drag hint from an inventory item to the equipment slot it fits,
 * until that slot is filled. In mask mode (out_var set) it picks any item that can fill an empty
 * slot not yet marked, and marks a slot once it is filled. In forced mode it picks the item with
 * forced_proto_id. The hint callbacks pick the pair again on every reset.
 */
using UnityEngine;
using System;
using bhl;
using game;

/// <summary>
/// This node shows hint to equip item
/// API: conf.out_var @ Memory is a mask, where one bit is one equipment slot
///      conf.forced_proto_id - proto_id of item to show when out_var is empty
/// </summary>

namespace game
{
	public class Node_Script_ShowItemToEquip :
		ScriptNode<Script_ShowItemToEquip>
	{
		EquipmentUI			ui;
		EquipmentSlot 		eslot;
		int 				idx;
		Equipment 			eq;
		Inventory 			inv;
		object 				agent;
		DragDropHint        hint;

		public override void init(object agent)
		{
			ui = UI.Find<EquipmentUI>();
			if (ui == null || ui.ev == null)
				return;

			eq = ui.ev.player.GetComponent<Equipment>();
		}

		public override void deinit(object agent)
		{
			if (hint != null)
				hint.Destroy();
			hint = null;

			ui = null;
			eq = null;
			agent = null;
		}

		void RefreshSlotsInfo(object agent)
		{
			var mem = agent.AsComponent<Memory>();

			// Once the previously targeted slot holds an item, its bit is set in out_var (slot
			// value 2 sets value 2), so FindSlotForHint skips that slot from then on.
			if (!conf.out_var.IsEmpty() && eslot != null && !eslot.Empty()) {
				int mask = (int)mem.GetOr(conf.out_var, 0.0f);
				mask |= 1 << ((int)eslot.conf.name - 1);
				mem.Set(conf.out_var, (float)mask);
			}

			Inventory inv = ui.ev.inv_view.inv;
			for (int i = 0; i < inv.TOTAL_SLOTS; i++) {
				var item = inv.GetSlot(i);

				// If neither out_var nor forced_proto_id is set, no item matches and idx ends at
				// -1.
				if (!conf.out_var.IsEmpty()) {
					eslot = EquipUtils.FindSlotForHint(item, eq, mem, conf.out_var);
					if (eslot != null) {
						idx = i;
						return;
					}
				} else if (conf.forced_proto_id != 0 && item.proto_id == conf.forced_proto_id) {
					eslot = eq.FindSlot(item.proto.equipment_slot);
					idx = i;
					return;
				}
			}

			idx = -1;
		}

		GameObject GetInventorySlot()
		{
			RefreshSlotsInfo(agent);
			if (idx < 0)
				return null;

			return ui.ev.inv_view.slots[idx];
		}

		/// <summary>
		/// In mask mode any item in the slot counts; in forced mode only the forced proto does.
		/// </summary>
		bool AlreadyEquipped()
		{
			return (!conf.out_var.IsEmpty() && !eslot.Empty()) ||
				(conf.forced_proto_id != 0 && eslot.item.proto_id == conf.forced_proto_id);
		}

		/// <summary>
		/// Returns null once the slot is filled, so the hint's next reset leaves the VFX where it
		/// is.
		/// </summary>
		GameObject GetEquipmentSlot()
		{
			if (eslot == null || AlreadyEquipped())
				return null;
			
			return ui.ev.FindEquipmentSlot(eslot.conf.name);
		}

		bool DelayedInit(object agent)
		{
			if (hint != null || ui == null) {
				return true; // no need to init
			}

			// wait until slots are actually created
			if (ui.ev == null ||
				ui.ev.inv_view == null ||
				ui.ev.inv_view.slots.Count == 0)
				return false; // still initializing

			// Fetched here too in case init ran before the equipment view existed.
			if (eq == null)
				eq = ui.ev.player.GetComponent<Equipment>();

			// it's still hiding another tutorial item,
			// which cannot be deactivated easily, because it should exist
			if (DragDropHint.exists)
				return false;
			
			RefreshSlotsInfo(agent);

			if (eslot == null)
				return true;

			var offsety = -25f
						+ ui.transform.localPosition.y
						+ ui.GetChild("front/window").transform.localPosition.y;
			var offset = new Vector3(20f, offsety, 0f);
			this.agent = agent;
			hint = DragDropHint.Create(GetInventorySlot, GetEquipmentSlot, offset);

			return true;
		}

		public override BHS execute(object agent)
		{
			if (!DelayedInit(agent))
				return BHS.RUNNING;

			if (hint == null) // no need to display
				return BHS.FAILURE;
			
			var eui = UI.Find<EquipmentUI>();
			if (eui == null)
				return BHS.FAILURE;

			if (eui.ev.RefreshScheduled()) {
				hint.ResetVFXOnNextFrame();
				return BHS.RUNNING;
			}

			if (hint.pending_reset)
				return BHS.RUNNING;

			float dt = Time.deltaTime;
			if (!hint.Update(dt))
				return BHS.FAILURE;

			// Runs until the target slot is filled.
			if (eslot != null) {
				if (!AlreadyEquipped())
					return BHS.RUNNING;
			}

			return BHS.SUCCESS;
		}
	}
}
