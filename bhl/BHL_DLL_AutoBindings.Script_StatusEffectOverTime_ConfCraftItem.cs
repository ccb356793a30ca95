/*
 * Exposes fields of game configuration and script-command types to the bhl scripting runtime as
 * static accessor functions that read and write through DynVal. Each _new function creates a
 * default instance and stores it in v.obj. Each getter casts ctx.obj back to the concrete type and
 * puts one field into the output DynVal. Each setter casts ctx.obj, overwrites one field from the
 * incoming DynVal and stores the instance back into ctx.obj. Numbers travel through v.num and are
 * narrowed with casts, text through v.str, and lists and flag objects through v.obj, while
 * ConfTarget and ConfPosition fields go through the Encode_ and Decode_ pairs. The functions hold
 * no state of their own, and each works only on a DynVal whose obj holds an instance of the
 * matching type.
 */
namespace bhl
{
    public static partial class BHL_DLL_AutoBindings
    {
        /// <summary>
        /// Getters take the owning DynVal by value and write the result into v by ref. The cast
        /// from ctx.obj fails with InvalidCastException when obj holds some other type. The field
        /// is passed to v.Set after a float cast, so the script reads it as a number.
        /// </summary>
        static void ConfIntervalValue_get_interval(DynVal ctx, ref DynVal v) { var e_ = (game.ConfIntervalValue)ctx.obj; v.Set((float)e_.interval); }
        /// <summary>
        /// ctx comes in by ref because the setter stores e_ back into ctx.obj after changing it. If
        /// ConfIntervalValue is a value type, the cast unboxes a copy, and only this write-back
        /// makes the new interval reach the caller's DynVal. Keep the last step in every setter
        /// built on this pattern.
        /// </summary>
        static void ConfIntervalValue_set_interval(ref DynVal ctx, DynVal v) { var e_ = (game.ConfIntervalValue)ctx.obj; e_.interval = (float)v.num; ctx.obj = e_; }
        static void ConfIntervalValue_get_value(DynVal ctx, ref DynVal v) { var e_ = (game.ConfIntervalValue)ctx.obj; v.Set((float)e_.value); }
        static void ConfIntervalValue_set_value(ref DynVal ctx, DynVal v) { var e_ = (game.ConfIntervalValue)ctx.obj; e_.value = (float)v.num; ctx.obj = e_; }

