/*
 * Extension helpers for arena UI. FillPvpAvatar sets a weapon-type icon, then requests the avatar
 * texture and, in the callback, layers it one depth above a background. LeaguePrefix and
 * LeaguePrefixByRating map a league id or a rating to that league's prefix.
 */
using UnityEngine;

namespace game
{
	public static class ArenaUIUtils
	{
		public static void FillPvpAvatar(this GameObject root, FriendInfo finfo, string bg_child = null)
		{
			var type_icon = root.FindChild("type");
			if (type_icon != null)
			{
				var type_sprite = type_icon.GetComponent<UISprite>();
				var summaryInfo = finfo.summary;

				// RANGED and MAGIC get their own sprites; any other weapon type, including
				// unexpected values, falls through to the melee sprite.
				if (summaryInfo.weapon_type == EnumWeaponType.RANGED)
				{
					type_sprite.spriteName = "bow_icon";
				}
				else if (finfo.summary.weapon_type == EnumWeaponType.MAGIC)
				{
					type_sprite.spriteName = "staff_icon";
				}
				else
				{
					type_sprite.spriteName = "meele_icon";
				}
			}

			var photo = root.GetChild("photo").GetComponent<UISprite>();
			AvatarCache.Request(finfo, texture =>
			{
				// The texture arrives through a callback, so the photo is checked first; for a
				// Unity object this test is also true once the object has been destroyed.
				if (photo == null)
				{
					return;
				}

				var texture_cmp = photo.gameObject.AddComponentOnce<UITexture>();
				texture_cmp.enabled = true;
				// The texture is sized to the sprite's width and height so it covers the same
				// rectangle.
				texture_cmp.width = photo.width;
				texture_cmp.height = photo.height;
				texture_cmp.mainTexture = texture;

				// With a named background child, the background is set up on that child, the
				// sprite is hidden and the texture is drawn one depth above the background.
				// Otherwise the background goes on the photo object and the texture sits one depth
				// above the photo sprite.
				if (bg_child != null)
				{
					var photo_bg = root.GetChild(bg_child);
					UIExtensions.SetupAvatarBg(photo_bg, finfo);
					photo.enabled = false;

					texture_cmp.depth = photo_bg.GetComponent<UIWidget>().depth + 1;
				}
				else
				{
					texture_cmp.depth = photo.depth + 1;
					UIExtensions.SetupAvatarBg(photo.gameObject, finfo);
				}
			});
		}

		public static string LeaguePrefix(this int league_id)
		{
			var league = PvpArena.GetLeagueById(league_id);
			// A league id that matches no league yields the literal "empty" instead of a prefix.
			if (league == null)
			{
				return "empty";
			}

			return league.prefix;
		}

		public static string LeaguePrefixByRating(this uint pvp_rating)
		{
			var league = PvpArena.GetLeagueForRating(pvp_rating);
			if (league == null)
			{
				return "empty";
			}

			return league.prefix;
		}
	}
}
