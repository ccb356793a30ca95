/*
 * Converts between bhl script values and fields of game objects, with one static accessor per
 * operation. Each _New method puts a fresh instance in v.obj. Each getter casts ctx.obj to the
 * concrete type and fills v from one field. Each setter casts ctx.obj, converts v into the field's
 * type, assigns it and stores obj back in ctx.obj. Numeric and enum fields go out through v.Set
 * and come back from v.num, while ConfTarget and ConfPosition values go through the Encode_ and
 * Decode_ helpers. Getters and setters need a ctx whose obj already holds the matching type.
 */
using System.Collections.Generic;
using bhl;
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// Getters take ctx by value because they only read it. The float field is widened to
		/// double exactly, so range_min reads back with no rounding.
		/// </summary>
		static void Script_TargetInRange_get_range_min(DynVal ctx, ref DynVal v) { // Script_TargetInRange.range_min.get
			// A ctx.obj of another type makes this cast throw InvalidCastException before anything
			// is written to v.
			var obj = (game.Script_TargetInRange)ctx.obj;
			v.Set((double)obj.range_min); 
		}
		/// <summary>
		/// Setters take ctx by ref so they can write obj back at the end.
		/// </summary>
		static void Script_TargetInRange_set_range_min(ref DynVal ctx, DynVal v) { // Script_TargetInRange.range_min.set
			var obj = (game.Script_TargetInRange)ctx.obj;
			// Narrowing to float rounds to the nearest float, so a script value of 0.1 is stored
			// as about 0.100000001 and reads back as that, not as 0.1.
			obj.range_min = (float)v.num; 
			// Writing obj back keeps ctx.obj holding the updated instance. If the cast above
			// produced a copy, as it would for a struct type, the assignment would otherwise be
			// lost. Every setter ends with this step.
			ctx.obj = obj;
		}
		static void Script_ClearTarget_New(ref DynVal v) { // new Script_ClearTarget
			// The instance is default-constructed, and the setters below then fill its fields one
			// at a time.
			v.obj = new game.Script_ClearTarget();
		}
		static void Script_ClearTarget_get_target(DynVal ctx, ref DynVal v) { // Script_ClearTarget.target.get
			var obj = (game.Script_ClearTarget)ctx.obj;
			// ConfTarget is a structured value, so Encode_ConfTarget fills v through an out
			// parameter, which by the language rules assigns the whole of v rather than one
			// member.
			Encode_ConfTarget(obj.target, out v); 
		}
		static void Script_ClearTarget_set_target(ref DynVal ctx, DynVal v) { // Script_ClearTarget.target.set
			var obj = (game.Script_ClearTarget)ctx.obj;
			// The target is decoded into the local vv, and the field is assigned only after
			// Decode_ConfTarget returns, so an exception inside the decoder leaves obj.target as
			// it was.
			game.ConfTarget vv;
			Decode_ConfTarget(v, out vv);
			obj.target = vv; 
			ctx.obj = obj;
		}
		static void Script_GetGoalPos_New(ref DynVal v) { // new Script_GetGoalPos
			v.obj = new game.Script_GetGoalPos();
		}
		static void Script_GetGoalPos_get_var(DynVal ctx, ref DynVal v) { // Script_GetGoalPos.var.get
			var obj = (game.Script_GetGoalPos)ctx.obj;
			// @var is the verbatim spelling of the identifier var, and the GetNearestOffscreenPos
			// accessors name the same kind of field without the @. The ConfVarName goes to v.Set
			// as is, while the setter reads it back from v.obj.
			v.Set(obj.@var); 
		}
		static void Script_GetGoalPos_set_var(ref DynVal ctx, DynVal v) { // Script_GetGoalPos.var.set
			var obj = (game.Script_GetGoalPos)ctx.obj;
			// A v.obj holding some other type makes this cast throw InvalidCastException, and the
			// field keeps its previous value.
			obj.@var = (game.ConfVarName)v.obj; 
			ctx.obj = obj;
		}
		static void Script_SetGoalPos_New(ref DynVal v) { // new Script_SetGoalPos
			v.obj = new game.Script_SetGoalPos();
		}
		static void Script_SetGoalPos_get_pos(DynVal ctx, ref DynVal v) { // Script_SetGoalPos.pos.get
			var obj = (game.Script_SetGoalPos)ctx.obj;
			// Positions use the same out-parameter encoding as targets, through
			// Encode_ConfPosition.
			Encode_ConfPosition(obj.pos, out v); 
		}
		static void Script_SetGoalPos_set_pos(ref DynVal ctx, DynVal v) { // Script_SetGoalPos.pos.set
			var obj = (game.Script_SetGoalPos)ctx.obj;
			game.ConfPosition vv;
			// As with targets, the field is touched only once Decode_ConfPosition has produced a
			// value.
			Decode_ConfPosition(v, out vv);
			obj.pos = vv; 
			ctx.obj = obj;
		}
		static void Script_StopAbility_New(ref DynVal v) { // new Script_StopAbility
			v.obj = new game.Script_StopAbility();
		}
		static void Script_StopAbility_get_ability(DynVal ctx, ref DynVal v) { // Script_StopAbility.ability.get
			var obj = (game.Script_StopAbility)ctx.obj;
			// The EnumAbility value goes to v.Set without a cast to double, unlike the numeric
			// fields, and the matching setter expects the number back in v.num.
			v.Set(obj.ability); 
		}
		static void Script_StopAbility_set_ability(ref DynVal ctx, DynVal v) { // Script_StopAbility.ability.set
			var obj = (game.Script_StopAbility)ctx.obj;
			// Any number is accepted here: the double is first truncated toward zero (2.9 gives
			// 2), and casting to an enum does not check that the result names a defined
			// EnumAbility member.
			obj.ability = (game.EnumAbility)v.num; 
			ctx.obj = obj;
		}
		static void Script_StopAbility_get_force_reset_cooldown(DynVal ctx, ref DynVal v) { // Script_StopAbility.force_reset_cooldown.get
			var obj = (game.Script_StopAbility)ctx.obj;
			// Every uint fits exactly in a double, so this widening loses nothing.
			v.Set((double)obj.force_reset_cooldown); 
		}
		static void Script_StopAbility_set_force_reset_cooldown(ref DynVal ctx, DynVal v) { // Script_StopAbility.force_reset_cooldown.set
			var obj = (game.Script_StopAbility)ctx.obj;
			// The (uint) cast drops the fraction, so 1.5 stores 1. For a negative or too large
			// v.num, the language leaves the result unspecified in an unchecked context rather
			// than raising an error.
			obj.force_reset_cooldown = (uint)v.num; 
			ctx.obj = obj;
		}
		static void Script_StopAbility_get_force_reset_mods(DynVal ctx, ref DynVal v) { // Script_StopAbility.force_reset_mods.get
			var obj = (game.Script_StopAbility)ctx.obj;
			v.Set((double)obj.force_reset_mods); 
		}
		static void Script_StopAbility_set_force_reset_mods(ref DynVal ctx, DynVal v) { // Script_StopAbility.force_reset_mods.set
			var obj = (game.Script_StopAbility)ctx.obj;
			// This uses the same uint conversion as force_reset_cooldown, so 4.8 stores 4.
			obj.force_reset_mods = (uint)v.num; 
			ctx.obj = obj;
		}
		static void Script_HoldAbility_New(ref DynVal v) { // new Script_HoldAbility
			v.obj = new game.Script_HoldAbility();
		}
		static void Script_HoldAbility_get_target(DynVal ctx, ref DynVal v) { // Script_HoldAbility.target.get
			var obj = (game.Script_HoldAbility)ctx.obj;
			Encode_ConfTarget(obj.target, out v); 
		}
		static void Script_HoldAbility_set_target(ref DynVal ctx, DynVal v) { // Script_HoldAbility.target.set
			var obj = (game.Script_HoldAbility)ctx.obj;
			game.ConfTarget vv;
			Decode_ConfTarget(v, out vv);
			obj.target = vv; 
			ctx.obj = obj;
		}
		static void Script_HoldAbility_get_ability(DynVal ctx, ref DynVal v) { // Script_HoldAbility.ability.get
			var obj = (game.Script_HoldAbility)ctx.obj;
			v.Set(obj.ability); 
		}
		static void Script_HoldAbility_set_ability(ref DynVal ctx, DynVal v) { // Script_HoldAbility.ability.set
			var obj = (game.Script_HoldAbility)ctx.obj;
			obj.ability = (game.EnumAbility)v.num; 
			ctx.obj = obj;
		}
		static void Script_HoldAbility_get_hold(DynVal ctx, ref DynVal v) { // Script_HoldAbility.hold.get
			var obj = (game.Script_HoldAbility)ctx.obj;
			// The byte is cast to int here rather than to double as in the float and uint getters,
			// and every value from 0 to 255 fits unchanged.
			v.Set((int)obj.hold); 
		}
		static void Script_HoldAbility_set_hold(ref DynVal ctx, DynVal v) { // Script_HoldAbility.hold.set
			var obj = (game.Script_HoldAbility)ctx.obj;
			// The (byte) cast drops the fraction, so 3.7 stores 3, and only whole values from 0 to
			// 255 survive the round trip unchanged.
			obj.hold = (byte)v.num; 
			ctx.obj = obj;
		}
		static void Script_SetAbilityCooldown_New(ref DynVal v) { // new Script_SetAbilityCooldown
			v.obj = new game.Script_SetAbilityCooldown();
		}
		static void Script_SetAbilityCooldown_get_ability(DynVal ctx, ref DynVal v) { // Script_SetAbilityCooldown.ability.get
			var obj = (game.Script_SetAbilityCooldown)ctx.obj;
			v.Set(obj.ability); 
		}
		static void Script_SetAbilityCooldown_set_ability(ref DynVal ctx, DynVal v) { // Script_SetAbilityCooldown.ability.set
			var obj = (game.Script_SetAbilityCooldown)ctx.obj;
			obj.ability = (game.EnumAbility)v.num; 
			ctx.obj = obj;
		}
		static void Script_SetAbilityCooldown_get_value(DynVal ctx, ref DynVal v) { // Script_SetAbilityCooldown.value.get
			var obj = (game.Script_SetAbilityCooldown)ctx.obj;
			v.Set((double)obj.value); 
		}
		static void Script_SetAbilityCooldown_set_value(ref DynVal ctx, DynVal v) { // Script_SetAbilityCooldown.value.set
			var obj = (game.Script_SetAbilityCooldown)ctx.obj;
			// value and multiply are both floats set from v.num, so each is rounded to float
			// precision the same way range_min is.
			obj.value = (float)v.num; 
			ctx.obj = obj;
		}
		static void Script_SetAbilityCooldown_get_multiply(DynVal ctx, ref DynVal v) { // Script_SetAbilityCooldown.multiply.get
			var obj = (game.Script_SetAbilityCooldown)ctx.obj;
			v.Set((double)obj.multiply); 
		}
		static void Script_SetAbilityCooldown_set_multiply(ref DynVal ctx, DynVal v) { // Script_SetAbilityCooldown.multiply.set
			var obj = (game.Script_SetAbilityCooldown)ctx.obj;
			obj.multiply = (float)v.num; 
			ctx.obj = obj;
		}
		static void Script_SetAbilityStatus_New(ref DynVal v) { // new Script_SetAbilityStatus
			v.obj = new game.Script_SetAbilityStatus();
		}
		static void Script_SetAbilityStatus_get_ability(DynVal ctx, ref DynVal v) { // Script_SetAbilityStatus.ability.get
			var obj = (game.Script_SetAbilityStatus)ctx.obj;
			v.Set(obj.ability); 
		}
		static void Script_SetAbilityStatus_set_ability(ref DynVal ctx, DynVal v) { // Script_SetAbilityStatus.ability.set
			var obj = (game.Script_SetAbilityStatus)ctx.obj;
			obj.ability = (game.EnumAbility)v.num; 
			ctx.obj = obj;
		}
		static void Script_SetAbilityStatus_get_status(DynVal ctx, ref DynVal v) { // Script_SetAbilityStatus.status.get
			var obj = (game.Script_SetAbilityStatus)ctx.obj;
			// status is an EnumAbilityStatus and follows the same enum path as ability: out
			// through v.Set and back through v.num.
			v.Set(obj.status); 
		}
		static void Script_SetAbilityStatus_set_status(ref DynVal ctx, DynVal v) { // Script_SetAbilityStatus.status.set
			var obj = (game.Script_SetAbilityStatus)ctx.obj;
			// The cast does not check that v.num names a defined EnumAbilityStatus member, and 1.6
			// is truncated to 1 before it.
			obj.status = (game.EnumAbilityStatus)v.num; 
			ctx.obj = obj;
		}
		static void Script_ActiveAbilityIsAutopilot_New(ref DynVal v) { // new Script_ActiveAbilityIsAutopilot
			v.obj = new game.Script_ActiveAbilityIsAutopilot();
		}
		static void Script_ActiveAbilityIsAutopilot_get_ability(DynVal ctx, ref DynVal v) { // Script_ActiveAbilityIsAutopilot.ability.get
			var obj = (game.Script_ActiveAbilityIsAutopilot)ctx.obj;
			v.Set(obj.ability); 
		}
		static void Script_ActiveAbilityIsAutopilot_set_ability(ref DynVal ctx, DynVal v) { // Script_ActiveAbilityIsAutopilot.ability.set
			var obj = (game.Script_ActiveAbilityIsAutopilot)ctx.obj;
			obj.ability = (game.EnumAbility)v.num; 
			ctx.obj = obj;
		}
		static void Script_CheckAbilityStatus_New(ref DynVal v) { // new Script_CheckAbilityStatus
			v.obj = new game.Script_CheckAbilityStatus();
		}
		static void Script_CheckAbilityStatus_get_ability(DynVal ctx, ref DynVal v) { // Script_CheckAbilityStatus.ability.get
			var obj = (game.Script_CheckAbilityStatus)ctx.obj;
			v.Set(obj.ability); 
		}
		static void Script_CheckAbilityStatus_set_ability(ref DynVal ctx, DynVal v) { // Script_CheckAbilityStatus.ability.set
			var obj = (game.Script_CheckAbilityStatus)ctx.obj;
			obj.ability = (game.EnumAbility)v.num; 
			ctx.obj = obj;
		}
		static void Script_CheckAbilityStatus_get_status(DynVal ctx, ref DynVal v) { // Script_CheckAbilityStatus.status.get
			var obj = (game.Script_CheckAbilityStatus)ctx.obj;
			v.Set(obj.status); 
		}
		static void Script_CheckAbilityStatus_set_status(ref DynVal ctx, DynVal v) { // Script_CheckAbilityStatus.status.set
			var obj = (game.Script_CheckAbilityStatus)ctx.obj;
			obj.status = (game.EnumAbilityStatus)v.num; 
			ctx.obj = obj;
		}
		static void Script_IsAbilityRunning_New(ref DynVal v) { // new Script_IsAbilityRunning
			v.obj = new game.Script_IsAbilityRunning();
		}
		static void Script_IsAbilityRunning_get_target(DynVal ctx, ref DynVal v) { // Script_IsAbilityRunning.target.get
			var obj = (game.Script_IsAbilityRunning)ctx.obj;
			// This object holds both a ConfTarget and an EnumAbility, so its accessors mix the
			// encoder path with the plain enum path.
			Encode_ConfTarget(obj.target, out v); 
		}
		static void Script_IsAbilityRunning_set_target(ref DynVal ctx, DynVal v) { // Script_IsAbilityRunning.target.set
			var obj = (game.Script_IsAbilityRunning)ctx.obj;
			game.ConfTarget vv;
			Decode_ConfTarget(v, out vv);
			obj.target = vv; 
			ctx.obj = obj;
		}
		static void Script_IsAbilityRunning_get_ability(DynVal ctx, ref DynVal v) { // Script_IsAbilityRunning.ability.get
			var obj = (game.Script_IsAbilityRunning)ctx.obj;
			v.Set(obj.ability); 
		}
		static void Script_IsAbilityRunning_set_ability(ref DynVal ctx, DynVal v) { // Script_IsAbilityRunning.ability.set
			var obj = (game.Script_IsAbilityRunning)ctx.obj;
			obj.ability = (game.EnumAbility)v.num; 
			ctx.obj = obj;
		}
		static void Script_UseAbilityByType_New(ref DynVal v) { // new Script_UseAbilityByType
			v.obj = new game.Script_UseAbilityByType();
		}
		static void Script_UseAbilityByType_get_ability(DynVal ctx, ref DynVal v) { // Script_UseAbilityByType.ability.get
			var obj = (game.Script_UseAbilityByType)ctx.obj;
			v.Set(obj.ability); 
		}
		static void Script_UseAbilityByType_set_ability(ref DynVal ctx, DynVal v) { // Script_UseAbilityByType.ability.set
			var obj = (game.Script_UseAbilityByType)ctx.obj;
			obj.ability = (game.EnumAbility)v.num; 
			ctx.obj = obj;
		}
		static void Script_IsAbilityReady_New(ref DynVal v) { // new Script_IsAbilityReady
			v.obj = new game.Script_IsAbilityReady();
		}
		static void Script_IsAbilityReady_get_ability(DynVal ctx, ref DynVal v) { // Script_IsAbilityReady.ability.get
			var obj = (game.Script_IsAbilityReady)ctx.obj;
			v.Set(obj.ability); 
		}
		static void Script_IsAbilityReady_set_ability(ref DynVal ctx, DynVal v) { // Script_IsAbilityReady.ability.set
			var obj = (game.Script_IsAbilityReady)ctx.obj;
			obj.ability = (game.EnumAbility)v.num; 
			ctx.obj = obj;
		}
		static void Script_WaitAbilityUsed_New(ref DynVal v) { // new Script_WaitAbilityUsed
			v.obj = new game.Script_WaitAbilityUsed();
		}
		static void Script_WaitAbilityUsed_get_ability_id(DynVal ctx, ref DynVal v) { // Script_WaitAbilityUsed.ability_id.get
			var obj = (game.Script_WaitAbilityUsed)ctx.obj;
			// ability_id is a plain uint carried as a double, separate from the EnumAbility field
			// ability on the same object. Both setters read v.num but cast to different types.
			v.Set((double)obj.ability_id); 
		}
		static void Script_WaitAbilityUsed_set_ability_id(ref DynVal ctx, DynVal v) { // Script_WaitAbilityUsed.ability_id.set
			var obj = (game.Script_WaitAbilityUsed)ctx.obj;
			obj.ability_id = (uint)v.num; 
			ctx.obj = obj;
		}
		static void Script_WaitAbilityUsed_get_ability(DynVal ctx, ref DynVal v) { // Script_WaitAbilityUsed.ability.get
			var obj = (game.Script_WaitAbilityUsed)ctx.obj;
			v.Set(obj.ability); 
		}
		static void Script_WaitAbilityUsed_set_ability(ref DynVal ctx, DynVal v) { // Script_WaitAbilityUsed.ability.set
			var obj = (game.Script_WaitAbilityUsed)ctx.obj;
			obj.ability = (game.EnumAbility)v.num; 
			ctx.obj = obj;
		}
		static void Script_MarkNonTarget_New(ref DynVal v) { // new Script_MarkNonTarget
			v.obj = new game.Script_MarkNonTarget();
		}
		static void Script_MarkNonTarget_get_set(DynVal ctx, ref DynVal v) { // Script_MarkNonTarget.set.get
			var obj = (game.Script_MarkNonTarget)ctx.obj;
			// Because the field is named set, its accessors are called
			// Script_MarkNonTarget_get_set and Script_MarkNonTarget_set_set.
			v.Set((double)obj.set); 
		}
		static void Script_MarkNonTarget_set_set(ref DynVal ctx, DynVal v) { // Script_MarkNonTarget.set.set
			var obj = (game.Script_MarkNonTarget)ctx.obj;
			// The field is a uint, so 2.0 stores 2 and the getter returns it as 2.0.
			obj.set = (uint)v.num; 
			ctx.obj = obj;
		}
		static void Script_SetMassTemp_New(ref DynVal v) { // new Script_SetMassTemp
			v.obj = new game.Script_SetMassTemp();
		}
		static void Script_SetMassTemp_get_mass(DynVal ctx, ref DynVal v) { // Script_SetMassTemp.mass.get
			var obj = (game.Script_SetMassTemp)ctx.obj;
			v.Set((double)obj.mass); 
		}
		static void Script_SetMassTemp_set_mass(ref DynVal ctx, DynVal v) { // Script_SetMassTemp.mass.set
			var obj = (game.Script_SetMassTemp)ctx.obj;
			// Float narrowing applies as elsewhere, and a value such as 1e40 exceeds float's range
			// and becomes infinity.
			obj.mass = (float)v.num; 
			ctx.obj = obj;
		}
		static void Script_RollRandom_New(ref DynVal v) { // new Script_RollRandom
			v.obj = new game.Script_RollRandom();
		}
		static void Script_RollRandom_get_p(DynVal ctx, ref DynVal v) { // Script_RollRandom.p.get
			var obj = (game.Script_RollRandom)ctx.obj;
			v.Set((double)obj.p); 
		}
		static void Script_RollRandom_set_p(ref DynVal ctx, DynVal v) { // Script_RollRandom.p.set
			var obj = (game.Script_RollRandom)ctx.obj;
			// p and p_max are independent float fields, and nothing here keeps p within p_max or
			// any other range.
			obj.p = (float)v.num; 
			ctx.obj = obj;
		}
		static void Script_RollRandom_get_p_max(DynVal ctx, ref DynVal v) { // Script_RollRandom.p_max.get
			var obj = (game.Script_RollRandom)ctx.obj;
			v.Set((double)obj.p_max); 
		}
		static void Script_RollRandom_set_p_max(ref DynVal ctx, DynVal v) { // Script_RollRandom.p_max.set
			var obj = (game.Script_RollRandom)ctx.obj;
			obj.p_max = (float)v.num; 
			ctx.obj = obj;
		}
		static void Script_UnitFindScatterNavPath_New(ref DynVal v) { // new Script_UnitFindScatterNavPath
			v.obj = new game.Script_UnitFindScatterNavPath();
		}
		static void Script_UnitFindScatterNavPath_get_dist(DynVal ctx, ref DynVal v) { // Script_UnitFindScatterNavPath.dist.get
			var obj = (game.Script_UnitFindScatterNavPath)ctx.obj;
			v.Set((double)obj.dist); 
		}
		static void Script_UnitFindScatterNavPath_set_dist(ref DynVal ctx, DynVal v) { // Script_UnitFindScatterNavPath.dist.set
			var obj = (game.Script_UnitFindScatterNavPath)ctx.obj;
			// dist is stored as given with no sign or range check here, so a negative value
			// reaches the object unchanged.
			obj.dist = (float)v.num; 
			ctx.obj = obj;
		}
		static void Script_UnitFindAvoidPointNavPath_New(ref DynVal v) { // new Script_UnitFindAvoidPointNavPath
			v.obj = new game.Script_UnitFindAvoidPointNavPath();
		}
		static void Script_UnitFindAvoidPointNavPath_get_pos(DynVal ctx, ref DynVal v) { // Script_UnitFindAvoidPointNavPath.pos.get
			var obj = (game.Script_UnitFindAvoidPointNavPath)ctx.obj;
			Encode_ConfPosition(obj.pos, out v); 
		}
		static void Script_UnitFindAvoidPointNavPath_set_pos(ref DynVal ctx, DynVal v) { // Script_UnitFindAvoidPointNavPath.pos.set
			var obj = (game.Script_UnitFindAvoidPointNavPath)ctx.obj;
			game.ConfPosition vv;
			Decode_ConfPosition(v, out vv);
			obj.pos = vv; 
			ctx.obj = obj;
		}
		static void Script_UnitFindAvoidPointNavPath_get_screen_offset(DynVal ctx, ref DynVal v) { // Script_UnitFindAvoidPointNavPath.screen_offset.get
			var obj = (game.Script_UnitFindAvoidPointNavPath)ctx.obj;
			// Each object type with a screen_offset has its own accessor pair. The pairs share
			// only the float-to-double conversion.
			v.Set((double)obj.screen_offset); 
		}
		static void Script_UnitFindAvoidPointNavPath_set_screen_offset(ref DynVal ctx, DynVal v) { // Script_UnitFindAvoidPointNavPath.screen_offset.set
			var obj = (game.Script_UnitFindAvoidPointNavPath)ctx.obj;
			obj.screen_offset = (float)v.num; 
			ctx.obj = obj;
		}
		static void Script_UnitFindOffscreenNavPath_New(ref DynVal v) { // new Script_UnitFindOffscreenNavPath
			v.obj = new game.Script_UnitFindOffscreenNavPath();
		}
		static void Script_UnitFindOffscreenNavPath_get_screen_offset(DynVal ctx, ref DynVal v) { // Script_UnitFindOffscreenNavPath.screen_offset.get
			var obj = (game.Script_UnitFindOffscreenNavPath)ctx.obj;
			v.Set((double)obj.screen_offset); 
		}
		static void Script_UnitFindOffscreenNavPath_set_screen_offset(ref DynVal ctx, DynVal v) { // Script_UnitFindOffscreenNavPath.screen_offset.set
			var obj = (game.Script_UnitFindOffscreenNavPath)ctx.obj;
			obj.screen_offset = (float)v.num; 
			ctx.obj = obj;
		}
		static void Script_GetNearestOffscreenPos_New(ref DynVal v) { // new Script_GetNearestOffscreenPos
			v.obj = new game.Script_GetNearestOffscreenPos();
		}
		static void Script_GetNearestOffscreenPos_get_pos(DynVal ctx, ref DynVal v) { // Script_GetNearestOffscreenPos.pos.get
			var obj = (game.Script_GetNearestOffscreenPos)ctx.obj;
			// This object carries a position, a screen offset and a variable name, each on its own
			// conversion path: the encoder, double, and a direct object reference.
			Encode_ConfPosition(obj.pos, out v); 
		}
		static void Script_GetNearestOffscreenPos_set_pos(ref DynVal ctx, DynVal v) { // Script_GetNearestOffscreenPos.pos.set
			var obj = (game.Script_GetNearestOffscreenPos)ctx.obj;
			game.ConfPosition vv;
			Decode_ConfPosition(v, out vv);
			obj.pos = vv; 
			ctx.obj = obj;
		}
		static void Script_GetNearestOffscreenPos_get_screen_offset(DynVal ctx, ref DynVal v) { // Script_GetNearestOffscreenPos.screen_offset.get
			var obj = (game.Script_GetNearestOffscreenPos)ctx.obj;
			v.Set((double)obj.screen_offset); 
		}
		static void Script_GetNearestOffscreenPos_set_screen_offset(ref DynVal ctx, DynVal v) { // Script_GetNearestOffscreenPos.screen_offset.set
			var obj = (game.Script_GetNearestOffscreenPos)ctx.obj;
			obj.screen_offset = (float)v.num; 
			ctx.obj = obj;
		}
		static void Script_GetNearestOffscreenPos_get_var(DynVal ctx, ref DynVal v) { // Script_GetNearestOffscreenPos.var.get
			var obj = (game.Script_GetNearestOffscreenPos)ctx.obj;
			// This is the same field name as Script_GetGoalPos.@var, written here without the
			// verbatim @.
			v.Set(obj.var); 
		}
		static void Script_GetNearestOffscreenPos_set_var(ref DynVal ctx, DynVal v) { // Script_GetNearestOffscreenPos.var.set
			var obj = (game.Script_GetNearestOffscreenPos)ctx.obj;
			// As in the GetGoalPos setter, a v.obj of the wrong type throws InvalidCastException
			// here and the field is left unchanged.
			obj.var = (game.ConfVarName)v.obj; 
			ctx.obj = obj;
		}
		static void Script_GoldSentinel_New(ref DynVal v) { // new Script_GoldSentinel
			v.obj = new game.Script_GoldSentinel();
		}
		static void Script_GoldSentinel_get_threshold(DynVal ctx, ref DynVal v) { // Script_GoldSentinel.threshold.get
			var obj = (game.Script_GoldSentinel)ctx.obj;
			v.Set((double)obj.threshold); 
		}
		static void Script_GoldSentinel_set_threshold(ref DynVal ctx, DynVal v) { // Script_GoldSentinel.threshold.set
			var obj = (game.Script_GoldSentinel)ctx.obj;
			obj.threshold = (float)v.num; 
			ctx.obj = obj;
		}
		static void Script_GoldSentinel_get_is_click(DynVal ctx, ref DynVal v) { // Script_GoldSentinel.is_click.get
			var obj = (game.Script_GoldSentinel)ctx.obj;
			// is_click is a uint rather than a bool, so scripts see it as a number. A stored 1
			// reads back as 1.0, and the setter accepts any whole value, not only 0 and 1.
			v.Set((double)obj.is_click); 
		}
		static void Script_GoldSentinel_set_is_click(ref DynVal ctx, DynVal v) { // Script_GoldSentinel.is_click.set
			var obj = (game.Script_GoldSentinel)ctx.obj;
			obj.is_click = (uint)v.num; 
			ctx.obj = obj;
		}
		static void Script_DamageSentinel_New(ref DynVal v) { // new Script_DamageSentinel
			v.obj = new game.Script_DamageSentinel();
		}
		static void Script_DamageSentinel_get_threshold(DynVal ctx, ref DynVal v) { // Script_DamageSentinel.threshold.get
			var obj = (game.Script_DamageSentinel)ctx.obj;
			// threshold and threshold_rel are two separate float fields, so setting one leaves the
			// other as it was.
			v.Set((double)obj.threshold); 
		}
		static void Script_DamageSentinel_set_threshold(ref DynVal ctx, DynVal v) { // Script_DamageSentinel.threshold.set
			var obj = (game.Script_DamageSentinel)ctx.obj;
			obj.threshold = (float)v.num; 
			ctx.obj = obj;
		}
		static void Script_DamageSentinel_get_threshold_rel(DynVal ctx, ref DynVal v) { // Script_DamageSentinel.threshold_rel.get
			var obj = (game.Script_DamageSentinel)ctx.obj;
			v.Set((double)obj.threshold_rel); 
		}
		static void Script_DamageSentinel_set_threshold_rel(ref DynVal ctx, DynVal v) { // Script_DamageSentinel.threshold_rel.set
			var obj = (game.Script_DamageSentinel)ctx.obj;
			obj.threshold_rel = (float)v.num; 
			ctx.obj = obj;
		}
		static void Script_DamageSentinel_get_is_percent(DynVal ctx, ref DynVal v) { // Script_DamageSentinel.is_percent.get
			var obj = (game.Script_DamageSentinel)ctx.obj;
			v.Set((double)obj.is_percent); 
		}
		static void Script_DamageSentinel_set_is_percent(ref DynVal ctx, DynVal v) { // Script_DamageSentinel.is_percent.set
			var obj = (game.Script_DamageSentinel)ctx.obj;
			// Like is_click, this is a uint set from any number, so 0.5 truncates to 0.
			obj.is_percent = (uint)v.num; 
			ctx.obj = obj;
		}
		static void ConfMatcher_New(ref DynVal v) { // new ConfMatcher
			v.obj = new game.ConfMatcher();
		}
		static void ConfMatcher_get_tag(DynVal ctx, ref DynVal v) { // ConfMatcher.tag.get
			var obj = (game.ConfMatcher)ctx.obj;
			// tag is a uint exposed as a double, so 7 reads back as 7.0.
			v.Set((double)obj.tag); 
		}
		static void ConfMatcher_set_tag(ref DynVal ctx, DynVal v) { // ConfMatcher.tag.set
			var obj = (game.ConfMatcher)ctx.obj;
			obj.tag = (uint)v.num; 
			ctx.obj = obj;
		}
		static void ConfMatcher_get_party(DynVal ctx, ref DynVal v) { // ConfMatcher.party.get
			var obj = (game.ConfMatcher)ctx.obj;
			// party is an EnumParty and follows the same enum path as ability.
			v.Set(obj.party); 
		}
		static void ConfMatcher_set_party(ref DynVal ctx, DynVal v) { // ConfMatcher.party.set
			var obj = (game.ConfMatcher)ctx.obj;
			// The cast does not check that v.num names a defined EnumParty member.
			obj.party = (game.EnumParty)v.num; 
			ctx.obj = obj;
		}
		static void ConfMatcher_get_except(DynVal ctx, ref DynVal v) { // ConfMatcher.except.get
			var obj = (game.ConfMatcher)ctx.obj;
			// except and accept are two separate ConfTarget fields, each encoded and decoded on
			// its own by the same helpers.
			Encode_ConfTarget(obj.except, out v); 
		}
		static void ConfMatcher_set_except(ref DynVal ctx, DynVal v) { // ConfMatcher.except.set
			var obj = (game.ConfMatcher)ctx.obj;
			game.ConfTarget vv;
			Decode_ConfTarget(v, out vv);
			obj.except = vv; 
			ctx.obj = obj;
		}
		static void ConfMatcher_get_accept(DynVal ctx, ref DynVal v) { // ConfMatcher.accept.get
			var obj = (game.ConfMatcher)ctx.obj;
			Encode_ConfTarget(obj.accept, out v); 
		}
		static void ConfMatcher_set_accept(ref DynVal ctx, DynVal v) { // ConfMatcher.accept.set
			var obj = (game.ConfMatcher)ctx.obj;
			game.ConfTarget vv;
			Decode_ConfTarget(v, out vv);
			obj.accept = vv; 
			ctx.obj = obj;
		}
		static void ConfMatcher_get_filter(DynVal ctx, ref DynVal v) { // ConfMatcher.filter.get
			var obj = (game.ConfMatcher)ctx.obj;
			// The list object itself is handed over rather than a copy, so changes made to it
			// through v show up in obj.filter. A null filter gives a null v.obj.
			v.obj = obj.filter; 
		}
		/// <summary>
		/// Unlike the other setters, this one does not build a converted value and assign it. It
		/// makes sure a list exists and lets AddDynValArray_string work on the field in place.
		/// </summary>
		static void ConfMatcher_set_filter(ref DynVal ctx, DynVal v) { // ConfMatcher.filter.set
			var obj = (game.ConfMatcher)ctx.obj;
			// A null filter is replaced with an empty List<string> so the helper always gets a
			// list. An existing list is kept with its entries and is not cleared here.
			obj.filter = obj.filter != null ? obj.filter : new List<string>();
			// The field is passed by ref, so whatever the helper does to the list, or any list it
			// assigns, lands directly in obj.filter.
			AddDynValArray_string(ref obj.filter, v);
			// As in every setter, obj is stored back last so that ctx sees the filter change.
			ctx.obj = obj;
		}
	}
}
