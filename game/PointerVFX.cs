using UnityEngine;

namespace game
{
	public class PointerVFX : MonoBehaviour
	{
		/// <summary>
		/// Manual with no timer, so it lives until removed explicitly. Disabled, so VFX.Update
		/// never runs billboard, emission or timer logic.
		/// </summary>
		public static VFX Make ()
		{
			VFX vfx = VFX.Create(Assets.R("pointer"));
			vfx.gameObject.AddComponentOnce<PointerVFX>();
			vfx.manual = true;
			vfx.enabled = false;
			return vfx;
		}	
	}
}
