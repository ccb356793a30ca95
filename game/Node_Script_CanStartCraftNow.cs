/*
 * A condition that succeeds only while a craft window is open with a current recipe and
 * CheckRatingCollected(true) passes.
 */
using bhl;
using UnityEngine;

namespace game
{
	public class Node_Script_CanStartCraftNow : ScriptNode<Script_CanStartCraftNow>
	{
		public override BHS execute(object agent)
		{
			CraftUI ui = UI.Find<CraftUI>();
			if (ui == null || ui.current_craft == null)
				return BHS.FAILURE;

			if (ui.CheckRatingCollected(true) == false)
				return BHS.FAILURE;

			return BHS.SUCCESS;
		}
	}
}
