/*
 * Stores a point half a unit above the first visible loot chest in Memory under conf.out_var. It
 * always succeeds, even when no chest is visible, and in that case out_var is left unchanged.
 */
using bhl;
using UnityEngine;

namespace game
{
	public class Node_Script_FindVisibleLootChest : ScriptNode<Script_FindVisibleLootChest>
	{
		public override BHS execute(object agent)
		{
			// While in battle without a victory screen, it succeeds without writing anything
			// unless conf.allow_in_battle is nonzero.
			if (conf.allow_in_battle == 0 && G.self.IsInBattleMode() && UI.Find<VictoryUI>() == null)
				return BHS.SUCCESS; //do not disturb other tutorial's during battle (town chest is not the reward)

			for (int i = 0; i < G.self.chests.Count; ++i)
			{
				Chest chest = G.self.chests[i];
				// A chest without a collider is skipped because the screen rect is built from its
				// bounds.
				if (chest.gameObject.collider == null)
					continue;

				if (chest.is_interactive == false || chest.is_discoverable == false)
					continue;

				if (chest.proto.id == Chest.TOWN_CHEST_ID)
					continue;

				Rect rect = G.self.wcamera.GetScreenRect(chest.gameObject.collider.bounds);
				// Partial visibility on screen is enough.
				bool visible = G.self.wcamera.IsPartiallyInBounds(rect.center, rect.size, false);

				if (visible)
				{
					Memory bb = agent.AsComponent<Memory>();
					bb.Set(conf.out_var, (DynVal)(chest.gameObject.transform.position + new Vector3(0, 0.5f, 0)));
					break;
				}
			}

			return BHS.SUCCESS;
		}
	}
}
