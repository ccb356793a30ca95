/*
 * Level-up confirmation window. Its handler asks the open potions window to perform the upgrade,
 * and only on success closes itself and saves locally.
 */
using UnityEngine;

namespace game
{
	public class PotionsUpgradeUI : UIWindow<PotionsUpgradeUI>
	{
		public static readonly string[] PREFABS = {"potions_levelup_window"};

		private void OnUpgrade(GameObject go)
		{
			var potions_ui = UI.Find<PotionsUI>();
			if (potions_ui == null)
			{
				return;
			}

			bool was_upgraded = potions_ui.PerformUpgrade();
			if (was_upgraded)
			{
				CloseSelf();
				G.self.TrySaveLocal();
			}
		}
	}
}
