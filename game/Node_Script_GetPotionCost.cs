/*
 * Writes either the normal cost or the boost cost of the recipe at conf.index into Memory; an
 * index past the end of the list fails.
 */
using bhl;
using UnityEngine;
using System.Linq;

namespace game
{
	public class Node_Script_GetPotionCost : ScriptNode<Script_GetPotionCost>
	{
		public override BHS execute(object agent)
		{
			var list = PotionCraftRecipesList.GetAll();
			if (conf.index >= list.Count)
				return BHS.FAILURE;

			// Any type other than BOOST selects the normal cost.
			uint res = conf.type != EnumPotionCost.BOOST ? list[(int)conf.index].cost : list[(int)conf.index].boost_cost;

			Memory bb = agent.AsComponent<Memory>();
			bb.Set(conf.out_var, (DynVal)res);

			return BHS.SUCCESS;
		}
	}
}