        /// <summary>
        /// Constructor binding that builds an instance with its default field values and hands it
        /// to the script as v.obj. Every getter and setter for this type expects exactly such an
        /// object in ctx.obj.
        /// </summary>
        static void Script_StatusEffectOverTime_new(ref DynVal v) { v.obj = (object)new game.Script_StatusEffectOverTime(); }
        /// <summary>
        /// Enum fields are handed to v.Set without a cast, so overload resolution picks the Set
        /// that matches the field's declared type.
        /// </summary>
        static void Script_StatusEffectOverTime_get_hit_type(DynVal ctx, ref DynVal v) { var e_ = (game.Script_StatusEffectOverTime)ctx.obj; v.Set(e_.hit_type); }
        /// <summary>
        /// Enum fields arrive as numbers. v.num is first cast to int, which drops any fractional
        /// part (2.9 becomes 2), and the int is then reinterpreted as EnumHit. C# allows that cast
        /// for any int, so nothing checks that a member with that value exists.
        /// </summary>
        static void Script_StatusEffectOverTime_set_hit_type(ref DynVal ctx, DynVal v) { var e_ = (game.Script_StatusEffectOverTime)ctx.obj; e_.hit_type = (game.EnumHit)(int)v.num; ctx.obj = e_; }
        static void Script_StatusEffectOverTime_get_effect(DynVal ctx, ref DynVal v) { var e_ = (game.Script_StatusEffectOverTime)ctx.obj; v.Set(e_.effect); }
        static void Script_StatusEffectOverTime_set_effect(ref DynVal ctx, DynVal v) { var e_ = (game.Script_StatusEffectOverTime)ctx.obj; e_.effect = (game.EnumStatusEffect)(int)v.num; ctx.obj = e_; }
        /// <summary>
        /// Hands out the list itself, not a copy. values goes into v.obj as the same List
        /// reference, so changes the script makes to the list show up in this object.
        /// </summary>
        static void Script_StatusEffectOverTime_get_values(DynVal ctx, ref DynVal v) { var e_ = (game.Script_StatusEffectOverTime)ctx.obj; v.obj = (object)e_.values; }
        /// <summary>
        /// Replaces the whole list with whatever v.obj holds. A null obj stores null in values. An
        /// object of any other type makes the cast throw InvalidCastException before e_.values or
        /// ctx.obj is touched.
        /// </summary>
        static void Script_StatusEffectOverTime_set_values(ref DynVal ctx, DynVal v) { var e_ = (game.Script_StatusEffectOverTime)ctx.obj; e_.values = (System.Collections.Generic.List<game.ConfIntervalValue>)v.obj; ctx.obj = e_; }
        static void Script_StatusEffectOverTime_get_effect_value(DynVal ctx, ref DynVal v) { var e_ = (game.Script_StatusEffectOverTime)ctx.obj; v.Set((float)e_.effect_value); }
        static void Script_StatusEffectOverTime_set_effect_value(ref DynVal ctx, DynVal v) { var e_ = (game.Script_StatusEffectOverTime)ctx.obj; e_.effect_value = (float)v.num; ctx.obj = e_; }
        static void Script_StatusEffectOverTime_get_knock_down(DynVal ctx, ref DynVal v) { var e_ = (game.Script_StatusEffectOverTime)ctx.obj; v.Set(e_.knock_down); }
        /// <summary>
        /// byte fields are set from v.num with a plain (byte) cast, which drops the fraction: 1.0
        /// stores 1 and 0.5 stores 0.
        /// </summary>
        static void Script_StatusEffectOverTime_set_knock_down(ref DynVal ctx, DynVal v) { var e_ = (game.Script_StatusEffectOverTime)ctx.obj; e_.knock_down = (byte)v.num; ctx.obj = e_; }
        static void Script_StatusEffectOverTime_get_freq_per_sec(DynVal ctx, ref DynVal v) { var e_ = (game.Script_StatusEffectOverTime)ctx.obj; v.Set((float)e_.freq_per_sec); }
        static void Script_StatusEffectOverTime_set_freq_per_sec(ref DynVal ctx, DynVal v) { var e_ = (game.Script_StatusEffectOverTime)ctx.obj; e_.freq_per_sec = (float)v.num; ctx.obj = e_; }
        static void Script_StatusEffectOverTime_get_is_healing(DynVal ctx, ref DynVal v) { var e_ = (game.Script_StatusEffectOverTime)ctx.obj; v.Set(e_.is_healing); }
        static void Script_StatusEffectOverTime_set_is_healing(ref DynVal ctx, DynVal v) { var e_ = (game.Script_StatusEffectOverTime)ctx.obj; e_.is_healing = (byte)v.num; ctx.obj = e_; }
        static void Script_StatusEffectOverTime_get_is_inflictor_base_dmg(DynVal ctx, ref DynVal v) { var e_ = (game.Script_StatusEffectOverTime)ctx.obj; v.Set(e_.is_inflictor_base_dmg); }
        static void Script_StatusEffectOverTime_set_is_inflictor_base_dmg(ref DynVal ctx, DynVal v) { var e_ = (game.Script_StatusEffectOverTime)ctx.obj; e_.is_inflictor_base_dmg = (byte)v.num; ctx.obj = e_; }

        /// <summary>
        /// The status-effect command types that follow reuse two accessor shapes: the numeric enum
        /// cast shown for hit_type, and the ConfTarget encoder pair.
        /// </summary>
        static void Script_StatusEffectIsActive_new(ref DynVal v) { v.obj = (object)new game.Script_StatusEffectIsActive(); }
        static void Script_StatusEffectIsActive_get_effect(DynVal ctx, ref DynVal v) { var e_ = (game.Script_StatusEffectIsActive)ctx.obj; v.Set(e_.effect); }
        static void Script_StatusEffectIsActive_set_effect(ref DynVal ctx, DynVal v) { var e_ = (game.Script_StatusEffectIsActive)ctx.obj; e_.effect = (game.EnumStatusEffect)(int)v.num; ctx.obj = e_; }
        /// <summary>
        /// ConfTarget is not stored as a raw object. Encode_ConfTarget builds the script-side
        /// DynVal from the field and writes it straight into v through its out parameter.
        /// </summary>
        static void Script_StatusEffectIsActive_get_target(DynVal ctx, ref DynVal v) { var e_ = (game.Script_StatusEffectIsActive)ctx.obj; Encode_ConfTarget(e_.target, out v); }
        /// <summary>
        /// Decodes into the local x_ first and only then assigns e_.target, so the field is
        /// replaced as a whole by the decoded value. The write-back into ctx.obj then follows the
        /// same rule as the other setters.
        /// </summary>
        static void Script_StatusEffectIsActive_set_target(ref DynVal ctx, DynVal v) { var e_ = (game.Script_StatusEffectIsActive)ctx.obj; game.ConfTarget x_; Decode_ConfTarget(v, out x_); e_.target = x_; ctx.obj = e_; }

