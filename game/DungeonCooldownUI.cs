using UnityEngine;

namespace game {
	/// <summary>
	/// Shown from the dungeon window's timer button while the dungeon's replay limit is reached:
	/// the time left, and a diamond price to replay right away (CostCalc.GetDungeonReplayPrice).
	/// </summary>
	public class DungeonCooldownUI : UIWindow<DungeonCooldownUI> {
		public static readonly string[] PREFABS = new string[] { "dungeon_cooldown_window" };

		public Dungeon dungeon;
		uint price;

		public static void Show(Dungeon dungeon) {
			UI.Open<DungeonCooldownUI>(delegate(DungeonCooldownUI wnd) {
				wnd.dungeon = dungeon;
			});
		}

		void Start() {
			UI.MarkAsFloater(this);
			UI.MarkExclusive(this);
			MakeButton("close_btn", CloseSelf);

			price = CostCalc.GetDungeonReplayPrice();
			GetChild("txt_title").SetText(dungeon.proto.name);
			GetChild("txt_description").SetText(L.T("You can replay this dungeon when the timer runs out or right now for {0} diamonds.", price));
			GetChild("txt_timer").AddComponentOnce<TimerView>().Init(delegate(GameObject self) {
				return Limits.GetSecondsBeforeExpired(dungeon.GetReplayLimit());
			});
			GetChild("buy_btn/txt_buy").SetText(L.T("Play now"));
			GetChild("buy_btn/txt_price").SetText(price.ToString());
			MakeButton("buy_btn", OnBuy);
		}

		void Update() {
			// The limit ran out meanwhile: the dungeon window shows Play again.
			if (!Limits.Reached(dungeon.GetReplayLimit()))
				UI.Close(this);
		}

		void OnBuy(GameObject btn) {
			if (!Economics.Spend(EnumEventContext.DUNGEON_PLAY, EnumStock.GEMS, price))
				return;
			Limits.Reset(dungeon.GetReplayLimit());
			G.self.TrySaveLocal();
			UI.Close(this);
		}
	}
}
