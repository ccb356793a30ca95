using System;
using System.Collections.Generic;

namespace game
{
    /// <summary>
    /// What the mailbox does with wall letters: which are shown, what answering one means
    /// (claiming its rewards, accepting a friend invite) and the letters the game posts itself.
    /// News and unique special messages, once read, stay read through the read_news and
    /// read_special_messages limits.
    /// </summary>
    public static class WallHelper
    {
        /// <summary>
        /// Letters from players (invites and their answers) are shown for this long.
        /// </summary>
        public const uint LETTER_TTL = 30 * 24 * 3600;

        static ConfNews GetNewsConf()
        {
            return G.conf.Find<ConfNews>("@config/news");
        }

        static ConfNewsItem FindNews(uint id)
        {
            ConfNews news = GetNewsConf();
            if (news == null)
                return null;
            for (int i = 0; i < news.items.Count; ++i)
                if (news.items[i].id == id)
                    return news.items[i];
            return null;
        }

        public static ConfNewsItem GetNews(DataWall letter)
        {
            return FindNews(letter.proto_id);
        }

        public static ConfSpecialMessage GetSpecialMessage(DataWall letter)
        {
            return G.conf.Find<ConfSpecialMessage>(letter.proto_id);
        }

        static LimitId ReadLimit(DataWall letter)
        {
            return ((int)letter.type == (int)Wall.Type.News ? EnumLimit.read_news : EnumLimit.read_special_messages).AsId(letter.proto_id);
        }

        /// <summary>
        /// Not answered yet.
        /// </summary>
        public static bool IsNew(DataWall letter)
        {
            return letter.status == 0;
        }

        /// <summary>
        /// News and special messages while their config exists; letters from players for
        /// LETTER_TTL after they were sent.
        /// </summary>
        public static bool IsValid(DataWall letter, uint now)
        {
            switch ((int)letter.type)
            {
                case (int)Wall.Type.News:
                    return GetNews(letter) != null;
                case (int)Wall.Type.Special:
                    return GetSpecialMessage(letter) != null;
                case (int)Wall.Type.Invite:
                case (int)Wall.Type.InviteAccepted:
                    return letter.ctime + LETTER_TTL >= now;
            }
            return false;
        }

        public static int CountNewAndValid(uint now)
        {
            int count = 0;
            for (int i = 0; i < Wall.incoming.Count; ++i)
                if (IsNew(Wall.incoming[i]) && IsValid(Wall.incoming[i], now))
                    ++count;
            return count;
        }

        /// <summary>
        /// Answers a letter: accepting a news or special message hands its rewards to on_rewards;
        /// accepting an invite makes the sender a friend and tells them so; an accepted invite
        /// makes its sender a friend. A letter is answered once.
        /// </summary>
        public static void Resolve(DataWall letter, bool accept, Action<List<ConfReward>> on_rewards)
        {
            int idx = IndexOf(letter);
            if (idx < 0 || !IsNew(Wall.incoming[idx]))
                return;
            DataWall stored = Wall.incoming[idx];
            stored.status = accept ? Wall.STATUS_ACCEPTED : Wall.STATUS_DECLINED;
            Wall.incoming[idx] = stored;

            switch ((int)letter.type)
            {
                case (int)Wall.Type.News:
                case (int)Wall.Type.Special:
                {
                    Limits.Inc(ReadLimit(letter));
                    List<ConfReward> rewards = (int)letter.type == (int)Wall.Type.News ? GetNews(letter).rewards : GetSpecialMessage(letter).rewards;
                    if (accept && rewards.Count > 0 && on_rewards != null)
                        on_rewards(rewards);
                    break;
                }
                case (int)Wall.Type.Invite:
                    if (accept)
                    {
                        FriendsList.Add(letter.player_id);
                        Send(Wall.Type.InviteAccepted, G.self.player.GetSummary(), letter.player_id);
                    }
                    break;
                case (int)Wall.Type.InviteAccepted:
                    FriendsList.Add(letter.player_id);
                    break;
            }

            G.self.TrySaveLocal();
        }

        static int IndexOf(DataWall letter)
        {
            return Wall.incoming.FindIndex(l => l.type == letter.type && l.id == letter.id && l.proto_id == letter.proto_id &&
                                                l.player_id == letter.player_id && l.ctime == letter.ctime);
        }

        /// <summary>
        /// Queues a friend invite to a player; the letter carries the sender's name, level,
        /// rating, attack and defence.
        /// </summary>
        public static void SendInvite(CharacterSummary me, uint player_id)
        {
            Send(Wall.Type.Invite, me, player_id);
        }

        static void Send(Wall.Type type, CharacterSummary me, uint player_id)
        {
            DataWall letter = new DataWall();
            letter.reset();
            letter.type = (EnumWallType)type;
            letter.player_id = G.PLAYER_ID;
            letter.recipient_id = player_id;
            letter.payload.Add(NameUI.EncodeNonAsciiCharacters(me.name));
            letter.payload.Add(me.level.ToString());
            letter.payload.Add(me.rating.ToString());
            letter.payload.Add(me.attack.ToString());
            letter.payload.Add(me.armor.ToString());
            Wall.outgoing.Add(letter);
            G.self.StartCoroutine(G.self.SyncWall());
        }

        /// <summary>
        /// Posts a special message from the game to the player. A unique one is posted only if
        /// the player has neither got nor read it before.
        /// </summary>
        public static void AddSpecialMessage(ConfSpecialMessage msg, bool unique)
        {
            DataWall letter = MakeLocal(Wall.Type.Special, msg.id);
            if (unique && (Limits.Reached(ReadLimit(letter)) || Wall.incoming.Exists(l => l.type == letter.type && l.proto_id == msg.id)))
                return;
            Wall.incoming.Add(letter);
        }

        /// <summary>
        /// Posts the configured news the player has not read yet (once each).
        /// </summary>
        public static void AddNews()
        {
            ConfNews news = GetNewsConf();
            if (news == null)
                return;
            for (int i = 0; i < news.items.Count; ++i)
            {
                DataWall letter = MakeLocal(Wall.Type.News, news.items[i].id);
                if (Limits.Reached(ReadLimit(letter)) || Wall.incoming.Exists(l => l.type == letter.type && l.proto_id == letter.proto_id))
                    continue;
                Wall.incoming.Add(letter);
            }
        }

        static DataWall MakeLocal(Wall.Type type, uint proto_id)
        {
            DataWall letter = new DataWall();
            letter.reset();
            letter.type = (EnumWallType)type;
            letter.recipient_id = G.PLAYER_ID;
            letter.proto_id = proto_id;
            letter.ctime = (uint)G.time_stamp;
            return letter;
        }
    }
}