        static void Script_StatusEffectStop_new(ref DynVal v) { v.obj = (object)new game.Script_StatusEffectStop(); }
        static void Script_StatusEffectStop_get_effect(DynVal ctx, ref DynVal v) { var e_ = (game.Script_StatusEffectStop)ctx.obj; v.Set(e_.effect); }
        static void Script_StatusEffectStop_set_effect(ref DynVal ctx, DynVal v) { var e_ = (game.Script_StatusEffectStop)ctx.obj; e_.effect = (game.EnumStatusEffect)(int)v.num; ctx.obj = e_; }

        static void Script_StatusEffectWait_new(ref DynVal v) { v.obj = (object)new game.Script_StatusEffectWait(); }
        static void Script_StatusEffectWait_get_effect(DynVal ctx, ref DynVal v) { var e_ = (game.Script_StatusEffectWait)ctx.obj; v.Set(e_.effect); }
        static void Script_StatusEffectWait_set_effect(ref DynVal ctx, DynVal v) { var e_ = (game.Script_StatusEffectWait)ctx.obj; e_.effect = (game.EnumStatusEffect)(int)v.num; ctx.obj = e_; }
        static void Script_StatusEffectWait_get_sec(DynVal ctx, ref DynVal v) { var e_ = (game.Script_StatusEffectWait)ctx.obj; v.Set((float)e_.sec); }
        /// <summary>
        /// sec uses the plain numeric pattern: the script number is narrowed to float on write and
        /// read back through v.Set after a float cast.
        /// </summary>
        static void Script_StatusEffectWait_set_sec(ref DynVal ctx, DynVal v) { var e_ = (game.Script_StatusEffectWait)ctx.obj; e_.sec = (float)v.num; ctx.obj = e_; }

        /// <summary>
        /// The four immunity command types below have the same effect-plus-target layout and repeat
        /// identical enum and ConfTarget accessors. A change to how either field is converted has
        /// to be made in all four.
        /// </summary>
        static void Script_StatusEffectSetImmunity_new(ref DynVal v) { v.obj = (object)new game.Script_StatusEffectSetImmunity(); }
        static void Script_StatusEffectSetImmunity_get_effect(DynVal ctx, ref DynVal v) { var e_ = (game.Script_StatusEffectSetImmunity)ctx.obj; v.Set(e_.effect); }
        static void Script_StatusEffectSetImmunity_set_effect(ref DynVal ctx, DynVal v) { var e_ = (game.Script_StatusEffectSetImmunity)ctx.obj; e_.effect = (game.EnumStatusEffect)(int)v.num; ctx.obj = e_; }
        static void Script_StatusEffectSetImmunity_get_target(DynVal ctx, ref DynVal v) { var e_ = (game.Script_StatusEffectSetImmunity)ctx.obj; Encode_ConfTarget(e_.target, out v); }
        static void Script_StatusEffectSetImmunity_set_target(ref DynVal ctx, DynVal v) { var e_ = (game.Script_StatusEffectSetImmunity)ctx.obj; game.ConfTarget x_; Decode_ConfTarget(v, out x_); e_.target = x_; ctx.obj = e_; }

