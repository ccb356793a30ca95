/*
 * Finds a path that moves the agent away from the player. Each attempt aims along the
 * player-to-agent direction, rotated by tries times 35 degrees to a random side, clips a point
 * conf.dist past the player to the camera bounds, and requests a path there. init snapshots the
 * agent and player positions and makes the first attempt. execute then waits on the pending path
 * and retries until one is at least 4.5 units long, giving up after six attempts.
 */
using System;
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_UnitFindScatterNavPath : ScriptNode<Script_UnitFindScatterNavPath>
    {
        const uint MAX_TRIES = 6;
        const float MIN_PATH_LEN = 4.5f;
        const float ANGLE_DELTA = 35;
        Vector3 upos;
        Vector3 ppos;
        Pathfinding.Path path;
        uint tries;

        public override void init(object agent)
        {
            path = null;
            tries = 0;

            var u = agent.AsComponent<Unit>();
            upos = u.transform.position;
            ppos = G.self.player.transform.position;
            TryPath(u);
        }

        public override BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();
            // Path is null when no linecast hit was found; try again until tries run out.
            if (path == null)
            {
                if (tries >= MAX_TRIES)
                {
                    return BHS.FAILURE;
                }

                TryPath(u);
                return BHS.RUNNING;
            }

            if (!path.IsDone())
            {    
                return BHS.RUNNING;
            }

            if (path.GetTotalLength() < MIN_PATH_LEN)
            {
                if (tries >= MAX_TRIES)
                {
                    return BHS.FAILURE;
                }

                TryPath(u);
                return BHS.RUNNING;
            }

            u.nav_path.Set(path);

            return BHS.SUCCESS;
        }

        private void TryPath(Unit unit)
        {
            var dir = (upos - ppos).normalized;
            // Example: on the third attempt (tries 2) the direction turns 70 degrees, left or
            // right with even odds.
            var i = UnityEngine.Random.Range(0.0f, 1.0f) > 0.5f ? -1 : 1;

            dir = Quaternion.Euler(0, i * (int)tries * ANGLE_DELTA, 0) * dir;

            var check_dest = Vector3.zero;
            // A linecast hit supplies the destination; without one, path keeps its previous value
            // and only the try count rises.
            var has_linecast = G.self.wcamera.LinecastBounds(unit.transform.position, ppos + dir * conf.dist, ref check_dest);
            if (has_linecast)
            {
                check_dest.y = 0; 
                // Paths start from the position snapshotted in init, not from the agent's current
                // position.
                path = unit.seeker.StartPath(upos, check_dest);
            }

            tries++;
        }

        public override string inspect(object agent)
        {
            return "(path is " + (path != null ? "defined" : "null") + "; " + (path != null ? (!path.IsDone() ? "in progress" : "is done") : String.Empty) + ")";
        }
    }
}
