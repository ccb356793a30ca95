using UnityEngine;

namespace game
{
    /// <summary>
    /// The letter a mailbox row shows (MailboxUI).
    /// </summary>
    public class MailRef : MonoBehaviour
    {
        public DataWall msg;
    }
}
