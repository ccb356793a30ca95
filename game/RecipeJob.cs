using System;

namespace game {
/// <summary>
/// Holds one timed crafting job, its recipe, start stamp and id, with derived progress, remaining
/// time, readiness and boost cost, and converts to and from a DataItem.
/// </summary>
public class RecipeJob {
	public uint             id;
	public ProtoRecipe   proto;
	public uint    start_stamp;

	public InventoryItem item {
		get {
			return new InventoryItem() {
                proto_id = proto.product.proto_id,
                old_amount = proto.product.amount
            };
		}
	}

	public float progress {
		get { return UnityEngine.Mathf.Clamp01((float)((G.time_stamp - start_stamp) / proto.time)); }
	}

	public float left {
		get { return 1f - progress; }
	}


	private int seconds_left_prev = -1;
	public int seconds_left {
		get { return Math.Max((int)(start_stamp + proto.time - G.time_stamp), 0); }
	}

	public bool seconds_left_changed {
		get {
			var x = seconds_left;
			// Reading this updates the stored value, so only the first read after a change returns
			// true, and the very first read does too.
			var res = x != seconds_left_prev;
			seconds_left_prev = x;
			return res;
		}
	}

	public bool ready {
		get { return progress == 1f; }
	}

	public uint boost_cost {
		// Scaled by the unfinished fraction and rounded up: a boost_cost of 10 with a quarter left
		// gives 3.
		get { return (uint)Math.Ceiling(proto.boost_cost * left); }
	}

	public DataItem Save(EnumItemList type, int index) {
		// The job id goes into proto_id and the recipe id into level; Load reads level back as a
		// 1-based index into the cached recipe list.
		return new DataItem() {
			player_id   = G.PLAYER_ID,
			id          = InventoryItem.Uid(type, index),
            proto_id    = id,
            level       = proto.id,
			list        = (uint)type,
			craft_start_stamp = start_stamp,
		};
	}

	public static RecipeJob Load(DataItem data) {
		var job             = new RecipeJob();
		job.id              = data.proto_id;
		job.proto           = PotionCraftRecipesList.GetCached()[(int)data.level-1];
		job.start_stamp     = data.craft_start_stamp;
		return job;
	}
}
}
