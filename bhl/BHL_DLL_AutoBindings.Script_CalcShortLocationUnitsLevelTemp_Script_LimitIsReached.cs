/*
 * Bridges game script-command and config records to the bhl scripting runtime through static
 * functions that each create a record or read or write one of its fields. Every record type with a
 * _New function has that function store a new instance in DynVal.obj. Getters take the record from
 * ctx.obj and put one field into v. Setters convert v's number or object to the field's type,
 * assign it, and store the record back into ctx.obj. Numbers travel as doubles in v.num and are
 * narrowed on the way in, so a script round trip can change a value. The functions share no state
 * and are linked only by the DynVal values passed between them.
 */
namespace bhl
{
    public static partial class BHL_DLL_AutoBindings
    {
        /// <summary>
        /// Reads the variable-name field of the record held in ctx.obj. The cast throws
        /// InvalidCastException if ctx.obj holds any other type. The record itself is not modified.
        /// </summary>
        static void Script_CalcCoopChestUnitsLevel_get_var(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_CalcCoopChestUnitsLevel)ctx.obj;
            v.Set(val.var);
        }

        /// <summary>
        /// Every setter in this file follows the same pattern: cast the record out of ctx.obj,
        /// assign the field, then write the record back into ctx.obj. If the record type is a
        /// struct, the cast unboxes a copy, so assigning the field alone would be lost. The
        /// write-back re-boxes the changed copy, and taking ctx by ref lets that reach the caller's
        /// DynVal.
        /// </summary>
        static void Script_CalcCoopChestUnitsLevel_set_var(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_CalcCoopChestUnitsLevel)ctx.obj;
            // v.obj must already hold a game.ConfVarName, or the cast throws InvalidCastException.
            val.var = (game.ConfVarName)v.obj;
            ctx.obj = val;
        }

        static void Script_CalcCoopChestUnitsLevel_get_delta(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_CalcCoopChestUnitsLevel)ctx.obj;
            // The script keeps numbers in a double slot, so the float field is widened to double.
            // Widening is exact: 1.5f reads back as 1.5.
            v.Set((double)(float)val.delta);
        }

        static void Script_CalcCoopChestUnitsLevel_set_delta(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_CalcCoopChestUnitsLevel)ctx.obj;
            // Narrowing from double to float rounds to the nearest float. A script value of 0.1 is
            // stored as about 0.100000001, and the getter then returns 0.10000000149011612 rather
            // than 0.1.
            val.delta = (float)v.num;
            ctx.obj = val;
        }

        static void Script_CalcCoopChestUnitsLevel_get_delta_cap(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_CalcCoopChestUnitsLevel)ctx.obj;
            // Uses the same exact float-to-double widening as delta. delta and delta_cap are
            // separate fields, each written only by its own setter.
            v.Set((double)(float)val.delta_cap);
        }

        static void Script_CalcCoopChestUnitsLevel_set_delta_cap(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_CalcCoopChestUnitsLevel)ctx.obj;
            // Rounded to float precision like delta. A double beyond float range, such as 1e300,
            // becomes positive infinity rather than throwing.
            val.delta_cap = (float)v.num;
            ctx.obj = val;
        }

        /// <summary>
        /// Stores a newly constructed record in v.obj. Scripts then fill its fields through the
        /// setters that follow, each of which expects this object in ctx.obj.
        /// </summary>
        static void Script_CalcShortLocationUnitsLevelTemp_New(ref DynVal v)
        {
            v.obj = new game.Script_CalcShortLocationUnitsLevelTemp();
        }

        static void Script_CalcShortLocationUnitsLevelTemp_get_var(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_CalcShortLocationUnitsLevelTemp)ctx.obj;
            // The field is passed to v.Set unchanged, and the overload is chosen from the field's
            // static type.
            v.Set(val.var);
        }

        static void Script_CalcShortLocationUnitsLevelTemp_set_var(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_CalcShortLocationUnitsLevelTemp)ctx.obj;
            // Like every ConfVarName setter here, this replaces the field with the object the
            // script passed, with no conversion beyond the cast.
            val.var = (game.ConfVarName)v.obj;
            ctx.obj = val;
        }

        static void Script_CalcShortLocationUnitsLevelTemp_get_base_level(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_CalcShortLocationUnitsLevelTemp)ctx.obj;
            // base_level is a uint, so the value handed to v.Set is never negative.
            v.Set(val.base_level);
        }

        static void Script_CalcShortLocationUnitsLevelTemp_set_base_level(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_CalcShortLocationUnitsLevelTemp)ctx.obj;
            // The double-to-uint conversion drops any fraction toward zero, so 4.9 becomes level 4
            // and 0.99 becomes level 0.
            val.base_level = (uint)v.num;
            ctx.obj = val;
        }

        static void Script_GetRefEffectPowerForRealLevel_New(ref DynVal v)
        {
            // Stores a new record in v.obj. Its min_level and var fields are bound by the
            // accessors below.
            v.obj = new game.Script_GetRefEffectPowerForRealLevel();
        }

        static void Script_GetRefEffectPowerForRealLevel_get_var(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_GetRefEffectPowerForRealLevel)ctx.obj;
            // Returns the name of the variable the record reads or writes. Changing it later
            // requires the setter below.
            v.Set(val.var);
        }

        static void Script_GetRefEffectPowerForRealLevel_set_var(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_GetRefEffectPowerForRealLevel)ctx.obj;
            val.var = (game.ConfVarName)v.obj;
            ctx.obj = val;
        }

        static void Script_GetRefEffectPowerForRealLevel_get_min_level(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_GetRefEffectPowerForRealLevel)ctx.obj;
            // Returns the stored uint as is. Unlike float fields, no widening cast is written
            // here.
            v.Set(val.min_level);
        }

        static void Script_GetRefEffectPowerForRealLevel_set_min_level(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_GetRefEffectPowerForRealLevel)ctx.obj;
            // The fraction is truncated toward zero, so a script passing 10.5 stores a minimum
            // level of 10.
            val.min_level = (uint)v.num;
            ctx.obj = val;
        }

        static void Script_GetRefEffectPowerForAttackLevel_New(ref DynVal v)
        {
            // This record type is separate from the real-level one above. Setting a field on one
            // never affects the other, even though both have var and min_level.
            v.obj = new game.Script_GetRefEffectPowerForAttackLevel();
        }

        static void Script_GetRefEffectPowerForAttackLevel_get_var(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_GetRefEffectPowerForAttackLevel)ctx.obj;
            v.Set(val.var);
        }

        static void Script_GetRefEffectPowerForAttackLevel_set_var(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_GetRefEffectPowerForAttackLevel)ctx.obj;
            val.var = (game.ConfVarName)v.obj;
            ctx.obj = val;
        }

        static void Script_GetRefEffectPowerForAttackLevel_get_min_level(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_GetRefEffectPowerForAttackLevel)ctx.obj;
            v.Set(val.min_level);
        }

        static void Script_GetRefEffectPowerForAttackLevel_set_min_level(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_GetRefEffectPowerForAttackLevel)ctx.obj;
            // Converts the same way as the real-level min_level setter: 2.99 becomes 2.
            val.min_level = (uint)v.num;
            ctx.obj = val;
        }

        static void Script_ArenaChanged_New(ref DynVal v)
        {
            // Creates the record whose only field bound here is skip_additional.
            v.obj = new game.Script_ArenaChanged();
        }

        static void Script_ArenaChanged_get_skip_additional(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_ArenaChanged)ctx.obj;
            // Returns the stored byte, which is 0 to 255.
            v.Set(val.skip_additional);
        }

        static void Script_ArenaChanged_set_skip_additional(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_ArenaChanged)ctx.obj;
            // The double-to-byte conversion drops the fraction, so 1.0 stores 1 and 0.5 stores 0.
            // Scripts need to pass whole numbers from 0 to 255 for the stored value to match.
            val.skip_additional = (byte)v.num;
            ctx.obj = val;
        }

        static void Script_GetRandomPosNear_New(ref DynVal v)
        {
            v.obj = new game.Script_GetRandomPosNear();
        }

        static void Script_GetRandomPosNear_get_target(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_GetRandomPosNear)ctx.obj;
            // target is not passed to v.Set. It goes through Encode_ConfTarget, which fills v as
            // its out parameter, replacing whatever v held before.
            Encode_ConfTarget(val.target, out v);
        }

        static void Script_GetRandomPosNear_set_target(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_GetRandomPosNear)ctx.obj;
            // Decode_ConfTarget produces a value in the local cs from v. cs is then assigned to
            // the field, and the record is written back to ctx.obj like the other setters.
            Decode_ConfTarget(v, out var cs);
            val.target = cs;
            ctx.obj = val;
        }

        static void Script_GetRandomPosNear_get_var(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_GetRandomPosNear)ctx.obj;
            v.Set(val.var);
        }

        static void Script_GetRandomPosNear_set_var(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_GetRandomPosNear)ctx.obj;
            val.var = (game.ConfVarName)v.obj;
            ctx.obj = val;
        }

        static void Script_GetRandomPosNear_get_radius(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_GetRandomPosNear)ctx.obj;
            // Widened exactly from float, so a radius set to 2.5 reads back as 2.5.
            v.Set((double)(float)val.radius);
        }

        static void Script_GetRandomPosNear_set_radius(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_GetRandomPosNear)ctx.obj;
            // The radius is stored after float rounding. No clamping happens here, so zero or
            // negative values are kept as given.
            val.radius = (float)v.num;
            ctx.obj = val;
        }

        static void Script_SaveActiveArena_New(ref DynVal v)
        {
            v.obj = new game.Script_SaveActiveArena();
        }

        static void Script_SaveActiveArena_get_var(DynVal ctx, ref DynVal v)
        {
            // Returns the variable name the record uses for its result.
            var val = (game.Script_SaveActiveArena)ctx.obj;
            v.Set(val.var);
        }

        static void Script_SaveActiveArena_set_var(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_SaveActiveArena)ctx.obj;
            val.var = (game.ConfVarName)v.obj;
            ctx.obj = val;
        }

        static void Script_ActivateFriendChest_New(ref DynVal v)
        {
            v.obj = new game.Script_ActivateFriendChest();
        }

        static void Script_ActivateFriendChest_get_tag(DynVal ctx, ref DynVal v)
        {
            // tag is a signed int, so negative values come back unchanged.
            var val = (game.Script_ActivateFriendChest)ctx.obj;
            v.Set(val.tag);
        }

        static void Script_ActivateFriendChest_set_tag(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_ActivateFriendChest)ctx.obj;
            // Double-to-int drops the fraction toward zero: 7.8 gives 7 and -2.9 gives -2.
            val.tag = (int)v.num;
            ctx.obj = val;
        }

        static void Script_SetOfferActive_New(ref DynVal v)
        {
            v.obj = new game.Script_SetOfferActive();
        }

        static void Script_SetOfferActive_get_offer_id(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_SetOfferActive)ctx.obj;
            // Returns the offer id as a uint. It must match what the setter stored, since nothing
            // here maps ids.
            v.Set(val.offer_id);
        }

        static void Script_SetOfferActive_set_offer_id(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_SetOfferActive)ctx.obj;
            // A fractional id such as 12.7 is stored as 12.
            val.offer_id = (uint)v.num;
            ctx.obj = val;
        }

        static void Script_SetOfferActive_get_active(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_SetOfferActive)ctx.obj;
            // active is a byte, so the script sees a number and not a boolean.
            v.Set(val.active);
        }

        static void Script_SetOfferActive_set_active(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_SetOfferActive)ctx.obj;
            // Any whole number from 0 to 255 is stored as is. No step here reduces it to 0 or 1.
            val.active = (byte)v.num;
            ctx.obj = val;
        }

        static void Script_SetOfferFresh_New(ref DynVal v)
        {
            v.obj = new game.Script_SetOfferFresh();
        }

        static void Script_SetOfferFresh_get_offer_id(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_SetOfferFresh)ctx.obj;
            v.Set(val.offer_id);
        }

        static void Script_SetOfferFresh_set_offer_id(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_SetOfferFresh)ctx.obj;
            // Converted like the offer id in Script_SetOfferActive. The two records hold their ids
            // independently.
            val.offer_id = (uint)v.num;
            ctx.obj = val;
        }

        static void Script_SetOfferFresh_get_fresh(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_SetOfferFresh)ctx.obj;
            // fresh is returned as a byte number, like active above.
            v.Set(val.fresh);
        }

        static void Script_SetOfferFresh_set_fresh(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_SetOfferFresh)ctx.obj;
            // Truncated to a byte like active. For example, 1.9 stores 1.
            val.fresh = (byte)v.num;
            ctx.obj = val;
        }

        static void Script_IsOfferActive_New(ref DynVal v)
        {
            v.obj = new game.Script_IsOfferActive();
        }

        static void Script_IsOfferActive_get_offer_id(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_IsOfferActive)ctx.obj;
            // Only the offer id is bound for this record among the accessors shown here.
            v.Set(val.offer_id);
        }

        static void Script_IsOfferActive_set_offer_id(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_IsOfferActive)ctx.obj;
            val.offer_id = (uint)v.num;
            ctx.obj = val;
        }

        static void Script_SaveStampToVar_New(ref DynVal v)
        {
            v.obj = new game.Script_SaveStampToVar();
        }

        static void Script_SaveStampToVar_get_out_var(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_SaveStampToVar)ctx.obj;
            // Returns the name of the variable the record writes its stamp into.
            v.Set(val.out_var);
        }

        static void Script_SaveStampToVar_set_out_var(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_SaveStampToVar)ctx.obj;
            val.out_var = (game.ConfVarName)v.obj;
            ctx.obj = val;
        }

        static void Script_SaveStampToVar_get_offset(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_SaveStampToVar)ctx.obj;
            // offset is a signed int, so a negative value set earlier comes back negative.
            v.Set(val.offset);
        }

        static void Script_SaveStampToVar_set_offset(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_SaveStampToVar)ctx.obj;
            // Unlike the uint fields, offset is signed, so a script number such as -60.5 is kept
            // as -60.
            val.offset = (int)v.num;
            ctx.obj = val;
        }

        static void Script_UpgradeInventory_New(ref DynVal v)
        {
            v.obj = new game.Script_UpgradeInventory();
        }

        static void Script_UpgradeInventory_get_slots(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_UpgradeInventory)ctx.obj;
            // Returns the slot count as a uint.
            v.Set(val.slots);
        }

        static void Script_UpgradeInventory_set_slots(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_UpgradeInventory)ctx.obj;
            // A script passing 3.0 stores 3 slots, and 3.9 also stores 3, because the fraction is
            // dropped.
            val.slots = (uint)v.num;
            ctx.obj = val;
        }

        static void Script_GetLocationLevel_New(ref DynVal v)
        {
            v.obj = new game.Script_GetLocationLevel();
        }

        static void Script_GetLocationLevel_get_var(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_GetLocationLevel)ctx.obj;
            // Returns the variable the location level is associated with.
            v.Set(val.var);
        }

        static void Script_GetLocationLevel_set_var(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_GetLocationLevel)ctx.obj;
            val.var = (game.ConfVarName)v.obj;
            ctx.obj = val;
        }

        static void Script_GetProjectilesAvoidPos_New(ref DynVal v)
        {
            v.obj = new game.Script_GetProjectilesAvoidPos();
        }

        static void Script_GetProjectilesAvoidPos_get_var(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_GetProjectilesAvoidPos)ctx.obj;
            // Returns the variable name bound to this record's result.
            v.Set(val.var);
        }

        static void Script_GetProjectilesAvoidPos_set_var(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_GetProjectilesAvoidPos)ctx.obj;
            val.var = (game.ConfVarName)v.obj;
            ctx.obj = val;
        }

        static void Script_GetProjectilesAvoidPos_get_min_step(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_GetProjectilesAvoidPos)ctx.obj;
            // Widened exactly from float for the script side.
            v.Set((double)(float)val.min_step);
        }

        static void Script_GetProjectilesAvoidPos_set_min_step(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_GetProjectilesAvoidPos)ctx.obj;
            // min_step and max_step are written independently. These accessors do not keep
            // min_step at or below max_step.
            val.min_step = (float)v.num;
            ctx.obj = val;
        }

        static void Script_GetProjectilesAvoidPos_get_max_step(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_GetProjectilesAvoidPos)ctx.obj;
            // Widened exactly from float, like min_step.
            v.Set((double)(float)val.max_step);
        }

        static void Script_GetProjectilesAvoidPos_set_max_step(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_GetProjectilesAvoidPos)ctx.obj;
            // Rounded to float precision. Out-of-range doubles become infinity.
            val.max_step = (float)v.num;
            ctx.obj = val;
        }

        static void Script_AddAttackIntentionCircle_New(ref DynVal v)
        {
            v.obj = new game.Script_AddAttackIntentionCircle();
        }

        static void Script_AddAttackIntentionCircle_get_party(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_AddAttackIntentionCircle)ctx.obj;
            // The enum value is passed to v.Set as is. Which numeric form the script sees depends
            // on that Set overload.
            v.Set(val.party);
        }

        static void Script_AddAttackIntentionCircle_set_party(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_AddAttackIntentionCircle)ctx.obj;
            // The number is first truncated to int and then cast to EnumParty. C# enum casts do
            // not check for a defined member, so 99 or -1 is stored as is.
            val.party = (game.EnumParty)(int)v.num;
            ctx.obj = val;
        }

        static void Script_AddAttackIntentionCircle_get_pos_var(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_AddAttackIntentionCircle)ctx.obj;
            // Returns the name of the variable that holds the circle's position.
            v.Set(val.pos_var);
        }

        static void Script_AddAttackIntentionCircle_set_pos_var(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_AddAttackIntentionCircle)ctx.obj;
            val.pos_var = (game.ConfVarName)v.obj;
            ctx.obj = val;
        }

        static void Script_AddAttackIntentionCircle_get_radius(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_AddAttackIntentionCircle)ctx.obj;
            // Widened exactly from float.
            v.Set((double)(float)val.radius);
        }

        static void Script_AddAttackIntentionCircle_set_radius(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_AddAttackIntentionCircle)ctx.obj;
            // Rounded to float precision, with no clamping.
            val.radius = (float)v.num;
            ctx.obj = val;
        }

        static void Script_AddAttackIntentionCircle_get_ttl(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_AddAttackIntentionCircle)ctx.obj;
            // The time-to-live is widened from float without loss.
            v.Set((double)(float)val.ttl);
        }

        static void Script_AddAttackIntentionCircle_set_ttl(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_AddAttackIntentionCircle)ctx.obj;
            // Stored after float rounding. A ttl of 0 or below is accepted by this setter.
            val.ttl = (float)v.num;
            ctx.obj = val;
        }

        static void Script_GetAttacksIntentionsAvoidPos_New(ref DynVal v)
        {
            v.obj = new game.Script_GetAttacksIntentionsAvoidPos();
        }

        static void Script_GetAttacksIntentionsAvoidPos_get_var(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_GetAttacksIntentionsAvoidPos)ctx.obj;
            // Returns the variable name this record reads or writes.
            v.Set(val.var);
        }

        static void Script_GetAttacksIntentionsAvoidPos_set_var(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_GetAttacksIntentionsAvoidPos)ctx.obj;
            val.var = (game.ConfVarName)v.obj;
            ctx.obj = val;
        }

        static void Script_GetAttacksIntentionsAvoidPos_get_min_step(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_GetAttacksIntentionsAvoidPos)ctx.obj;
            // Widened exactly from float.
            v.Set((double)(float)val.min_step);
        }

        static void Script_GetAttacksIntentionsAvoidPos_set_min_step(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_GetAttacksIntentionsAvoidPos)ctx.obj;
            // Written independently of max_step below. Nothing here orders the two.
            val.min_step = (float)v.num;
            ctx.obj = val;
        }

        static void Script_GetAttacksIntentionsAvoidPos_get_max_step(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_GetAttacksIntentionsAvoidPos)ctx.obj;
            // Widened exactly from float, like min_step.
            v.Set((double)(float)val.max_step);
        }

        static void Script_GetAttacksIntentionsAvoidPos_set_max_step(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_GetAttacksIntentionsAvoidPos)ctx.obj;
            // Rounded to float precision. Out-of-range doubles become infinity.
            val.max_step = (float)v.num;
            ctx.obj = val;
        }

        static void Script_AddAttackIntentionSector_New(ref DynVal v)
        {
            v.obj = new game.Script_AddAttackIntentionSector();
        }

        static void Script_AddAttackIntentionSector_get_party(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_AddAttackIntentionSector)ctx.obj;
            // Returns the party enum via v.Set, like the circle record.
            v.Set(val.party);
        }

        static void Script_AddAttackIntentionSector_set_party(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_AddAttackIntentionSector)ctx.obj;
            // Same two-step conversion as the circle's party: 1.7 becomes int 1, then EnumParty 1.
            // Undefined values are not rejected.
            val.party = (game.EnumParty)(int)v.num;
            ctx.obj = val;
        }

        static void Script_AddAttackIntentionSector_get_radius(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_AddAttackIntentionSector)ctx.obj;
            // Widened exactly from float.
            v.Set((double)(float)val.radius);
        }

        static void Script_AddAttackIntentionSector_set_radius(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_AddAttackIntentionSector)ctx.obj;
            // The radius is stored after float rounding.
            val.radius = (float)v.num;
            ctx.obj = val;
        }

        static void Script_AddAttackIntentionSector_get_angle(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_AddAttackIntentionSector)ctx.obj;
            // Widened exactly from float.
            v.Set((double)(float)val.angle);
        }

        static void Script_AddAttackIntentionSector_set_angle(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_AddAttackIntentionSector)ctx.obj;
            // The angle is stored after float rounding. No wrapping or clamping is applied, so 720
            // stays 720.
            val.angle = (float)v.num;
            ctx.obj = val;
        }

        static void Script_AddAttackIntentionSector_get_ttl(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_AddAttackIntentionSector)ctx.obj;
            // Widened exactly from float.
            v.Set((double)(float)val.ttl);
        }

        static void Script_AddAttackIntentionSector_set_ttl(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_AddAttackIntentionSector)ctx.obj;
            // Stored after float rounding, independently of radius and angle.
            val.ttl = (float)v.num;
            ctx.obj = val;
        }

        static void Script_SetLighting_New(ref DynVal v)
        {
            v.obj = new game.Script_SetLighting();
        }

        static void Script_SetLighting_get_value(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_SetLighting)ctx.obj;
            // Returns the stored byte value.
            v.Set(val.value);
        }

        static void Script_SetLighting_set_value(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_SetLighting)ctx.obj;
            // Truncated to a byte. Script numbers need to be whole values from 0 to 255 to be
            // stored unchanged.
            val.value = (byte)v.num;
            ctx.obj = val;
        }

        static void Script_DateReached_New(ref DynVal v)
        {
            v.obj = new game.Script_DateReached();
        }

        static void Script_DateReached_get_stamp(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_DateReached)ctx.obj;
            // Returns the stamp as a uint.
            v.Set(val.stamp);
        }

        static void Script_DateReached_set_stamp(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_DateReached)ctx.obj;
            // A double holds every integer up to 2^53 exactly, so any uint stamp survives the trip
            // through v.num unchanged. Only a fractional part would be dropped.
            val.stamp = (uint)v.num;
            ctx.obj = val;
        }

        static void Script_DateReached_get_universal(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_DateReached)ctx.obj;
            // universal is a byte and is returned as a number.
            v.Set(val.universal);
        }

        static void Script_DateReached_set_universal(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_DateReached)ctx.obj;
            // Truncated to a byte like the other byte flags in this file.
            val.universal = (byte)v.num;
            ctx.obj = val;
        }

        static void ConfPromoEvent_New(ref DynVal v)
        {
            // Creates a single promo-event entry. Scripts can collect these into the list that
            // Script_AddPromoEvent_set_events accepts.
            v.obj = new game.ConfPromoEvent();
        }

        static void ConfPromoEvent_get_tag(DynVal ctx, ref DynVal v)
        {
            var val = (game.ConfPromoEvent)ctx.obj;
            v.Set(val.tag);
        }

        static void ConfPromoEvent_set_tag(ref DynVal ctx, DynVal v)
        {
            var val = (game.ConfPromoEvent)ctx.obj;
            // Converted the same way as Script_RemovePromoEvent_set_tag. An entry and a remove
            // request refer to the same event only if they store the same int.
            val.tag = (int)v.num;
            ctx.obj = val;
        }

        static void Script_AddPromoEvent_New(ref DynVal v)
        {
            v.obj = new game.Script_AddPromoEvent();
        }

        static void Script_AddPromoEvent_get_events(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_AddPromoEvent)ctx.obj;
            // Stores the list reference itself in v.obj instead of calling v.Set. The script and
            // the record therefore share one List: adding or removing entries from the script
            // changes the record's list directly. A null list comes out as null.
            v.obj = val.events;
        }

        static void Script_AddPromoEvent_set_events(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_AddPromoEvent)ctx.obj;
            // v.obj must be a List<game.ConfPromoEvent> or null; a list with another element type
            // throws InvalidCastException. The record keeps the caller's list object, not a copy.
            val.events = (System.Collections.Generic.List<game.ConfPromoEvent>)v.obj;
            ctx.obj = val;
        }

        static void Script_RemovePromoEvent_New(ref DynVal v)
        {
            v.obj = new game.Script_RemovePromoEvent();
        }

        static void Script_RemovePromoEvent_get_tag(DynVal ctx, ref DynVal v)
        {
            var val = (game.Script_RemovePromoEvent)ctx.obj;
            // Returns the tag of the event to remove as an int.
            v.Set(val.tag);
        }

        static void Script_RemovePromoEvent_set_tag(ref DynVal ctx, DynVal v)
        {
            var val = (game.Script_RemovePromoEvent)ctx.obj;
            // Truncated to int like ConfPromoEvent's tag. For example, 5.5 stores 5.
            val.tag = (int)v.num;
            ctx.obj = val;
        }

        /// <summary>
        /// This record has only a constructor among these functions. Scripts can create it here,
        /// but no field accessors for it appear in this class part.
        /// </summary>
        static void Script_LimitIsReached_New(ref DynVal v)
        {
            v.obj = new game.Script_LimitIsReached();
        }

    }
}
