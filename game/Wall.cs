using System.Collections.Generic;

namespace game
{
    /// <summary>
    /// The player's wall (mailbox): letters received (news, special messages, friend invites and
    /// their answers) and letters waiting to be sent by the next RPC_SYNC_WALL (G.SyncWall).
    /// </summary>
    public static class Wall
    {
        public enum Type
        {
            News = EnumWallType.NEWS,
            Special = EnumWallType.SPECIAL_MESSAGE,
            Invite = EnumWallType.INVITE,
            InviteAccepted = EnumWallType.INVITE_RSP,
        }

        /// <summary>
        /// DataWall.status of a letter the player has answered (0 while unread).
        /// </summary>
        public const int STATUS_ACCEPTED = 1;
        public const int STATUS_DECLINED = 2;

        public static List<DataWall> incoming = new List<DataWall>();
        public static List<DataWall> outgoing = new List<DataWall>();

        /// <summary>
        /// Takes the letters the server delivered by RPC_SYNC_WALL (the sent ones are done) and
        /// posts the news not read yet.
        /// </summary>
        public static void OnSynced(List<DataWall> delivered)
        {
            outgoing.Clear();
            for (int i = 0; i < delivered.Count; ++i)
            {
                if (incoming.FindIndex(l => l.id != 0 && l.id == delivered[i].id) < 0)
                    incoming.Add(delivered[i]);
            }
            WallHelper.AddNews();
        }

        public static void Clear()
        {
            incoming.Clear();
            outgoing.Clear();
        }
    }
}
