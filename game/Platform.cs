/*
 * Answers platform questions: bundle identifier and prefix are fixed and IsIpad is always false.
 * The flag passed to Init splits Android builds between Amazon and Google.
 */
using UnityEngine;

namespace game
{
	public static class Platform
	{
		public static string BundleIdentifier = "com.lorvonix.guildofheroes";

		public static string BundlePrefix
		{
			get
			{
				return "android";
			}
		}

		public static bool IsIpad()
		{
			return false;
		}

		/// <summary>
		/// Stays false until Init runs, so before that every Android device counts as Google.
		/// </summary>
		private static bool is_amazon;

		public static void Init(bool is_amazon_build)
		{
			is_amazon = is_amazon_build;
		}

		public static bool IsiOS()
		{
			return Application.platform == RuntimePlatform.IPhonePlayer;
		}

		public static bool IsAmazon()
		{
			return Application.platform == RuntimePlatform.Android && is_amazon;
		}

		public static bool IsGoogle()
		{
			return Application.platform == RuntimePlatform.Android && !is_amazon;
		}
	}
}
