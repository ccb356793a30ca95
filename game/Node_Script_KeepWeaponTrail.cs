/*
 * Turns on the agent's child MeleeWeaponTrail for as long as the node runs, optionally adding a
 * VFX placed at the trail and a colour override. execute only keeps the node running, so all the
 * work is done in init, and deinit undoes it.
 */
using UnityEngine;
using System.Collections.Generic;

namespace game
{
	public class Node_Script_KeepWeaponTrail : ScriptNode<Script_KeepWeaponTrail> 
	{
		MeleeWeaponTrail trail = null;
		/// <summary>
		/// Holds the VFX created in init so that deinit can remove it; it stays empty when no
		/// prefab is configured.
		/// </summary>
		WeakRef<VFX> wvfx = new WeakRef<VFX>(null);
		
		public override bhl.BHS execute(object agent)
		{
			return bhl.BHS.RUNNING;
		}
		
		public override void init(object agent)
		{
			Unit unit = (agent as GameObject).AsComponent<Unit>();

			trail = unit.GetComponentInChildren<MeleeWeaponTrail> ();
			
			// Without a trail, init stops here and no VFX or colour is applied.
			if (trail == null)
			{
				return;
			}

			if (conf.prefab != string.Empty)
			{
				VFX vfx = VFX.Create(conf.prefab);
				
				// Parents the VFX to the trail's parent with the trail's local position and
				// rotation, so it moves with the weapon.
				vfx.Transform(dst => 
				              {
					dst.parent = trail.transform.parent;
					dst.localPosition = trail.transform.localPosition;
					dst.localRotation = trail.transform.localRotation;
				});

                vfx.Init();
				
				wvfx.ptr = vfx;
			}
            if (conf.use_color == 1)
            {
                Color color = new Color((float)conf.color.r, (float)conf.color.g, (float)conf.color.b, (float)conf.color.a);
                trail.SetColor(color);
            }

			trail.enabled = true;
			trail.Emit = true;
		}

		public override void deinit (object agent)
		{
			VFX vfx = wvfx.ptr;

			if (vfx != null)
			{
				VFX.Remove(wvfx.ptr);
			}

			if (trail != null)
			{
                trail.ClearColor();
				trail.Emit = false;
				// Nulling the trail means a second deinit leaves it untouched.
				trail = null;
			}
		}
	}
}
