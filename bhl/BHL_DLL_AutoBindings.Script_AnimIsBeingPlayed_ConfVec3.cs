/*
 * Lets the bhl script runtime create game config and script-node objects and read or write their
 * fields through DynVal values. Each type gets a _New function and get/set pairs. Getters take ctx
 * by value and fill v; setters take ctx by ref because they store the updated object back into it.
 * Most types live as an object in ctx.obj that is cast, changed and stored back. ConfColor,
 * ItemAmount, ConfRotation and ConfVec3 instead go through Encode_/Decode_ helpers, so each of
 * their setters decodes the whole value, changes one field and re-encodes it. Numbers arrive as
 * v.num and are narrowed to float, int, uint or an enum.
 */
using bhl;

namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// The setter narrows v.num from double to float, so a value such as 0.1 is stored as the
		/// nearest float rather than exactly.
		/// </summary>
		private static void Script_SetAnimLayerWeight_set_time(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_SetAnimLayerWeight)ctx.obj;
			obj.time = (float)v.num;
			// Unboxing a value type yields a copy, so writing obj back into ctx.obj is what keeps
			// the change if the type is a struct. For a class it only reassigns the same
			// reference. Every setter of this shape ends the same way.
			ctx.obj = obj;
		}
		/// <summary>
		/// Puts a new instance straight into v.obj, with every field at whatever default the type's
		/// constructor gives it.
		/// </summary>
		private static void Script_AnimIsBeingPlayed_New(ref DynVal v) {
			v.obj = new game.Script_AnimIsBeingPlayed();
		}
		/// <summary>
		/// The cast throws InvalidCastException if ctx.obj holds some other type. All getters and
		/// setters of this shape share that precondition.
		/// </summary>
		private static void Script_AnimIsBeingPlayed_get_action(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_AnimIsBeingPlayed)ctx.obj;
			v.Set(obj.action);
		}
		private static void Script_AnimIsBeingPlayed_set_action(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_AnimIsBeingPlayed)ctx.obj;
			// The string is taken from v.str as it is, with no check for empty or null.
			obj.action = v.str;
			ctx.obj = obj;
		}
		private static void Script_AnimIsBeingPlayed_get_trigger(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_AnimIsBeingPlayed)ctx.obj;
			v.Set(obj.trigger);
		}
		private static void Script_AnimIsBeingPlayed_set_trigger(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_AnimIsBeingPlayed)ctx.obj;
			obj.trigger = v.str;
			ctx.obj = obj;
		}
		private static void Script_SetAnimParam_New(ref DynVal v) {
			v.obj = new game.Script_SetAnimParam();
		}
		private static void Script_SetAnimParam_get_name(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_SetAnimParam)ctx.obj;
			v.Set(obj.name);
		}
		private static void Script_SetAnimParam_set_name(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_SetAnimParam)ctx.obj;
			obj.name = v.str;
			ctx.obj = obj;
		}
		private static void Script_SetAnimParam_get_val(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_SetAnimParam)ctx.obj;
			// Passing the value as float picks the float overload of Set, so scripts read it as a
			// number.
			v.Set((float)obj.val);
		}
		private static void Script_SetAnimParam_set_val(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_SetAnimParam)ctx.obj;
			// Same double-to-float narrowing as the other float setters. For example, 2.5 is
			// stored exactly, but 0.3 is stored as the nearest float.
			obj.val = (float)v.num;
			ctx.obj = obj;
		}
		private static void Script_CheckAnimParam_New(ref DynVal v) {
			v.obj = new game.Script_CheckAnimParam();
		}
		private static void Script_CheckAnimParam_get_name(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_CheckAnimParam)ctx.obj;
			v.Set(obj.name);
		}
		private static void Script_CheckAnimParam_set_name(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_CheckAnimParam)ctx.obj;
			obj.name = v.str;
			ctx.obj = obj;
		}
		private static void Script_CheckAnimParam_get_op(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_CheckAnimParam)ctx.obj;
			// Boxing the enum as object hands scripts the enum value itself, while the matching
			// setter reads it back from v.num.
			v.Set((object)obj.op);
		}
		private static void Script_CheckAnimParam_set_op(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_CheckAnimParam)ctx.obj;
			// The double is converted to the enum through its underlying integer, so 2.9 becomes
			// member 2. A number with no named member is still stored, because C# enums accept any
			// value of their underlying type.
			obj.op = (game.EnumCompareOp)v.num;
			ctx.obj = obj;
		}
		private static void Script_CheckAnimParam_get_val(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_CheckAnimParam)ctx.obj;
			v.Set((float)obj.val);
		}
		private static void Script_CheckAnimParam_set_val(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_CheckAnimParam)ctx.obj;
			obj.val = (float)v.num;
			ctx.obj = obj;
		}
		private static void Script_CheckWeaponType_New(ref DynVal v) {
			v.obj = new game.Script_CheckWeaponType();
		}
		private static void Script_CheckWeaponType_get_target(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_CheckWeaponType)ctx.obj;
			// The target is written through Encode_ConfTarget, which fills v through its out
			// parameter instead of calling Set.
			Encode_ConfTarget(obj.target, out v);
		}
		private static void Script_CheckWeaponType_set_target(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_CheckWeaponType)ctx.obj;
			// Decode_ConfTarget writes straight into the target field of obj. The following store
			// into ctx.obj then keeps the result in the same way as the plain setters.
			Decode_ConfTarget(v, out obj.target);
			ctx.obj = obj;
		}
		private static void Script_CheckWeaponType_get_type(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_CheckWeaponType)ctx.obj;
			v.Set((object)obj.type);
		}
		private static void Script_CheckWeaponType_set_type(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_CheckWeaponType)ctx.obj;
			// Same enum narrowing as the compare-op setters: the fraction is dropped before the
			// value is converted to EnumWeaponType.
			obj.type = (game.EnumWeaponType)v.num;
			ctx.obj = obj;
		}
		private static void Script_WaitAnimEvent_New(ref DynVal v) {
			v.obj = new game.Script_WaitAnimEvent();
		}
		private static void Script_WaitAnimEvent_get_name(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_WaitAnimEvent)ctx.obj;
			v.Set(obj.name);
		}
		private static void Script_WaitAnimEvent_set_name(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_WaitAnimEvent)ctx.obj;
			obj.name = v.str;
			ctx.obj = obj;
		}
		private static void Script_WaitAnimParam_New(ref DynVal v) {
			v.obj = new game.Script_WaitAnimParam();
		}
		private static void Script_WaitAnimParam_get_name(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_WaitAnimParam)ctx.obj;
			v.Set(obj.name);
		}
		private static void Script_WaitAnimParam_set_name(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_WaitAnimParam)ctx.obj;
			obj.name = v.str;
			ctx.obj = obj;
		}
		private static void Script_WaitAnimParam_get_op(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_WaitAnimParam)ctx.obj;
			v.Set((object)obj.op);
		}
		private static void Script_WaitAnimParam_set_op(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_WaitAnimParam)ctx.obj;
			obj.op = (game.EnumCompareOp)v.num;
			ctx.obj = obj;
		}
		private static void Script_WaitAnimParam_get_val(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_WaitAnimParam)ctx.obj;
			v.Set((float)obj.val);
		}
		private static void Script_WaitAnimParam_set_val(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_WaitAnimParam)ctx.obj;
			obj.val = (float)v.num;
			ctx.obj = obj;
		}
		private static void Script_AnimParam2Var_New(ref DynVal v) {
			v.obj = new game.Script_AnimParam2Var();
		}
		private static void Script_AnimParam2Var_get_name(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_AnimParam2Var)ctx.obj;
			v.Set(obj.name);
		}
		private static void Script_AnimParam2Var_set_name(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_AnimParam2Var)ctx.obj;
			obj.name = v.str;
			ctx.obj = obj;
		}
		private static void Script_AnimParam2Var_get_var(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_AnimParam2Var)ctx.obj;
			// The ConfVarName is boxed and returned as an object, so scripts get the variable-name
			// value itself, not a string or number.
			v.Set((object)obj.var);
		}
		private static void Script_AnimParam2Var_set_var(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_AnimParam2Var)ctx.obj;
			// The value must already be a ConfVarName in v.obj. It is cast, not parsed, and any
			// other object type makes the cast throw.
			obj.var = (game.ConfVarName)v.obj;
			ctx.obj = obj;
		}
		private static void Script_AnimParam2Var_get_mode(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_AnimParam2Var)ctx.obj;
			v.Set(obj.mode);
		}
		private static void Script_AnimParam2Var_set_mode(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_AnimParam2Var)ctx.obj;
			// The conversion to int truncates toward zero, so 1.9 stores 1 and -1.9 stores -1.
			obj.mode = (int)v.num;
			ctx.obj = obj;
		}
		private static void Script_CheckAnimParamExists_New(ref DynVal v) {
			v.obj = new game.Script_CheckAnimParamExists();
		}
		private static void Script_CheckAnimParamExists_get_name(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_CheckAnimParamExists)ctx.obj;
			v.Set(obj.name);
		}
		private static void Script_CheckAnimParamExists_set_name(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_CheckAnimParamExists)ctx.obj;
			obj.name = v.str;
			ctx.obj = obj;
		}
		private static void ConfColor_New(ref DynVal v) {
			// Unlike the object-backed _New functions, a default ConfColor is passed through
			// Encode_ConfColor, so v is left in the encoded form that the getters and setters
			// below decode.
			Encode_ConfColor(new game.ConfColor(), out v);
		}
		private static void ConfColor_get_r(DynVal ctx, ref DynVal v) {
			game.ConfColor obj;
			// The getter decodes the whole color from ctx just to read one channel. Reads never
			// change ctx.
			Decode_ConfColor(ctx, out obj);
			v.Set((float)obj.r);
		}
		private static void ConfColor_set_r(ref DynVal ctx, DynVal v) {
			game.ConfColor obj;
			// Every ConfColor setter decodes all four channels, so writing r keeps the current g,
			// b and a values.
			Decode_ConfColor(ctx, out obj);
			obj.r = (float)v.num;
			// The change lives only in the decoded local until Encode_ConfColor writes it into
			// ctx. Skipping this line would leave ctx unchanged.
			Encode_ConfColor(obj, out ctx);
		}
		private static void ConfColor_get_g(DynVal ctx, ref DynVal v) {
			game.ConfColor obj;
			Decode_ConfColor(ctx, out obj);
			v.Set((float)obj.g);
		}
		private static void ConfColor_set_g(ref DynVal ctx, DynVal v) {
			game.ConfColor obj;
			Decode_ConfColor(ctx, out obj);
			obj.g = (float)v.num;
			// The green channel follows the same decode, change one field, re-encode cycle as the
			// red channel.
			Encode_ConfColor(obj, out ctx);
		}
		private static void ConfColor_get_b(DynVal ctx, ref DynVal v) {
			game.ConfColor obj;
			Decode_ConfColor(ctx, out obj);
			v.Set((float)obj.b);
		}
		private static void ConfColor_set_b(ref DynVal ctx, DynVal v) {
			game.ConfColor obj;
			Decode_ConfColor(ctx, out obj);
			obj.b = (float)v.num;
			Encode_ConfColor(obj, out ctx);
		}
		private static void ConfColor_get_a(DynVal ctx, ref DynVal v) {
			game.ConfColor obj;
			Decode_ConfColor(ctx, out obj);
			v.Set((float)obj.a);
		}
		private static void ConfColor_set_a(ref DynVal ctx, DynVal v) {
			game.ConfColor obj;
			Decode_ConfColor(ctx, out obj);
			// Alpha is narrowed from double to float in the same way as the colour channels.
			obj.a = (float)v.num;
			Encode_ConfColor(obj, out ctx);
		}
		private static void Script_KeepWeaponTrail_New(ref DynVal v) {
			v.obj = new game.Script_KeepWeaponTrail();
		}
		private static void Script_KeepWeaponTrail_get_prefab(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_KeepWeaponTrail)ctx.obj;
			v.Set(obj.prefab);
		}
		private static void Script_KeepWeaponTrail_set_prefab(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_KeepWeaponTrail)ctx.obj;
			obj.prefab = v.str;
			ctx.obj = obj;
		}
		private static void Script_KeepWeaponTrail_get_use_color(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_KeepWeaponTrail)ctx.obj;
			v.Set(obj.use_color);
		}
		private static void Script_KeepWeaponTrail_set_use_color(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_KeepWeaponTrail)ctx.obj;
			// Stored as an int truncated from v.num. The shown code does not limit it to 0 and 1.
			obj.use_color = (int)v.num;
			ctx.obj = obj;
		}
		private static void Script_KeepWeaponTrail_get_color(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_KeepWeaponTrail)ctx.obj;
			// The nested color is returned in encoded form, the same form that ConfColor_get_r and
			// the other channel getters expect as their ctx.
			Encode_ConfColor(obj.color, out v);
		}
		private static void Script_KeepWeaponTrail_set_color(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_KeepWeaponTrail)ctx.obj;
			// The incoming value is decoded directly into obj.color, so v must be in the encoded
			// ConfColor form, for example one made by ConfColor_New.
			Decode_ConfColor(v, out obj.color);
			ctx.obj = obj;
		}
		private static void ItemAmount_New(ref DynVal v) {
			// ItemAmount follows the encoded pattern: a default value is encoded into v instead of
			// being placed in v.obj.
			Encode_ItemAmount(new game.ItemAmount(), out v);
		}
		private static void ItemAmount_get_proto_id(DynVal ctx, ref DynVal v) {
			game.ItemAmount obj;
			Decode_ItemAmount(ctx, out obj);
			// A uint always fits exactly in a double, so widening it before Set loses nothing.
			v.Set((double)obj.proto_id);
		}
		private static void ItemAmount_set_proto_id(ref DynVal ctx, DynVal v) {
			game.ItemAmount obj;
			Decode_ItemAmount(ctx, out obj);
			// The conversion to uint truncates the fraction, so 5.8 stores 5. The rest of the
			// ItemAmount is preserved by the decode and re-encode around it.
			obj.proto_id = (uint)v.num;
			Encode_ItemAmount(obj, out ctx);
		}
		private static void ItemAmount_get_amount(DynVal ctx, ref DynVal v) {
			game.ItemAmount obj;
			Decode_ItemAmount(ctx, out obj);
			v.Set((double)obj.amount);
		}
		private static void ItemAmount_set_amount(ref DynVal ctx, DynVal v) {
			game.ItemAmount obj;
			Decode_ItemAmount(ctx, out obj);
			// Same truncating conversion to uint as proto_id, applied inside the same decode and
			// re-encode cycle.
			obj.amount = (uint)v.num;
			Encode_ItemAmount(obj, out ctx);
		}
		private static void Script_DropLoot_New(ref DynVal v) {
			v.obj = new game.Script_DropLoot();
		}
		private static void Script_DropLoot_get_revive(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_DropLoot)ctx.obj;
			v.Set((double)obj.revive);
		}
		private static void Script_DropLoot_set_revive(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_DropLoot)ctx.obj;
			// The double is truncated to uint, so 3.7 stores 3.
			obj.revive = (uint)v.num;
			ctx.obj = obj;
		}
		private static void Script_DropLoot_get_force_items(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_DropLoot)ctx.obj;
			// The list reference itself is handed out, not a copy. Items a script adds to or
			// removes from it change this loot object directly.
			v.obj = obj.force_items;
		}
		private static void Script_DropLoot_set_force_items(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_DropLoot)ctx.obj;
			// The cast accepts only a List of ItemAmount, or null. The object stores the given
			// list by reference, so later edits to that list show up here.
			obj.force_items = (System.Collections.Generic.List<game.ItemAmount>)v.obj;
			ctx.obj = obj;
		}
		private static void Script_DropLoot_get_start_angle_idx(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_DropLoot)ctx.obj;
			v.Set(obj.start_angle_idx);
		}
		private static void Script_DropLoot_set_start_angle_idx(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_DropLoot)ctx.obj;
			// The index is truncated to int. The shown code does not check it against any range.
			obj.start_angle_idx = (int)v.num;
			ctx.obj = obj;
		}
		private static void Script_SetFriendTimer_New(ref DynVal v) {
			v.obj = new game.Script_SetFriendTimer();
		}
		private static void Script_SetFriendTimer_get_value(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_SetFriendTimer)ctx.obj;
			// Read back as a float, matching the double-to-float narrowing in the setter below.
			v.Set((float)obj.value);
		}
		private static void Script_SetFriendTimer_set_value(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_SetFriendTimer)ctx.obj;
			obj.value = (float)v.num;
			ctx.obj = obj;
		}
		private static void Script_PatrolNextPosIdx_New(ref DynVal v) {
			v.obj = new game.Script_PatrolNextPosIdx();
		}
		private static void Script_PatrolNextPosIdx_get_var_path(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_PatrolNextPosIdx)ctx.obj;
			// The path variable name is returned boxed, like the other ConfVarName getters.
			v.Set((object)obj.var_path);
		}
		private static void Script_PatrolNextPosIdx_set_var_path(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_PatrolNextPosIdx)ctx.obj;
			// Each ConfVarName field of the patrol nodes takes a boxed ConfVarName from v.obj. A
			// value of another type makes the cast throw.
			obj.var_path = (game.ConfVarName)v.obj;
			ctx.obj = obj;
		}
		private static void Script_PatrolNextPosIdx_get_var_idx(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_PatrolNextPosIdx)ctx.obj;
			v.Set((object)obj.var_idx);
		}
		private static void Script_PatrolNextPosIdx_set_var_idx(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_PatrolNextPosIdx)ctx.obj;
			obj.var_idx = (game.ConfVarName)v.obj;
			ctx.obj = obj;
		}
		private static void Script_PatrolGetPos_New(ref DynVal v) {
			v.obj = new game.Script_PatrolGetPos();
		}
		private static void Script_PatrolGetPos_get_var_path(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_PatrolGetPos)ctx.obj;
			v.Set((object)obj.var_path);
		}
		private static void Script_PatrolGetPos_set_var_path(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_PatrolGetPos)ctx.obj;
			obj.var_path = (game.ConfVarName)v.obj;
			ctx.obj = obj;
		}
		private static void Script_PatrolGetPos_get_var_idx(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_PatrolGetPos)ctx.obj;
			v.Set((object)obj.var_idx);
		}
		private static void Script_PatrolGetPos_set_var_idx(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_PatrolGetPos)ctx.obj;
			obj.var_idx = (game.ConfVarName)v.obj;
			ctx.obj = obj;
		}
		private static void Script_PatrolGetPos_get_var_dst(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_PatrolGetPos)ctx.obj;
			v.Set((object)obj.var_dst);
		}
		private static void Script_PatrolGetPos_set_var_dst(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_PatrolGetPos)ctx.obj;
			// The destination name is set the same way as var_path and var_idx, so a node can take
			// all three names from scripts.
			obj.var_dst = (game.ConfVarName)v.obj;
			ctx.obj = obj;
		}
		private static void Script_GetTargetTiltWeight_New(ref DynVal v) {
			v.obj = new game.Script_GetTargetTiltWeight();
		}
		private static void Script_GetTargetTiltWeight_get_var(DynVal ctx, ref DynVal v) {
			var obj = (game.Script_GetTargetTiltWeight)ctx.obj;
			v.Set((object)obj.var);
		}
		private static void Script_GetTargetTiltWeight_set_var(ref DynVal ctx, DynVal v) {
			var obj = (game.Script_GetTargetTiltWeight)ctx.obj;
			// Same ConfVarName cast from v.obj as the patrol setters.
			obj.var = (game.ConfVarName)v.obj;
			ctx.obj = obj;
		}
		private static void ConfRotation_New(ref DynVal v) {
			// A default ConfRotation starts in the encoded form that every ConfRotation accessor
			// below decodes and re-encodes.
			Encode_ConfRotation(new game.ConfRotation(), out v);
		}
		private static void ConfRotation_get_type(DynVal ctx, ref DynVal v) {
			game.ConfRotation obj;
			Decode_ConfRotation(ctx, out obj);
			v.Set((object)obj.type);
		}
		private static void ConfRotation_set_type(ref DynVal ctx, DynVal v) {
			game.ConfRotation obj;
			Decode_ConfRotation(ctx, out obj);
			// The enum is converted from v.num, with the fraction dropped. Because of the decode
			// and re-encode, var and sval keep their current values.
			obj.type = (game.EnumRotationType)v.num;
			Encode_ConfRotation(obj, out ctx);
		}
		private static void ConfRotation_get_var(DynVal ctx, ref DynVal v) {
			game.ConfRotation obj;
			Decode_ConfRotation(ctx, out obj);
			v.Set((object)obj.var);
		}
		private static void ConfRotation_set_var(ref DynVal ctx, DynVal v) {
			game.ConfRotation obj;
			Decode_ConfRotation(ctx, out obj);
			// Even though the variable name is an object, it still goes through the decode, change
			// and encode cycle rather than a direct store into ctx.obj.
			obj.var = (game.ConfVarName)v.obj;
			Encode_ConfRotation(obj, out ctx);
		}
		private static void ConfRotation_get_sval(DynVal ctx, ref DynVal v) {
			game.ConfRotation obj;
			Decode_ConfRotation(ctx, out obj);
			v.Set(obj.sval);
		}
		private static void ConfRotation_set_sval(ref DynVal ctx, DynVal v) {
			game.ConfRotation obj;
			Decode_ConfRotation(ctx, out obj);
			// The string is placed into the decoded copy. Only the Encode_ConfRotation call that
			// follows makes the change visible in ctx.
			obj.sval = v.str;
			Encode_ConfRotation(obj, out ctx);
		}
		private static void ConfReward_New(ref DynVal v) {
			// ConfReward is object-backed: it sits in v.obj and is changed through the cast, not
			// through encode helpers.
			v.obj = new game.ConfReward();
		}
		private static void ConfReward_get_p(DynVal ctx, ref DynVal v) {
			var obj = (game.ConfReward)ctx.obj;
			v.Set((double)obj.p);
		}
		private static void ConfReward_set_p(ref DynVal ctx, DynVal v) {
			var obj = (game.ConfReward)ctx.obj;
			// Truncated to uint like the other ConfReward counters, so 10.9 stores 10. Nothing
			// here makes p at most p_max.
			obj.p = (uint)v.num;
			ctx.obj = obj;
		}
		private static void ConfReward_get_p_max(DynVal ctx, ref DynVal v) {
			var obj = (game.ConfReward)ctx.obj;
			v.Set((double)obj.p_max);
		}
		private static void ConfReward_set_p_max(ref DynVal ctx, DynVal v) {
			var obj = (game.ConfReward)ctx.obj;
			obj.p_max = (uint)v.num;
			ctx.obj = obj;
		}
		private static void ConfReward_get_proto_id(DynVal ctx, ref DynVal v) {
			var obj = (game.ConfReward)ctx.obj;
			v.Set((double)obj.proto_id);
		}
		private static void ConfReward_set_proto_id(ref DynVal ctx, DynVal v) {
			var obj = (game.ConfReward)ctx.obj;
			obj.proto_id = (uint)v.num;
			ctx.obj = obj;
		}
		private static void ConfReward_get_amount(DynVal ctx, ref DynVal v) {
			var obj = (game.ConfReward)ctx.obj;
			v.Set((double)obj.amount);
		}
		private static void ConfReward_set_amount(ref DynVal ctx, DynVal v) {
			var obj = (game.ConfReward)ctx.obj;
			obj.amount = (uint)v.num;
			ctx.obj = obj;
		}
		private static void ConfReward_get_amount2(DynVal ctx, ref DynVal v) {
			var obj = (game.ConfReward)ctx.obj;
			v.Set((double)obj.amount2);
		}
		private static void ConfReward_set_amount2(ref DynVal ctx, DynVal v) {
			var obj = (game.ConfReward)ctx.obj;
			// amount2 gets the same truncating conversion as amount. Nothing shown ties the two
			// values together.
			obj.amount2 = (uint)v.num;
			ctx.obj = obj;
		}
		private static void ConfReward_get_times(DynVal ctx, ref DynVal v) {
			var obj = (game.ConfReward)ctx.obj;
			v.Set((double)obj.times);
		}
		private static void ConfReward_set_times(ref DynVal ctx, DynVal v) {
			var obj = (game.ConfReward)ctx.obj;
			obj.times = (uint)v.num;
			ctx.obj = obj;
		}
		private static void ConfReward_get_one_of(DynVal ctx, ref DynVal v) {
			var obj = (game.ConfReward)ctx.obj;
			// Returns the nested list of ConfReward by reference, so each child reward can itself
			// hold one_of and all lists and the rewards form a tree.
			v.obj = obj.one_of;
		}
		private static void ConfReward_set_one_of(ref DynVal ctx, DynVal v) {
			var obj = (game.ConfReward)ctx.obj;
			// The list is stored by reference, and null passes the cast. Cycles between rewards
			// are not checked here.
			obj.one_of = (System.Collections.Generic.List<game.ConfReward>)v.obj;
			ctx.obj = obj;
		}
		private static void ConfReward_get_all(DynVal ctx, ref DynVal v) {
			var obj = (game.ConfReward)ctx.obj;
			v.obj = obj.all;
		}
		private static void ConfReward_set_all(ref DynVal ctx, DynVal v) {
			var obj = (game.ConfReward)ctx.obj;
			// Set in the same way as one_of: only a List of ConfReward, or null, passes the cast.
			obj.all = (System.Collections.Generic.List<game.ConfReward>)v.obj;
			ctx.obj = obj;
		}
		private static void ConfVec3_New(ref DynVal v) {
			// A default ConfVec3 is encoded into v so the x and y accessors can decode it from
			// ctx.
			Encode_ConfVec3(new game.ConfVec3(), out v);
		}
		private static void ConfVec3_get_x(DynVal ctx, ref DynVal v) {
			game.ConfVec3 obj;
			Decode_ConfVec3(ctx, out obj);
			// Only x is read, but the whole vector is decoded from ctx first.
			v.Set((float)obj.x);
		}
		private static void ConfVec3_set_x(ref DynVal ctx, DynVal v) {
			game.ConfVec3 obj;
			Decode_ConfVec3(ctx, out obj);
			obj.x = (float)v.num;
			// Decoding the full vector before this line is what keeps y and z unchanged when only
			// x is written.
			Encode_ConfVec3(obj, out ctx);
		}
		private static void ConfVec3_get_y(DynVal ctx, ref DynVal v) {
			game.ConfVec3 obj;
			Decode_ConfVec3(ctx, out obj);
			// y is read through the same full decode as x. The ctx passed in by value is never
			// changed.
			v.Set((float)obj.y);
		}
	}
}
