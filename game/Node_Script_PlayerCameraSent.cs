/*
 * Sentinel nodes that watch unit interrupts and keep units and the world camera in step.
 * CheckUnitInterrupt waits until the unit's interrupt stamp moves away from the recorded value.
 * UnitTeleportSentinel pulls interactive units that drift out of view back toward the camera, by
 * interrupting them or teleporting them along their path. PlayerCameraSentinel tags a character as
 * out of view and, outside battle mode, interrupts it or refocuses the camera based on the last
 * user interaction.
 */
using UnityEngine;

namespace game
{
    public class Node_Script_CheckUnitInterrupt : ScriptNode<Script_CheckUnitInterrupt>
    {
        /// <summary>
        /// A value of -1 means no stamp is recorded. init records one only when unset and deinit
        /// resets it.
        /// </summary>
        private int last_interrupt = -1;

        public Node_Script_CheckUnitInterrupt() : base() { }

        override public void init(object agent)
        {
            var u = agent.AsComponent<Unit>();

            if (last_interrupt == -1)
            {
                last_interrupt = (int)u.interrupt_stamp;
            }
        }

        override public void deinit(object agent)
        {
            last_interrupt = -1;
        }

        override public bhl.BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();

            // A non-interactive unit keeps waiting without consuming a stamp change, so that
            // change is reported once the unit becomes interactive.
            if (!u.is_interactive || (int)u.interrupt_stamp == last_interrupt)
            {
                return bhl.BHS.RUNNING;
            }

            last_interrupt = (int)u.interrupt_stamp;
            return bhl.BHS.SUCCESS;
        }

