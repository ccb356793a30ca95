/*
 * Adds derived queries to ProtoAbility. One builds a description line that highlights numbers
 * changed from another ability; the others are checks built from its primary and background
 * scripts and its interrupt settings.
 */
using UnityEngine;

namespace game
{
    public static class ProtoAbilityExtensions
    {
        /// <summary>
        /// Line i of the ability's special description with the numbers that differ from the same
        /// line of src coloured ("[color]12[-]"); unchanged when every number is the same.
        /// </summary>
        public static string SpecialDescComparedTo(this ProtoAbility o, ProtoAbility src, int i, string color)
        {
            var old_numbers = new System.Collections.Generic.List<string>();
            // When src is null or has no line i, old_numbers stays empty and every number in o's
            // line is coloured.
            if (src != null && src.special_desc.Count > i)
            {
                foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(src.special_desc[i].text, NUMBER))
                    old_numbers.Add(m.Value);
            }
            int n = 0;
            return System.Text.RegularExpressions.Regex.Replace(o.special_desc[i].text, NUMBER, m => {
                // Numbers are paired by position and compared as text. With color "ff0000", src
                // "Deals 10 damage for 3s" against "Deals 12 damage for 3s" gives "Deals
                // [ff0000]12[-] damage for 3s", while "3" and "3.0" count as different.
                string old = n < old_numbers.Count ? old_numbers[n] : null;
                ++n;
                return old == m.Value ? m.Value : "[" + color + "]" + m.Value + "[-]";
            });
        }

        const string NUMBER = @"\d+(\.\d+)?";

        public static bool IsPrimary(this ProtoAbility o)
        {
            // Primary only when there is a primary script and no background script; CanBePrimary
            // drops the second condition.
            return (!o.prim_script.IsEmpty() && o.bkg_script.IsEmpty());
        }
        
        public static bool CanBePrimary(this ProtoAbility o)
        {
            return !o.prim_script.IsEmpty();
        }
        
        public static bool OverridesMainBehavior(this ProtoAbility o)
        {
            return o.CanBePrimary() && o.prim_overrides_main_bhv == 1;
        }

        public static bool CanBeBackground(this ProtoAbility o)
        {
            return !o.bkg_script.IsEmpty();
        }
        
        public static bool CanBeInterruptedBy(this ProtoAbility o, ProtoAbility a)
        {
            return o.IsPrimary() && o.prim_is_interruptable == 1 && a.IsPrimary();
        }

        public static bool CanBeInterruptedByChangeTarget(this ProtoAbility o)
        {
            return o.interruptable_by_target_changing == 1;
        }
    }
}
