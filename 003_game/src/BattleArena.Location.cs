using UnityEngine;

namespace game
{
    /// <summary>
    /// An arena of the current location (Location.ActivateArena): the scene object it stands at,
    /// and, while the player fights in it, the walkable area held to the arena's walls.
    /// </summary>
    public class BattleArena
    {
        public string id;
        public Transform transform;
        /// <summary>
        /// Placed by script next to another arena rather than found in the scene.
        /// </summary>
        public bool additional;

        public bool walkable_restricted { get; private set; }

        /// <summary>
        /// The arena object's "walls" child (colliders around the fight area), if it has one.
        /// </summary>
        GameObject Walls()
        {
            if (transform == null)
                return null;
            Transform w = transform.Find("walls");
            return w != null ? w.gameObject : null;
        }

        public void RestrictWalkableArea()
        {
            walkable_restricted = true;
            GameObject walls = Walls();
            if (walls != null)
                walls.SetActive(true);
        }

        public void UnrestrictWalkableArea()
        {
            walkable_restricted = false;
            GameObject walls = Walls();
            if (walls != null)
                walls.SetActive(false);
        }
    }
}
