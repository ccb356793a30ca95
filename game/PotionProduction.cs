using UnityEngine;
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
/// <summary>
/// Runs potion crafting as a list of timed RecipeJob entries, capped at TOTAL_SLOTS, which can be
/// raised to MAX_SLOTS. It also holds at most one upgrade job; when that job is ready or boosted,
/// it pushes the running jobs' start stamps forward and raises the recipe list level. Jobs and
/// upgrades take ids from one shared counter and are passed to Notify.AddLocal when created, and
/// each change except Load and Purge invokes OnChange. Save writes the upgrade, the jobs and one
/// empty item for each free slot, so Load can rebuild both the jobs and the slot count.
/// </summary>
public class PotionProduction : MonoBehaviour, IReleasable, IReusable {

	public delegate void OnChangeCb();
	public OnChangeCb OnChange;

	private PotionProduction() {
		jobs	= new List<RecipeJob>();
		upgrade = new List<RecipeJob>();
	}

	public static readonly int MAX_SLOTS = 3;

	/// <summary>
	/// Stays 0 until Purge sets it to 1 or Load raises it, so no job can be added before one of
	/// them runs.
	/// </summary>
	public int TOTAL_SLOTS { get; private set; }

	public List<RecipeJob> jobs { get; private set; }

	public List<RecipeJob> upgrade { get; private set; }
	public bool is_upgrading {
		get	{
			if(upgrade == null) return false;
			return upgrade.Count > 0;
		}
	}

	uint ids;

	public void Purge() {
		OnChange = null;
		ids      = 0;
		jobs.Clear();
		upgrade.Clear();
		TOTAL_SLOTS = 1;
	}

	public void OnRelease() {
		Purge();
	}

	public bool CanAddNewJob() {
		return jobs.Count < TOTAL_SLOTS;
	}

	public bool HasJobDone() {
		for(int i = 0; i < jobs.Count; ++i) {
			if(jobs[i].ready) return true;
		}
		return false;
	}

	public RecipeJob NewJob(ProtoRecipe proto) {
		if(!CanAddNewJob()) return null;

		var job = new RecipeJob();
		// Ids start at 1 after Purge; Load moves the counter past the ids of loaded craft jobs.
		job.id = ++ids;
		job.proto = proto;
		job.start_stamp = (uint)G.time_stamp;
		jobs.Add(job);
		Notify.AddLocal(job);
		G.CommitOwnedItems();
		if(OnChange != null) OnChange();

		return job;
	}

	public RecipeJob StartUpgrade(ProtoRecipe proto) {
		if(is_upgrading) return null;
		var job = new RecipeJob();
		job.id = ++ids;
		job.proto = proto;
		job.start_stamp = (uint)G.time_stamp;
		upgrade.Add(job);
		Notify.AddLocal(job);
		if(OnChange != null) OnChange();
		return job;
	}

	public RecipeJob FindJob(uint id) {
		for(int i = 0; i < jobs.Count; ++i) {
			var o = jobs[i];
			if(o.id == id) return o;
		}
		return null;
	}

	public void RemoveJob(RecipeJob job) {
		jobs.Remove(job);
		Notify.RemoveLocal(job);
		if(OnChange != null) OnChange();
	}

	public uint GetTimeToSoonestJobDone() {
		uint res = uint.MaxValue;
		for(int i = 0; i < jobs.Count; ++i) {
			var o = jobs[i];
			// Finished jobs report 0; with no jobs the result is uint.MaxValue.
			res = Math.Min((uint)o.seconds_left, res);
		}
		return res;
	}

	public void BoostJob(RecipeJob job) {
		DoBoostJob(job);
		if(OnChange != null) OnChange();
	}

	private void DoBoostJob(RecipeJob job) {
		LogBoost(job);
		for(int i = 0; i < jobs.Count; ++i) {
			var o = jobs[i];
			if(o.id == job.id) {

				Notify.RemoveLocal(o);

				// Moving the start back by the recipe time makes the job ready at once; if no job
				// has a matching id, nothing is changed.
				o.start_stamp = (uint)G.time_stamp - o.proto.time;
				return;
			}
		}
	}

