using UnityEngine;

namespace game
{
    /// <summary>
    /// Marks an object of the town that reacts to the user's tap; the tapped one is kept in
    /// G.self.user_interaction_trigger (or forced by a script), and scripts compare it by name.
    /// </summary>
    public class UserInteractiveObject : MonoBehaviour
    {
    }
}
