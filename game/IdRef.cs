using UnityEngine;

namespace game
{
    /// <summary>
    /// Tags a list item with the id of what it shows.
    /// </summary>
    public class IdRef : MonoBehaviour
    {
        public uint id;
    }
}