	public int UpgradeSlotsCount() {
		// Slots still available to buy, 2 when TOTAL_SLOTS is 1.
		return MAX_SLOTS - TOTAL_SLOTS;
	}

	public void UpgradeSlots() {
		if(UpgradeSlotsCount() == 0) return;

		TOTAL_SLOTS += 1;

	    AmpStats.Event("/potion/buy_job_slot", null, 0);

		if(OnChange != null) OnChange();
	}

	private void LogBoost(RecipeJob job) {

		// Jobs that are already finished are not logged.
		if(job.seconds_left == 0) return;

		var customParams = new StatArgs();
		customParams.Add("item_proto", G.conf.Get<ConfBase>(job.proto.product.proto_id).strid);
		customParams.Add("time_left", job.seconds_left);
		AmpStats.Event("/craft/speed_up", customParams, 0);
	}

	public void BoostUpgrade(RecipeJob job) {
		// Running jobs are shifted by the upgrade time elapsed so far before the upgrade is
		// cleared.
		PerformUpgrade();
		DoBoostJob(job);
		if(OnChange != null) OnChange();
	}

	/// <summary>
	/// Shifts every job's start forward by the upgrade time elapsed since the later of the two starts,
	/// capped at the upgrade duration, so crafting pauses while upgrading.
	/// </summary>
	private void PerformUpgrade() {
		for(int i = 0; i < jobs.Count; ++i) {
			// Example: an upgrade started at 100 and lasting 60, a job started at 120, and now is
			// 200. The elapsed time since 120 is 80, capped at 60, so the job's start moves to
			// 180. Requires upgrade to hold an entry.
			var from = Math.Max((uint)upgrade[0].start_stamp, (uint)jobs[i].start_stamp);
			var x = (uint)G.time_stamp - from;
			if(x > upgrade[0].proto.time) x = upgrade[0].proto.time;
			jobs[i].start_stamp += x;
		}
		PotionCraftRecipesList.IncreaseLevel();
		upgrade.Clear();
	}

	void Update() {
		if(is_upgrading && upgrade[0].ready) {
			PerformUpgrade();
			if(OnChange != null) OnChange();
		}
	}

	public void Save(ref List<DataItem> data) {
		for(int i = 0; i < upgrade.Count; ++i) {
			var o = upgrade[i];
			var data_item = o.Save(EnumItemList.POTION_UPGRADE, i);
			data.Add(data_item);
		}

		for(int i = 0; i < jobs.Count; ++i) {
			var o = jobs[i];
			var data_item = o.Save(EnumItemList.POTION_CRAFT, i);
			data.Add(data_item);
		}
		// Free slots are saved as items with only list, player and id set, indexed after the jobs;
		// their proto_id of 0 marks them as empty on Load.
		for(int i = jobs.Count; i < TOTAL_SLOTS; ++i) {
			DataItem data_item;
			data_item = new DataItem();
			data_item.list      = (uint)EnumItemList.POTION_CRAFT;
			data_item.player_id = G.PLAYER_ID;
			data_item.id        = InventoryItem.Uid(EnumItemList.POTION_CRAFT, i);
			data.Add(data_item);
		}
	}

	public void Load(List<DataItem> data) {
		jobs.Clear();
		upgrade.Clear();

		int j = 0;
		for(int i = 0; i < data.Count; ++i) {
			if(data[i].list == (uint)EnumItemList.POTION_UPGRADE) {
				var job = RecipeJob.Load(data[i]);
				upgrade.Add(job);
			}
			if(data[i].list != (uint)EnumItemList.POTION_CRAFT) continue;

			// proto_id holds the job id, which is never 0 for a saved job, so 0 marks an empty
			// slot placeholder.
			if(data[i].proto_id != 0) {
				var potion_craft = RecipeJob.Load(data[i]);
				jobs.Add(potion_craft);
				if(potion_craft.id > ids) ids = potion_craft.id;
			}

			j += 1;
			// Every craft item, whether a job or a placeholder, counts as a slot; TOTAL_SLOTS is
			// only raised here, never lowered.
			if(TOTAL_SLOTS < j) TOTAL_SLOTS = j;
		}

	}




}

}
