using CodeStage.AntiCheat.ObscuredTypes;

namespace bhl {
  static public partial class BHL_DLL_AutoBindings {
    /// <summary>
    /// Setter for count on a Script_CompareUnitsAmount held in ctx. The script number is truncated
    /// to uint, so a fraction such as 3.7 stores 3. Negative or out-of-range values have no defined
    /// result under the unchecked cast, so scripts must pass whole numbers from 0 up.
    /// </summary>
    private static void eeb(ref DynVal ctx, DynVal v) {
      game.Script_CompareUnitsAmount instance = (game.Script_CompareUnitsAmount)ctx.obj;
      instance.count = (uint)v.num;
      // Writing the instance back into ctx.obj keeps the change even if the type is a struct.
      // Without it a struct's copy would be modified and then dropped.
      ctx.obj = instance;
    }
    /// <summary>
    /// Getter for op. The enum goes to the script through DynVal.Set, the counterpart of eed.
    /// </summary>
    private static void eec(DynVal ctx, ref DynVal v) {
      game.Script_CompareUnitsAmount instance = (game.Script_CompareUnitsAmount)ctx.obj;
      v.Set(instance.op);
    }
    private static void eed(ref DynVal ctx, DynVal v) {
      game.Script_CompareUnitsAmount instance = (game.Script_CompareUnitsAmount)ctx.obj;
      // Enums travel as numbers, so the value goes through int before the enum cast, e.g. 2.0
      // becomes (EnumCompareOp)2. Nothing checks that the number is a defined member, so an
      // unknown value is stored as is.
      instance.op = (game.EnumCompareOp)(int)v.num;
      ctx.obj = instance;
    }
    /// <summary>
    /// Constructor binding that puts a fresh Script_GetUnitsAmount into v.obj for the script to
    /// fill field by field.
    /// </summary>
    private static void eee(ref DynVal v) {
      v.obj = new game.Script_GetUnitsAmount();
    }
    private static void eef(DynVal ctx, ref DynVal v) {
      game.Script_GetUnitsAmount instance = (game.Script_GetUnitsAmount)ctx.obj;
      v.Set(instance.matcher);
    }
    private static void eeg(ref DynVal ctx, DynVal v) {
      game.Script_GetUnitsAmount instance = (game.Script_GetUnitsAmount)ctx.obj;
      // The matcher is taken as an object reference with a direct cast. A value of another type
      // throws InvalidCastException here, and null is stored as null.
      instance.matcher = (game.ConfMatcher)v.obj;
      ctx.obj = instance;
    }
    private static void eeh(DynVal ctx, ref DynVal v) {
      game.Script_GetUnitsAmount instance = (game.Script_GetUnitsAmount)ctx.obj;
      v.Set(instance.var);
    }
    private static void eei(ref DynVal ctx, DynVal v) {
      game.Script_GetUnitsAmount instance = (game.Script_GetUnitsAmount)ctx.obj;
      // var comes in as an object and is cast to ConfVarName, the same rule as matcher above.
      instance.var = (game.ConfVarName)v.obj;
      ctx.obj = instance;
    }
    private static void eej(ref DynVal v) {
      v.obj = new game.Script_CompareKillsAmount();
    }
    /// <summary>
    /// ConfTarget has no direct DynVal form, so the getter builds one through Encode_ConfTarget.
    /// Setters must use the matching Decode_ConfTarget so a value can make a round trip.
    /// </summary>
    private static void eek(DynVal ctx, ref DynVal v) {
      game.Script_CompareKillsAmount instance = (game.Script_CompareKillsAmount)ctx.obj;
      Encode_ConfTarget(instance.unit, out v);
    }
    /// <summary>
    /// Decoding into a local first and then assigning keeps the field whole. The instance is only
    /// changed after conversion succeeds.
    /// </summary>
    private static void eel(ref DynVal ctx, DynVal v) {
      game.Script_CompareKillsAmount instance = (game.Script_CompareKillsAmount)ctx.obj;
      game.ConfTarget conv_v;
      Decode_ConfTarget(v, out conv_v);
      instance.unit = conv_v;
      ctx.obj = instance;
    }
    private static void eem(DynVal ctx, ref DynVal v) {
      game.Script_CompareKillsAmount instance = (game.Script_CompareKillsAmount)ctx.obj;
      v.Set(instance.count);
    }
    private static void een(ref DynVal ctx, DynVal v) {
      game.Script_CompareKillsAmount instance = (game.Script_CompareKillsAmount)ctx.obj;
      instance.count = (uint)v.num;
      ctx.obj = instance;
    }
    private static void eeo(DynVal ctx, ref DynVal v) {
      game.Script_CompareKillsAmount instance = (game.Script_CompareKillsAmount)ctx.obj;
      v.Set(instance.op);
    }
    private static void eep(ref DynVal ctx, DynVal v) {
      game.Script_CompareKillsAmount instance = (game.Script_CompareKillsAmount)ctx.obj;
      instance.op = (game.EnumCompareOp)(int)v.num;
      ctx.obj = instance;
    }
    /// <summary>
    /// Script_GetUnitKillsAmount names its target field target, not unit as the compare and reset
    /// actions do. Bindings must use the field name each type has.
    /// </summary>
    private static void eeq(ref DynVal v) {
      v.obj = new game.Script_GetUnitKillsAmount();
    }
    private static void eer(DynVal ctx, ref DynVal v) {
      game.Script_GetUnitKillsAmount instance = (game.Script_GetUnitKillsAmount)ctx.obj;
      Encode_ConfTarget(instance.target, out v);
    }
    private static void ees(ref DynVal ctx, DynVal v) {
      game.Script_GetUnitKillsAmount instance = (game.Script_GetUnitKillsAmount)ctx.obj;
      game.ConfTarget conv_v;
      Decode_ConfTarget(v, out conv_v);
      instance.target = conv_v;
      ctx.obj = instance;
    }
    private static void eet(DynVal ctx, ref DynVal v) {
      game.Script_GetUnitKillsAmount instance = (game.Script_GetUnitKillsAmount)ctx.obj;
      v.Set(instance.var);
    }
    private static void eeu(ref DynVal ctx, DynVal v) {
      game.Script_GetUnitKillsAmount instance = (game.Script_GetUnitKillsAmount)ctx.obj;
      instance.var = (game.ConfVarName)v.obj;
      ctx.obj = instance;
    }
    /// <summary>
    /// Script_ResetKillsAmount exposes only unit, so it has one getter and setter pair.
    /// </summary>
    private static void eev(ref DynVal v) {
      v.obj = new game.Script_ResetKillsAmount();
    }
    private static void eew(DynVal ctx, ref DynVal v) {
      game.Script_ResetKillsAmount instance = (game.Script_ResetKillsAmount)ctx.obj;
      Encode_ConfTarget(instance.unit, out v);
    }
    private static void eex(ref DynVal ctx, DynVal v) {
      game.Script_ResetKillsAmount instance = (game.Script_ResetKillsAmount)ctx.obj;
      game.ConfTarget conv_v;
      Decode_ConfTarget(v, out conv_v);
      instance.unit = conv_v;
      ctx.obj = instance;
    }
    /// <summary>
    /// Script_CompareAttacksAmount follows the same unit, count and op layout as the kills
    /// comparison above, with the same casts.
    /// </summary>
    private static void eey(ref DynVal v) {
      v.obj = new game.Script_CompareAttacksAmount();
    }
    private static void eez(DynVal ctx, ref DynVal v) {
      game.Script_CompareAttacksAmount instance = (game.Script_CompareAttacksAmount)ctx.obj;
      Encode_ConfTarget(instance.unit, out v);
    }
    private static void efa(ref DynVal ctx, DynVal v) {
      game.Script_CompareAttacksAmount instance = (game.Script_CompareAttacksAmount)ctx.obj;
      game.ConfTarget conv_v;
      Decode_ConfTarget(v, out conv_v);
      instance.unit = conv_v;
      ctx.obj = instance;
    }
    private static void efb(DynVal ctx, ref DynVal v) {
      game.Script_CompareAttacksAmount instance = (game.Script_CompareAttacksAmount)ctx.obj;
      v.Set(instance.count);
    }
    private static void efc(ref DynVal ctx, DynVal v) {
      game.Script_CompareAttacksAmount instance = (game.Script_CompareAttacksAmount)ctx.obj;
      instance.count = (uint)v.num;
      ctx.obj = instance;
    }
    private static void efd(DynVal ctx, ref DynVal v) {
      game.Script_CompareAttacksAmount instance = (game.Script_CompareAttacksAmount)ctx.obj;
      v.Set(instance.op);
    }
    private static void efe(ref DynVal ctx, DynVal v) {
      game.Script_CompareAttacksAmount instance = (game.Script_CompareAttacksAmount)ctx.obj;
      instance.op = (game.EnumCompareOp)(int)v.num;
      ctx.obj = instance;
    }
    /// <summary>
    /// Constructor for Script_ShowVFX. Most of its fields below are numbers narrowed from the
    /// script's number type.
    /// </summary>
    private static void eff(ref DynVal v) {
      v.obj = new game.Script_ShowVFX();
    }
    private static void efg(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.prefab);
    }
    private static void efh(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      // Strings are read from v.str with no conversion, so a null string from the script is stored
      // unchanged.
      instance.prefab = v.str;
      ctx.obj = instance;
    }
    private static void efi(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      // Position, rotation and vector fields go through paired Encode_ and Decode_ helpers rather
      // than v.obj. These helpers must stay in step with the field types.
      Encode_ConfPosition(instance.pos, out v);
    }
    private static void efj(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      game.ConfPosition conv_v;
      Decode_ConfPosition(v, out conv_v);
      instance.pos = conv_v;
      ctx.obj = instance;
    }
    private static void efk(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      Encode_ConfRotation(instance.rot, out v);
    }
    private static void efl(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      game.ConfRotation conv_v;
      Decode_ConfRotation(v, out conv_v);
      instance.rot = conv_v;
      ctx.obj = instance;
    }
    private static void efm(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.alpha);
    }
    private static void efn(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      // The script number is narrowed to float, which may lose precision on large or very fine
      // values.
      instance.alpha = (float)v.num;
      ctx.obj = instance;
    }
    private static void efo(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.tag);
    }
    private static void efp(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      // tag is a uint here and in every VFX action below. The same number given to show, update,
      // query and kill is what links them, so every type must keep the same cast.
      instance.tag = (uint)v.num;
      ctx.obj = instance;
    }
    private static void efq(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.scale_multiply);
    }
    private static void efr(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      instance.scale_multiply = (float)v.num;
      ctx.obj = instance;
    }
    private static void efs(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      Encode_ConfVec3(instance.scale, out v);
    }
    private static void eft(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      game.ConfVec3 conv_v;
      Decode_ConfVec3(v, out conv_v);
      instance.scale = conv_v;
      ctx.obj = instance;
    }
    private static void efu(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.detached);
    }
    private static void efv(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      // detached, manual, billboard and keep_rotation are uint, not bool. Any nonzero whole number
      // is a stored value here, and fractions are truncated, e.g. 0.5 becomes 0.
      instance.detached = (uint)v.num;
      ctx.obj = instance;
    }
    private static void efw(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.manual);
    }
    private static void efx(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      instance.manual = (uint)v.num;
      ctx.obj = instance;
    }
    private static void efy(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.billboard);
    }
    private static void efz(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      instance.billboard = (uint)v.num;
      ctx.obj = instance;
    }
    private static void ega(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.ttl);
    }
    private static void egb(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      // ttl and emit_ttl are floats and keep fractions, unlike the uint fields.
      instance.ttl = (float)v.num;
      ctx.obj = instance;
    }
    private static void egc(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.emit_ttl);
    }
    private static void egd(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      instance.emit_ttl = (float)v.num;
      ctx.obj = instance;
    }
    private static void ege(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.anim_param);
    }
    private static void egf(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      instance.anim_param = v.str;
      ctx.obj = instance;
    }
    private static void egg(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.anim_value);
    }
    private static void egh(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      instance.anim_value = (float)v.num;
      ctx.obj = instance;
    }
    private static void egi(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.anim_layer);
    }
    private static void egj(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      instance.anim_layer = v.str;
      ctx.obj = instance;
    }
    private static void egk(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.anim_layer_weight);
    }
    private static void egl(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      instance.anim_layer_weight = (float)v.num;
      ctx.obj = instance;
    }
    private static void egm(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.hud_widget_offset);
    }
    private static void egn(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      // hud_widget_offset is a signed int, so negative offsets are kept, unlike the uint fields.
      instance.hud_widget_offset = (int)v.num;
      ctx.obj = instance;
    }
    private static void ego(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.keep_rotation);
    }
    private static void egp(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      instance.keep_rotation = (uint)v.num;
      ctx.obj = instance;
    }
    private static void egq(ref DynVal v) {
      v.obj = new game.Script_UpdateVFX();
    }
    private static void egr(DynVal ctx, ref DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      v.Set(instance.tag);
    }
    private static void egs(ref DynVal ctx, DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      instance.tag = (uint)v.num;
      ctx.obj = instance;
    }
    private static void egt(DynVal ctx, ref DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      v.Set(instance.child);
    }
    private static void egu(ref DynVal ctx, DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      instance.child = v.str;
      ctx.obj = instance;
    }
    private static void egv(DynVal ctx, ref DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      Encode_ConfPosition(instance.pos, out v);
    }
    private static void egw(ref DynVal ctx, DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      game.ConfPosition conv_v;
      Decode_ConfPosition(v, out conv_v);
      instance.pos = conv_v;
      ctx.obj = instance;
    }
    private static void egx(DynVal ctx, ref DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      Encode_ConfPosition(instance.look_at_pos, out v);
    }
    private static void egy(ref DynVal ctx, DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      game.ConfPosition conv_v;
      Decode_ConfPosition(v, out conv_v);
      instance.look_at_pos = conv_v;
      ctx.obj = instance;
    }
    private static void egz(DynVal ctx, ref DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      v.Set(instance.emission_rate);
    }
    private static void eha(ref DynVal ctx, DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      // emission_rate is int, so a negative rate passes through unchanged.
      instance.emission_rate = (int)v.num;
      ctx.obj = instance;
    }
    private static void ehb(DynVal ctx, ref DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      v.Set(instance.pos_smooth_damp);
    }
    private static void ehc(ref DynVal ctx, DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      // pos_smooth_damp is a byte, so only 0 to 255 is meaningful. The unchecked cast does not
      // clamp values outside that range.
      instance.pos_smooth_damp = (byte)v.num;
      ctx.obj = instance;
    }
    private static void ehd(DynVal ctx, ref DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      v.Set(instance.scale_multiply);
    }
    private static void ehe(ref DynVal ctx, DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      instance.scale_multiply = (float)v.num;
      ctx.obj = instance;
    }
    private static void ehf(DynVal ctx, ref DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      Encode_ConfVec3(instance.scale, out v);
    }
    private static void ehg(ref DynVal ctx, DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      game.ConfVec3 conv_v;
      Decode_ConfVec3(v, out conv_v);
      instance.scale = conv_v;
      ctx.obj = instance;
    }
    private static void ehh(DynVal ctx, ref DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      v.Set(instance.alpha);
    }
    private static void ehi(ref DynVal ctx, DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      instance.alpha = (float)v.num;
      ctx.obj = instance;
    }
    private static void ehj(DynVal ctx, ref DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      v.Set(instance.anim_trigger);
    }
    private static void ehk(ref DynVal ctx, DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      instance.anim_trigger = v.str;
      ctx.obj = instance;
    }
    private static void ehl(DynVal ctx, ref DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      v.Set(instance.enable);
    }
    private static void ehm(ref DynVal ctx, DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      // enable is an int rather than uint, so negative numbers are kept as they are.
      instance.enable = (int)v.num;
      ctx.obj = instance;
    }
    private static void ehn(ref DynVal v) {
      v.obj = new game.Script_VFXProgress2Var();
    }
    private static void eho(DynVal ctx, ref DynVal v) {
      game.Script_VFXProgress2Var instance = (game.Script_VFXProgress2Var)ctx.obj;
      v.Set(instance.tag);
    }
    private static void ehp(ref DynVal ctx, DynVal v) {
      game.Script_VFXProgress2Var instance = (game.Script_VFXProgress2Var)ctx.obj;
      instance.tag = (uint)v.num;
      ctx.obj = instance;
    }
    private static void ehq(DynVal ctx, ref DynVal v) {
      game.Script_VFXProgress2Var instance = (game.Script_VFXProgress2Var)ctx.obj;
      v.Set(instance.var);
    }
    private static void ehr(ref DynVal ctx, DynVal v) {
      game.Script_VFXProgress2Var instance = (game.Script_VFXProgress2Var)ctx.obj;
      instance.var = (game.ConfVarName)v.obj;
      ctx.obj = instance;
    }
    private static void ehs(DynVal ctx, ref DynVal v) {
      game.Script_VFXProgress2Var instance = (game.Script_VFXProgress2Var)ctx.obj;
      v.Set(instance.mode);
    }
    private static void eht(ref DynVal ctx, DynVal v) {
      game.Script_VFXProgress2Var instance = (game.Script_VFXProgress2Var)ctx.obj;
      // mode is stored as a plain int with no enum check.
      instance.mode = (int)v.num;
      ctx.obj = instance;
    }
    private static void ehu(ref DynVal v) {
      v.obj = new game.Script_GetVFXPos();
    }
    private static void ehv(DynVal ctx, ref DynVal v) {
      game.Script_GetVFXPos instance = (game.Script_GetVFXPos)ctx.obj;
      v.Set(instance.tag);
    }
    private static void ehw(ref DynVal ctx, DynVal v) {
      game.Script_GetVFXPos instance = (game.Script_GetVFXPos)ctx.obj;
      instance.tag = (uint)v.num;
      ctx.obj = instance;
    }
    private static void ehx(DynVal ctx, ref DynVal v) {
      game.Script_GetVFXPos instance = (game.Script_GetVFXPos)ctx.obj;
      v.Set(instance.child);
    }
    private static void ehy(ref DynVal ctx, DynVal v) {
      game.Script_GetVFXPos instance = (game.Script_GetVFXPos)ctx.obj;
      instance.child = v.str;
      ctx.obj = instance;
    }
    private static void ehz(DynVal ctx, ref DynVal v) {
      game.Script_GetVFXPos instance = (game.Script_GetVFXPos)ctx.obj;
      v.Set(instance.var);
    }
    private static void eia(ref DynVal ctx, DynVal v) {
      game.Script_GetVFXPos instance = (game.Script_GetVFXPos)ctx.obj;
      instance.var = (game.ConfVarName)v.obj;
      ctx.obj = instance;
    }
    /// <summary>
    /// Script_IsVFX and Script_HasVFX carry only a tag, so they each bind a constructor plus tag
    /// accessors.
    /// </summary>
    private static void eib(ref DynVal v) {
      v.obj = new game.Script_IsVFX();
    }
    private static void eic(DynVal ctx, ref DynVal v) {
      game.Script_IsVFX instance = (game.Script_IsVFX)ctx.obj;
      v.Set(instance.tag);
    }
    private static void eid(ref DynVal ctx, DynVal v) {
      game.Script_IsVFX instance = (game.Script_IsVFX)ctx.obj;
      instance.tag = (uint)v.num;
      ctx.obj = instance;
    }
    private static void eie(ref DynVal v) {
      v.obj = new game.Script_KillVFX();
    }
    private static void eif(DynVal ctx, ref DynVal v) {
      game.Script_KillVFX instance = (game.Script_KillVFX)ctx.obj;
      v.Set(instance.tag);
    }
    private static void eig(ref DynVal ctx, DynVal v) {
      game.Script_KillVFX instance = (game.Script_KillVFX)ctx.obj;
      instance.tag = (uint)v.num;
      ctx.obj = instance;
    }
    private static void eih(ref DynVal v) {
      v.obj = new game.Script_HasVFX();
    }
    /// <summary>
    /// Getter for the HasVFX tag. Its setter would use the same uint cast as the other VFX actions.
    /// </summary>
    private static void eii(DynVal ctx, ref DynVal v) {
      game.Script_HasVFX instance = (game.Script_HasVFX)ctx.obj;
      v.Set(instance.tag);
    }
  }
}
