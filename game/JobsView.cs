using UnityEngine;

namespace game {
	/// <summary>
	/// The job slots of a production window (jeweller, ability upgrade, craft), under the window's
	/// "slot1".."slotN" with the buttons "slot_N_job_btn" (boost, or buy the slot) and
	/// "slot_N_take_btn" (collect). While the production levels up only its upgrade job shows, in
	/// the middle slot, and its boost is handled here (nstats_boost_event names the stats event).
	/// </summary>
	public class JobsView {
		public string nstats_boost_event = "craft/levelup/speed_up";

		UIWindowBase wnd;
		CraftProduction prod;
		Character player;

		public JobsView(UIWindowBase wnd, CraftProduction prod, Character player) {
			this.wnd = wnd;
			this.prod = prod;
			this.player = player;
		}

		int UpgradeJobSlot() {
			return prod.MAX_SLOTS / 2;
		}

		public void RefreshJobs(UIEventListener.VoidDelegate on_complete, UIEventListener.VoidDelegate on_boost, UIEventListener.VoidDelegate on_ask_upgrade) {
			for (int i = 0; i < prod.MAX_SLOTS; i++) {
				GameObject slot = wnd.GetChild("slot" + (i + 1));
				slot.SetActive(!prod.is_upgrading || i == UpgradeJobSlot());
				slot.GetChild("txt_job_time").SetActive(false);
				slot.GetChild("selection").SetActive(false);
				slot.GetChild("lock").SetActive(false);
				slot.GetChild("mask").SetActive(false);
				wnd.FillItemInfo(slot, new InventoryItem());
				wnd.MakeButton(slot.GetChild("icon"), on_complete);
				slot.GetChild("icon").collider.enabled = false;

				GameObject boost_btn = wnd.GetChild("slot_" + (i + 1) + "_job_btn");
				GameObject take_btn = wnd.GetChild("slot_" + (i + 1) + "_take_btn");
				boost_btn.SetActive(false);
				take_btn.SetActive(false);
				wnd.MakeButton(take_btn, on_complete);
			}

			if (prod.is_upgrading) {
				CraftJob job = prod.upgrade[0];
				int i = UpgradeJobSlot();
				GameObject slot = wnd.GetChild("slot" + (i + 1));
				slot.GetChild("txt_job_time").SetActive(true);
				wnd.FillItemInfo(slot, job.product);
				GameObject boost_btn = wnd.GetChild("slot_" + (i + 1) + "_job_btn");
				fmt.FmtLabelNum(boost_btn.GetChild("txt_job_btn").GetComponent<UILabel>(), job.boost_cost);
				wnd.MakeButton(boost_btn, OnBoostUpgrade);
				boost_btn.AddComponentOnce<IdRef>().id = job.id;
				boost_btn.SetActive(true);
				return;
			}

			for (int i = 0; i < prod.jobs.Count; i++) {
				CraftJob job = prod.jobs[i];
				GameObject slot = wnd.GetChild("slot" + (i + 1));
				slot.AddComponentOnce<IdRef>().id = job.id;
				slot.GetChild("txt_job_time").SetActive(!job.ready);
				slot.GetChild("selection").SetActive(job.ready);
				slot.GetChild("mask").SetActive(!job.ready);
				slot.GetChild("icon").collider.enabled = job.ready;
				wnd.FillItemInfo(slot, job.product);

				GameObject boost_btn = wnd.GetChild("slot_" + (i + 1) + "_job_btn");
				GameObject take_btn = wnd.GetChild("slot_" + (i + 1) + "_take_btn");
				fmt.FmtLabelNum(boost_btn.GetChild("txt_job_btn").GetComponent<UILabel>(), job.boost_cost);
				take_btn.GetChild("txt_job_btn").SetText(L.T("Take"));
				wnd.MakeButton(boost_btn, on_boost);
				boost_btn.AddComponentOnce<IdRef>().id = job.id;
				take_btn.AddComponentOnce<IdRef>().id = job.id;
				boost_btn.SetActive(!job.ready);
				take_btn.SetActive(job.ready);
			}

			// Slots that can still be bought follow the owned ones.
			for (int i = 0; i < prod.UpgradeSlotsCount(); i++) {
				int n = prod.TOTAL_SLOTS + i + 1;
				GameObject boost_btn = wnd.GetChild("slot_" + n + "_job_btn");
				fmt.FmtLabelNum(boost_btn.GetChild("txt_job_btn").GetComponent<UILabel>(), CostCalc.GetUpgradeExtraSlotPrice());
				wnd.MakeButton(boost_btn, on_ask_upgrade);
				boost_btn.AddComponentOnce<IdRef>().id = (uint)(n - 1);
				boost_btn.SetActive(true);
				GameObject slot = wnd.GetChild("slot" + n);
				slot.GetChild("lock").SetActive(true);
				slot.GetChild("mask").SetActive(true);
			}
		}

		/// <summary>
		/// Per frame: the time left and boost price of each running job under root.
		/// </summary>
		public void UpdateCraftJobs(GameObject root) {
			if (prod.is_upgrading) {
				UpdateJob(root, prod.upgrade[0], UpgradeJobSlot());
				return;
			}
			for (int i = 0; i < prod.jobs.Count; i++)
				UpdateJob(root, prod.jobs[i], i);
		}

		void UpdateJob(GameObject root, CraftJob job, int i) {
			GameObject slot = root.GetChild("slot" + (i + 1));
			GameObject txt_time = slot.GetChild("txt_job_time");
			GameObject boost_btn = root.GetChild("slot_" + (i + 1) + "_job_btn");
			if (job.ready) {
				// Finished since the last refresh: it can be collected now.
				if (txt_time.activeSelf && !prod.is_upgrading) {
					txt_time.SetActive(false);
					slot.GetChild("mask").SetActive(false);
					slot.GetChild("selection").SetActive(true);
					slot.GetChild("icon").collider.enabled = true;
					boost_btn.SetActive(false);
					GameObject take_btn = root.GetChild("slot_" + (i + 1) + "_take_btn");
					take_btn.AddComponentOnce<IdRef>().id = job.id;
					take_btn.SetActive(true);
				}
				return;
			}
			if (!job.seconds_left_changed)
				return;
			txt_time.GetComponent<UILabel>().text = fmt.FmtTimer((uint)job.seconds_left);
			fmt.FmtLabelNum(boost_btn.GetChild("txt_job_btn").GetComponent<UILabel>(), job.boost_cost);
		}

		void OnBoostUpgrade(GameObject btn) {
			if (!prod.is_upgrading)
				return;
			CraftJob job = prod.upgrade[0];
			NStats.EventBegin(nstats_boost_event);
			if (!Economics.Spend(EnumEventContext.BOOST_UPGRADE, EnumStock.GEMS, job.boost_cost))
				return;
			prod.BoostUpgrade(job);
			NStats.EventCommit();
		}

		// prod stays: the closed window's Update still runs until its deferred Destroy.
		public void Destruct() {
			wnd = null;
			player = null;
		}
	}
}
