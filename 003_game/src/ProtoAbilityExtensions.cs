using UnityEngine;

namespace game
{
    public static class ProtoAbilityExtensions
    {
        /// <summary>
        /// An ability counts as primary only when it has a primary script and no background script;
        /// one that has both is not primary.
        /// </summary>
        public static bool IsPrimary(this ProtoAbility o)
        {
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
        
        /// <summary>
        /// Both sides must be primary, and only the receiver's interruptable flag is checked; the
        /// other ability's flag does not matter.
        /// </summary>
        public static bool CanBeInterruptedBy(this ProtoAbility o, ProtoAbility a)
        {
            return o.IsPrimary() && o.prim_is_interruptable == 1 && a.IsPrimary();
        }

        public static bool CanBeInterruptedByChangeTarget(this ProtoAbility o)
        {
            // Only the value 1 counts as true here; any other nonzero value reads as false.
            return o.interruptable_by_target_changing == 1;
        }
    }
}