        public override string inspect(object agent)
        {
            return "(" + last_interrupt + ")";
        }
    }

    public class Node_Script_UnitTeleportSentinel : ScriptNode<Script_UnitTeleportSentinel>
    {
        private float last_interrupt_time;

        private float last_teleport_time;

        public Node_Script_UnitTeleportSentinel() : base() { }

        override public bhl.BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();

            CheckTeleport(u);

            return bhl.BHS.RUNNING;
        }

        public void CheckTeleport(Unit u)
        {
            var c = G.self.wcamera;
            if (c == null || !c.Ready() || c.Busy())
            {
                // Without a usable camera both cooldowns reset to 0, so either action may fire as
                // soon as the camera is ready.
                last_interrupt_time = 0;
                last_teleport_time = 0;
                return;
            }

            if (!u.is_interactive)
            {
                return;
            }

            var scr_size = c.GetScreenRect(u.GetBoundsPrecise()).size;
            var u_pos = u.transform.position;

            // A unit whose screen-sized box still partly shows is left alone.
            if (c.IsPartiallyInBounds(u_pos + u.controller.center, scr_size))
            {
                return;
            }

            var c_pos = c.GetCenter();

            var pos = new Vector3();
            // At most one interrupt per second: a unit with no goal, or with a goal off screen, is
            // interrupted and sent toward the camera centre.
            if (Time.time - last_interrupt_time > 1)
            {
                if (!u.GetGoPos(ref pos) || !c.IsPartiallyInBounds(pos + u.controller.center, scr_size))
                {
                    u.Interrupt();
                    u.GoToView(c_pos);
                    last_interrupt_time = Time.time;
                    return;
                }
            }

            // At most one teleport per second, and only when the goal is visible. The unit jumps
            // to the last path point before the path enters view.
            if (Time.time - last_teleport_time > 1)
            {
                if (u.GetGoPos(ref pos) && c.IsPartiallyInBounds(pos + u.controller.center, scr_size))
                {
                    if (u.nav_path.IsValid() && u.nav_path.Length > 1)
                    {
                        var res_pos = new Vector3();
                        if (FollowPathUntilViewIntersection(u, scr_size, ref res_pos))
                        {
                            u.TeleportTo(res_pos);
                            last_teleport_time = Time.time;
                        }
                    }
                }
            }
        }

        private bool FollowPathUntilViewIntersection(Unit u, Vector3 scr_size, ref Vector3 res_pos)
        {
            var curr_pos = u.transform.position;

            // Walks the path in 0.3-unit steps from the current pathIndex, advancing
            // u.nav_path.pathIndex as it goes. On a 1-unit segment it tests points at 0.3, 0.6 and
            // 0.9, then moves to the next waypoint.
            while (u.nav_path.pathIndex < u.nav_path.Length)
            {
                var goal_pos = u.nav_path[u.nav_path.pathIndex];
                var delta = 0.3f;
                while ((curr_pos - goal_pos).sqrMagnitude > delta * delta)
                {
                    var next_pos = Vector3.MoveTowards(curr_pos, goal_pos, delta);

                    if (G.self.wcamera.IsPartiallyInBounds(next_pos + u.controller.center, scr_size))
                    {
                        // The point before the first visible step is returned, so the unit lands
                        // just outside the view.
                        res_pos = curr_pos;
                        return true;
                    }
                    curr_pos = next_pos;
                }
                u.nav_path.pathIndex++;
            }

            return false;
        }
    }

    public class Node_Script_PlayerCameraSentinel : ScriptNode<Script_PlayerCameraSentinel>
    {
        private bool first_run = true;

        private Vector3 prev_scpos;

        UserInteraction curr_interaction;

        public Node_Script_PlayerCameraSentinel() : base() { }

        override public void init(object agent)
        {
            first_run = true;
            // Removing the handler before adding it keeps a single subscription when init runs
            // again.
            G.self.OnUserInteraction -= OnUserInteraction;
            G.self.OnUserInteraction += OnUserInteraction;
        }

        override public bhl.BHS execute(object agent)
        {
            if (G.self == null || G.self.wcamera == null)
            {
                return bhl.BHS.RUNNING;
            }

            if (first_run)
            {
                first_run = false;
                // Seeds prev_scpos so the first camera delta is not measured from zero.
                prev_scpos = G.self.wcamera.camera.WorldToScreenPoint(G.self.wcamera.transform.position);
            }

            var u = agent.AsComponent<Character>();
            var c = G.self.wcamera;
            if (c.Ready())
            {
                // The screen position of the camera's ground point; its change between ticks gives
                // the scroll direction.
                var scpos = c.camera.WorldToScreenPoint(c.PercentToGround(c.curr_percent));
                CheckCamera(c, u, scpos);
                prev_scpos = scpos;
            }

            return bhl.BHS.RUNNING;
        }

        void OnUserInteraction(UserInteraction e)
        {
            curr_interaction = e;
        }

        void CheckCamera(WorldCamera wcam, Character u, Vector3 scpos)
        {
            if (u.ai.state == EnumScriptState.DEAD)
            {
                return;
            }

            if (!wcam.IsPartiallyInBounds(u))
            {
                u.SetNavTag(EnumNavTag.OUT_OF_VIEW, true);
                return;
            }
            else
            {
                u.SetNavTag(EnumNavTag.OUT_OF_VIEW, false);
                // In battle mode only the out-of-view tag is updated.
                if (G.self.IsInBattleMode())
                {
                    return;
                }
            }

            var gp = Vector3.zero;
            if (!u.GetGoPos(ref gp))
            {
                return;
            }

            var u_pos = u.transform.position;

            var gpscpos = wcam.camera.WorldToScreenPoint(gp);
            var u_scpos = wcam.camera.WorldToScreenPoint(u_pos);

            var cam_dir = scpos - prev_scpos;
            var ints_dir = gpscpos - scpos;
            var u_dir = gpscpos - u_scpos;

            if (curr_interaction.type == UserInteractionType.SCROLL_CAM)
            {
                // During a scroll, a unit with a valid path is interrupted if the camera moves and
                // its screen motion does not point the same way as the unit's remaining way to its
                // goal.
                if (cam_dir.sqrMagnitude > 0 && Vector3.Dot(cam_dir, u_dir) <= 0 && u.nav_path.IsValid())
                {
                    u.Interrupt();
                }
            }
            else if (curr_interaction.type == UserInteractionType.GO_POS)
            {
                // After a go-to order, the camera focuses on the unit when the unit lies on the
                // same side of the goal as the view point and is closer to it. For example, a unit
                // 100 px from the goal against a view point 300 px away triggers the focus.
                if (Vector3.Dot(u_dir, ints_dir) > 0 && u_dir.sqrMagnitude < ints_dir.sqrMagnitude)
                {
                    wcam.Focus(u_pos);
                }
            }
        }
    }

    public class Node_Script_UnitWasInterrupted : ScriptNode<Script_UnitWasInterrupted>
    {
        public Node_Script_UnitWasInterrupted() : base() { }

        override public bhl.BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();
            // Any nonzero stamp counts, so this succeeds after the first interrupt and keeps
            // succeeding while the stamp stays nonzero.
            return u.interrupt_stamp > 0 ? bhl.BHS.SUCCESS : bhl.BHS.FAILURE;
        }
    }
}
