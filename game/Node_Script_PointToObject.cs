/*
 * Behavior-tree node that keeps a pointer VFX on the ground, aimed at an object found by name in
 * init; it stays RUNNING until deinit removes the pointer, and fails only when the object wasn't
 * found. When the target is in camera view, the pointer sits ZONE_RADIUS short of the target on
 * the line from the player. Otherwise it goes near whichever end of the camera path's unseen part
 * is closer to the target.
 */
using bhl;
using UnityEngine;
using game;

namespace game
{
	public class Node_Script_PointToObject :
		ScriptNode<Script_PointToObject>
	{
		/// <summary>
		/// Used both as the size of the visibility box and as the stand-off distance from the
		/// target.
		/// </summary>
		public const float ZONE_RADIUS = 2f;
		public const float SCREEN_BOUNDS_OFFSET = 1.5f;
		public const float TARGET_RADIUS = 1f;

		GameObject o;
		VFX pointer;
		float angle;
		bool first_run = true;
		Vector3 new_pos = Vector3.zero;
		Vector3 last_cam_pos = Vector3.zero;

		public override void init(object agent)
		{
			o = GameObject.Find(conf.obj);
			pointer = PointerVFX.Make();
		}

		public override BHS execute(object agent)
		{
			if(o==null)
				return BHS.FAILURE;

			UpdatePointerPosition(o.transform.position);

			return BHS.RUNNING;
		}

		void UpdatePointerPosition(Vector3 zone_pos)
		{
			// The placement is recalculated only on the first run or after the camera moves;
			// otherwise the cached values are reused.
			if (first_run || G.self.wcamera.transform.position != last_cam_pos) {
				CalcPointerTransform(zone_pos, ref new_pos, ref angle);
				last_cam_pos = G.self.wcamera.transform.position;
			}

			new_pos.y = 0.1f;
			// The velocity starts at zero on every call, so SmoothDamp carries no speed between
			// frames.
			var vel = Vector3.zero;
			pointer.enabled = true;
			if (first_run) {
				pointer.transform.position = new_pos;
				first_run = false;
			} else {
				pointer.transform.position =
					Vector3.SmoothDamp(pointer.transform.position, 
									   new_pos, 
									   ref vel, 
									   0.09f);
			}
			// Atan2(z, x) is counter-clockwise seen from above, while a positive Euler Y turn is
			// clockwise, hence the negation.
			pointer.transform.localRotation =
				Quaternion.Euler(0f, -angle, 0f);
		}
			
		/// <summary>
		/// Leaves both outputs unchanged when the camera reports neither a first nor a last unseen
		/// percent (both -1).
		/// </summary>
		static void CalcPointerTransform(Vector3 target_pos, ref Vector3 pointer_pos, ref float angle)
		{
			if (G.self.wcamera.IsInView(new Bounds(target_pos, new Vector3(ZONE_RADIUS, ZONE_RADIUS, ZONE_RADIUS)))) {
				var player_pos = G.self.player.transform.position;
				var dt = target_pos - player_pos;
				var dir = dt.normalized;
				dir.y = 0f;
				pointer_pos = target_pos - dir * ZONE_RADIUS;
				angle = Mathf.Atan2(dir.z, dir.x) * Mathf.Rad2Deg;				
			} else {
				var cpath_in = G.self.wcamera.GetCameraPathFirstInvisiblePercent();
				var cpath_out = G.self.wcamera.GetCameraPathLastInvisiblePercent();
	
				if (cpath_in == -1f && cpath_out == -1f)
					return;

				var pt_in = G.self.wcamera.PercentToGround(cpath_in);
				var pt_out = G.self.wcamera.PercentToGround(cpath_out);

				Vector3 dir = Vector3.zero;

				// A missing end counts as infinitely far, so the other end wins; squared distances
				// are enough for the comparison.
				var dist_in = (cpath_in >= 0f) ? (pt_in - target_pos).sqrMagnitude : float.MaxValue;
				var dist_out = (cpath_out >= 0f) ? (pt_out - target_pos).sqrMagnitude : float.MaxValue;

				if (dist_in < dist_out) {
					// The direction runs along the path from 0.05 before the unseen point, and the
					// pointer is pulled back SCREEN_BOUNDS_OFFSET along it; the other branch uses
					// 0.05 after.
					var pt_in_aux = G.self.wcamera.PercentToGround(cpath_in - 0.05f);
					dir = (pt_in - pt_in_aux).normalized;
					pointer_pos = pt_in - dir * SCREEN_BOUNDS_OFFSET;
				} else {
					var pt_out_aux = G.self.wcamera.PercentToGround(cpath_out + 0.05f);
					dir = (pt_out - pt_out_aux).normalized;
					pointer_pos = pt_out - dir * SCREEN_BOUNDS_OFFSET;
				}

				dir.y = 0f;
				angle = Mathf.Atan2(dir.z, dir.x) * Mathf.Rad2Deg;			
			}
		}

		public override void deinit(object agent)
		{
			VFX.Remove(pointer);
		}
	}
}
