/*
 * Turns objects about the vertical axis toward a direction or rotation while keeping their current
 * pitch and roll. Also rotates 2D points and resolves configured rotations (ConfRotation) from
 * memory, a scene path or a child transform. RotateTowards and Rotate return 1 when already within
 * threshold, 2 when this step reached it, and 0 while still turning.
 */
namespace game
{
    using System;
    using UnityEngine;

    public static class RotationUtils
    {
        public static int RotateTowards(MonoBehaviour o, Vector3 dir, float deltaTime, float turningSpeed, float threshold = 0f)
        {
            if (dir == Vector3.zero)
            {
                // A zero direction has no look rotation, so it is reported as already aligned.
                return 1;
            }

            Quaternion rot = Quaternion.LookRotation(dir);
            return Rotate(o, rot, deltaTime, turningSpeed, threshold);
        }

        public static Vector3 Rotate2DPoint(Vector2 point, Vector2 pivot, float angleDegree)
        {
            // Rotates counterclockwise about the pivot; (1,0) about the origin by 90 degrees gives
            // (0,1). The Vector2 result becomes a Vector3 with z = 0.
            float angle = angleDegree * Mathf.PI / 180;
            float cos = Mathf.Cos(angle);
            float sin = Mathf.Sin(angle);

            float px = point.x - pivot.x;
            float py = point.y - pivot.y;

            float xnew = cos * px - sin * py + pivot.x;
            float ynew = sin * px + cos * py + pivot.y;

            Vector2 dest = new Vector2(xnew, ynew);
            return dest;
        }

        public static int Rotate(MonoBehaviour o, Quaternion dest, float dt, float speed, float threshold = 0)
        {
            Transform tr = o.transform;
            Quaternion rot = tr.rotation;
            Vector3 src_euler = rot.eulerAngles;
            Vector3 dest_euler = dest.eulerAngles;
            // Only the target's yaw is used; the x and z Euler angles come from the current
            // rotation.
            Quaternion dest_wo_pitch = Quaternion.Euler(new Vector3(src_euler.x, dest_euler.y, src_euler.z));


            if (Quaternion.Angle(rot, dest_wo_pitch) <= threshold)
            {
                return 1;
            }

            // speed is in degrees per second; for example, 180 with dt 0.1 turns at most 18
            // degrees this step.
            rot = Quaternion.RotateTowards(rot, dest_wo_pitch, dt * speed);
            tr.rotation = rot;

            if (Quaternion.Angle(rot, dest_wo_pitch) <= threshold)
            {
                return 2;
            }

            return 0;
        }

        public static Quaternion GetDestRotation(Transform tr, Quaternion dest)
        {
            Quaternion src_rot = tr.rotation;
            var src_rot_euler = src_rot.eulerAngles;
            var dest_euler = dest.eulerAngles;
            // Same yaw-only target as Rotate, without turning anything.
            Quaternion res = Quaternion.Euler(new Vector3(src_rot_euler.x, dest_euler.y, src_rot_euler.z));
            return res;
        }

        public static void TurnTowards(MonoBehaviour o, Vector3 dir)
        {
            var angle = MathUtils.AngleAroundAxis(o.transform.forward, dir, Vector3.up);
            o.transform.Rotate(o.transform.up, angle);
        }

        public static void Apply(ConfRotation conf, Transform src, ref Transform dst)
        {
            if (conf.type == EnumRotationType.NONE)
            {
                // NONE leaves dst's rotation as it is, while Apply below would return identity for
                // it.
                return;
            }

            Quaternion rot = Apply(conf, src);
            dst.rotation = rot;
        }

        public static Quaternion Apply(ConfRotation conf, Transform src)
        {
            if (conf.type == EnumRotationType.MEM)
            {
                Memory mem = src.GetComponent<Memory>();
                // The stored value's v is converted to a quaternion.
                return mem.Get(conf.var).v.ToQuaternion();
            }
            else if (conf.type == EnumRotationType.PATH)
            {
                GameObject owner = ScriptUtils.ResolvePath(conf.sval);
                return owner.transform.rotation;
            }
            else if (conf.type == EnumRotationType.CHILD)
            {
                Transform child = src.GetChildRecursive(conf.sval);
                return child.rotation;
            }

            // Unlisted types give identity.
            return Quaternion.identity;
        }
    }
}
