using System.Collections.Generic;

namespace game {
	/// <summary>
	/// The player's mailbox: letters received (incoming, kept with their read state) and letters
	/// waiting to be sent (outgoing), exchanged with the server by G.SyncWall.
	/// </summary>
	public static class Wall {
		public enum Type {
			News = EnumWallType.NEWS,
			Special = EnumWallType.SPECIAL_MESSAGE,
			Invite = EnumWallType.INVITE,
			InviteAccepted = EnumWallType.INVITE_RSP,
		}

		public static List<DataWall> incoming = new List<DataWall>();
		public static List<DataWall> outgoing = new List<DataWall>();

		public static void Clear() {
			incoming.Clear();
			outgoing.Clear();
		}

		/// <summary>
		/// The outgoing letters reached the server, which answered with the new incoming ones.
		/// </summary>
		public static void OnSynced(List<DataWall> received) {
			outgoing.Clear();
			for (int i = 0; i < received.Count; ++i) {
				if (incoming.FindIndex(l => l.id == received[i].id && l.type == received[i].type) < 0)
					incoming.Add(received[i]);
			}
		}
	}
}
