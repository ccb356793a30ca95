/*
 * Lets a GameObject carry the FriendInfo it displays.
 */
using UnityEngine;

namespace game
{
    public class FriendInfoRef : MonoBehaviour
    {
        public FriendInfo finfo;
    }
}
