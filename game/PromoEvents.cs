/*
 * Holds the active promotional events, at most one per tag, and applies each kind in its own way.
 * Region modifier events add tagged player modifiers while the player is in a dungeon of their
 * region. Chest reward events add loot to chests in their region. Periodic reward events generate
 * items under a per-event limit counter, and activity reward events drop their items on the ground
 * beside the matching town unit.
 */
using System.Collections.Generic;

namespace game {
	public static class PromoEvents
	{
		static List<ConfPromoEvent> active_events = new List<ConfPromoEvent>();

		/// <summary>
		/// A second event with a tag already present is ignored, so the first one added stays.
		/// </summary>
		public static void Add(ConfPromoEvent evt) {
			for(int i = 0; i < active_events.Count; i++)
				if(active_events[i].tag == evt.tag)
					return;

			active_events.Add(evt);
		}

		/// <summary>
		/// The running event with this tag, or null.
		/// </summary>
		public static ConfPromoEvent Find(int tag) {
			for(int i = 0; i < active_events.Count; i++)
				if(active_events[i].tag == tag)
					return active_events[i];
			return null;
		}

		public static void Remove(int tag) {
			// Walks backward so RemoveAt does not skip the element after a removed one.
			for(int i = active_events.Count; i-- > 0; )
			if (active_events[i].tag == tag)
					active_events.RemoveAt(i);
		}

		public static void ApplyRegionModifiers()
		{
			WorldSpot spot = WorldNavigator.GetInfo(G.self.curr_loc);
			// Modifiers apply only when the current location is a Dungeon inside a region.
			if (spot.region == null || spot.dungeon == null || !(spot.dungeon is Dungeon))
				return;

			for(int i = 0; i < active_events.Count; i++) {
				var event_reg = active_events[i] as ConfPromoRegionModifier;
				if (event_reg != null && event_reg.region == spot.region.proto.id)
					G.self.player.modifiers.Add(event_reg.modifier, event_reg.tag);
			}
		}

		public static void RemoveRegionModifiers()
		{
			for(int i = 0; i < active_events.Count; i++) {
				var event_reg = active_events[i] as ConfPromoRegionModifier;
				if (event_reg != null)
					G.self.player.modifiers.RemoveTagged(event_reg.tag);
			}
		}

		public static void FillExtraRewards(Chest chest)
		{
			var spot = WorldNavigator.GetInfo(G.self.curr_loc).region;
			if (spot == null)
				return;

			bool is_friend = chest.proto.chest_type == EnumChestType.CHEST_FRIEND;

			for(int i = 0; i < active_events.Count; i++) {
				var event_chest = active_events[i] as ConfPromoChestReward;
				// A for_friend_chest above zero matches friend chests; zero or less matches all
				// other chests.
				if (event_chest != null && event_chest.region == spot.proto.id && (event_chest.for_friend_chest > 0) == is_friend)
					chest.loot.Add(event_chest.reward, chest.level);
			}
		}

		private static void AddRewards(ref HList<InventoryItem> res, List<ConfReward> list) {

			for(int reward_i = 0; reward_i < list.Count; reward_i++) {
				var rewards = RewardGenerator.Generate(list[reward_i]);
				for(int i = 0; i < rewards.Count; i++)
					res.Add(LootSpawn.CreateItem(rewards[i].proto_id, rewards[i].amount, (uint)G.self.player.xp.level));
			}
		}

		public static HList<InventoryItem> RollPeriodicReward(int tag)
		{
			var res = new HList<InventoryItem>();
			
			for(int i = 0; i < active_events.Count; i++) {
				var evt = active_events[i] as ConfPromoPeriodicReward;
				if(evt == null || evt.tag != tag)
					continue;

				// The limit id combines the event's limit with its tag; an event whose limit is
				// reached is skipped, and each granted roll increments it.
				var limit_id = evt.limit_id.AsId((uint)evt.tag);
				if(Limits.Reached(limit_id))
					continue;
				
				AddRewards(ref res, evt.reward);
				Limits.Inc(limit_id);
			}
			
			return res;
		}

		private static string Activity2UnitStrId(EnumTownActivity activity)
		{
			switch(activity) {
			case EnumTownActivity.ITEM_UPGRADE: 		return "@unit/town/blacksmith";
			case EnumTownActivity.ABILITY_UPGRADE: 			return "@unit/town/white_mage";
			case EnumTownActivity.POTION_BREW: 			return "@unit/town/herbalist";
			case EnumTownActivity.MANA_DRAIN: 			return "@unit/town/jeweller";
			}

			return null;
		}

		public static UnityEngine.Transform GetActivityRewardDropTransform(EnumTownActivity activity) {

			var unit_id = Activity2UnitStrId(activity);
			// Activities without a mapped town unit, and units not present in the scene, fall back
			// to the player's transform.
			if (unit_id == null)
				return G.self.player.transform;

			var id = G.conf.ValidID(unit_id);
			for (var i = 0; i < G.self.units.Count; i++) {
				var unit = G.self.units[i];
				if (unit.proto.id == id)
					return unit.transform;
			}
			return G.self.player.transform;
		}

		public static void RollActivityReward(EnumTownActivity activity)
		{
			var res = new HList<InventoryItem>();

			for(int i = 0; i < active_events.Count; i++) {
				var evt = active_events[i] as ConfPromoActivityReward;
				// An event matches when its mask shares a bit with the activity value.
				if(evt == null || (evt.activity_mask & (int)activity) == 0)
					continue;
				
				AddRewards(ref res, evt.reward);
			}

			// When no event matched, nothing is dropped and the pickup options stay unchanged.
			if (res.Count == 0)
				return;
			
			// Adiciona opção de pegar recompensas, como estão no chao.
			Loot.pickup_opts |= 2;
			var transf = GetActivityRewardDropTransform (activity);
			for (int i = 0; i < res.Count; i++)
				Loot.Drop (transf, res[i], i);
			
		}
	}
}
