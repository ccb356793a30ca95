/*
 * Exposes the fields of loot-configuration and script-action types to the bhl scripting runtime
 * through DynVal values. Most types have a _new method that puts a fresh instance into v.obj.
 * Their fields have getters that read the object held in ctx.obj and fill v. Setters cast ctx.obj,
 * assign the field from v, then store the result back into ctx.obj. Numbers cross as doubles and
 * are narrowed to the field's type on set. Lists, matchers and variable names pass as object
 * references, and position, target, rotation and vector fields go through Encode_/Decode_ helpers.
 */
using System.Collections.Generic;

namespace bhl
{
	public static partial class BHL_DLL_AutoBindings
	{

		#region ConfLootGeneratorSection

		/// <summary>
		/// Widens the uint count to double, which represents every uint exactly, so 4294967295
		/// reaches the script unchanged.
		/// </summary>
		static void ConfLootGeneratorSection_times_get(DynVal ctx, ref DynVal v)
		{
			// ctx.obj must hold a ConfLootGeneratorSection; any other object makes this cast throw
			// InvalidCastException.
			var target = (game.ConfLootGeneratorSection)ctx.obj;
			v.Set((double)target.times);
		}

		/// <summary>
		/// Every setter follows this shape: cast ctx.obj, assign the field, then write target back
		/// into ctx.obj. If the game type is a struct, the cast unboxes a copy, and only that final
		/// assignment makes the change reach ctx. For a class, it stores the same reference again.
		/// </summary>
		static void ConfLootGeneratorSection_times_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.ConfLootGeneratorSection)ctx.obj;
			// The double is truncated toward zero on conversion, so a script value of 2.9 is
			// stored as 2.
			target.times = (uint)v.num;
			ctx.obj = target;
		}

		static void ConfLootGeneratorSection_p_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.ConfLootGeneratorSection)ctx.obj;
			// p is a uint read through a double, exactly like times above.
			v.Set((double)target.p);
		}

		static void ConfLootGeneratorSection_p_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.ConfLootGeneratorSection)ctx.obj;
			// As with times, any fractional part is dropped, so 0.99 is stored as 0.
			target.p = (uint)v.num;
			ctx.obj = target;
		}

		static void ConfLootGeneratorSection_p_max_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.ConfLootGeneratorSection)ctx.obj;
			// p_max is read the same way as p: a uint widened to double without loss.
			v.Set((double)target.p_max);
		}

		static void ConfLootGeneratorSection_p_max_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.ConfLootGeneratorSection)ctx.obj;
			// Truncates like the other uint setters, so 100.5 becomes 100.
			target.p_max = (uint)v.num;
			ctx.obj = target;
		}

		/// <summary>
		/// Returns the field's List object itself rather than a copy, so a script that edits its
		/// items edits this section.
		/// </summary>
		static void ConfLootGeneratorSection_select_in_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.ConfLootGeneratorSection)ctx.obj;
			v.obj = target.select_in;
		}

		static void ConfLootGeneratorSection_select_in_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.ConfLootGeneratorSection)ctx.obj;
			// Replaces the whole list with the one in v.obj. A null v.obj leaves the field null,
			// and an object of another type throws InvalidCastException.
			target.select_in = (System.Collections.Generic.List<game.ConfLootGeneratorItem>)v.obj;
			ctx.obj = target;
		}

		#endregion

		#region ConfLootLevelAdjust

		/// <summary>
		/// Creates a default-built instance; none of its fields are set from script here.
		/// </summary>
		static void ConfLootLevelAdjust_new(ref DynVal v)
		{
			v.obj = new game.ConfLootLevelAdjust();
		}

		static void ConfLootLevelAdjust_p_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.ConfLootLevelAdjust)ctx.obj;
			// The uint p is widened to double for the script.
			v.Set((double)target.p);
		}

		static void ConfLootLevelAdjust_p_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.ConfLootLevelAdjust)ctx.obj;
			target.p = (uint)v.num;
			ctx.obj = target;
		}

		static void ConfLootLevelAdjust_value_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.ConfLootLevelAdjust)ctx.obj;
			// value is an int and is passed to Set without the explicit double cast used for the
			// uint fields.
			v.Set(target.value);
		}

		static void ConfLootLevelAdjust_value_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.ConfLootLevelAdjust)ctx.obj;
			// Truncation goes toward zero for negatives too, so -1.5 becomes -1 and 3.7 becomes 3.
			target.value = (int)v.num;
			ctx.obj = target;
		}

		#endregion

		#region ConfLootConfig

		/// <summary>
		/// Default-built config with no fields set from script.
		/// </summary>
		static void ConfLootConfig_new(ref DynVal v)
		{
			v.obj = new game.ConfLootConfig();
		}

		/// <summary>
		/// Hands out the levels list by reference, so changes made through it show up in the
		/// config.
		/// </summary>
		static void ConfLootConfig_levels_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.ConfLootConfig)ctx.obj;
			v.obj = target.levels;
		}

		/// <summary>
		/// Unlike the other list setters here, this one does not take v.obj as the new list. It
		/// passes the field and v to AddDynValArray_uint.
		/// </summary>
		static void ConfLootConfig_levels_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.ConfLootConfig)ctx.obj;
			// Keeps the current list when one exists and creates an empty List<uint> only when the
			// field is null, so the helper below always receives a non-null list.
			target.levels = target.levels != null ? target.levels : new System.Collections.Generic.List<uint>();
			// The list goes by ref, so the helper can work on it or replace the field's reference
			// itself.
			AddDynValArray_uint(ref target.levels, v);
			ctx.obj = target;
		}

		static void ConfLootConfig_sections_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.ConfLootConfig)ctx.obj;
			// The same List instance the config holds is given to the script.
			v.obj = target.sections;
		}

		static void ConfLootConfig_sections_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.ConfLootConfig)ctx.obj;
			// The cast takes the script's list object as the new sections; null or a wrong type
			// behaves as for select_in.
			target.sections = (System.Collections.Generic.List<game.ConfLootGeneratorSection>)v.obj;
			ctx.obj = target;
		}

		static void ConfLootConfig_level_adjust_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.ConfLootConfig)ctx.obj;
			// Shares the level_adjust list by reference with the script.
			v.obj = target.level_adjust;
		}

		static void ConfLootConfig_level_adjust_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.ConfLootConfig)ctx.obj;
			// Stores whatever list object the script supplies, replacing the old one entirely.
			target.level_adjust = (System.Collections.Generic.List<game.ConfLootLevelAdjust>)v.obj;
			ctx.obj = target;
		}

		#endregion

		#region Script_InitUnitLootGenerator

		/// <summary>
		/// New instance with default fields; configs are filled through the setter below.
		/// </summary>
		static void Script_InitUnitLootGenerator_new(ref DynVal v)
		{
			v.obj = new game.Script_InitUnitLootGenerator();
		}

		static void Script_InitUnitLootGenerator_configs_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_InitUnitLootGenerator)ctx.obj;
			// The configs list is shared, not copied.
			v.obj = target.configs;
		}

		static void Script_InitUnitLootGenerator_configs_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_InitUnitLootGenerator)ctx.obj;
			// v.obj must be a List of ConfLootConfig or null; another type throws
			// InvalidCastException.
			target.configs = (System.Collections.Generic.List<game.ConfLootConfig>)v.obj;
			ctx.obj = target;
		}

		#endregion

		#region Script_MoveTo

		static void Script_MoveTo_new(ref DynVal v)
		{
			v.obj = new game.Script_MoveTo();
		}

		/// <summary>
		/// Position fields are not handed out as raw objects; Encode_ConfPosition fills v from the
		/// field value.
		/// </summary>
		static void Script_MoveTo_pos_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_MoveTo)ctx.obj;
			Encode_ConfPosition(target.pos, out v);
		}

		static void Script_MoveTo_pos_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_MoveTo)ctx.obj;
			// Decoding goes into a local first, and the field is assigned only after
			// Decode_ConfPosition has produced a value.
			game.ConfPosition tmp_pos;
			Decode_ConfPosition(v, out tmp_pos);
			target.pos = tmp_pos;
			ctx.obj = target;
		}

		static void Script_MoveTo_speed_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_MoveTo)ctx.obj;
			// speed is a float widened to double; the matching setter narrows back, so 0.1 set
			// from script reads back as about 0.100000001490116.
			v.Set((double)(float)target.speed);
		}

		static void Script_MoveTo_speed_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_MoveTo)ctx.obj;
			// Narrowing a double to float rounds to the nearest float, so precision beyond about
			// seven digits is lost.
			target.speed = (float)v.num;
			ctx.obj = target;
		}

		static void Script_MoveTo_ignore_obstacles_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_MoveTo)ctx.obj;
			// ignore_obstacles is a uint rather than a bool, and it is read as a double like the
			// other uint fields.
			v.Set((double)target.ignore_obstacles);
		}

		static void Script_MoveTo_ignore_obstacles_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_MoveTo)ctx.obj;
			// Any script number is truncated, so 1.0 gives 1 and 0.5 gives 0.
			target.ignore_obstacles = (uint)v.num;
			ctx.obj = target;
		}

		static void Script_MoveTo_subject_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_MoveTo)ctx.obj;
			// Targets are converted through Encode_ConfTarget rather than passed as objects.
			Encode_ConfTarget(target.subject, out v);
		}

		static void Script_MoveTo_subject_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_MoveTo)ctx.obj;
			game.ConfTarget tmp_subject;
			// Decodes into a local ConfTarget before assigning, following the same order as the
			// position setters.
			Decode_ConfTarget(v, out tmp_subject);
			target.subject = tmp_subject;
			ctx.obj = target;
		}

		#endregion

		#region Script_MoveToNow

		static void Script_MoveToNow_new(ref DynVal v)
		{
			v.obj = new game.Script_MoveToNow();
		}

		static void Script_MoveToNow_pos_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_MoveToNow)ctx.obj;
			// Encodes pos the same way as in Script_MoveTo, through Encode_ConfPosition.
			Encode_ConfPosition(target.pos, out v);
		}

		static void Script_MoveToNow_pos_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_MoveToNow)ctx.obj;
			game.ConfPosition tmp_pos;
			// Builds the ConfPosition from v before assigning it to the field.
			Decode_ConfPosition(v, out tmp_pos);
			target.pos = tmp_pos;
			ctx.obj = target;
		}

		static void Script_MoveToNow_subject_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_MoveToNow)ctx.obj;
			Encode_ConfTarget(target.subject, out v);
		}

		static void Script_MoveToNow_subject_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_MoveToNow)ctx.obj;
			game.ConfTarget tmp_subject;
			// subject is decoded through Decode_ConfTarget into a local, then assigned.
			Decode_ConfTarget(v, out tmp_subject);
			target.subject = tmp_subject;
			ctx.obj = target;
		}

		#endregion

		#region Script_ChangeTransform

		static void Script_ChangeTransform_new(ref DynVal v)
		{
			v.obj = new game.Script_ChangeTransform();
		}

		static void Script_ChangeTransform_translate_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_ChangeTransform)ctx.obj;
			// Vectors use Encode_ConfVec3, so translate reaches the script in whatever form that
			// helper builds.
			Encode_ConfVec3(target.translate, out v);
		}

		static void Script_ChangeTransform_translate_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_ChangeTransform)ctx.obj;
			game.ConfVec3 tmp_translate;
			// Decode_ConfVec3 fills a local that then replaces the whole translate value.
			Decode_ConfVec3(v, out tmp_translate);
			target.translate = tmp_translate;
			ctx.obj = target;
		}

		static void Script_ChangeTransform_rotate_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_ChangeTransform)ctx.obj;
			// rotate uses the same vector encoding as translate.
			Encode_ConfVec3(target.rotate, out v);
		}

		static void Script_ChangeTransform_rotate_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_ChangeTransform)ctx.obj;
			game.ConfVec3 tmp_rotate;
			// rotate is decoded and assigned the same way as translate.
			Decode_ConfVec3(v, out tmp_rotate);
			target.rotate = tmp_rotate;
			ctx.obj = target;
		}

		#endregion

		#region Script_TurnTo

		static void Script_TurnTo_new(ref DynVal v)
		{
			v.obj = new game.Script_TurnTo();
		}

		static void Script_TurnTo_pos_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_TurnTo)ctx.obj;
			Encode_ConfPosition(target.pos, out v);
		}

		static void Script_TurnTo_pos_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_TurnTo)ctx.obj;
			game.ConfPosition tmp_pos;
			Decode_ConfPosition(v, out tmp_pos);
			target.pos = tmp_pos;
			ctx.obj = target;
		}

		static void Script_TurnTo_rot_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_TurnTo)ctx.obj;
			// Rotations have their own Encode_ConfRotation conversion, separate from the Vec3 one.
			Encode_ConfRotation(target.rot, out v);
		}

		static void Script_TurnTo_rot_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_TurnTo)ctx.obj;
			game.ConfRotation tmp_rot;
			// Decodes the rotation into a local, then assigns the rot field.
			Decode_ConfRotation(v, out tmp_rot);
			target.rot = tmp_rot;
			ctx.obj = target;
		}

		static void Script_TurnTo_angle_threshold_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_TurnTo)ctx.obj;
			// angle_threshold is a float read through double, so values like 0.1 come back
			// slightly off, as with speed.
			v.Set((double)(float)target.angle_threshold);
		}

		static void Script_TurnTo_angle_threshold_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_TurnTo)ctx.obj;
			// Narrowing to float can round the script's value.
			target.angle_threshold = (float)v.num;
			ctx.obj = target;
		}

		static void Script_TurnTo_subject_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_TurnTo)ctx.obj;
			Encode_ConfTarget(target.subject, out v);
		}

		static void Script_TurnTo_subject_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_TurnTo)ctx.obj;
			game.ConfTarget tmp_subject;
			Decode_ConfTarget(v, out tmp_subject);
			target.subject = tmp_subject;
			ctx.obj = target;
		}

		#endregion

		#region Script_KeepLookingAt

		static void Script_KeepLookingAt_new(ref DynVal v)
		{
			v.obj = new game.Script_KeepLookingAt();
		}

		static void Script_KeepLookingAt_pos_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_KeepLookingAt)ctx.obj;
			Encode_ConfPosition(target.pos, out v);
		}

		static void Script_KeepLookingAt_pos_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_KeepLookingAt)ctx.obj;
			game.ConfPosition tmp_pos;
			Decode_ConfPosition(v, out tmp_pos);
			target.pos = tmp_pos;
			ctx.obj = target;
		}

		static void Script_KeepLookingAt_turn_speed_per_sec_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_KeepLookingAt)ctx.obj;
			// turn_speed_per_sec follows the same float-through-double path as speed.
			v.Set((double)(float)target.turn_speed_per_sec);
		}

		static void Script_KeepLookingAt_turn_speed_per_sec_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_KeepLookingAt)ctx.obj;
			// Stores the script's double as float, rounding to the nearest representable value.
			target.turn_speed_per_sec = (float)v.num;
			ctx.obj = target;
		}

		static void Script_KeepLookingAt_angle_threshold_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_KeepLookingAt)ctx.obj;
			// This is a float threshold with the same widening as Script_TurnTo's.
			v.Set((double)(float)target.angle_threshold);
		}

		static void Script_KeepLookingAt_angle_threshold_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_KeepLookingAt)ctx.obj;
			target.angle_threshold = (float)v.num;
			ctx.obj = target;
		}

		#endregion

		#region Script_TurnToNow

		static void Script_TurnToNow_new(ref DynVal v)
		{
			v.obj = new game.Script_TurnToNow();
		}

		static void Script_TurnToNow_pos_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_TurnToNow)ctx.obj;
			// Position is encoded with the shared Encode_ConfPosition helper.
			Encode_ConfPosition(target.pos, out v);
		}

		static void Script_TurnToNow_pos_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_TurnToNow)ctx.obj;
			game.ConfPosition tmp_pos;
			Decode_ConfPosition(v, out tmp_pos);
			target.pos = tmp_pos;
			ctx.obj = target;
		}

		static void Script_TurnToNow_rot_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_TurnToNow)ctx.obj;
			// rot goes through Encode_ConfRotation, as in Script_TurnTo.
			Encode_ConfRotation(target.rot, out v);
		}

		static void Script_TurnToNow_rot_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_TurnToNow)ctx.obj;
			game.ConfRotation tmp_rot;
			// Decodes into a local ConfRotation before the field is replaced.
			Decode_ConfRotation(v, out tmp_rot);
			target.rot = tmp_rot;
			ctx.obj = target;
		}

		#endregion

		#region Script_Pos2Var

		static void Script_Pos2Var_new(ref DynVal v)
		{
			v.obj = new game.Script_Pos2Var();
		}

		static void Script_Pos2Var_target_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_Pos2Var)ctx.obj;
			// Here the field is itself called target, so the local target and target.target are
			// different things: the action object and its ConfTarget field.
			Encode_ConfTarget(target.target, out v);
		}

		static void Script_Pos2Var_target_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_Pos2Var)ctx.obj;
			game.ConfTarget tmp_target;
			Decode_ConfTarget(v, out tmp_target);
			target.target = tmp_target;
			ctx.obj = target;
		}

		static void Script_Pos2Var_pos_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_Pos2Var)ctx.obj;
			Encode_ConfPosition(target.pos, out v);
		}

		static void Script_Pos2Var_pos_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_Pos2Var)ctx.obj;
			game.ConfPosition tmp_pos;
			// Decodes pos into a local, as the other position setters do.
			Decode_ConfPosition(v, out tmp_pos);
			target.pos = tmp_pos;
			ctx.obj = target;
		}

		static void Script_Pos2Var_var_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_Pos2Var)ctx.obj;
			// The (object) cast passes the ConfVarName to Set as a plain object rather than as a
			// number.
			v.Set((object)target.var);
		}

		static void Script_Pos2Var_var_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_Pos2Var)ctx.obj;
			// v.obj must hold a ConfVarName; another type throws InvalidCastException.
			target.var = (game.ConfVarName)v.obj;
			ctx.obj = target;
		}

		#endregion

		#region Script_Tag2Var

		static void Script_Tag2Var_new(ref DynVal v)
		{
			v.obj = new game.Script_Tag2Var();
		}

		static void Script_Tag2Var_target_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_Tag2Var)ctx.obj;
			// Encodes this action's target field for the script.
			Encode_ConfTarget(target.target, out v);
		}

		static void Script_Tag2Var_target_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_Tag2Var)ctx.obj;
			game.ConfTarget tmp_target;
			Decode_ConfTarget(v, out tmp_target);
			target.target = tmp_target;
			ctx.obj = target;
		}

		static void Script_Tag2Var_var_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_Tag2Var)ctx.obj;
			// The variable name is handed over as an object, as in Script_Pos2Var.
			v.Set((object)target.var);
		}

		static void Script_Tag2Var_var_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_Tag2Var)ctx.obj;
			target.var = (game.ConfVarName)v.obj;
			ctx.obj = target;
		}

		#endregion

		#region Script_Var2Var

		static void Script_Var2Var_new(ref DynVal v)
		{
			v.obj = new game.Script_Var2Var();
		}

		static void Script_Var2Var_from_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_Var2Var)ctx.obj;
			// from and to are both ConfTarget values, each converted separately through
			// Encode_ConfTarget.
			Encode_ConfTarget(target.from, out v);
		}

		static void Script_Var2Var_from_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_Var2Var)ctx.obj;
			game.ConfTarget tmp_from;
			Decode_ConfTarget(v, out tmp_from);
			target.from = tmp_from;
			ctx.obj = target;
		}

		static void Script_Var2Var_to_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_Var2Var)ctx.obj;
			// Encodes the to target the same way as from.
			Encode_ConfTarget(target.to, out v);
		}

		static void Script_Var2Var_to_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_Var2Var)ctx.obj;
			game.ConfTarget tmp_to;
			// Decodes to into its own local before assigning, independent of from.
			Decode_ConfTarget(v, out tmp_to);
			target.to = tmp_to;
			ctx.obj = target;
		}

		static void Script_Var2Var_var_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_Var2Var)ctx.obj;
			// var is returned as an object, the same as the other var getters.
			v.Set((object)target.var);
		}

		static void Script_Var2Var_var_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_Var2Var)ctx.obj;
			target.var = (game.ConfVarName)v.obj;
			ctx.obj = target;
		}

		static void Script_Var2Var_var_must_exist_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_Var2Var)ctx.obj;
			// var_must_exist is a byte, widened to int for the script.
			v.Set((int)target.var_must_exist);
		}

		static void Script_Var2Var_var_must_exist_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_Var2Var)ctx.obj;
			// Truncates the double to byte, so 1.0 gives 1 and 0.7 gives 0.
			target.var_must_exist = (byte)v.num;
			ctx.obj = target;
		}

		#endregion

		#region Script_TargetId2Var

		static void Script_TargetId2Var_new(ref DynVal v)
		{
			v.obj = new game.Script_TargetId2Var();
		}

		static void Script_TargetId2Var_target_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_TargetId2Var)ctx.obj;
			// This target is encoded through the ConfTarget helper.
			Encode_ConfTarget(target.target, out v);
		}

		static void Script_TargetId2Var_target_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_TargetId2Var)ctx.obj;
			game.ConfTarget tmp_target;
			Decode_ConfTarget(v, out tmp_target);
			target.target = tmp_target;
			ctx.obj = target;
		}

		static void Script_TargetId2Var_var_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_TargetId2Var)ctx.obj;
			// var is passed through as an object for the script.
			v.Set((object)target.var);
		}

		static void Script_TargetId2Var_var_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_TargetId2Var)ctx.obj;
			target.var = (game.ConfVarName)v.obj;
			ctx.obj = target;
		}

		#endregion

		#region Script_ProtoId2Var

		static void Script_ProtoId2Var_new(ref DynVal v)
		{
			v.obj = new game.Script_ProtoId2Var();
		}

		static void Script_ProtoId2Var_target_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_ProtoId2Var)ctx.obj;
			Encode_ConfTarget(target.target, out v);
		}

		static void Script_ProtoId2Var_target_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_ProtoId2Var)ctx.obj;
			game.ConfTarget tmp_target;
			Decode_ConfTarget(v, out tmp_target);
			target.target = tmp_target;
			ctx.obj = target;
		}

		static void Script_ProtoId2Var_proto_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_ProtoId2Var)ctx.obj;
			// proto is a uint widened to double, exact for every uint value.
			v.Set((double)target.proto);
		}

		static void Script_ProtoId2Var_proto_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_ProtoId2Var)ctx.obj;
			// Truncates toward zero, so 12.8 becomes 12.
			target.proto = (uint)v.num;
			ctx.obj = target;
		}

		static void Script_ProtoId2Var_var_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_ProtoId2Var)ctx.obj;
			v.Set((object)target.var);
		}

		static void Script_ProtoId2Var_var_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_ProtoId2Var)ctx.obj;
			target.var = (game.ConfVarName)v.obj;
			ctx.obj = target;
		}

		#endregion

		#region Script_GetUnitForMotivation

		static void Script_GetUnitForMotivation_new(ref DynVal v)
		{
			v.obj = new game.Script_GetUnitForMotivation();
		}

		static void Script_GetUnitForMotivation_matcher_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_GetUnitForMotivation)ctx.obj;
			// The matcher object is handed over as is; the setter below casts v.obj back to
			// ConfMatcher.
			v.Set((object)target.matcher);
		}

		static void Script_GetUnitForMotivation_matcher_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_GetUnitForMotivation)ctx.obj;
			// A v.obj of a type other than ConfMatcher throws InvalidCastException.
			target.matcher = (game.ConfMatcher)v.obj;
			ctx.obj = target;
		}

		static void Script_GetUnitForMotivation_var_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_GetUnitForMotivation)ctx.obj;
			v.Set((object)target.var);
		}

		static void Script_GetUnitForMotivation_var_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_GetUnitForMotivation)ctx.obj;
			target.var = (game.ConfVarName)v.obj;
			ctx.obj = target;
		}

		static void Script_GetUnitForMotivation_radius_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_GetUnitForMotivation)ctx.obj;
			// radius is a float read through double, so values such as 0.1 come back slightly off.
			v.Set((double)(float)target.radius);
		}

		static void Script_GetUnitForMotivation_radius_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_GetUnitForMotivation)ctx.obj;
			target.radius = (float)v.num;
			ctx.obj = target;
		}

		#endregion

		#region Script_GetAliveUnitInArea

		/// <summary>
		/// New instance with default fields, ready for the accessors below.
		/// </summary>
		static void Script_GetAliveUnitInArea_new(ref DynVal v)
		{
			v.obj = new game.Script_GetAliveUnitInArea();
		}

		static void Script_GetAliveUnitInArea_matcher_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_GetAliveUnitInArea)ctx.obj;
			// matcher is passed to the script as an object reference, as in
			// Script_GetUnitForMotivation.
			v.Set((object)target.matcher);
		}

		static void Script_GetAliveUnitInArea_matcher_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_GetAliveUnitInArea)ctx.obj;
			target.matcher = (game.ConfMatcher)v.obj;
			ctx.obj = target;
		}

		static void Script_GetAliveUnitInArea_var_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_GetAliveUnitInArea)ctx.obj;
			v.Set((object)target.var);
		}

		static void Script_GetAliveUnitInArea_var_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_GetAliveUnitInArea)ctx.obj;
			// var is replaced by the script's ConfVarName object.
			target.var = (game.ConfVarName)v.obj;
			ctx.obj = target;
		}

		static void Script_GetAliveUnitInArea_radius_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_GetAliveUnitInArea)ctx.obj;
			v.Set((double)(float)target.radius);
		}

		static void Script_GetAliveUnitInArea_radius_set(ref DynVal ctx, DynVal v)
		{
			var target = (game.Script_GetAliveUnitInArea)ctx.obj;
			// The double radius is narrowed to float before it is stored.
			target.radius = (float)v.num;
			ctx.obj = target;
		}

		/// <summary>
		/// Encodes pos for the script with Encode_ConfPosition, the same conversion the other
		/// position getters use.
		/// </summary>
		static void Script_GetAliveUnitInArea_pos_get(DynVal ctx, ref DynVal v)
		{
			var target = (game.Script_GetAliveUnitInArea)ctx.obj;
			Encode_ConfPosition(target.pos, out v);
		}

		#endregion

	}
}
