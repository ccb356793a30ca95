using UnityEngine;

namespace game
{
    /// <summary>
    /// Game-specific extension methods on the item, loot and crafting configs.
    /// </summary>
    public static partial class GameExtensions
    {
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
    }
}
