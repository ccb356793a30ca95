/*
 * Behavior-tree condition that succeeds when any inventory item of the target could fill an empty,
 * unmarked equipment slot; outside the victory screen it fails in battle mode, and it fails when
 * the target lacks an Inventory or Equipment.
 */
using bhl;
using UnityEngine;
using System;
using game;

namespace game
{
	public class Node_Script_UnitHasItemToEquip :
		ScriptNode<Script_UnitHasItemToEquip>
	{
		public override BHS execute(object agent)
		{
			var pv = G.self;
			var victory = UI.Find<VictoryUI>();
			if (pv.IsInBattleMode() && victory == null)
				return BHS.FAILURE;

			var target = TargetUtils.Resolve(conf.target, agent as GameObject);
			var inv = target.GetComponent<Inventory>();
			if (inv == null)
				return BHS.FAILURE;

			var eq = target.GetComponent<Equipment>();
			if (eq == null)
				return BHS.FAILURE;

			var mem = target.GetComponent<Memory>();

			// Stops at the first item for which a hint could be shown.
			for (int i = 0; i < inv.TOTAL_SLOTS; i++) {
				var item = inv.GetSlot(i);
				if (EquipUtils.CanShowHint(item, eq, mem, conf.mask_var)) {
					return BHS.SUCCESS;
				}
			}

			return BHS.FAILURE;
		}
	}
}