        static void Script_StatusEffectResetImmunity_new(ref DynVal v) { v.obj = (object)new game.Script_StatusEffectResetImmunity(); }
        static void Script_StatusEffectResetImmunity_get_effect(DynVal ctx, ref DynVal v) { var e_ = (game.Script_StatusEffectResetImmunity)ctx.obj; v.Set(e_.effect); }
        static void Script_StatusEffectResetImmunity_set_effect(ref DynVal ctx, DynVal v) { var e_ = (game.Script_StatusEffectResetImmunity)ctx.obj; e_.effect = (game.EnumStatusEffect)(int)v.num; ctx.obj = e_; }
        static void Script_StatusEffectResetImmunity_get_target(DynVal ctx, ref DynVal v) { var e_ = (game.Script_StatusEffectResetImmunity)ctx.obj; Encode_ConfTarget(e_.target, out v); }
        static void Script_StatusEffectResetImmunity_set_target(ref DynVal ctx, DynVal v) { var e_ = (game.Script_StatusEffectResetImmunity)ctx.obj; game.ConfTarget x_; Decode_ConfTarget(v, out x_); e_.target = x_; ctx.obj = e_; }

        static void Script_StatusEffectSetImmunityTemp_new(ref DynVal v) { v.obj = (object)new game.Script_StatusEffectSetImmunityTemp(); }
        static void Script_StatusEffectSetImmunityTemp_get_effect(DynVal ctx, ref DynVal v) { var e_ = (game.Script_StatusEffectSetImmunityTemp)ctx.obj; v.Set(e_.effect); }
        static void Script_StatusEffectSetImmunityTemp_set_effect(ref DynVal ctx, DynVal v) { var e_ = (game.Script_StatusEffectSetImmunityTemp)ctx.obj; e_.effect = (game.EnumStatusEffect)(int)v.num; ctx.obj = e_; }
        static void Script_StatusEffectSetImmunityTemp_get_target(DynVal ctx, ref DynVal v) { var e_ = (game.Script_StatusEffectSetImmunityTemp)ctx.obj; Encode_ConfTarget(e_.target, out v); }
        static void Script_StatusEffectSetImmunityTemp_set_target(ref DynVal ctx, DynVal v) { var e_ = (game.Script_StatusEffectSetImmunityTemp)ctx.obj; game.ConfTarget x_; Decode_ConfTarget(v, out x_); e_.target = x_; ctx.obj = e_; }

        static void Script_StatusEffectSetImmunityGuard_new(ref DynVal v) { v.obj = (object)new game.Script_StatusEffectSetImmunityGuard(); }
        static void Script_StatusEffectSetImmunityGuard_get_effect(DynVal ctx, ref DynVal v) { var e_ = (game.Script_StatusEffectSetImmunityGuard)ctx.obj; v.Set(e_.effect); }
        static void Script_StatusEffectSetImmunityGuard_set_effect(ref DynVal ctx, DynVal v) { var e_ = (game.Script_StatusEffectSetImmunityGuard)ctx.obj; e_.effect = (game.EnumStatusEffect)(int)v.num; ctx.obj = e_; }
        static void Script_StatusEffectSetImmunityGuard_get_target(DynVal ctx, ref DynVal v) { var e_ = (game.Script_StatusEffectSetImmunityGuard)ctx.obj; Encode_ConfTarget(e_.target, out v); }
        static void Script_StatusEffectSetImmunityGuard_set_target(ref DynVal ctx, DynVal v) { var e_ = (game.Script_StatusEffectSetImmunityGuard)ctx.obj; game.ConfTarget x_; Decode_ConfTarget(v, out x_); e_.target = x_; ctx.obj = e_; }

