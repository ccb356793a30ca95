/*
 * Behavior-tree condition that succeeds when the target has a gem to put into an empty ability
 * slot and its limit counter in Memory is still below conf.limit_val.
 */
using bhl;
using UnityEngine;
using System;
using game;

namespace game
{
	public class Node_Script_UnitHasAbilityToEquip :
		ScriptNode<Script_UnitHasAbilityToEquip>
	{
		Inventory inv;
		Abilities abs;

		public override BHS execute(object agent)
		{
			var pv = G.self;
			var victory = UI.Find<VictoryUI>();
			// During battle mode the check runs only once the victory screen is open.
			if (pv.IsInBattleMode() && victory == null)
				return BHS.FAILURE;

			var target = TargetUtils.Resolve(conf.target, agent as GameObject);
			var mem = target.GetComponent<Memory>();
			if ((uint)mem.GetOr(conf.limit_var, 0f) >= conf.limit_val)
				return BHS.FAILURE;

			var abs = target.GetComponent<Abilities>();
			var ate = EquipUtils.FindAbilityToEquip(abs, target.GetComponent<Inventory>());

			return ate.IsValid() ? BHS.SUCCESS : BHS.FAILURE;
		}
	}
}
