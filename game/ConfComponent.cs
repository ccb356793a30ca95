using UnityEngine;

namespace game {
	/// <summary>
	/// Ties a widget to the config it shows (a map spot's location, a HUD slot's ability, a recipe).
	/// </summary>
	public class ConfComponent : MonoBehaviour {
		public ConfBase conf;
	}
}