        /// <summary>
        /// Script_Say mixes every transport used in this class: ConfTarget encoding for target, a
        /// byte cast for type, v.str for msg, float casts for ttl and dir, and ConfPosition
        /// encoding for ref_pos.
        /// </summary>
        static void Script_Say_new(ref DynVal v) { v.obj = (object)new game.Script_Say(); }
        static void Script_Say_get_target(DynVal ctx, ref DynVal v) { var e_ = (game.Script_Say)ctx.obj; Encode_ConfTarget(e_.target, out v); }
        static void Script_Say_set_target(ref DynVal ctx, DynVal v) { var e_ = (game.Script_Say)ctx.obj; game.ConfTarget x_; Decode_ConfTarget(v, out x_); e_.target = x_; ctx.obj = e_; }
        static void Script_Say_get_type(DynVal ctx, ref DynVal v) { var e_ = (game.Script_Say)ctx.obj; v.Set(e_.type); }
        /// <summary>
        /// type is a byte here, not an enum, so any number is truncated straight into it; for
        /// example, 3.6 stores 3.
        /// </summary>
        static void Script_Say_set_type(ref DynVal ctx, DynVal v) { var e_ = (game.Script_Say)ctx.obj; e_.type = (byte)v.num; ctx.obj = e_; }
        static void Script_Say_get_msg(DynVal ctx, ref DynVal v) { var e_ = (game.Script_Say)ctx.obj; v.Set(e_.msg); }
        /// <summary>
        /// Text comes from v.str rather than v.num or v.obj. The string is assigned as given, so a
        /// null str leaves msg null.
        /// </summary>
        static void Script_Say_set_msg(ref DynVal ctx, DynVal v) { var e_ = (game.Script_Say)ctx.obj; e_.msg = v.str; ctx.obj = e_; }
        static void Script_Say_get_ttl(DynVal ctx, ref DynVal v) { var e_ = (game.Script_Say)ctx.obj; v.Set((float)e_.ttl); }
        static void Script_Say_set_ttl(ref DynVal ctx, DynVal v) { var e_ = (game.Script_Say)ctx.obj; e_.ttl = (float)v.num; ctx.obj = e_; }
        static void Script_Say_get_dir(DynVal ctx, ref DynVal v) { var e_ = (game.Script_Say)ctx.obj; v.Set((float)e_.dir); }
        static void Script_Say_set_dir(ref DynVal ctx, DynVal v) { var e_ = (game.Script_Say)ctx.obj; e_.dir = (float)v.num; ctx.obj = e_; }
        /// <summary>
        /// ref_pos uses the ConfPosition encoder pair the same way targets use the ConfTarget pair.
        /// The getter writes the encoded form into v, and the setter decodes into a local before
        /// assigning the field.
        /// </summary>
        static void Script_Say_get_ref_pos(DynVal ctx, ref DynVal v) { var e_ = (game.Script_Say)ctx.obj; Encode_ConfPosition(e_.ref_pos, out v); }
        static void Script_Say_set_ref_pos(ref DynVal ctx, DynVal v) { var e_ = (game.Script_Say)ctx.obj; game.ConfPosition x_; Decode_ConfPosition(v, out x_); e_.ref_pos = x_; ctx.obj = e_; }

        /// <summary>
        /// Script_SaySimple exposes the same msg, ttl and dir accessors as Script_Say, with a
        /// single ConfPosition pos in place of target and ref_pos.
        /// </summary>
        static void Script_SaySimple_new(ref DynVal v) { v.obj = (object)new game.Script_SaySimple(); }
        static void Script_SaySimple_get_pos(DynVal ctx, ref DynVal v) { var e_ = (game.Script_SaySimple)ctx.obj; Encode_ConfPosition(e_.pos, out v); }
        static void Script_SaySimple_set_pos(ref DynVal ctx, DynVal v) { var e_ = (game.Script_SaySimple)ctx.obj; game.ConfPosition x_; Decode_ConfPosition(v, out x_); e_.pos = x_; ctx.obj = e_; }
        static void Script_SaySimple_get_msg(DynVal ctx, ref DynVal v) { var e_ = (game.Script_SaySimple)ctx.obj; v.Set(e_.msg); }
        static void Script_SaySimple_set_msg(ref DynVal ctx, DynVal v) { var e_ = (game.Script_SaySimple)ctx.obj; e_.msg = v.str; ctx.obj = e_; }
        static void Script_SaySimple_get_ttl(DynVal ctx, ref DynVal v) { var e_ = (game.Script_SaySimple)ctx.obj; v.Set((float)e_.ttl); }
        static void Script_SaySimple_set_ttl(ref DynVal ctx, DynVal v) { var e_ = (game.Script_SaySimple)ctx.obj; e_.ttl = (float)v.num; ctx.obj = e_; }
        static void Script_SaySimple_get_dir(DynVal ctx, ref DynVal v) { var e_ = (game.Script_SaySimple)ctx.obj; v.Set((float)e_.dir); }
        static void Script_SaySimple_set_dir(ref DynVal ctx, DynVal v) { var e_ = (game.Script_SaySimple)ctx.obj; e_.dir = (float)v.num; ctx.obj = e_; }

