using UnityEngine;

namespace game {
	/// <summary>
	/// Debug overlay (DebugUI "Level stats"): the current level's statistics (G.self.level_stats),
	/// refreshed every frame.
	/// </summary>
	public class LevelStatsUI : UIWindow<LevelStatsUI> {
		public static readonly string[] PREFABS = new string[] { "level_stats_window" };

		UILabel txt_stats;

		void Start() {
			overlaps_main_hud = false;
			// The prefab must contain children named txt_stats and close_btn.
			txt_stats = GetChild("txt_stats").GetComponent<UILabel>();
			MakeButton("close_btn", CloseSelf);
		}

		void Update() {
			// Rebuilds the whole text every frame, so the values track G.self.level_stats without
			// any change notification.
			LevelStats s = G.self.level_stats;
			txt_stats.text =
				"Time on level: " + s.PrintTimeOnLevel() +
				"\nTime in battle: " + s.PrintTimeInBattle() +
				"\nXP: " + s.PrintXP() +
				"\nDamage dealt: " + s.PrintDamageDealt() +
				"\nWeapon DPS: " + s.PrintWeaponDPS() +
				"\nDamage reduction: " + s.PrintDR() +
				"\nEvasion: " + s.PrintEvasion() +
				"\nDamage taken: " + s.PrintDamageTaken();
		}
	}
}
