using System.Collections.Generic;
using Pathfinding;
using UnityEngine;

namespace game
{
    /// <summary>
    /// An arena of a location where a fight takes place (the object at `id`, or an additional one
    /// given by a script). While restricted, the box colliders under it (its walls) are cut out of
    /// the walkable area, so nobody leaves or enters it during the fight.
    /// </summary>
    public class BattleArena
    {
        public string id;
        public Transform transform;
        public bool additional;

        bool restricted;
        List<Bounds> walls = new List<Bounds>();

        public void RestrictWalkableArea()
        {
            if (restricted || transform == null)
                return;
            restricted = true;
            walls.Clear();
            var colliders = transform.GetComponentsInChildren<BoxCollider>();
            for (int i = 0; i < colliders.Length; ++i)
                walls.Add(colliders[i].bounds);
            SetWalkable(false);
        }

        public void UnrestrictWalkableArea()
        {
            if (!restricted)
                return;
            restricted = false;
            SetWalkable(true);
            walls.Clear();
        }

        void SetWalkable(bool walkable)
        {
            if (AstarPath.active == null)
                return;
            for (int i = 0; i < walls.Count; ++i)
            {
                var guo = new GraphUpdateObject();
                guo.bounds = walls[i];
                guo.updatePhysics = false;
                guo.modifyWalkability = true;
                guo.setWalkability = walkable;
                AstarPath.active.UpdateGraphs(guo);
            }
        }
    }
}