        /// <summary>
        /// Script_UnitChange carries two ConfTarget fields (unit, set_target) and two ConfPosition
        /// fields (go_pos, pos). Each field has its own encode and decode calls, so a setter
        /// changes only the field it names.
        /// </summary>
        static void Script_UnitChange_new(ref DynVal v) { v.obj = (object)new game.Script_UnitChange(); }
        static void Script_UnitChange_get_unit(DynVal ctx, ref DynVal v) { var e_ = (game.Script_UnitChange)ctx.obj; Encode_ConfTarget(e_.unit, out v); }
        static void Script_UnitChange_set_unit(ref DynVal ctx, DynVal v) { var e_ = (game.Script_UnitChange)ctx.obj; game.ConfTarget x_; Decode_ConfTarget(v, out x_); e_.unit = x_; ctx.obj = e_; }
        static void Script_UnitChange_get_set_target(DynVal ctx, ref DynVal v) { var e_ = (game.Script_UnitChange)ctx.obj; Encode_ConfTarget(e_.set_target, out v); }
        static void Script_UnitChange_set_set_target(ref DynVal ctx, DynVal v) { var e_ = (game.Script_UnitChange)ctx.obj; game.ConfTarget x_; Decode_ConfTarget(v, out x_); e_.set_target = x_; ctx.obj = e_; }
        static void Script_UnitChange_get_go_pos(DynVal ctx, ref DynVal v) { var e_ = (game.Script_UnitChange)ctx.obj; Encode_ConfPosition(e_.go_pos, out v); }
        static void Script_UnitChange_set_go_pos(ref DynVal ctx, DynVal v) { var e_ = (game.Script_UnitChange)ctx.obj; game.ConfPosition x_; Decode_ConfPosition(v, out x_); e_.go_pos = x_; ctx.obj = e_; }
        static void Script_UnitChange_get_pos(DynVal ctx, ref DynVal v) { var e_ = (game.Script_UnitChange)ctx.obj; Encode_ConfPosition(e_.pos, out v); }
        static void Script_UnitChange_set_pos(ref DynVal ctx, DynVal v) { var e_ = (game.Script_UnitChange)ctx.obj; game.ConfPosition x_; Decode_ConfPosition(v, out x_); e_.pos = x_; ctx.obj = e_; }
        static void Script_UnitChange_get_screen_check(DynVal ctx, ref DynVal v) { var e_ = (game.Script_UnitChange)ctx.obj; v.Set(e_.screen_check); }
        /// <summary>
        /// screen_check, is_collideable, is_clickable and active are int fields set with an (int)
        /// cast that truncates toward zero, so 1.7 stores 1 and -0.5 stores 0.
        /// </summary>
        static void Script_UnitChange_set_screen_check(ref DynVal ctx, DynVal v) { var e_ = (game.Script_UnitChange)ctx.obj; e_.screen_check = (int)v.num; ctx.obj = e_; }
        static void Script_UnitChange_get_is_collideable(DynVal ctx, ref DynVal v) { var e_ = (game.Script_UnitChange)ctx.obj; v.Set(e_.is_collideable); }
        static void Script_UnitChange_set_is_collideable(ref DynVal ctx, DynVal v) { var e_ = (game.Script_UnitChange)ctx.obj; e_.is_collideable = (int)v.num; ctx.obj = e_; }
        static void Script_UnitChange_get_is_clickable(DynVal ctx, ref DynVal v) { var e_ = (game.Script_UnitChange)ctx.obj; v.Set(e_.is_clickable); }
        static void Script_UnitChange_set_is_clickable(ref DynVal ctx, DynVal v) { var e_ = (game.Script_UnitChange)ctx.obj; e_.is_clickable = (int)v.num; ctx.obj = e_; }
        static void Script_UnitChange_get_flags(DynVal ctx, ref DynVal v) { var e_ = (game.Script_UnitChange)ctx.obj; v.Set(e_.flags); }
        /// <summary>
        /// flags travels as an object in v.obj and is cast to ConfUnitFlags. Unlike the enum
        /// fields, no numeric conversion happens, so the script has to pass a ConfUnitFlags value,
        /// not a number.
        /// </summary>
        static void Script_UnitChange_set_flags(ref DynVal ctx, DynVal v) { var e_ = (game.Script_UnitChange)ctx.obj; e_.flags = (game.ConfUnitFlags)v.obj; ctx.obj = e_; }
        static void Script_UnitChange_get_party(DynVal ctx, ref DynVal v) { var e_ = (game.Script_UnitChange)ctx.obj; v.Set(e_.party); }
        /// <summary>
        /// party follows the same int-then-enum cast as hit_type; a script value of 2.0 becomes
        /// (EnumParty)2.
        /// </summary>
        static void Script_UnitChange_set_party(ref DynVal ctx, DynVal v) { var e_ = (game.Script_UnitChange)ctx.obj; e_.party = (game.EnumParty)(int)v.num; ctx.obj = e_; }
        static void Script_UnitChange_get_kill(DynVal ctx, ref DynVal v) { var e_ = (game.Script_UnitChange)ctx.obj; v.Set(e_.kill); }
        /// <summary>
        /// kill is a uint set through a (uint) cast, so a fractional value such as 3.8 stores 3.
        /// </summary>
        static void Script_UnitChange_set_kill(ref DynVal ctx, DynVal v) { var e_ = (game.Script_UnitChange)ctx.obj; e_.kill = (uint)v.num; ctx.obj = e_; }
        static void Script_UnitChange_get_active(DynVal ctx, ref DynVal v) { var e_ = (game.Script_UnitChange)ctx.obj; v.Set(e_.active); }
        static void Script_UnitChange_set_active(ref DynVal ctx, DynVal v) { var e_ = (game.Script_UnitChange)ctx.obj; e_.active = (int)v.num; ctx.obj = e_; }

