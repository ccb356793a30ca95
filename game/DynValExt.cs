/*
 * Packs Unity vectors and quaternions into a DynVal's num fields and unpacks them. x, y and z go
 * to num, num2 and num3, and a quaternion's w goes to num4. The Get methods read the same slots
 * back, so each Make/Get pair round-trips.
 */
using UnityEngine;
using bhl;

namespace game
{
    public static class DynValExt
    {
        public static bhl.DynVal MakeVec3(this Vector3 vec)
        {
            return new bhl.DynVal
            {
                num = vec.x,
                num2 = vec.y,
                num3 = vec.z
            };
        }

        public static bhl.DynVal MakeQuat(this Quaternion q)
        {
            return new bhl.DynVal
            {
                num = q.x,
                num2 = q.y,
                num3 = q.z,
                num4 = q.w
            };
        }

        public static Vector3 GetVec3(this bhl.DynVal dv)
        {
            // The stored numbers are narrowed back to float for Unity.
            return new Vector3((float)dv.num, (float)dv.num2, (float)dv.num3);
        }

        public static Quaternion GetQuat(this bhl.DynVal dv)
        {
            return new Quaternion((float)dv.num, (float)dv.num2, (float)dv.num3, (float)dv.num4);
        }
    }
}
