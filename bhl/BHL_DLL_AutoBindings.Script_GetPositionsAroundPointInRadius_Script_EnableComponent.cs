/*
 * Exposes fields of game configuration objects to a dynamically typed script runtime through
 * static accessor functions that all work on DynVal values. Each bound type gets a _New function
 * that puts a fresh instance into a DynVal, and get/set pairs for its fields. A getter reads the
 * object out of ctx and writes one field into v. A setter converts v to the field's type and
 * stores the result back into ctx. Most objects travel as a reference in DynVal.obj, while
 * ConfModifier values and the ConfPosition and ConfTarget fields go through Encode_/Decode_
 * helpers. Numbers come from DynVal.num and are narrowed by plain casts, strings come from
 * DynVal.str, and lists are passed by reference.
 */
namespace bhl {

  public static partial class BHL_DLL_AutoBindings {
    /// <summary>
    /// Decodes the script value with Decode_ConfPosition rather than casting v.obj, because
    /// positions cross into scripts in encoded form. The closing ctx.obj = o keeps the change when
    /// the cast yields a copy, as it does for a value type, and for a reference type it just stores
    /// the same object again.
    /// </summary>
    static void Script_GetAliveUnitInArea_set_pos(ref DynVal ctx, DynVal v) { game.Script_GetAliveUnitInArea o = (game.Script_GetAliveUnitInArea)ctx.obj; game.ConfPosition val; Decode_ConfPosition(v, out val); o.pos = val; ctx.obj = o; }
    /// <summary>
    /// Only v.obj is overwritten here. Any other part of v is left as it was.
    /// </summary>
    static void Script_GetPositionsAroundPointInRadius_New(ref DynVal v) { v.obj = new game.Script_GetPositionsAroundPointInRadius(); }
    /// <summary>
    /// Hands the ConfVarName over as an object, so the script receives the name value itself rather
    /// than a number or a string.
    /// </summary>
    static void Script_GetPositionsAroundPointInRadius_get_var(DynVal ctx, ref DynVal v) { game.Script_GetPositionsAroundPointInRadius o = (game.Script_GetPositionsAroundPointInRadius)ctx.obj; v.Set((object)o.@var); }
    /// <summary>
    /// Casts v.obj directly, so a v whose obj holds some other type makes this cast throw
    /// InvalidCastException before anything is stored.
    /// </summary>
    static void Script_GetPositionsAroundPointInRadius_set_var(ref DynVal ctx, DynVal v) { game.Script_GetPositionsAroundPointInRadius o = (game.Script_GetPositionsAroundPointInRadius)ctx.obj; o.@var = (game.ConfVarName)v.obj; ctx.obj = o; }
    static void Script_GetPositionsAroundPointInRadius_get_count(DynVal ctx, ref DynVal v) { game.Script_GetPositionsAroundPointInRadius o = (game.Script_GetPositionsAroundPointInRadius)ctx.obj; v.Set(o.count); }
    /// <summary>
    /// The (int) cast drops any fractional part toward zero, so 4.9 from a script stores 4 and -1.5
    /// stores -1.
    /// </summary>
    static void Script_GetPositionsAroundPointInRadius_set_count(ref DynVal ctx, DynVal v) { game.Script_GetPositionsAroundPointInRadius o = (game.Script_GetPositionsAroundPointInRadius)ctx.obj; o.count = (int)v.num; ctx.obj = o; }
    static void Script_GetPositionsAroundPointInRadius_get_radius(DynVal ctx, ref DynVal v) { game.Script_GetPositionsAroundPointInRadius o = (game.Script_GetPositionsAroundPointInRadius)ctx.obj; v.Set((float)o.radius); }
    /// <summary>
    /// The radius is narrowed to float, so a script number keeps only single precision.
    /// </summary>
    static void Script_GetPositionsAroundPointInRadius_set_radius(ref DynVal ctx, DynVal v) { game.Script_GetPositionsAroundPointInRadius o = (game.Script_GetPositionsAroundPointInRadius)ctx.obj; o.radius = (float)v.num; ctx.obj = o; }
    /// <summary>
    /// Encode_ConfPosition assigns v as an out parameter, so the whole of v is replaced rather than
    /// only its obj.
    /// </summary>
    static void Script_GetPositionsAroundPointInRadius_get_pos(DynVal ctx, ref DynVal v) { game.Script_GetPositionsAroundPointInRadius o = (game.Script_GetPositionsAroundPointInRadius)ctx.obj; Encode_ConfPosition(o.pos, out v); }
    static void Script_GetPositionsAroundPointInRadius_set_pos(ref DynVal ctx, DynVal v) { game.Script_GetPositionsAroundPointInRadius o = (game.Script_GetPositionsAroundPointInRadius)ctx.obj; game.ConfPosition val; Decode_ConfPosition(v, out val); o.pos = val; ctx.obj = o; }
    static void Script_GetTargetsForMagicMissile_New(ref DynVal v) { v.obj = new game.Script_GetTargetsForMagicMissile(); }
    /// <summary>
    /// Returns the matcher as an object, in the same way that var is returned.
    /// </summary>
    static void Script_GetTargetsForMagicMissile_get_matcher(DynVal ctx, ref DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; v.Set((object)o.matcher); }
    /// <summary>
    /// A v whose obj is not a ConfMatcher makes the cast throw before the matcher changes.
    /// </summary>
    static void Script_GetTargetsForMagicMissile_set_matcher(ref DynVal ctx, DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; o.matcher = (game.ConfMatcher)v.obj; ctx.obj = o; }
    static void Script_GetTargetsForMagicMissile_get_var(DynVal ctx, ref DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; v.Set((object)o.@var); }
    static void Script_GetTargetsForMagicMissile_set_var(ref DynVal ctx, DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; o.@var = (game.ConfVarName)v.obj; ctx.obj = o; }
    static void Script_GetTargetsForMagicMissile_get_max(DynVal ctx, ref DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; v.Set(o.max); }
    /// <summary>
    /// The (uint) cast keeps only the whole part, so 3.7 stores 3. For negative or too-large
    /// numbers, unchecked C# leaves the result of this conversion unspecified.
    /// </summary>
    static void Script_GetTargetsForMagicMissile_set_max(ref DynVal ctx, DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; o.max = (uint)v.num; ctx.obj = o; }
    static void Script_GetTargetsForMagicMissile_get_unique_targets(DynVal ctx, ref DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; v.Set(o.unique_targets); }
    /// <summary>
    /// Uses the same uint conversion as max, so 2.0 stores 2.
    /// </summary>
    static void Script_GetTargetsForMagicMissile_set_unique_targets(ref DynVal ctx, DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; o.unique_targets = (uint)v.num; ctx.obj = o; }
    /// <summary>
    /// Hands out the list itself, not a copy. Adding or removing names through the returned value
    /// changes this object's exclude list directly.
    /// </summary>
    static void Script_GetTargetsForMagicMissile_get_exclude(DynVal ctx, ref DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; v.obj = o.exclude; }
    /// <summary>
    /// Stores the script's list reference as it is, so later changes the script makes to that list
    /// show up in exclude. A null obj stores null.
    /// </summary>
    static void Script_GetTargetsForMagicMissile_set_exclude(ref DynVal ctx, DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; o.exclude = (System.Collections.Generic.List<game.ConfVarName>)v.obj; ctx.obj = o; }
    static void Script_GetTargetsForMagicMissile_get_radius(DynVal ctx, ref DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; v.Set((float)o.radius); }
    /// <summary>
    /// The radius is narrowed to float, in the same way as the positions binding above.
    /// </summary>
    static void Script_GetTargetsForMagicMissile_set_radius(ref DynVal ctx, DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; o.radius = (float)v.num; ctx.obj = o; }
    /// <summary>
    /// The target is encoded into v with Encode_ConfTarget, in the same way that pos is encoded.
    /// </summary>
    static void Script_GetTargetsForMagicMissile_get_target(DynVal ctx, ref DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; Encode_ConfTarget(o.target, out v); }
    /// <summary>
    /// Decodes the script value into a ConfTarget first, then assigns it and writes the object back
    /// into ctx.
    /// </summary>
    static void Script_GetTargetsForMagicMissile_set_target(ref DynVal ctx, DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; game.ConfTarget val; Decode_ConfTarget(v, out val); o.target = val; ctx.obj = o; }
    static void Script_GetTargetsForMagicMissile_get_pos(DynVal ctx, ref DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; Encode_ConfPosition(o.pos, out v); }
    static void Script_GetTargetsForMagicMissile_set_pos(ref DynVal ctx, DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; game.ConfPosition val; Decode_ConfPosition(v, out val); o.pos = val; ctx.obj = o; }
    /// <summary>
    /// Builds a rune-stone charging script object, whose only bound field is target.
    /// </summary>
    static void Script_ChargeRuneStone_New(ref DynVal v) { v.obj = new game.Script_ChargeRuneStone(); }
    static void Script_ChargeRuneStone_get_target(DynVal ctx, ref DynVal v) { game.Script_ChargeRuneStone o = (game.Script_ChargeRuneStone)ctx.obj; Encode_ConfTarget(o.target, out v); }
    static void Script_ChargeRuneStone_set_target(ref DynVal ctx, DynVal v) { game.Script_ChargeRuneStone o = (game.Script_ChargeRuneStone)ctx.obj; game.ConfTarget val; Decode_ConfTarget(v, out val); o.target = val; ctx.obj = o; }
    static void Script_GetRuneStoneReadyForCharging_New(ref DynVal v) { v.obj = new game.Script_GetRuneStoneReadyForCharging(); }
    /// <summary>
    /// Returns the variable name as an object, just as the other var getters do.
    /// </summary>
    static void Script_GetRuneStoneReadyForCharging_get_var(DynVal ctx, ref DynVal v) { game.Script_GetRuneStoneReadyForCharging o = (game.Script_GetRuneStoneReadyForCharging)ctx.obj; v.Set((object)o.@var); }
    static void Script_GetRuneStoneReadyForCharging_set_var(ref DynVal ctx, DynVal v) { game.Script_GetRuneStoneReadyForCharging o = (game.Script_GetRuneStoneReadyForCharging)ctx.obj; o.@var = (game.ConfVarName)v.obj; ctx.obj = o; }
    static void Script_GetMostDamagedUnit_New(ref DynVal v) { v.obj = new game.Script_GetMostDamagedUnit(); }
    /// <summary>
    /// Returns the matcher as an object. The setter below casts it back from v.obj.
    /// </summary>
    static void Script_GetMostDamagedUnit_get_matcher(DynVal ctx, ref DynVal v) { game.Script_GetMostDamagedUnit o = (game.Script_GetMostDamagedUnit)ctx.obj; v.Set((object)o.matcher); }
    static void Script_GetMostDamagedUnit_set_matcher(ref DynVal ctx, DynVal v) { game.Script_GetMostDamagedUnit o = (game.Script_GetMostDamagedUnit)ctx.obj; o.matcher = (game.ConfMatcher)v.obj; ctx.obj = o; }
    static void Script_GetMostDamagedUnit_get_var(DynVal ctx, ref DynVal v) { game.Script_GetMostDamagedUnit o = (game.Script_GetMostDamagedUnit)ctx.obj; v.Set((object)o.@var); }
    static void Script_GetMostDamagedUnit_set_var(ref DynVal ctx, DynVal v) { game.Script_GetMostDamagedUnit o = (game.Script_GetMostDamagedUnit)ctx.obj; o.@var = (game.ConfVarName)v.obj; ctx.obj = o; }
    /// <summary>
    /// Unlike the other _New functions, this one writes the new ConfModifier through
    /// Encode_ConfModifier. A modifier held in a script value is therefore in encoded form, and
    /// every ConfModifier accessor below must decode it first.
    /// </summary>
    static void ConfModifier_New(ref DynVal v) { Encode_ConfModifier(new game.ConfModifier(), out v); }
    /// <summary>
    /// Decodes the whole modifier from ctx just to read one field. Because ctx is passed by value
    /// here, the caller's value is left unchanged.
    /// </summary>
    static void ConfModifier_get_type(DynVal ctx, ref DynVal v) { game.ConfModifier o; Decode_ConfModifier(ctx, out o); v.Set((object)o.type); }
    /// <summary>
    /// Read-modify-write: decode the full modifier, change type, then re-encode the whole thing
    /// into ctx. The enum cast does not check that the number names a defined EnumModifier member,
    /// so an arbitrary integer such as 99 is stored as it is.
    /// </summary>
    static void ConfModifier_set_type(ref DynVal ctx, DynVal v) { game.ConfModifier o; Decode_ConfModifier(ctx, out o); o.type = (game.EnumModifier)(int)v.num; Encode_ConfModifier(o, out ctx); }
    static void ConfModifier_get_value(DynVal ctx, ref DynVal v) { game.ConfModifier o; Decode_ConfModifier(ctx, out o); v.Set((float)o.value); }
    /// <summary>
    /// Follows the same decode, change, re-encode order as the type setter. Here the number is
    /// narrowed to float.
    /// </summary>
    static void ConfModifier_set_value(ref DynVal ctx, DynVal v) { game.ConfModifier o; Decode_ConfModifier(ctx, out o); o.value = (float)v.num; Encode_ConfModifier(o, out ctx); }
    static void ConfModifier_get_ttl_sec(DynVal ctx, ref DynVal v) { game.ConfModifier o; Decode_ConfModifier(ctx, out o); v.Set((float)o.ttl_sec); }
    /// <summary>
    /// ttl_sec is re-encoded as a float, so a script value of 2.5 stores 2.5 seconds in the
    /// modifier.
    /// </summary>
    static void ConfModifier_set_ttl_sec(ref DynVal ctx, DynVal v) { game.ConfModifier o; Decode_ConfModifier(ctx, out o); o.ttl_sec = (float)v.num; Encode_ConfModifier(o, out ctx); }
    /// <summary>
    /// persistent is a byte, but scripts receive it widened to an int, so they see 0, 1 and so on
    /// as plain numbers.
    /// </summary>
    static void ConfModifier_get_persistent(DynVal ctx, ref DynVal v) { game.ConfModifier o; Decode_ConfModifier(ctx, out o); v.Set((int)o.persistent); }
    /// <summary>
    /// The (byte) cast keeps only the whole part, so 1.0 stores 1. For values outside 0 to 255,
    /// unchecked C# leaves the result unspecified. After the change, the modifier is re-encoded
    /// into ctx.
    /// </summary>
    static void ConfModifier_set_persistent(ref DynVal ctx, DynVal v) { game.ConfModifier o; Decode_ConfModifier(ctx, out o); o.persistent = (byte)v.num; Encode_ConfModifier(o, out ctx); }
    static void Script_ModifiersApplyTemp_New(ref DynVal v) { v.obj = new game.Script_ModifiersApplyTemp(); }
    /// <summary>
    /// Returns the list by reference. Its elements are game.ConfModifier values held directly,
    /// whereas a lone modifier inside a script value is in its encoded form.
    /// </summary>
    static void Script_ModifiersApplyTemp_get_modifiers(DynVal ctx, ref DynVal v) { game.Script_ModifiersApplyTemp o = (game.Script_ModifiersApplyTemp)ctx.obj; v.obj = o.modifiers; }
    /// <summary>
    /// Stores the caller's list reference. Later changes made to that list are seen by this object.
    /// </summary>
    static void Script_ModifiersApplyTemp_set_modifiers(ref DynVal ctx, DynVal v) { game.Script_ModifiersApplyTemp o = (game.Script_ModifiersApplyTemp)ctx.obj; o.modifiers = (System.Collections.Generic.List<game.ConfModifier>)v.obj; ctx.obj = o; }
    static void Script_ModifiersApply_New(ref DynVal v) { v.obj = new game.Script_ModifiersApply(); }
    /// <summary>
    /// Works the same way as the temp-modifiers getter: the list is shared, not copied.
    /// </summary>
    static void Script_ModifiersApply_get_modifiers(DynVal ctx, ref DynVal v) { game.Script_ModifiersApply o = (game.Script_ModifiersApply)ctx.obj; v.obj = o.modifiers; }
    static void Script_ModifiersApply_set_modifiers(ref DynVal ctx, DynVal v) { game.Script_ModifiersApply o = (game.Script_ModifiersApply)ctx.obj; o.modifiers = (System.Collections.Generic.List<game.ConfModifier>)v.obj; ctx.obj = o; }
    /// <summary>
    /// The byte field enable is widened to an int for scripts.
    /// </summary>
    static void Script_ModifiersApply_get_enable(DynVal ctx, ref DynVal v) { game.Script_ModifiersApply o = (game.Script_ModifiersApply)ctx.obj; v.Set((int)o.enable); }
    /// <summary>
    /// Fractional input is dropped by the (byte) cast, so 1.9 stores 1.
    /// </summary>
    static void Script_ModifiersApply_set_enable(ref DynVal ctx, DynVal v) { game.Script_ModifiersApply o = (game.Script_ModifiersApply)ctx.obj; o.enable = (byte)v.num; ctx.obj = o; }
    static void Script_ModifiersUnApply_New(ref DynVal v) { v.obj = new game.Script_ModifiersUnApply(); }
    /// <summary>
    /// Returns the shared modifiers list, in the same way as the apply bindings.
    /// </summary>
    static void Script_ModifiersUnApply_get_modifiers(DynVal ctx, ref DynVal v) { game.Script_ModifiersUnApply o = (game.Script_ModifiersUnApply)ctx.obj; v.obj = o.modifiers; }
    static void Script_ModifiersUnApply_set_modifiers(ref DynVal ctx, DynVal v) { game.Script_ModifiersUnApply o = (game.Script_ModifiersUnApply)ctx.obj; o.modifiers = (System.Collections.Generic.List<game.ConfModifier>)v.obj; ctx.obj = o; }
    static void Script_CheckCollision_New(ref DynVal v) { v.obj = new game.Script_CheckCollision(); }
    /// <summary>
    /// Returns the collider path string as it is stored.
    /// </summary>
    static void Script_CheckCollision_get_collider_path(DynVal ctx, ref DynVal v) { game.Script_CheckCollision o = (game.Script_CheckCollision)ctx.obj; v.Set(o.collider_path); }
    /// <summary>
    /// Takes v.str as it is. No check for an empty or null path happens here.
    /// </summary>
    static void Script_CheckCollision_set_collider_path(ref DynVal ctx, DynVal v) { game.Script_CheckCollision o = (game.Script_CheckCollision)ctx.obj; o.collider_path = v.str; ctx.obj = o; }
    static void Script_CheckCollision_get_target(DynVal ctx, ref DynVal v) { game.Script_CheckCollision o = (game.Script_CheckCollision)ctx.obj; Encode_ConfTarget(o.target, out v); }
    static void Script_CheckCollision_set_target(ref DynVal ctx, DynVal v) { game.Script_CheckCollision o = (game.Script_CheckCollision)ctx.obj; game.ConfTarget val; Decode_ConfTarget(v, out val); o.target = val; ctx.obj = o; }
    /// <summary>
    /// pos_var is a ConfVarName returned as an object, like the var fields of the other scripts.
    /// </summary>
    static void Script_CheckCollision_get_pos_var(DynVal ctx, ref DynVal v) { game.Script_CheckCollision o = (game.Script_CheckCollision)ctx.obj; v.Set((object)o.pos_var); }
    static void Script_CheckCollision_set_pos_var(ref DynVal ctx, DynVal v) { game.Script_CheckCollision o = (game.Script_CheckCollision)ctx.obj; o.pos_var = (game.ConfVarName)v.obj; ctx.obj = o; }
    static void Script_ShowBoss_New(ref DynVal v) { v.obj = new game.Script_ShowBoss(); }
    /// <summary>
    /// show_title is stored as a byte and given to scripts as an int.
    /// </summary>
    static void Script_ShowBoss_get_show_title(DynVal ctx, ref DynVal v) { game.Script_ShowBoss o = (game.Script_ShowBoss)ctx.obj; v.Set((int)o.show_title); }
    /// <summary>
    /// A script value of 1.0 stores 1. Fractions are dropped by the byte cast.
    /// </summary>
    static void Script_ShowBoss_set_show_title(ref DynVal ctx, DynVal v) { game.Script_ShowBoss o = (game.Script_ShowBoss)ctx.obj; o.show_title = (byte)v.num; ctx.obj = o; }
    static void Script_SetVar_New(ref DynVal v) { v.obj = new game.Script_SetVar(); }
    static void Script_SetVar_get_target(DynVal ctx, ref DynVal v) { game.Script_SetVar o = (game.Script_SetVar)ctx.obj; Encode_ConfTarget(o.target, out v); }
    static void Script_SetVar_set_target(ref DynVal ctx, DynVal v) { game.Script_SetVar o = (game.Script_SetVar)ctx.obj; game.ConfTarget val; Decode_ConfTarget(v, out val); o.target = val; ctx.obj = o; }
    /// <summary>
    /// name is a ConfVarName, handed out as an object rather than as a string.
    /// </summary>
    static void Script_SetVar_get_name(DynVal ctx, ref DynVal v) { game.Script_SetVar o = (game.Script_SetVar)ctx.obj; v.Set((object)o.name); }
    static void Script_SetVar_set_name(ref DynVal ctx, DynVal v) { game.Script_SetVar o = (game.Script_SetVar)ctx.obj; o.name = (game.ConfVarName)v.obj; ctx.obj = o; }
    /// <summary>
    /// value and str are separate fields. Each setter touches only its own field, so setting one
    /// leaves the other as it was.
    /// </summary>
    static void Script_SetVar_get_value(DynVal ctx, ref DynVal v) { game.Script_SetVar o = (game.Script_SetVar)ctx.obj; v.Set((float)o.value); }
    static void Script_SetVar_set_value(ref DynVal ctx, DynVal v) { game.Script_SetVar o = (game.Script_SetVar)ctx.obj; o.value = (float)v.num; ctx.obj = o; }
    static void Script_SetVar_get_str(DynVal ctx, ref DynVal v) { game.Script_SetVar o = (game.Script_SetVar)ctx.obj; v.Set(o.str); }
    /// <summary>
    /// The string is copied from v.str without checks, so null or empty input is stored as given.
    /// </summary>
    static void Script_SetVar_set_str(ref DynVal ctx, DynVal v) { game.Script_SetVar o = (game.Script_SetVar)ctx.obj; o.str = v.str; ctx.obj = o; }
    static void Script_CheckVar_New(ref DynVal v) { v.obj = new game.Script_CheckVar(); }
    static void Script_CheckVar_get_name(DynVal ctx, ref DynVal v) { game.Script_CheckVar o = (game.Script_CheckVar)ctx.obj; v.Set((object)o.name); }
    static void Script_CheckVar_set_name(ref DynVal ctx, DynVal v) { game.Script_CheckVar o = (game.Script_CheckVar)ctx.obj; o.name = (game.ConfVarName)v.obj; ctx.obj = o; }
    static void Script_CheckVar_get_value(DynVal ctx, ref DynVal v) { game.Script_CheckVar o = (game.Script_CheckVar)ctx.obj; v.Set((float)o.value); }
    /// <summary>
    /// The comparison value is narrowed to float before it is stored.
    /// </summary>
    static void Script_CheckVar_set_value(ref DynVal ctx, DynVal v) { game.Script_CheckVar o = (game.Script_CheckVar)ctx.obj; o.value = (float)v.num; ctx.obj = o; }
    /// <summary>
    /// op is handed out through Set(object), while the setter below reads it back as a number from
    /// v.num.
    /// </summary>
    static void Script_CheckVar_get_op(DynVal ctx, ref DynVal v) { game.Script_CheckVar o = (game.Script_CheckVar)ctx.obj; v.Set((object)o.op); }
    /// <summary>
    /// The cast to EnumCompareOp does not check that the integer names a defined member, so any
    /// whole number is stored. For example, 2.7 becomes 2.
    /// </summary>
    static void Script_CheckVar_set_op(ref DynVal ctx, DynVal v) { game.Script_CheckVar o = (game.Script_CheckVar)ctx.obj; o.op = (game.EnumCompareOp)(int)v.num; ctx.obj = o; }
    /// <summary>
    /// Builds an opcode object that holds an operation, a float argument and a string argument.
    /// </summary>
    static void ConfEvalOpcode_New(ref DynVal v) { v.obj = new game.ConfEvalOpcode(); }
    static void ConfEvalOpcode_get_op(DynVal ctx, ref DynVal v) { game.ConfEvalOpcode o = (game.ConfEvalOpcode)ctx.obj; v.Set((object)o.op); }
    /// <summary>
    /// Same unchecked enum conversion as the compare op: the fraction is dropped and then the
    /// result is cast.
    /// </summary>
    static void ConfEvalOpcode_set_op(ref DynVal ctx, DynVal v) { game.ConfEvalOpcode o = (game.ConfEvalOpcode)ctx.obj; o.op = (game.EnumEvalOpcode)(int)v.num; ctx.obj = o; }
    static void ConfEvalOpcode_get_argf(DynVal ctx, ref DynVal v) { game.ConfEvalOpcode o = (game.ConfEvalOpcode)ctx.obj; v.Set((float)o.argf); }
    /// <summary>
    /// argf is narrowed to float, so a script number keeps only single precision.
    /// </summary>
    static void ConfEvalOpcode_set_argf(ref DynVal ctx, DynVal v) { game.ConfEvalOpcode o = (game.ConfEvalOpcode)ctx.obj; o.argf = (float)v.num; ctx.obj = o; }
    static void ConfEvalOpcode_get_arg(DynVal ctx, ref DynVal v) { game.ConfEvalOpcode o = (game.ConfEvalOpcode)ctx.obj; v.Set(o.arg); }
    /// <summary>
    /// arg takes v.str unchanged, and it is set independently of argf.
    /// </summary>
    static void ConfEvalOpcode_set_arg(ref DynVal ctx, DynVal v) { game.ConfEvalOpcode o = (game.ConfEvalOpcode)ctx.obj; o.arg = v.str; ctx.obj = o; }
    static void Script_Eval_New(ref DynVal v) { v.obj = new game.Script_Eval(); }
    /// <summary>
    /// Returns the opcode list by reference, so a script that edits the returned list edits this
    /// object's bytecode.
    /// </summary>
    static void Script_Eval_get_bytecode(DynVal ctx, ref DynVal v) { game.Script_Eval o = (game.Script_Eval)ctx.obj; v.obj = o.bytecode; }
    /// <summary>
    /// Stores whatever List&lt;ConfEvalOpcode&gt; the script passes in. A null obj stores null.
    /// </summary>
    static void Script_Eval_set_bytecode(ref DynVal ctx, DynVal v) { game.Script_Eval o = (game.Script_Eval)ctx.obj; o.bytecode = (System.Collections.Generic.List<game.ConfEvalOpcode>)v.obj; ctx.obj = o; }
    static void Script_Eval_get_expression(DynVal ctx, ref DynVal v) { game.Script_Eval o = (game.Script_Eval)ctx.obj; v.Set(o.expression); }
    /// <summary>
    /// Setting expression leaves bytecode untouched, and setting bytecode leaves expression
    /// untouched. This code does not keep the two fields in step with each other.
    /// </summary>
    static void Script_Eval_set_expression(ref DynVal ctx, DynVal v) { game.Script_Eval o = (game.Script_Eval)ctx.obj; o.expression = v.str; ctx.obj = o; }
    static void Script_EnableChild_New(ref DynVal v) { v.obj = new game.Script_EnableChild(); }
    static void Script_EnableChild_get_target(DynVal ctx, ref DynVal v) { game.Script_EnableChild o = (game.Script_EnableChild)ctx.obj; Encode_ConfTarget(o.target, out v); }
    /// <summary>
    /// The target is decoded from its script form before assignment, like the other target setters.
    /// </summary>
    static void Script_EnableChild_set_target(ref DynVal ctx, DynVal v) { game.Script_EnableChild o = (game.Script_EnableChild)ctx.obj; game.ConfTarget val; Decode_ConfTarget(v, out val); o.target = val; ctx.obj = o; }
    static void Script_EnableChild_get_path(DynVal ctx, ref DynVal v) { game.Script_EnableChild o = (game.Script_EnableChild)ctx.obj; v.Set(o.path); }
    /// <summary>
    /// path takes v.str as it is, with no check for null or empty.
    /// </summary>
    static void Script_EnableChild_set_path(ref DynVal ctx, DynVal v) { game.Script_EnableChild o = (game.Script_EnableChild)ctx.obj; o.path = v.str; ctx.obj = o; }
    /// <summary>
    /// enable is a uint handed to scripts as a double, so a script sees it as a plain number.
    /// </summary>
    static void Script_EnableChild_get_enable(DynVal ctx, ref DynVal v) { game.Script_EnableChild o = (game.Script_EnableChild)ctx.obj; v.Set((double)o.enable); }
    /// <summary>
    /// The (uint) cast keeps only the whole part, so 1.0 stores 1. For negative numbers, unchecked
    /// C# leaves the result unspecified.
    /// </summary>
    static void Script_EnableChild_set_enable(ref DynVal ctx, DynVal v) { game.Script_EnableChild o = (game.Script_EnableChild)ctx.obj; o.enable = (uint)v.num; ctx.obj = o; }
    /// <summary>
    /// recurse is exposed as a double, the same way as enable.
    /// </summary>
    static void Script_EnableChild_get_recurse(DynVal ctx, ref DynVal v) { game.Script_EnableChild o = (game.Script_EnableChild)ctx.obj; v.Set((double)o.recurse); }
    /// <summary>
    /// Uses the same uint conversion as enable, so 0.6 stores 0.
    /// </summary>
    static void Script_EnableChild_set_recurse(ref DynVal ctx, DynVal v) { game.Script_EnableChild o = (game.Script_EnableChild)ctx.obj; o.recurse = (uint)v.num; ctx.obj = o; }
    /// <summary>
    /// Builds a component-toggling script object with three bound fields: target, path and name.
    /// </summary>
    static void Script_EnableComponent_New(ref DynVal v) { v.obj = new game.Script_EnableComponent(); }
    static void Script_EnableComponent_get_target(DynVal ctx, ref DynVal v) { game.Script_EnableComponent o = (game.Script_EnableComponent)ctx.obj; Encode_ConfTarget(o.target, out v); }
    /// <summary>
    /// Decodes the target with Decode_ConfTarget before storing it. The write-back to ctx.obj keeps
    /// the change in the caller's value.
    /// </summary>
    static void Script_EnableComponent_set_target(ref DynVal ctx, DynVal v) { game.Script_EnableComponent o = (game.Script_EnableComponent)ctx.obj; game.ConfTarget val; Decode_ConfTarget(v, out val); o.target = val; ctx.obj = o; }
    static void Script_EnableComponent_get_path(DynVal ctx, ref DynVal v) { game.Script_EnableComponent o = (game.Script_EnableComponent)ctx.obj; v.Set(o.path); }
    /// <summary>
    /// path is copied from v.str unchanged and is independent of name.
    /// </summary>
    static void Script_EnableComponent_set_path(ref DynVal ctx, DynVal v) { game.Script_EnableComponent o = (game.Script_EnableComponent)ctx.obj; o.path = v.str; ctx.obj = o; }
    static void Script_EnableComponent_get_name(DynVal ctx, ref DynVal v) { game.Script_EnableComponent o = (game.Script_EnableComponent)ctx.obj; v.Set(o.name); }
    /// <summary>
    /// name is taken from v.str as given. It is set separately from path, so each may be changed
    /// alone.
    /// </summary>
    static void Script_EnableComponent_set_name(ref DynVal ctx, DynVal v) { game.Script_EnableComponent o = (game.Script_EnableComponent)ctx.obj; o.name = v.str; ctx.obj = o; }
  }
}
