/*
 * Component that defers an avatar fill to its first Update. Add stores the friend info and
 * background child and clears the flag, so each Add causes exactly one fill.
 */
using UnityEngine;

namespace game
{
	public class AutoPvpAvatar : MonoBehaviour
	{
		public FriendInfo finfo;
		private bool requested;
		private string bg_child;

		private void Update()
		{
			if (!requested)
			{
				ArenaUIUtils.FillPvpAvatar(gameObject, finfo, bg_child);
				requested = true;
			}
		}

		public static void Add(GameObject go, FriendInfo fi, string bg_child = null)
		{
			var ava = go.AddComponentOnce<AutoPvpAvatar>();
			ava.finfo = fi;
			ava.requested = false;
			ava.bg_child = bg_child;
		}
	}
}
