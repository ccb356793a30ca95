/*
 * Nodes that query and clear a unit's goal position, turn it into a navigation path, and walk the
 * unit along that path. UnitGoalPos2NavPath starts a path search from the unit to its goal in init
 * and waits in execute until the path returns. It then rejects paths that leave the camera bounds
 * and are more than twice as long as the straight distance between their ends. UnitFollowNavPath
 * advances the unit along u.nav_path each tick, keeping pathIndex on the next waypoint, and in
 * deinit releases the path and removes its speed tweak. UnitKeepMovingGuard restores the walk
 * animation if the unit was interrupted while still holding a goal.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

namespace game
{
    public class Node_Script_HasGoalPos : ScriptNode<Script_HasGoalPos>
    {
        public Node_Script_HasGoalPos() : base() { }

        override public bhl.BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();
            if (!u.HasGoPos())
            {
                return bhl.BHS.FAILURE;
            }

            return bhl.BHS.SUCCESS;
        }
    }

    public class Node_Script_UnsetGoalPos : ScriptNode<Script_UnsetGoalPos>
    {
        public Node_Script_UnsetGoalPos() : base() { }

        override public void init(object agent)
        {
            var u = agent.AsComponent<Unit>();
            u.UnsetGoPos();
        }
    }

    public class Node_Script_UnitGoalPos2NavPath : ScriptNode<Script_UnitGoalPos2NavPath>
    {
        private const float DIST_MULT_THRESHOLD = 2.0f;

        public Node_Script_UnitGoalPos2NavPath() : base() { }

        override public void init(object agent)
        {
            var u = agent.AsComponent<Unit>();
            // Without a goal no search starts; execute then fails on the same empty check.
            if (u.goal_pos.Empty())
            {
                return;
            }

            u.nav_path.Set(u.seeker.StartPath(u.transform.position, u.goal_pos.Get()));
            G.self.NavUpdate();
        }

        override public void deinit(object agent)
        {
            var u = agent.AsComponent<Unit>();
            // Unsetting the goal in deinit consumes it whether the node succeeded or failed.
            u.goal_pos.Unset();
        }

        override public bhl.BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();

            if (u.goal_pos.Empty())
            {
                return bhl.BHS.FAILURE;
            }

            // Validity is checked before the returned state, so an invalid path ends the node
            // instead of leaving it RUNNING.
            if (!u.nav_path.IsValid())
            {
                return bhl.BHS.FAILURE;
            }

            if (!u.nav_path.IsReturned())
            {
                return bhl.BHS.RUNNING;
            }

            if (!CheckNavPath(u))
            {
                return bhl.BHS.FAILURE;
            }

            return bhl.BHS.SUCCESS;
        }

        private bool CheckNavPath(Unit u)
        {
            // An empty path is accepted without the bounds test.
            if (u.nav_path.Length == 0)
            {
                return true;
            }

            bool in_bounds = true;
            float length = 0;
            Vector3 curr_pos = u.transform.position;
            // Sums segment lengths starting from the unit's current position, and clears in_bounds
            // if any waypoint lies outside the camera bounds.
            for (int i = 0; i < u.nav_path.Length; ++i)
            {
                Vector3 p = u.nav_path[i];
                length += (p - curr_pos).magnitude;
                curr_pos = p;
                if (!G.self.wcamera.IsInBounds(p))
                {
                    in_bounds = false;
                }
            }
            if (!in_bounds)
            {
                // Compares path length with the straight distance between the first and last
                // waypoints. A length of 25 with ends 10 apart gives 2.5 > 2, so an out-of-view
                // path is rejected; in-bounds paths are never rejected on length. If both ends
                // coincide, max_dist is zero and a positive length divides to infinity, which is
                // rejected.
                float max_dist = (u.nav_path[0] - u.nav_path[u.nav_path.Length - 1]).magnitude;
                if (length / max_dist > DIST_MULT_THRESHOLD)
                {
                    return false;
                }
            }

            return true;
        }
    }

    public class Node_Script_UnitFollowNavPath : ScriptNode<Script_UnitFollowNavPath>
    {
        /// <summary>
        /// ERROR and REACHED both make Move return false, which execute turns into SUCCESS; only
        /// GOING keeps the unit moving.
        /// </summary>
        private enum MovementError
        {
            ERROR,
            GOING,
            REACHED
        };

        private PathState last_state;
        /// <summary>
        /// Holds the tweak currently applied to u.ai.speed. NegativeInfinity marks that none is
        /// applied, so execute and deinit only UnTweak a value that was actually tweaked.
        /// </summary>
        private float move_tweak;
        /// <summary>
        /// Before the first moving tick the node waits for the path to return. After that it keeps
        /// moving without checking IsReturned again.
        /// </summary>
        private bool was_running;
        /// <summary>
        /// Accumulates the time the path has had fewer than two points; CalculateMovement gives up
        /// once it passes 0.3 seconds.
        /// </summary>
        private float incomplete_path_timer;

        public Node_Script_UnitFollowNavPath() : base() { }

        override public void init(object agent)
        {
            move_tweak = float.NegativeInfinity;
            was_running = false;
            incomplete_path_timer = 0;
        }

        override public void deinit(object agent)
        {
            var u = agent.AsComponent<Unit>();
            // Undoes what execute set: the animator speed, path ownership and the speed tweak.
            u.anim.SetFloat("Speed", 0f);
            u.nav_guo.UpdateGUO(true);
            u.nav_path.Release();
            if (move_tweak != float.NegativeInfinity)
            {
                u.ai.speed.UnTweak(move_tweak);
            }
            last_state = PathState.INVALID;
        }

        override public bhl.BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();
            // An immobile unit ends the node with success, not failure.
            if (!u.flags.is_mobile.Yes())
            {
                return bhl.BHS.SUCCESS;
            }

            float ti = u.combat.move_speed_tweak.Get();
            // The tweak is swapped only when the combat value changes, and the old one is removed
            // first so tweaks never stack.
            if (move_tweak != ti)
            {
                if (move_tweak != float.NegativeInfinity)
                {
                    u.ai.speed.UnTweak(move_tweak);
                }
                move_tweak = ti;
                u.ai.speed.Tweak(move_tweak);
            }

            last_state = u.nav_path.GetState();
            if (!was_running && !u.nav_path.IsReturned())
            {
                return bhl.BHS.RUNNING;
            }
            if (!u.nav_path.IsValid())
            {
                return bhl.BHS.FAILURE;
            }

            float dt = UnityEngine.Time.deltaTime;
            bool moved = Move(u, dt);
            // False means the end was reached or the path stayed too short, and both end the node
            // with SUCCESS.
            if (!moved)
            {
                return bhl.BHS.SUCCESS;
            }

            // The stuck test runs only after a step has been taken.
            if (u.IsStuck())
            {
                return bhl.BHS.FAILURE;
            }

            // The animator receives either the unit's base speed per second or a fixed 1.
            if (u.proto.move_speed_controls_animator == 1)
            {
                u.anim.SetFloat("Speed", (float)u.proto.move_speed_per_sec);
            }
            else
            {
                u.anim.SetFloat("Speed", 1.0f);
            }

            was_running = true;

            return bhl.BHS.RUNNING;
        }

        public override string inspect(object agent)
        {
            var u = agent.AsComponent<Unit>();

            if (u.nav_path.IsReturned())
            {
                return "(" + last_state + " : " + u.nav_path.pathIndex + "/" + u.nav_path.Length + ")";
            }
            else
            {
                return "(" + last_state + ")";
            }
        }

        private bool Move(Unit u, float dt)
        {
            Vector3 target_dir = new Vector3();
            Vector3 target_vec = new Vector3();
            Vector3 target_pos = new Vector3();

            var move_error = CalculateMovement(u, dt, ref target_vec, ref target_dir, ref target_pos);

            // Turning happens every tick, including on REACHED or ERROR, when target_vec may still
            // be zero.
            RotationUtils.RotateTowards(u, target_vec, dt, u.ai.speed.Get() * (float)u.proto.turn_speed_per_sec, 0f);

            if (move_error == MovementError.GOING)
            {
                if (u.flags.ignore_obstacles.Yes())
                {
                    // Translating the transform directly bypasses u.Move when obstacles are
                    // ignored.
                    u.transform.Translate(GetTranslationVector(target_dir, u, dt));
                }
                else
                {
                    u.Move(GetTranslationVector(target_dir, u, dt));
                }

                return true;
            }
            else if (move_error == MovementError.REACHED)
            {
                // On REACHED the unit is placed exactly on the final waypoint instead of stepping
                // toward it.
                u.transform.position = target_pos;
                return false;
            }
            else
            {
                return false;
            }
        }

        private Vector3 GetTranslationVector(Vector3 dirv, Unit u, float dt)
        {
            // Step = direction × base speed × speed multiplier × dt. For example, 4 units/s at a
            // multiplier of 1.5 over 0.02 s gives 0.12 units.
            return dirv * (float)u.proto.move_speed_per_sec * u.ai.speed.Get() * dt;
        }

        private MovementError CalculateMovement(Unit u, float dt, ref Vector3 target_vec, ref Vector3 target_dir, ref Vector3 target_pos)
        {
            // A path with fewer than two points is tolerated as GOING for up to 0.3 s of
            // accumulated time, with all vectors left at zero so the unit does not move; after
            // that it is ERROR.
            if (u.nav_path.Length < 2)
            {
                incomplete_path_timer += dt;

                if (incomplete_path_timer > 0.3f)
                {
                    return MovementError.ERROR;
                }
                else
                {
                    return MovementError.GOING;
                }
            }
            incomplete_path_timer = 0;

            // Index 0 is treated as the start point, so following begins at the second waypoint.
            if (u.nav_path.pathIndex == 0)
            {
                u.nav_path.pathIndex = 1;
            }

            Vector3 curr_pos = u.transform.position;

            target_pos = Vector3.zero;
            // Skips every waypoint that the next step would reach or pass, so several close
            // waypoints can be consumed in one tick. The vertical component is zeroed, so only
            // horizontal distance counts.
            while (u.nav_path.pathIndex < u.nav_path.Length)
            {
                target_pos = u.nav_path[u.nav_path.pathIndex];
                target_vec = target_pos - curr_pos;
                target_vec.y = 0;
                target_dir = target_vec.normalized;

                var translate_v = GetTranslationVector(target_dir, u, dt);
                var curr_pos_new = curr_pos + translate_v;

                if (Vector3.Dot(target_pos - curr_pos_new, target_vec) <= 0 || (target_pos - curr_pos_new).sqrMagnitude <= 0.01f)
                {
                    u.nav_path.pathIndex += 1;
                }
                else
                {
                    break;
                }
            }

            // REACHED once every waypoint is consumed, with target_pos set to the final point.
            if (u.nav_path.pathIndex == u.nav_path.Length)
            {
                target_pos = u.nav_path[u.nav_path.Length - 1];
                return MovementError.REACHED;
            }

            return MovementError.GOING;
        }
    }

    public class Node_Script_UnitKeepMovingGuard : ScriptNode<Script_UnitKeepMovingGuard>
    {
        private UInt32 last_interrupt;

        public Node_Script_UnitKeepMovingGuard() : base() { }
        public override void init(object agent)
        {
            var u = agent.AsComponent<Unit>();
            // The interrupt stamp at init is the baseline for defer.
            last_interrupt = u.interrupt_stamp;
        }

        override public void defer(object agent)
        {
            var u = agent.AsComponent<Unit>();
            // If the stamp has advanced since init and the unit still has a goal, the walk
            // animation speed is set back to 1.
            if (last_interrupt < u.interrupt_stamp && u.HasGoPos())
            {
                u.anim.SetFloat("Speed", 1.0f);
            }
        }
    }
}
