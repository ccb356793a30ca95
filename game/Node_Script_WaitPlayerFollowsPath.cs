/*
 * Leads the player to the ground point at camera-path percent 1.0. A destination marker stands on
 * that point and a pointer arrow shows the way. The node runs until the player reaches the zone or
 * units become alarmed, and then starts battle mode. init unlocks the arena's walkable area and
 * spawns both markers; deinit removes them and restores the arena and camera limits. While a
 * different arena is active the node pauses with the markers hidden.
 */
using UnityEngine;
using System.Collections.Generic;

namespace game
{
	public class Node_Script_WaitPlayerFollowsPath : ScriptNode<Script_WaitPlayerFollowsPath>
	{
		public const float ZONE_RADIUS = 3.2f;
		public const float SCREEN_BOUNDS_OFFSET = 1.5f;
		public const float PLAYER_RADIUS = 1.0f;
		/// <summary>
		/// Makes the next pointer update snap into place and optionally focus the camera, instead
		/// of easing.
		/// </summary>
		bool first_run = true;
		Vector3 new_pos = Vector3.zero;
		Vector3 last_cam_pos = Vector3.zero;

		BattleArena arena;
		VFX pointer;
		VFX dest_point;
		Plane[] cam_planes;
		float angle;

		/// <summary>
		/// Kills made before this baseline do not count as an alarm; the baseline is re-read when
		/// the arena returns.
		/// </summary>
		uint player_kills_at_start;
		bool wait_arena;

		public override void init (object agent)
		{
			player_kills_at_start = G.self.player.combat.kills;

			arena = G.self.curr_loc.active_arena;

			if (arena != null)
			{
				arena.UnrestrictWalkableArea();
			}
			
			pointer = PointerVFX.Make();
			pointer.enabled = false;

			dest_point = DestinationPointVFX.Make ();
			dest_point.enabled = false;

			first_run = true;

			// Keeps the camera's path percent from dropping below its current value while the node
			// runs; deinit sets it back to 0.
			G.self.wcamera.percent_min = G.self.wcamera.curr_percent;

			// pickup_opts stays overwritten while the node runs, and deinit resets it to 0.
			Loot.pickup_opts = 3;
		}
		
		public override void deinit (object agent)
		{
			VFX.Remove(pointer);
			pointer = null;

			// The marker is left to fade with a 2-second lifetime rather than being removed at
			// once.
			dest_point.GetComponent<Animator>().SetTrigger("Fade");
			dest_point.ttl = 2.0f;
			dest_point = null;

			Loot.pickup_opts = 0;

			if (arena != null)
			{
				arena.RestrictWalkableArea();
				
				if (!G.self.in_tutorial && !PvpArena.IsOnArena())
					UI.Open<ArenasCounterUI>(null);
				
				G.self.player.memory.Set(new VarName("BAG_IS_FULL_HINT"), 0);
			}

			G.self.wcamera.percent_min = 0;
		}

		public override bhl.BHS execute (object agent)
		{
			// While another arena is active, both markers are hidden and wait_arena records that
			// they must be shown again.
			if (G.self.curr_loc.active_arena != arena)
			{
				GameExtensions.SetVisible(pointer.gameObject, false);
				GameExtensions.SetVisible(dest_point.gameObject, false);
				wait_arena = true;
				return bhl.BHS.RUNNING;
			}

			if (wait_arena)
			{
				GameExtensions.SetVisible(pointer.gameObject, true);
				GameExtensions.SetVisible(dest_point.gameObject, true);
				player_kills_at_start = G.self.player.combat.kills;
				wait_arena = false;
			}

			// The pointer stays disabled until UpdatePointerPosition enables it, so it remains
			// hidden on the tick the zone is reached.
			pointer.enabled = false;
			Vector3 zone_pos = G.self.wcamera.PercentToGround(1.0f);

			dest_point.enabled = true;
			dest_point.transform.position = zone_pos;

			if (CheckEnteredZone(zone_pos))
				return bhl.BHS.SUCCESS;

			UpdatePointerPosition(zone_pos);

			return bhl.BHS.RUNNING;
		}

		/// <summary>
		/// Counts as an alarm when the player has killed since the baseline, or when a live
		/// non-friend unit targeting the player has been hit and hurt, has attacked, or has its AI
		/// in EXECUTION.
		/// </summary>
		bool CheckAlarmedUnits()
		{
			if (G.self.player.combat.kills > player_kills_at_start)
				return true;

			for (int i = 0; i < G.self.units.Count; ++i)
			{
				Unit u = G.self.units[i];

				if (u.is_interactive && u.combat.target == G.self.player && u.combat.party != EnumParty.FRIEND)
				{
					if ((u.hit_count > 0 && u.combat.HP < u.combat.HP_MAX) || u.combat.attacks > 0 || u.ai.state == EnumScriptState.EXECUTION)
					{
						return true;
					}
				}
			}

			return false;
		}

