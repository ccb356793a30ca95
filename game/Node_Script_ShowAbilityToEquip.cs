/*
 * Behavior-tree node that shows a drag hint from an inventory gem to an empty ability slot in the
 * equipment UI, until that gem is equipped or a Memory counter reaches its limit. Setup waits in
 * DelayedInit until the UI slots exist and no other hint is alive. The hint calls GetInventorySlot
 * and then GetAbilitySlot on each reset, so the pair is picked again every cycle.
 */
using UnityEngine;
using System;
using bhl;
using game;

namespace game
{
	public class Node_Script_ShowAbilityToEquip :
		ScriptNode<Script_ShowAbilityToEquip>
	{
		EquipmentUI			ui;
		Abilities			abs;
		Inventory			inv;
		AbilityToEquip		ate;
		object 				agent;
		DragDropHint        hint;

		/// <summary>
		/// Proto id of the gem picked last time, or 0 when there is none.
		/// </summary>
		uint 				gem_proto_id;

		public override void init(object agent)
		{
			ui = UI.Find<EquipmentUI>();
			if (ui == null)
				return;

			abs = G.self.player.abilities;
		}

		public override void deinit(object agent)
		{
			if (hint != null)
				hint.Destroy();
			hint = null;
			
			abs = null;
			inv = null;
			ui = null;
			agent = null;
		}

		/// <summary>
		/// Each call that finds the previously picked gem in the ability set adds 1 to
		/// conf.limit_var, and then a new pair is picked.
		/// </summary>
		void RefreshSlotsInfo(object agent)
		{
			var mem = agent.AsComponent<Memory>();
			ate = EquipUtils.FindAbilityToEquip(abs, inv);

			if (gem_proto_id != 0) {
				if (SelectedAbilityIsEquipped())
					mem.Add(conf.limit_var, 1f);
			}

			if (ate.inventory_idx >= 0) {
				gem_proto_id = inv.GetSlot(ate.inventory_idx).proto_id;
				return;
			}

			gem_proto_id = 0;
		}

		/// <summary>
		/// The hint calls this before GetAbilitySlot, so the latter reads the ate computed here.
		/// </summary>
		GameObject GetInventorySlot()
		{
			RefreshSlotsInfo(agent);
			if (!ate.IsValid())
				return null;

			return ui.ev.inv_view.slots[ate.inventory_idx].gameObject;
		}

		GameObject GetAbilitySlot()
		{
			if (!ate.IsValid())
				return null;
			
			return ui.GetAbilSlots()[ate.ability_idx].gameObject;
		}

		/// <summary>
		/// Returns false to keep waiting. It returns true once the work is done or there is nothing
		/// to do; hint stays null when no ability slot is free or Create declines.
		/// </summary>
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

			inv = ui.ev.inv_view.inv;

			// it's still hiding another tutorial item,
			// which cannot be deactivated easily, because it should exist
			if (DragDropHint.exists)
				return false;
			
			RefreshSlotsInfo(agent);

			if (ate.ability_idx < 0)
				return true;

			// For example, a UI y of 100 and a window y of -50 give an offset y of 25.
			var offsety = -25f
						+ ui.transform.localPosition.y
						+ ui.GetChild("front/window").transform.localPosition.y;
			var offset = new Vector3(20f, offsety, 0f);
			// Stored before Create because Create calls GetInventorySlot, which reads this field.
			this.agent = agent;
			hint = DragDropHint.Create(GetInventorySlot, GetAbilitySlot, offset);

			return true;
		}

		bool SelectedAbilityIsEquipped()
		{
			for (int i = 0; i < Abilities.SET_SIZE; i++) {
				var item = abs.GetAsItem(i, EnumEquipmentCategory.ARMOR);
				if (item.proto_id == gem_proto_id)
					return true;
			}
			return false;
		}

		public override BHS execute(object agent)
		{
			bool inited = DelayedInit(agent);
			if (!inited)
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

			var mem = agent.AsComponent<Memory>();
			// Reaching the limit counts as done even if the gem isn't equipped.
			if ((uint)mem.GetOr(conf.limit_var, 0f) >= conf.limit_val)
				return BHS.SUCCESS;

			if (ate.ability_idx >= 0) {
				if (!SelectedAbilityIsEquipped())
					return BHS.RUNNING;
			}
		
			return BHS.SUCCESS;
		}
	}
}
