/*
 * Lets the bhl scripting layer create and edit game script nodes: unit, kill and attack counts and
 * comparisons, and showing, updating, querying and killing VFX. Each node type has a New function
 * that puts a fresh default instance in DynVal.obj. Getters read one field from ctx.obj into v.
 * Setters cast ctx.obj, change one field and store the instance back into ctx.obj. Plain numbers
 * and strings travel through v.num and v.str with casts, ConfMatcher and ConfVarName travel as
 * objects in v.obj, and ConfTarget, ConfPosition, ConfRotation and ConfVec3 go through
 * Encode_/Decode_ pairs. Every accessor needs ctx.obj to already hold the matching type, as New
 * produces.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace bhl {
  static public partial class BHL_DLL_AutoBindings {
    /// <summary>
    /// Setters take ctx by ref because they write the edited instance back into it. The cast throws
    /// InvalidCastException when ctx.obj holds a different node type, and the field is left
    /// unchanged.
    /// </summary>
    private static void Script_CompareUnitsAmount_set_count(ref DynVal ctx, DynVal v) {
      game.Script_CompareUnitsAmount instance = (game.Script_CompareUnitsAmount)ctx.obj;
      // If v.num carries a fraction, the uint conversion drops it, so 3.9 is stored as 3. Negative
      // or oversized numbers are not rejected at this point.
      instance.count = (uint)v.num;
      // This store makes the edit reach the caller's DynVal. If the node type is a value type, the
      // cast above unboxed a copy, and without this line the new count would be lost.
      ctx.obj = instance;
    }
    /// <summary>
    /// Getter for op. The enum goes to the script through DynVal.Set, the counterpart of Script_CompareUnitsAmount_set_op.
    /// </summary>
    private static void Script_CompareUnitsAmount_get_op(DynVal ctx, ref DynVal v) {
      game.Script_CompareUnitsAmount instance = (game.Script_CompareUnitsAmount)ctx.obj;
      v.Set(instance.op);
    }
    /// <summary>
    /// Same read, modify and store-back sequence as set_count, applied to the comparison operator.
    /// </summary>
    private static void Script_CompareUnitsAmount_set_op(ref DynVal ctx, DynVal v) {
      game.Script_CompareUnitsAmount instance = (game.Script_CompareUnitsAmount)ctx.obj;
      // The number is converted to int first and then to EnumCompareOp. C# enum casts do not check
      // that the value names a defined member, so 99 would be stored as 99.
      instance.op = (game.EnumCompareOp)(int)v.num;
      // Storing the instance back keeps the new operator visible through ctx, so get_op reads it
      // afterward.
      ctx.obj = instance;
    }
    /// <summary>
    /// Only v.obj is assigned. The new instance holds field defaults until setters fill its matcher
    /// and var.
    /// </summary>
    private static void Script_GetUnitsAmount_New(ref DynVal v) {
      v.obj = new game.Script_GetUnitsAmount();
    }
    /// <summary>
    /// Getters take ctx by value because they only read it, and v by ref because they write the
    /// result into it. The matcher is passed to v.Set as it stands, with no conversion.
    /// </summary>
    private static void Script_GetUnitsAmount_get_matcher(DynVal ctx, ref DynVal v) {
      game.Script_GetUnitsAmount instance = (game.Script_GetUnitsAmount)ctx.obj;
      v.Set(instance.matcher);
    }
    private static void Script_GetUnitsAmount_set_matcher(ref DynVal ctx, DynVal v) {
      game.Script_GetUnitsAmount instance = (game.Script_GetUnitsAmount)ctx.obj;
      // Direct cast of v.obj: an object of another type throws InvalidCastException instead of
      // becoming null. The numeric and string parts of v play no part here.
      instance.matcher = (game.ConfMatcher)v.obj;
      ctx.obj = instance;
    }
    private static void Script_GetUnitsAmount_get_var(DynVal ctx, ref DynVal v) {
      game.Script_GetUnitsAmount instance = (game.Script_GetUnitsAmount)ctx.obj;
      v.Set(instance.var);
    }
    private static void Script_GetUnitsAmount_set_var(ref DynVal ctx, DynVal v) {
      game.Script_GetUnitsAmount instance = (game.Script_GetUnitsAmount)ctx.obj;
      // ConfVarName is read from v.obj with the same direct cast as matcher, so a script must pass
      // an object of that type, not a number or a string.
      instance.var = (game.ConfVarName)v.obj;
      ctx.obj = instance;
    }
    /// <summary>
    /// Creates the node that the kill-count unit, count and op accessors below operate on.
    /// </summary>
    private static void Script_CompareKillsAmount_New(ref DynVal v) {
      v.obj = new game.Script_CompareKillsAmount();
    }
    /// <summary>
    /// Encode_ConfTarget fills v through an out parameter, so whatever v held before is replaced,
    /// not merged.
    /// </summary>
    private static void Script_CompareKillsAmount_get_unit(DynVal ctx, ref DynVal v) {
      game.Script_CompareKillsAmount instance = (game.Script_CompareKillsAmount)ctx.obj;
      Encode_ConfTarget(instance.unit, out v);
    }
    /// <summary>
    /// Decodes into a local first and assigns to the instance only after Decode_ConfTarget returns.
    /// If decoding throws, both the field and ctx.obj are left as they were.
    /// </summary>
    private static void Script_CompareKillsAmount_set_unit(ref DynVal ctx, DynVal v) {
      game.Script_CompareKillsAmount instance = (game.Script_CompareKillsAmount)ctx.obj;
      game.ConfTarget conv_v;
      Decode_ConfTarget(v, out conv_v);
      instance.unit = conv_v;
      ctx.obj = instance;
    }
    /// <summary>
    /// count goes back to the script through Set with no conversion, the counterpart of the uint
    /// conversion in set_count.
    /// </summary>
    private static void Script_CompareKillsAmount_get_count(DynVal ctx, ref DynVal v) {
      game.Script_CompareKillsAmount instance = (game.Script_CompareKillsAmount)ctx.obj;
      v.Set(instance.count);
    }
    private static void Script_CompareKillsAmount_set_count(ref DynVal ctx, DynVal v) {
      game.Script_CompareKillsAmount instance = (game.Script_CompareKillsAmount)ctx.obj;
      // Same truncating uint conversion as the other count setters, so 2.5 kills become 2.
      instance.count = (uint)v.num;
      ctx.obj = instance;
    }
    private static void Script_CompareKillsAmount_get_op(DynVal ctx, ref DynVal v) {
      game.Script_CompareKillsAmount instance = (game.Script_CompareKillsAmount)ctx.obj;
      v.Set(instance.op);
    }
    /// <summary>
    /// Same int-then-enum conversion as Script_CompareUnitsAmount_set_op, with no check for
    /// undefined operator values.
    /// </summary>
    private static void Script_CompareKillsAmount_set_op(ref DynVal ctx, DynVal v) {
      game.Script_CompareKillsAmount instance = (game.Script_CompareKillsAmount)ctx.obj;
      instance.op = (game.EnumCompareOp)(int)v.num;
      ctx.obj = instance;
    }
    /// <summary>
    /// Creates the node whose target and var are wired below, one ConfTarget and one ConfVarName.
    /// </summary>
    private static void Script_GetUnitKillsAmount_New(ref DynVal v) {
      v.obj = new game.Script_GetUnitKillsAmount();
    }
    /// <summary>
    /// The target field uses the same Encode_ConfTarget path as the unit fields of the compare and
    /// reset nodes, so all of them expose it to scripts in the same shape.
    /// </summary>
    private static void Script_GetUnitKillsAmount_get_target(DynVal ctx, ref DynVal v) {
      game.Script_GetUnitKillsAmount instance = (game.Script_GetUnitKillsAmount)ctx.obj;
      Encode_ConfTarget(instance.target, out v);
    }
    /// <summary>
    /// Decode before assign, as in the other ConfTarget setters, so a failed decode leaves target
    /// untouched.
    /// </summary>
    private static void Script_GetUnitKillsAmount_set_target(ref DynVal ctx, DynVal v) {
      game.Script_GetUnitKillsAmount instance = (game.Script_GetUnitKillsAmount)ctx.obj;
      game.ConfTarget conv_v;
      Decode_ConfTarget(v, out conv_v);
      instance.target = conv_v;
      ctx.obj = instance;
    }
    private static void Script_GetUnitKillsAmount_get_var(DynVal ctx, ref DynVal v) {
      game.Script_GetUnitKillsAmount instance = (game.Script_GetUnitKillsAmount)ctx.obj;
      v.Set(instance.var);
    }
    /// <summary>
    /// var is taken from v.obj by direct cast, like the other ConfVarName setters in this file.
    /// </summary>
    private static void Script_GetUnitKillsAmount_set_var(ref DynVal ctx, DynVal v) {
      game.Script_GetUnitKillsAmount instance = (game.Script_GetUnitKillsAmount)ctx.obj;
      instance.var = (game.ConfVarName)v.obj;
      ctx.obj = instance;
    }
    /// <summary>
    /// Creates the reset node. Its unit field is reached through the same ConfTarget encoder pair
    /// as the kill and attack nodes.
    /// </summary>
    private static void Script_ResetKillsAmount_New(ref DynVal v) {
      v.obj = new game.Script_ResetKillsAmount();
    }
    private static void Script_ResetKillsAmount_get_unit(DynVal ctx, ref DynVal v) {
      game.Script_ResetKillsAmount instance = (game.Script_ResetKillsAmount)ctx.obj;
      Encode_ConfTarget(instance.unit, out v);
    }
    /// <summary>
    /// Decodes into conv_v before touching the instance, then writes the instance back so the
    /// caller's ctx holds the new unit.
    /// </summary>
    private static void Script_ResetKillsAmount_set_unit(ref DynVal ctx, DynVal v) {
      game.Script_ResetKillsAmount instance = (game.Script_ResetKillsAmount)ctx.obj;
      game.ConfTarget conv_v;
      Decode_ConfTarget(v, out conv_v);
      instance.unit = conv_v;
      ctx.obj = instance;
    }
    /// <summary>
    /// This node has the same unit, count and op trio as Script_CompareKillsAmount, and each of the
    /// three uses the same conversion, so the same script values are accepted by both.
    /// </summary>
    private static void Script_CompareAttacksAmount_New(ref DynVal v) {
      v.obj = new game.Script_CompareAttacksAmount();
    }
    private static void Script_CompareAttacksAmount_get_unit(DynVal ctx, ref DynVal v) {
      game.Script_CompareAttacksAmount instance = (game.Script_CompareAttacksAmount)ctx.obj;
      Encode_ConfTarget(instance.unit, out v);
    }
    private static void Script_CompareAttacksAmount_set_unit(ref DynVal ctx, DynVal v) {
      game.Script_CompareAttacksAmount instance = (game.Script_CompareAttacksAmount)ctx.obj;
      game.ConfTarget conv_v;
      Decode_ConfTarget(v, out conv_v);
      instance.unit = conv_v;
      ctx.obj = instance;
    }
    private static void Script_CompareAttacksAmount_get_count(DynVal ctx, ref DynVal v) {
      game.Script_CompareAttacksAmount instance = (game.Script_CompareAttacksAmount)ctx.obj;
      v.Set(instance.count);
    }
    /// <summary>
    /// Truncating uint conversion, matching the other count setters.
    /// </summary>
    private static void Script_CompareAttacksAmount_set_count(ref DynVal ctx, DynVal v) {
      game.Script_CompareAttacksAmount instance = (game.Script_CompareAttacksAmount)ctx.obj;
      instance.count = (uint)v.num;
      ctx.obj = instance;
    }
    private static void Script_CompareAttacksAmount_get_op(DynVal ctx, ref DynVal v) {
      game.Script_CompareAttacksAmount instance = (game.Script_CompareAttacksAmount)ctx.obj;
      v.Set(instance.op);
    }
    /// <summary>
    /// Same int-then-enum conversion with no range check as the other op setters.
    /// </summary>
    private static void Script_CompareAttacksAmount_set_op(ref DynVal ctx, DynVal v) {
      game.Script_CompareAttacksAmount instance = (game.Script_CompareAttacksAmount)ctx.obj;
      instance.op = (game.EnumCompareOp)(int)v.num;
      ctx.obj = instance;
    }
    /// <summary>
    /// The returned instance starts with default values in every field that the accessors below
    /// read and write.
    /// </summary>
    private static void Script_ShowVFX_New(ref DynVal v) {
      v.obj = new game.Script_ShowVFX();
    }
    private static void Script_ShowVFX_get_prefab(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.prefab);
    }
    /// <summary>
    /// The prefab string is stored exactly as given by v.str, with no check on its content.
    /// </summary>
    private static void Script_ShowVFX_set_prefab(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      instance.prefab = v.str;
      ctx.obj = instance;
    }
    /// <summary>
    /// pos is produced by Encode_ConfPosition through its out parameter, replacing all of v.
    /// </summary>
    private static void Script_ShowVFX_get_pos(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      Encode_ConfPosition(instance.pos, out v);
    }
    /// <summary>
    /// Decoding happens before assignment, so a decode that throws leaves pos and ctx.obj
    /// unchanged.
    /// </summary>
    private static void Script_ShowVFX_set_pos(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      game.ConfPosition conv_v;
      Decode_ConfPosition(v, out conv_v);
      instance.pos = conv_v;
      ctx.obj = instance;
    }
    /// <summary>
    /// rot is encoded with Encode_ConfRotation, a separate encoder from the ConfPosition one used
    /// for pos.
    /// </summary>
    private static void Script_ShowVFX_get_rot(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      Encode_ConfRotation(instance.rot, out v);
    }
    /// <summary>
    /// Same decode-then-assign order as set_pos, using Decode_ConfRotation.
    /// </summary>
    private static void Script_ShowVFX_set_rot(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      game.ConfRotation conv_v;
      Decode_ConfRotation(v, out conv_v);
      instance.rot = conv_v;
      ctx.obj = instance;
    }
    private static void Script_ShowVFX_get_alpha(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.alpha);
    }
    /// <summary>
    /// Converted to float with no clamping, so 1.5 is stored as 1.5. If v.num is wider than float,
    /// extra precision is lost.
    /// </summary>
    private static void Script_ShowVFX_set_alpha(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      instance.alpha = (float)v.num;
      ctx.obj = instance;
    }
    private static void Script_ShowVFX_get_tag(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.tag);
    }
    /// <summary>
    /// Every tag setter in this file uses the same uint conversion, so a given number yields the
    /// same stored tag in ShowVFX, UpdateVFX, VFXProgress2Var, GetVFXPos, IsVFX and KillVFX.
    /// </summary>
    private static void Script_ShowVFX_set_tag(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      instance.tag = (uint)v.num;
      ctx.obj = instance;
    }
    private static void Script_ShowVFX_get_scale_multiply(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.scale_multiply);
    }
    /// <summary>
    /// scale_multiply is a single float read from v.num. It is set independently of scale, which is
    /// a ConfVec3 passed through its own encoder.
    /// </summary>
    private static void Script_ShowVFX_set_scale_multiply(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      instance.scale_multiply = (float)v.num;
      ctx.obj = instance;
    }
    private static void Script_ShowVFX_get_scale(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      Encode_ConfVec3(instance.scale, out v);
    }
    /// <summary>
    /// Decode_ConfVec3 fills a local that replaces the whole scale value once decoding finishes.
    /// </summary>
    private static void Script_ShowVFX_set_scale(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      game.ConfVec3 conv_v;
      Decode_ConfVec3(v, out conv_v);
      instance.scale = conv_v;
      ctx.obj = instance;
    }
    private static void Script_ShowVFX_get_detached(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.detached);
    }
    /// <summary>
    /// Stored as a uint taken from v.num, so the script passes a number. 1.0 stores 1, and
    /// fractions are dropped.
    /// </summary>
    private static void Script_ShowVFX_set_detached(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      instance.detached = (uint)v.num;
      ctx.obj = instance;
    }
    private static void Script_ShowVFX_get_manual(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.manual);
    }
    /// <summary>
    /// Same uint conversion as detached, with fractions truncated.
    /// </summary>
    private static void Script_ShowVFX_set_manual(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      instance.manual = (uint)v.num;
      ctx.obj = instance;
    }
    private static void Script_ShowVFX_get_billboard(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.billboard);
    }
    /// <summary>
    /// Same uint conversion as the other uint fields on this node.
    /// </summary>
    private static void Script_ShowVFX_set_billboard(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      instance.billboard = (uint)v.num;
      ctx.obj = instance;
    }
    private static void Script_ShowVFX_get_ttl(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.ttl);
    }
    /// <summary>
    /// ttl is converted to float with no range check, so zero or negative values are stored as
    /// given.
    /// </summary>
    private static void Script_ShowVFX_set_ttl(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      instance.ttl = (float)v.num;
      ctx.obj = instance;
    }
    private static void Script_ShowVFX_get_emit_ttl(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.emit_ttl);
    }
    /// <summary>
    /// emit_ttl is a separate float from ttl and is converted the same way.
    /// </summary>
    private static void Script_ShowVFX_set_emit_ttl(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      instance.emit_ttl = (float)v.num;
      ctx.obj = instance;
    }
    private static void Script_ShowVFX_get_anim_param(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.anim_param);
    }
    /// <summary>
    /// anim_param comes from v.str unchanged.
    /// </summary>
    private static void Script_ShowVFX_set_anim_param(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      instance.anim_param = v.str;
      ctx.obj = instance;
    }
    private static void Script_ShowVFX_get_anim_value(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.anim_value);
    }
    /// <summary>
    /// The float conversion gives the same precision behavior as alpha and ttl.
    /// </summary>
    private static void Script_ShowVFX_set_anim_value(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      instance.anim_value = (float)v.num;
      ctx.obj = instance;
    }
    private static void Script_ShowVFX_get_anim_layer(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.anim_layer);
    }
    /// <summary>
    /// anim_layer is a string copied from v.str with no validation.
    /// </summary>
    private static void Script_ShowVFX_set_anim_layer(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      instance.anim_layer = v.str;
      ctx.obj = instance;
    }
    private static void Script_ShowVFX_get_anim_layer_weight(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.anim_layer_weight);
    }
    /// <summary>
    /// The weight is not clamped here, so values outside any expected range are stored as given.
    /// </summary>
    private static void Script_ShowVFX_set_anim_layer_weight(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      instance.anim_layer_weight = (float)v.num;
      ctx.obj = instance;
    }
    private static void Script_ShowVFX_get_hud_widget_offset(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.hud_widget_offset);
    }
    /// <summary>
    /// Converted to signed int, unlike the uint fields on this node, so a negative offset such as
    /// -5 is kept as -5.
    /// </summary>
    private static void Script_ShowVFX_set_hud_widget_offset(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      instance.hud_widget_offset = (int)v.num;
      ctx.obj = instance;
    }
    private static void Script_ShowVFX_get_keep_rotation(DynVal ctx, ref DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      v.Set(instance.keep_rotation);
    }
    /// <summary>
    /// Uses the same uint conversion as detached, manual and billboard.
    /// </summary>
    private static void Script_ShowVFX_set_keep_rotation(ref DynVal ctx, DynVal v) {
      game.Script_ShowVFX instance = (game.Script_ShowVFX)ctx.obj;
      instance.keep_rotation = (uint)v.num;
      ctx.obj = instance;
    }
    /// <summary>
    /// Creates the update node. Its tag uses the same uint conversion as ShowVFX's tag.
    /// </summary>
    private static void Script_UpdateVFX_New(ref DynVal v) {
      v.obj = new game.Script_UpdateVFX();
    }
    private static void Script_UpdateVFX_get_tag(DynVal ctx, ref DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      v.Set(instance.tag);
    }
    private static void Script_UpdateVFX_set_tag(ref DynVal ctx, DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      instance.tag = (uint)v.num;
      ctx.obj = instance;
    }
    private static void Script_UpdateVFX_get_child(DynVal ctx, ref DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      v.Set(instance.child);
    }
    /// <summary>
    /// child is a string taken from v.str as given.
    /// </summary>
    private static void Script_UpdateVFX_set_child(ref DynVal ctx, DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      instance.child = v.str;
      ctx.obj = instance;
    }
    private static void Script_UpdateVFX_get_pos(DynVal ctx, ref DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      Encode_ConfPosition(instance.pos, out v);
    }
    /// <summary>
    /// Decode-then-assign, matching Script_ShowVFX_set_pos.
    /// </summary>
    private static void Script_UpdateVFX_set_pos(ref DynVal ctx, DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      game.ConfPosition conv_v;
      Decode_ConfPosition(v, out conv_v);
      instance.pos = conv_v;
      ctx.obj = instance;
    }
    private static void Script_UpdateVFX_get_look_at_pos(DynVal ctx, ref DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      Encode_ConfPosition(instance.look_at_pos, out v);
    }
    /// <summary>
    /// look_at_pos uses the same ConfPosition decoder as pos but is stored in its own field.
    /// </summary>
    private static void Script_UpdateVFX_set_look_at_pos(ref DynVal ctx, DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      game.ConfPosition conv_v;
      Decode_ConfPosition(v, out conv_v);
      instance.look_at_pos = conv_v;
      ctx.obj = instance;
    }
    private static void Script_UpdateVFX_get_emission_rate(DynVal ctx, ref DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      v.Set(instance.emission_rate);
    }
    /// <summary>
    /// emission_rate is a signed int, so negative numbers pass the conversion.
    /// </summary>
    private static void Script_UpdateVFX_set_emission_rate(ref DynVal ctx, DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      instance.emission_rate = (int)v.num;
      ctx.obj = instance;
    }
    private static void Script_UpdateVFX_get_pos_smooth_damp(DynVal ctx, ref DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      v.Set(instance.pos_smooth_damp);
    }
    /// <summary>
    /// Narrowed to byte, the smallest type used here. Only 0 through 255 fit, so other numbers do
    /// not come back unchanged from get_pos_smooth_damp.
    /// </summary>
    private static void Script_UpdateVFX_set_pos_smooth_damp(ref DynVal ctx, DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      instance.pos_smooth_damp = (byte)v.num;
      ctx.obj = instance;
    }
    private static void Script_UpdateVFX_get_scale_multiply(DynVal ctx, ref DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      v.Set(instance.scale_multiply);
    }
    /// <summary>
    /// Same float conversion as Script_ShowVFX_set_scale_multiply.
    /// </summary>
    private static void Script_UpdateVFX_set_scale_multiply(ref DynVal ctx, DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      instance.scale_multiply = (float)v.num;
      ctx.obj = instance;
    }
    private static void Script_UpdateVFX_get_scale(DynVal ctx, ref DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      Encode_ConfVec3(instance.scale, out v);
    }
    /// <summary>
    /// Replaces the whole ConfVec3 scale after decoding.
    /// </summary>
    private static void Script_UpdateVFX_set_scale(ref DynVal ctx, DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      game.ConfVec3 conv_v;
      Decode_ConfVec3(v, out conv_v);
      instance.scale = conv_v;
      ctx.obj = instance;
    }
    private static void Script_UpdateVFX_get_alpha(DynVal ctx, ref DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      v.Set(instance.alpha);
    }
    /// <summary>
    /// Same float conversion as ShowVFX alpha, without clamping.
    /// </summary>
    private static void Script_UpdateVFX_set_alpha(ref DynVal ctx, DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      instance.alpha = (float)v.num;
      ctx.obj = instance;
    }
    private static void Script_UpdateVFX_get_anim_trigger(DynVal ctx, ref DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      v.Set(instance.anim_trigger);
    }
    /// <summary>
    /// anim_trigger is taken from v.str unchanged.
    /// </summary>
    private static void Script_UpdateVFX_set_anim_trigger(ref DynVal ctx, DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      instance.anim_trigger = v.str;
      ctx.obj = instance;
    }
    private static void Script_UpdateVFX_get_enable(DynVal ctx, ref DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      v.Set(instance.enable);
    }
    /// <summary>
    /// enable is a signed int here, while ShowVFX's uint fields use uint. Negative values are
    /// therefore kept.
    /// </summary>
    private static void Script_UpdateVFX_set_enable(ref DynVal ctx, DynVal v) {
      game.Script_UpdateVFX instance = (game.Script_UpdateVFX)ctx.obj;
      instance.enable = (int)v.num;
      ctx.obj = instance;
    }
    /// <summary>
    /// Creates the node that holds a tag, a target var and a mode.
    /// </summary>
    private static void Script_VFXProgress2Var_New(ref DynVal v) {
      v.obj = new game.Script_VFXProgress2Var();
    }
    private static void Script_VFXProgress2Var_get_tag(DynVal ctx, ref DynVal v) {
      game.Script_VFXProgress2Var instance = (game.Script_VFXProgress2Var)ctx.obj;
      v.Set(instance.tag);
    }
    private static void Script_VFXProgress2Var_set_tag(ref DynVal ctx, DynVal v) {
      game.Script_VFXProgress2Var instance = (game.Script_VFXProgress2Var)ctx.obj;
      instance.tag = (uint)v.num;
      ctx.obj = instance;
    }
    private static void Script_VFXProgress2Var_get_var(DynVal ctx, ref DynVal v) {
      game.Script_VFXProgress2Var instance = (game.Script_VFXProgress2Var)ctx.obj;
      v.Set(instance.var);
    }
    /// <summary>
    /// Direct cast of v.obj to ConfVarName, as in the other var setters.
    /// </summary>
    private static void Script_VFXProgress2Var_set_var(ref DynVal ctx, DynVal v) {
      game.Script_VFXProgress2Var instance = (game.Script_VFXProgress2Var)ctx.obj;
      instance.var = (game.ConfVarName)v.obj;
      ctx.obj = instance;
    }
    private static void Script_VFXProgress2Var_get_mode(DynVal ctx, ref DynVal v) {
      game.Script_VFXProgress2Var instance = (game.Script_VFXProgress2Var)ctx.obj;
      v.Set(instance.mode);
    }
    /// <summary>
    /// mode is converted to int with no check against any set of allowed values.
    /// </summary>
    private static void Script_VFXProgress2Var_set_mode(ref DynVal ctx, DynVal v) {
      game.Script_VFXProgress2Var instance = (game.Script_VFXProgress2Var)ctx.obj;
      instance.mode = (int)v.num;
      ctx.obj = instance;
    }
    /// <summary>
    /// Creates the node that holds a tag, a child name and a target var.
    /// </summary>
    private static void Script_GetVFXPos_New(ref DynVal v) {
      v.obj = new game.Script_GetVFXPos();
    }
    private static void Script_GetVFXPos_get_tag(DynVal ctx, ref DynVal v) {
      game.Script_GetVFXPos instance = (game.Script_GetVFXPos)ctx.obj;
      v.Set(instance.tag);
    }
    private static void Script_GetVFXPos_set_tag(ref DynVal ctx, DynVal v) {
      game.Script_GetVFXPos instance = (game.Script_GetVFXPos)ctx.obj;
      instance.tag = (uint)v.num;
      ctx.obj = instance;
    }
    private static void Script_GetVFXPos_get_child(DynVal ctx, ref DynVal v) {
      game.Script_GetVFXPos instance = (game.Script_GetVFXPos)ctx.obj;
      v.Set(instance.child);
    }
    /// <summary>
    /// child is read from v.str with no validation, like UpdateVFX's child.
    /// </summary>
    private static void Script_GetVFXPos_set_child(ref DynVal ctx, DynVal v) {
      game.Script_GetVFXPos instance = (game.Script_GetVFXPos)ctx.obj;
      instance.child = v.str;
      ctx.obj = instance;
    }
    private static void Script_GetVFXPos_get_var(DynVal ctx, ref DynVal v) {
      game.Script_GetVFXPos instance = (game.Script_GetVFXPos)ctx.obj;
      v.Set(instance.var);
    }
    /// <summary>
    /// Same ConfVarName cast as the other var setters.
    /// </summary>
    private static void Script_GetVFXPos_set_var(ref DynVal ctx, DynVal v) {
      game.Script_GetVFXPos instance = (game.Script_GetVFXPos)ctx.obj;
      instance.var = (game.ConfVarName)v.obj;
      ctx.obj = instance;
    }
    /// <summary>
    /// tag is the field this node exposes through its get and set accessors.
    /// </summary>
    private static void Script_IsVFX_New(ref DynVal v) {
      v.obj = new game.Script_IsVFX();
    }
    private static void Script_IsVFX_get_tag(DynVal ctx, ref DynVal v) {
      game.Script_IsVFX instance = (game.Script_IsVFX)ctx.obj;
      v.Set(instance.tag);
    }
    private static void Script_IsVFX_set_tag(ref DynVal ctx, DynVal v) {
      game.Script_IsVFX instance = (game.Script_IsVFX)ctx.obj;
      instance.tag = (uint)v.num;
      ctx.obj = instance;
    }
    /// <summary>
    /// KillVFX's tag setter below uses the same uint conversion as the other VFX nodes.
    /// </summary>
    private static void Script_KillVFX_New(ref DynVal v) {
      v.obj = new game.Script_KillVFX();
    }
    private static void Script_KillVFX_get_tag(DynVal ctx, ref DynVal v) {
      game.Script_KillVFX instance = (game.Script_KillVFX)ctx.obj;
      v.Set(instance.tag);
    }
    private static void Script_KillVFX_set_tag(ref DynVal ctx, DynVal v) {
      game.Script_KillVFX instance = (game.Script_KillVFX)ctx.obj;
      instance.tag = (uint)v.num;
      ctx.obj = instance;
    }
    /// <summary>
    /// Creates the node whose tag is read by the getter below.
    /// </summary>
    private static void Script_HasVFX_New(ref DynVal v) {
      v.obj = new game.Script_HasVFX();
    }
    /// <summary>
    /// Returns tag through Set with no conversion, the same form as the other VFX tag getters.
    /// </summary>
    private static void Script_HasVFX_get_tag(DynVal ctx, ref DynVal v) {
      game.Script_HasVFX instance = (game.Script_HasVFX)ctx.obj;
      v.Set(instance.tag);
    }
  }
}
