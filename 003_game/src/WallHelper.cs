using System;
using System.Collections.Generic;

namespace game {
	/// <summary>
	/// What the mailbox letters mean: news and special messages carry rewards, a friend invite
	/// accepted makes both players friends (the sender learns it by an InviteAccepted letter).
	/// A letter's status is 0 while unread, then ACCEPTED or DECLINED.
	/// </summary>
	public static class WallHelper {
		public const int ACCEPTED = 1;
		public const int DECLINED = 2;

		public static bool IsNew(DataWall letter) {
			return letter.status == 0;
		}

		/// <summary>
		/// A news or special message is shown while its config exists.
		/// </summary>
		public static bool IsValid(DataWall letter, uint now) {
			switch ((Wall.Type)letter.type) {
				case Wall.Type.News:
					return GetNews(letter) != null;
				case Wall.Type.Special:
					return GetSpecialMessage(letter) != null;
				default:
					return true;
			}
		}

		public static int CountNewAndValid(uint now) {
			int n = 0;
			for (int i = 0; i < Wall.incoming.Count; ++i) {
				if (IsNew(Wall.incoming[i]) && IsValid(Wall.incoming[i], now))
					++n;
			}
			return n;
		}

		public static ConfNewsItem GetNews(DataWall letter) {
			ConfNews news = G.conf.Find<ConfNews>("@config/news");
			if (news == null)
				return null;
			return news.items.Find(n => n.id == letter.proto_id);
		}

		public static ConfSpecialMessage GetSpecialMessage(DataWall letter) {
			return G.conf.Find<ConfSpecialMessage>(letter.proto_id);
		}

		static DataWall MakeLetter(Wall.Type type, uint recipient_id, CharacterSummary from) {
			DataWall letter = new DataWall();
			letter.reset();
			letter.type = (EnumWallType)type;
			letter.recipient_id = recipient_id;
			letter.player_id = from.id;
			letter.ctime = (uint)G.time_stamp;
			letter.payload.Add(NameUI.EncodeNonAsciiCharacters(from.name));
			letter.payload.Add(from.level.ToString());
			letter.payload.Add(from.rating.ToString());
			letter.payload.Add(from.attack.ToString());
			letter.payload.Add(from.armor.ToString());
			return letter;
		}

		static void Send(DataWall letter) {
			Wall.outgoing.Add(letter);
			G.self.StartCoroutine(G.self.SyncWall());
		}

		public static void SendInvite(CharacterSummary from, uint player_id) {
			Send(MakeLetter(Wall.Type.Invite, player_id, from));
		}

		/// <summary>
		/// A message of the game itself (a season reward, ...) put straight into the mailbox;
		/// unique skips it when one from the same config is already there.
		/// </summary>
		public static void AddSpecialMessage(ConfSpecialMessage msg, bool unique) {
			if (unique && Wall.incoming.FindIndex(l => l.type == EnumWallType.SPECIAL_MESSAGE && l.proto_id == msg.id) >= 0)
				return;
			DataWall letter = new DataWall();
			letter.reset();
			letter.type = EnumWallType.SPECIAL_MESSAGE;
			letter.proto_id = msg.id;
			letter.recipient_id = (uint)G.self.player.id;
			letter.ctime = (uint)G.time_stamp;
			Wall.incoming.Add(letter);
		}

		/// <summary>
		/// The player answered the letter: accepted (claim, accept, ok) or declined. Rewards of an
		/// accepted news or special message go to on_rewards.
		/// </summary>
		public static void Resolve(DataWall letter, bool accept, Action<List<ConfReward>> on_rewards) {
			int idx = Wall.incoming.FindIndex(l => l.id == letter.id && l.type == letter.type && l.ctime == letter.ctime && l.proto_id == letter.proto_id && l.player_id == letter.player_id);
			if (idx < 0 || !IsNew(Wall.incoming[idx]))
				return;
			DataWall stored = Wall.incoming[idx];
			stored.status = accept ? ACCEPTED : DECLINED;
			Wall.incoming[idx] = stored;

			if (accept) {
				switch ((Wall.Type)letter.type) {
					case Wall.Type.News:
						on_rewards(GetNews(letter).rewards);
						break;
					case Wall.Type.Special:
						on_rewards(GetSpecialMessage(letter).rewards);
						break;
					case Wall.Type.Invite:
						FriendsList.Add(letter.player_id);
						Send(MakeLetter(Wall.Type.InviteAccepted, letter.player_id, G.self.player.GetSummary()));
						break;
					case Wall.Type.InviteAccepted:
						FriendsList.Add(letter.player_id);
						break;
				}
			}
			G.self.TrySaveLocal();
		}
	}
}