        static void Script_UseWeaponAbility_new(ref DynVal v) { v.obj = (object)new game.Script_UseWeaponAbility(); }
        static void Script_UseWeaponAbility_get_index(DynVal ctx, ref DynVal v) { var e_ = (game.Script_UseWeaponAbility)ctx.obj; v.Set(e_.index); }
        /// <summary>
        /// index is a uint set through a (uint) cast, so a script value of 4.0 selects index 4.
        /// </summary>
        static void Script_UseWeaponAbility_set_index(ref DynVal ctx, DynVal v) { var e_ = (game.Script_UseWeaponAbility)ctx.obj; e_.index = (uint)v.num; ctx.obj = e_; }
        static void Script_UseWeaponAbility_get_find_valid_index(DynVal ctx, ref DynVal v) { var e_ = (game.Script_UseWeaponAbility)ctx.obj; v.Set(e_.find_valid_index); }
        /// <summary>
        /// find_valid_index is set through a byte cast like the other byte fields, so 1.0 stores 1
        /// and 0.9 stores 0.
        /// </summary>
        static void Script_UseWeaponAbility_set_find_valid_index(ref DynVal ctx, DynVal v) { var e_ = (game.Script_UseWeaponAbility)ctx.obj; e_.find_valid_index = (byte)v.num; ctx.obj = e_; }

        static void Script_PartyIs_new(ref DynVal v) { v.obj = (object)new game.Script_PartyIs(); }
        static void Script_PartyIs_get_party(DynVal ctx, ref DynVal v) { var e_ = (game.Script_PartyIs)ctx.obj; v.Set(e_.party); }
        /// <summary>
        /// Same int-then-enum conversion as the party field on Script_UnitChange; the numeric value
        /// is stored as an EnumParty without any range check.
        /// </summary>
        static void Script_PartyIs_set_party(ref DynVal ctx, DynVal v) { var e_ = (game.Script_PartyIs)ctx.obj; e_.party = (game.EnumParty)(int)v.num; ctx.obj = e_; }

        /// <summary>
        /// Constructor binding for ConfCraftItem that stores a default instance in v.obj for the
        /// type and level accessors that follow.
        /// </summary>
        static void ConfCraftItem_new(ref DynVal v) { v.obj = (object)new game.ConfCraftItem(); }
        static void ConfCraftItem_get_type(DynVal ctx, ref DynVal v) { var e_ = (game.ConfCraftItem)ctx.obj; v.Set(e_.type); }
        /// <summary>
        /// type is an EnumItemType set through the int cast shared by every enum setter here.
        /// </summary>
        static void ConfCraftItem_set_type(ref DynVal ctx, DynVal v) { var e_ = (game.ConfCraftItem)ctx.obj; e_.type = (game.EnumItemType)(int)v.num; ctx.obj = e_; }
        /// <summary>
        /// Reads level through v.Set without a cast, unlike the float fields above, so the Set
        /// overload chosen matches level's declared type.
        /// </summary>
        static void ConfCraftItem_get_level(DynVal ctx, ref DynVal v) { var e_ = (game.ConfCraftItem)ctx.obj; v.Set(e_.level); }
    }
}
