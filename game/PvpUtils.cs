/*
 * Supplies a display name for a PvP opponent, taken from one online player when RollRandomName
 * runs, otherwise picked at random from a fixed list of localized first names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace game
{
	public static class PvpUtils {
		public static readonly string[] names = {
			L.T("John"), L.T("Joanne"), L.T("Robert"), L.T("Mike"), L.T("Herbert"), L.T("Tom"), L.T("Daniel"),
			L.T("William"), L.T("Christopher"), L.T("Nicholas"), L.T("David"), L.T("James")
		};

		public static string random_name {
			get {
				// A read before any roll finishes picks a local name and keeps it.
				if (String.IsNullOrEmpty(random_name_))
					random_name_ = GetRandomNameLocal();

				return random_name_;
			}
		}

		private static string random_name_;

		public static void RollRandomName()
		{
			G.self.StartCoroutine(RollRandomNameImpl());
		}

		private static IEnumerator RollRandomNameImpl()
		{
			var fi_list = new List<FriendInfo>();
			yield return G.self.StartCoroutine (FriendsAPI.RequestOnlinePlayers (1, fi_list));
			// Falls back to a local name when no online player came back, replacing any earlier
			// cached name.
			random_name_ = fi_list.Count > 0 ? fi_list[0].name : GetRandomNameLocal();
		}

		public static string GetRandomNameLocal()
		{
			return names[UnityEngine.Random.Range(0, names.Length)];
		}
    }
}
