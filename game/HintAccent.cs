using UnityEngine;

namespace game {
	/// <summary>
	/// Draws attention to a HUD element: a mask of MASK_SIZE centred on the spot (plus OFFSET)
	/// while the game runs slowed down to TIME_SCALE_MIN, for SHOW_TIME real seconds. Any window
	/// marked exclusive removes it (UI.MarkExclusive).
	/// </summary>
	public class HintAccent : UIWindow<HintAccent> {
		public static readonly string[] PREFABS = new string[] { "hint_accent" };

		public delegate bool PositionCb(out Vector3 pos);

		public PositionCb GetPositon;
		public float MASK_SIZE = 256f;
		public float SHOW_TIME = 4f;
		public float TIME_SCALE_MIN = 0.05f;
		public Vector3 OFFSET;

		GameObject mask;
		float shown;
		float prev_time_scale = 1f;

		void Start() {
			overlaps_main_hud = false;
			mask = GetChild("mask");
			var w = mask.GetComponent<UIWidget>();
			w.width = (int)MASK_SIZE;
			w.height = (int)MASK_SIZE;
			prev_time_scale = G.time_scale;
			G.time_scale = TIME_SCALE_MIN;
			Place();
		}

		void Update() {
			Place();
			shown += Time.unscaledDeltaTime;
			if (shown >= SHOW_TIME)
				UI.Close(this);
		}

		void Place() {
			Vector3 pos;
			if (GetPositon != null && GetPositon(out pos))
				mask.transform.position = pos + OFFSET;
		}

		public override void OnRelease() {
			G.time_scale = prev_time_scale;
			base.OnRelease();
		}

		public static void Remove() {
			UI.Close<HintAccent>();
		}
	}
}
