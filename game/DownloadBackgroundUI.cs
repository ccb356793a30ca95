/*
 * Shows a small download indicator while a background DLC task runs, only in town or while the map
 * is open. Update mirrors the task's state each frame. A click anywhere on the indicator, or a
 * failed task, swaps it for the full DownloadUI window.
 */
using UnityEngine;

namespace game {
	public class DownloadBackgroundUI : UIWindow<DownloadBackgroundUI> {
		public static readonly string[] PREFABS = new string[] { "download_indicator" };
		private GameObject spinner;
		private GameObject txt_progress;

		public static void ShowIfNeeded() {
			// Both conditions must hold: the player is in town or on the map, and a DLC task
			// exists.
			if (G.self.curr_loc.proto.strid == "@location/town" || UI.Find<MapUI>() != null) {
				if (!G.self.dlc_task.empty) {
					UI.Open<DownloadBackgroundUI>();
				}
			}
		}

		public void Start() {
			spinner = GetChild("spinner");
			spinner.GetComponent<TweenRotation>().enabled = true;
			txt_progress = GetChild("txt_dialog");
			UIEventListener.Get(gameObject).onClick += OnToggle;
		}

		public void Update() {
			if (!G.self.dlc_task.empty) {
				if (G.self.dlc_task.busy) {
					// Shows loaded and total size with two decimals, such as "12.50/40.00 mb".
					txt_progress.SetText(string.Format("{0:0.00}/{1:0.00} mb", G.self.dlc_task.loaded_mb, G.self.dlc_task.total_mb));
				} else if (G.self.dlc_task.error != null) {
					// A failed job: the full window tells why.
					OnToggle(null);
				} else {
					txt_progress.SetText(L.T("Download Complete"));
					// Once the task has finished, the spinner stops and the final text stays.
					spinner.GetComponent<TweenRotation>().enabled = false;
				}
			}
		}

		private void OnToggle(GameObject wnd) {
			// The indicator closes before DownloadUI opens; DownloadUI's Start also closes it.
			CloseSelf();
			UI.Open<DownloadUI>();
		}
	}
}
