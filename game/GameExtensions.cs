using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace game
{
    /// <summary>
    /// Game-specific extension methods: config values and lookups by id through G.conf, time stamps
    /// (seconds since the Unix epoch, shown in local time), downloads and rendering; the item, loot
    /// and crafting configs; the world, social and arena model (progress bits, social ids, item lists,
    /// arena outcomes).
    /// </summary>
    public static class GameExtensions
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

        public static T AsConf<T>(this uint id) where T : ConfBase
        {
            return G.conf.Get<T>(id);
        }

        /// <summary>
        /// The config of that id when it exists and is a T, else null.
        /// </summary>
        public static T FindConf<T>(this uint id) where T : ConfBase
        {
            return G.conf.Find<ConfBase>(id) as T;
        }

        public static bool IsConf<T>(this uint id) where T : ConfBase
        {
            return id.FindConf<T>() != null;
        }

        /// <summary>
        /// Number of upgrade levels of an item kind, counting the unupgraded level 0.
        /// </summary>
        public static int GetLevelsCount(this ProtoItem proto)
        {
            if (proto is ProtoWeapon)
                return (int)ItemUpgrades.GetWeaponLevelsCount((ProtoWeapon)proto);
            if (proto is ProtoQuiver)
                return (int)ItemUpgrades.GetQuiverLevelsCount((ProtoQuiver)proto);
            if (proto is ProtoArmor)
                return (int)ItemUpgrades.GetArmorLevelsCount((ProtoArmor)proto);
            if (proto is ProtoAccessory)
                return (int)ItemUpgrades.GetAccessoryLevelsCount((ProtoAccessory)proto);
            if (proto is ProtoFocus)
                return (int)ItemUpgrades.GetFocusLevelsCount((ProtoFocus)proto);
            if (proto is ProtoGem)
                return ((ProtoGem)proto).levels.Count;
            return 1;
        }

        public static ConfReward DeepClone(this ConfReward reward)
        {
            return (ConfReward)reward.clone();
        }

        /// <summary>
        /// The stock's strid as stats name: "@item/booster/speed" gives "booster/speed".
        /// </summary>
        public static string StatsId(this ProtoStock stock)
        {
            string id = stock.strid ?? string.Empty;
            if (id.StartsWith("@"))
            {
                int slash = id.IndexOf('/');
                id = slash >= 0 ? id.Substring(slash + 1) : id.Substring(1);
            }
            return id;
        }

        /// <summary>
        /// StatsId without a leading prefix: "booster/" leaves "speed" of "@item/booster/speed".
        /// </summary>
        public static string StatsIdWithout(this ProtoStock stock, string prefix)
        {
            string id = stock.StatsId();
            return id.StartsWith(prefix) ? id.Substring(prefix.Length) : id;
        }

        /// <summary>
        /// Moves a UI object (a loot icon) back onto the screen when the widget at path, its
        /// visible part, sticks out of it.
        /// </summary>
        public static void RestrictWithinScreen(this GameObject go, string path)
        {
            GameObject child = go.GetChild(path);
            UIWidget w = child != null ? child.GetComponent<UIWidget>() : null;
            Camera cam = UI.camera;
            if (w == null || cam == null)
                return;
            Bounds b = w.CalculateBounds();
            Vector3 min = cam.WorldToScreenPoint(child.transform.TransformPoint(b.min));
            Vector3 max = cam.WorldToScreenPoint(child.transform.TransformPoint(b.max));
            float dx = 0f, dy = 0f;
            if (min.x < 0f)
                dx = -min.x;
            else if (max.x > Screen.width)
                dx = Screen.width - max.x;
            if (min.y < 0f)
                dy = -min.y;
            else if (max.y > Screen.height)
                dy = Screen.height - max.y;
            if (dx == 0f && dy == 0f)
                return;
            Vector3 pos = cam.WorldToScreenPoint(go.transform.position);
            pos.x += dx;
            pos.y += dy;
            go.transform.position = cam.ScreenToWorldPoint(pos);
        }

        /// <summary>
        /// A modifier as the item windows list it: "+5 Defense", "+10% Attack" (multipliers are
        /// fractions shown as percents).
        /// </summary>
        public static string GetDescription(this ConfModifier mod)
        {
            string type = mod.type.ToString();
            bool percent = type.Contains("MULT");
            float v = percent ? mod.value * 100f : mod.value;
            float shown = Mathf.Round(Mathf.Abs(v) * 10f) / 10f;
            return string.Format(percent ? "{0}{1}% {2}" : "{0}{1} {2}", v < 0f ? "-" : "+", shown, L.T(ModifierStatName(type)));
        }

        /// <summary>
        /// The stat a modifier changes, from its name: ATTACK_BONUS_MELEE gives "Attack melee".
        /// </summary>
        static string ModifierStatName(string type)
        {
            string name = type.Replace("_BONUS", "").Replace("_MULT", "").Replace("_LOCAL", "").Replace("_INRPC", "").Replace('_', ' ').ToLowerInvariant();
            return name.Length > 0 ? char.ToUpperInvariant(name[0]) + name.Substring(1) : name;
        }

        /// <summary>
        /// Sets the first count bits from value (bit 0 = lowest).
        /// </summary>
        public static void SetUint(this BitArray bits, uint value, int count)
        {
            for (int i = 0; i < count; ++i)
                bits.Set(i, ((value >> i) & 1u) != 0);
        }

        /// <summary>
        /// The first count bits packed into a uint (bit 0 = lowest).
        /// </summary>
        public static uint GetUint(this BitArray bits, int count)
        {
            uint value = 0;
            for (int i = 0; i < count; ++i)
                if (bits.Get(i))
                    value |= 1u << i;
            return value;
        }

        /// <summary>
        /// The social network id: the VK id when set and VK is the network in use (as the friends
        /// list compares it with VK friends' ids), else the Facebook id when set, else the VK id.
        /// </summary>
        public static string GetSocId(this DataPlayer d)
        {
            bool vk = !string.IsNullOrEmpty(d.vk_id) && G.self.all_soc_nets.GetMainNetwork() == EnumSocialNetwork.VK;
            return string.IsNullOrEmpty(d.fb_id) || vk ? d.vk_id : d.fb_id;
        }

        public static string GetSocId(this DataCompanion d)
        {
            return string.IsNullOrEmpty(d.fb_id) ? d.vk_id : d.fb_id;
        }

        /// <summary>
        /// DataItem.list of an equipped item.
        /// </summary>
        public static bool IsInEquipment(this uint list)
        {
            return list == (uint)EnumItemList.EQUIP;
        }

        /// <summary>
        /// DataItem.list of an item in one of the three ability sets.
        /// </summary>
        public static bool IsInAbilities(this uint list)
        {
            return list == (uint)EnumItemList.ABILITIES_MELEE ||
                   list == (uint)EnumItemList.ABILITIES_RANGED ||
                   list == (uint)EnumItemList.ABILITIES_MAGIC;
        }

        /// <summary>
        /// The outcomes name an opponent.
        /// </summary>
        public static bool Valid(this DataPvpPossibleOutcomes o)
        {
            return o.opponent_id != 0;
        }
    }
}
