using System;
using System.Collections.Generic;
using UnityEngine;

namespace game
{
    /// <summary>
    /// Game-specific extension methods: config values, time stamps (seconds since the Unix epoch, shown in local
    /// time), downloads and rendering.
    /// </summary>
    public static partial class GameExtensions
    {
        static readonly DateTime EPOCH = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        const double SECONDS_PER_DAY = 86400;

        /// <summary>
        /// The counter of limit for arg (see Limits).
        /// </summary>
        public static LimitId AsId(this EnumLimit limit, uint arg)
        {
            return LimitId.Make((uint)limit, arg);
        }

        // -- time

        /// <summary>
        /// Local date and time of a stamp.
        /// </summary>
        public static DateTime ToDate(this double stamp)
        {
            return EPOCH.AddSeconds(stamp).ToLocalTime();
        }

        public static DateTime ToDateTime(this uint stamp)
        {
            return ((double)stamp).ToDate();
        }

        /// <summary>
        /// A stamp that already holds local wall-clock time, as a date without conversion.
        /// </summary>
        public static DateTime LocalOffsetToDate(this double stamp)
        {
            return new DateTime(EPOCH.Ticks, DateTimeKind.Local).AddSeconds(stamp);
        }

        /// <summary>
        /// The stamp of a date; a date not marked UTC is taken as local time.
        /// </summary>
        public static double ToStamp(this DateTime date)
        {
            if (date.Kind != DateTimeKind.Utc)
                date = date.ToUniversalTime();
            return (date - EPOCH).TotalSeconds;
        }

        /// <summary>
        /// A stamp packed into a Vector3, so that memory variables (floats) keep it exactly:
        /// (whole days, whole seconds of the day, fraction of a second).
        /// </summary>
        public static Vector3 ToTimeVector(this double stamp)
        {
            double days = Math.Floor(stamp / SECONDS_PER_DAY);
            double secs = Math.Floor(stamp - days * SECONDS_PER_DAY);
            return new Vector3((float)days, (float)secs, (float)(stamp - days * SECONDS_PER_DAY - secs));
        }

        public static double ToStamp(this Vector3 time_vector)
        {
            return (double)time_vector.x * SECONDS_PER_DAY + time_vector.y + time_vector.z;
        }

        // -- config values

        /// <summary>
        /// True when no variable is named (see VarName.IsEmpty).
        /// </summary>
        public static bool IsEmpty(this ConfVarName name)
        {
            return name == null || (name.n == 0 && string.IsNullOrEmpty(name.s));
        }

        public static ConfRange Multiply(this ConfRange r, float k)
        {
            var res = new ConfRange();
            res.min = r.min * k;
            res.max = r.max * k;
            return res;
        }

        public static ConfRange Add(this ConfRange r, float v)
        {
            r.min += v;
            r.max += v;
            return r;
        }

        public static ConfRange Add(this ConfRange r, ConfRange other)
        {
            var res = new ConfRange();
            res.min = r.min + other.min;
            res.max = r.max + other.max;
            return res;
        }

        public static float Center(this ConfRange r)
        {
            return (r.min + r.max) * 0.5f;
        }

        public static float Random(this ConfRange r)
        {
            return UnityEngine.Random.Range((float)r.min, (float)r.max);
        }

        public static Vector3 ToVector3(this ConfVec3 v)
        {
            return new Vector3(v.x, v.y, v.z);
        }

        public static Vector4 ToVector4(this ConfVec3 v)
        {
            return new Vector4(v.x, v.y, v.z, 0);
        }

        /// <summary>
        /// The rotation given by Euler angles in degrees.
        /// </summary>
        public static Quaternion ToQuaternion(this ConfVec3 v)
        {
            return Quaternion.Euler(v.x, v.y, v.z);
        }

        // -- downloads

        public static float Megabytes(uint bytes)
        {
            return bytes / (1024f * 1024f);
        }

        public static uint GetTotalSize(List<ConfDlcItem> dlcs)
        {
            uint size = 0;
            for (int i = 0; i < dlcs.Count; ++i)
                size += dlcs[i].size;
            return size;
        }

        /// <summary>
        /// The url with a changing query argument, so no cache between here and the server
        /// answers for it.
        /// </summary>
        public static string MakeNoCacheUrl(string url)
        {
            return url + (url.IndexOf('?') < 0 ? "?" : "&") + "nocache=" + DateTime.UtcNow.Ticks;
        }

        public static bool isSuccess(this WWW www)
        {
            return www.isDone && string.IsNullOrEmpty(www.error);
        }

        // -- ui

        /// <summary>
        /// Shows or hides go's renderers, leaving the object itself active.
        /// </summary>
        public static void SetVisible(GameObject go, bool visible)
        {
            var renderers = go.GetComponentsInChildren<Renderer>(true);
            for (int i = 0; i < renderers.Length; ++i)
                renderers[i].enabled = visible;
        }

        // -- config lookup

        /// <summary>
        /// True when a read or write went through.
        /// </summary>
        public static bool isOK(this MetaIoError err)
        {
            return err == MetaIoError.OK;
        }

        /// <summary>
        /// Adds the pool prefabs of every library listing res_id; with fallback_to_default, a
        /// resource no library lists gets the default library's prefabs.
        /// </summary>
        public static void GetPrefabs(this ConfAssets conf, uint res_id, ref List<string> prefabs, bool fallback_to_default)
        {
            bool found = false;
            for (int i = 0; i < conf.by_resource.Count; ++i)
            {
                ConfAssetLib lib = conf.by_resource[i];
                if (!lib.resource.Contains(res_id))
                    continue;
                found = true;
                AddPrefabs(conf, lib, prefabs);
            }
            if (!found && fallback_to_default)
                AddPrefabs(conf, conf.by_default, prefabs);
        }

        static void AddPrefabs(ConfAssets conf, ConfAssetLib lib, List<string> prefabs)
        {
            for (int i = 0; i < lib.indices.Count; ++i)
            {
                string prefab = conf.pool[(int)lib.indices[i]];
                if (!prefabs.Contains(prefab))
                    prefabs.Add(prefab);
            }
        }
    }
}