		bool CheckEnteredZone(Vector3 zone_pos)
		{
			// While either invincibility ability is READY, neither reaching the zone nor an alarm
			// ends the wait.
			bool invincible = (G.self.player.abilities.CheckAbilityStatus(EnumAbility.INVINCIBLE, EnumAbilityStatus.READY) ||
			                   G.self.player.abilities.CheckAbilityStatus(EnumAbility.TREASURE_ARENA_INVINCIBLE, EnumAbilityStatus.READY));

			if (invincible)
				return false;
			
			// Tests the zone sphere of radius ZONE_RADIUS against the player's sphere of radius
			// PLAYER_RADIUS.
			if (Collision.TestSpheres(zone_pos, ZONE_RADIUS, G.self.player.transform.position, PLAYER_RADIUS))
			{
				G.self.StartBattleMode();
				
				return true;
			}

			if (CheckAlarmedUnits())
			{
				G.self.StartBattleMode();
				return true;
			}

			return false;
		}

		void UpdatePointerPosition(Vector3 zone_pos)
		{
			// The pointer target is recomputed only on the first run or after the camera has
			// moved.
			if (first_run || G.self.wcamera.transform.position != last_cam_pos)
			{
				CalcPointerTransform(zone_pos, ref new_pos, ref angle);
				
				last_cam_pos = G.self.wcamera.transform.position;
			}
			
			new_pos.y = 0.1f;
			
			// Velocity is zero on every call, so SmoothDamp eases from rest each tick, with a 0.09
			// smoothing time.
			Vector3 velocity = Vector3.zero;
			pointer.enabled = true;
			
			if (first_run)
			{
				pointer.transform.position = new_pos;

				if (conf.hint_cam_on_first_run == 1)
				{
					FocusCameraTowards(new_pos);
				}
				
				first_run = false;
			}
			else
			{
				pointer.transform.position = Vector3.SmoothDamp(pointer.transform.position, new_pos, ref velocity, 0.09f);
			}
			
			// Atan2 measures from +X toward +Z, while a positive Y rotation turns the other way;
			// hence the minus sign.
			pointer.transform.localRotation = Quaternion.Euler(0, -angle, 0);
		}

		void FocusCameraTowards(Vector3 new_pos)
		{
			// try focus a little bit closer to player, but only if this won't shift
			// camera so if it will look at pointer

			Vector3 ppos = G.self.player.transform.position;
			// With the player 10 units from the pointer, f lies 3 units from it toward the player
			// and 9 < 100, so the camera focuses on f. At 2 units away, 9 > 4, so it focuses on
			// the player.
			Vector3 d = ppos - new_pos;
			Vector3 f = new_pos + d.normalized * 3.0f;

			if ((new_pos - f).sqrMagnitude < d.sqrMagnitude)
				G.self.wcamera.Focus(f);
			else
				G.self.wcamera.Focus(ppos);
		}

		static void CalcPointerTransform (Vector3 target_pos, ref Vector3 pointer_pos, ref float angle)
		{
			// When a 2-unit box around the target is in view, the pointer sits ZONE_RADIUS short
			// of the target on the line from the player and faces along that line.
			if (G.self.wcamera.IsInView(new Bounds(target_pos, new Vector3(2, 2, 2))))
			{
				Vector3 ppos = G.self.player.transform.position;
				Vector3 pdir = (target_pos - ppos).normalized;
				pdir.y = 0.0f;
				
				pointer_pos = target_pos - pdir * ZONE_RADIUS;
				angle = Mathf.Atan2(pdir.z, pdir.x) * Mathf.Rad2Deg;
			}
			else
			{
				// in NOT view
				float percent = G.self.wcamera.GetCameraPathFirstInvisiblePercent();

				// The pointer is pulled SCREEN_BOUNDS_OFFSET back from the first off-screen path
				// point and faces along the path sampled 0.05 earlier; a percent of -1 leaves the
				// position and angle unchanged.
				if (percent != -1)
				{
					Vector3 pos1 = G.self.wcamera.PercentToGround(percent);
					Vector3 pos2 = G.self.wcamera.PercentToGround(percent - 0.05f);
					
					Vector3 dir = (pos1 - pos2).normalized;
					
					pointer_pos = pos1 - dir * SCREEN_BOUNDS_OFFSET;
					dir.y = 0;
					angle = Mathf.Atan2(dir.z, dir.x) * Mathf.Rad2Deg;
				}
			}
		}
	}
}
