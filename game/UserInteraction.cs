using UnityEngine;

namespace game
{
    /// <summary>
    /// What the user just did in the level (scrolled the camera, ordered the hero to a place),
    /// sent through G.self.OnUserInteraction.
    /// </summary>
    public struct UserInteraction
    {
        public UserInteractionType type;
        public Vector3 pos;
    }
}
