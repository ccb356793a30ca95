/*
 * Asks the player to download the DLC needed for a location, then shows the download's progress
 * through the shared G.self.dlc_task. Start adopts the running task if there is one, builds the
 * prompt and sets up the buttons. Update polls the task every frame. While the task is busy it
 * shows a Hide button. When the task ends, Update handles the result once: on an error it shows
 * the message and drops the task, and on success it turns the button into "Show me". OnHide moves
 * the progress into DownloadBackgroundUI.
 */
using System.Collections.Generic;
using UnityEngine;

namespace game {
	public class DownloadUI : UIWindow<DownloadUI> {
		public static readonly string[] PREFABS = new string[] { "download_window" };
		/// <summary>
		/// The opener can set loc_id and to_download, but Start replaces both with the running
		/// task's values when a task exists.
		/// </summary>
		public uint loc_id;
		public List<ConfDlcItem> to_download;
		private GameObject txt_text;
		private GameObject txt_progress;
		private GameObject progress_bar;
		private GameObject spinner;
		private GameObject download_btn;
		private GameObject hide_btn;
		private string loc_name;
		private BaseDungeon dungeon;
		/// <summary>
		/// Stays true until the task's end is handled, so the end is handled only once.
		/// </summary>
		private bool first_time_done = true;

		private void Start() {
			UI.Close<DownloadBackgroundUI>();
			// Reopening while a task runs resumes that task instead of offering a new one.
			if (!G.self.dlc_task.empty) {
				to_download = G.self.dlc_task.curr_downloads;
				loc_id = G.self.dlc_task.loc_id;
			}

			txt_text = GetChild("txt_text");
			txt_progress = GetChild("txt_progress");
			progress_bar = GetChild("progress/progress_bar");
			progress_bar.GetComponent<UISprite>().fillAmount = 0;
			spinner = GetChild("spinner");
			spinner.GetComponent<TweenRotation>().enabled = false;

			download_btn = GetChild("download_btn");
			download_btn.GetChild("txt_download").SetText(L.T("Download"));
			UIEventListener.Get(download_btn).onClick += OnDownload;

			hide_btn = GetChild("hide_btn");
			UIEventListener.Get(hide_btn).onClick += OnHide;

			dungeon = WorldNavigator.FindDungeonForLocation(loc_id);
			// With no dungeon found, the generic word "location" is used in place of a quoted
			// name.
			loc_name = dungeon != null ? "'" + dungeon.GetName() + "'" : L.T("location");
			uint size = GameExtensions.GetTotalSize(to_download);
			// The size is in bytes and is shown in MB: 5242880 / 1024 / 1024 gives 5.00.
			txt_text.SetText(string.Format(L.T("You need to download {0:0.00} mb in order to enter {1}"), (float) size / 1024 / 1024, loc_name));
			txt_progress.SetText("0 Mb");
		}

		private void Update() {
			if (G.self.dlc_task.empty) {
				return;
			}

			txt_progress.SetText(string.Format("{0:0.00} Mb", G.self.dlc_task.loaded_mb));
			progress_bar.GetComponent<UISprite>().fillAmount = G.self.dlc_task.progress;
			if (!G.self.dlc_task.busy) {
				if (first_time_done) {
					first_time_done = false;
					// A failed job is let go: the player is told why and may start it again.
					if (G.self.dlc_task.error != null) {
						DLCErrorMessage.Show(G.self.dlc_task.error);
						// Take releases the failed task, so the next ShowIfNeeded or reopen will
						// not find it.
						G.self.dlc_task.Take();
						CloseSelf();
						return;
					}
					txt_text.SetText(string.Format(L.T("Download complete, you can enter {0}"), loc_name));
					spinner.GetComponent<TweenRotation>().enabled = false;
					hide_btn.SetActive(false);
					download_btn.SetActive(true);
					download_btn.GetChild("txt_download").SetText(L.T("Show me"));
					// The old handler is removed before the new one is added, so a click fires
					// only OnDone and does not restart the download.
					UIEventListener.Get(download_btn).onClick -= OnDownload;
					UIEventListener.Get(download_btn).onClick += OnDone;
				}

			} else {
				spinner.GetComponent<TweenRotation>().enabled = true;
				download_btn.SetActive(false);
				hide_btn.SetActive(true);
				hide_btn.GetChild("txt_hide").SetText(L.T("Hide"));
			}
		}

		private void OnDownload(GameObject wnd) {
			G.self.dlc_task.Start(loc_id, to_download);
			download_btn.SetActive(false);
			hide_btn.SetActive(true);
		}

		private void OnDone(GameObject wnd) {
			// The finished task is taken, then the map is focused on the dungeon: an open map is
			// moved at once, otherwise a new map receives the dungeon through its init callback.
			G.self.dlc_task.Take();
			MapUI map_ui = UI.Find<MapUI>();
			if (map_ui != null) {
				map_ui.FocusOnDungeonNow(dungeon);
			} else {
				UI.Open<MapUI>((_ui) => {
					_ui.focus_on_dungeon = dungeon;
				});
			}
			CloseSelf();
		}

		private void OnHide(GameObject wnd) {
			CloseSelf();
			UI.Open<DownloadBackgroundUI>();
		}
	}
}
