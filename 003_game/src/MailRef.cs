using UnityEngine;

namespace game {
	/// <summary>
	/// The letter a mailbox row shows.
	/// </summary>
	public class MailRef : MonoBehaviour {
		public DataWall msg;
	}
}
