// Generated from BHL_DLL_AutoBindings.ConfLootLevelAdjust_Script_GetAliveUnitInArea.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// Uses X_new for the creator and X_field_get / X_field_set for the hooks, unlike the X_New
		/// / X_get_field pattern in part 23. Each name must match its declared hook field exactly,
		/// or this does not compile.
		/// </summary>
		static partial void RegisterPart13(GlobalScope globs) {
			ClassBindSymbol klass;
			// Dependency order: ConfLootLevelAdjust comes before ConfLootConfig, which lists it as
			// an array element type. ConfLootConfig comes before Script_InitUnitLootGenerator,
			// whose configs field is ConfLootConfig[].
			klass = globs.define(new ClassBindSymbol("ConfLootLevelAdjust", ConfLootLevelAdjust_new_hook = ConfLootLevelAdjust_new));
			// p and value are both int, so their hooks share one signature. Swapping the pairs
			// would compile and exchange the two fields.
			klass.define(new FieldSymbol("p", globs.type("int"), ConfLootLevelAdjust_p_get_hook = ConfLootLevelAdjust_p_get, ConfLootLevelAdjust_p_set_hook = ConfLootLevelAdjust_p_set));
			klass.define(new FieldSymbol("value", globs.type("int"), ConfLootLevelAdjust_value_get_hook = ConfLootLevelAdjust_value_get, ConfLootLevelAdjust_value_set_hook = ConfLootLevelAdjust_value_set));
			klass = globs.define(new ClassBindSymbol("ConfLootConfig", ConfLootConfig_new_hook = ConfLootConfig_new));
			// Array types are named by the element name plus [], as in "int[]" or
			// "ConfLootConfig[]".
			klass.define(new FieldSymbol("levels", globs.type("int[]"), ConfLootConfig_levels_get_hook = ConfLootConfig_levels_get, ConfLootConfig_levels_set_hook = ConfLootConfig_levels_set));
			klass.define(new FieldSymbol("sections", globs.type("ConfLootGeneratorSection[]"), ConfLootConfig_sections_get_hook = ConfLootConfig_sections_get, ConfLootConfig_sections_set_hook = ConfLootConfig_sections_set));
			klass.define(new FieldSymbol("level_adjust", globs.type("ConfLootLevelAdjust[]"), ConfLootConfig_level_adjust_get_hook = ConfLootConfig_level_adjust_get, ConfLootConfig_level_adjust_set_hook = ConfLootConfig_level_adjust_set));
			klass = globs.define(new ClassBindSymbol("Script_InitUnitLootGenerator", Script_InitUnitLootGenerator_new_hook = Script_InitUnitLootGenerator_new));
			klass.define(new FieldSymbol("configs", globs.type("ConfLootConfig[]"), Script_InitUnitLootGenerator_configs_get_hook = Script_InitUnitLootGenerator_configs_get, Script_InitUnitLootGenerator_configs_set_hook = Script_InitUnitLootGenerator_configs_set));
			klass = globs.define(new ClassBindSymbol("Script_MoveTo", Script_MoveTo_new_hook = Script_MoveTo_new));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), Script_MoveTo_pos_get_hook = Script_MoveTo_pos_get, Script_MoveTo_pos_set_hook = Script_MoveTo_pos_set));
			klass.define(new FieldSymbol("speed", globs.type("float"), Script_MoveTo_speed_get_hook = Script_MoveTo_speed_get, Script_MoveTo_speed_set_hook = Script_MoveTo_speed_set));
			// ignore_obstacles is bound as int, not as a boolean type, and var_must_exist below is
			// bound the same way.
			klass.define(new FieldSymbol("ignore_obstacles", globs.type("int"), Script_MoveTo_ignore_obstacles_get_hook = Script_MoveTo_ignore_obstacles_get, Script_MoveTo_ignore_obstacles_set_hook = Script_MoveTo_ignore_obstacles_set));
			klass.define(new FieldSymbol("subject", globs.type("ConfTarget"), Script_MoveTo_subject_get_hook = Script_MoveTo_subject_get, Script_MoveTo_subject_set_hook = Script_MoveTo_subject_set));
			// MoveToNow binds only pos and subject; speed and ignore_obstacles exist on MoveTo
			// alone.
			klass = globs.define(new ClassBindSymbol("Script_MoveToNow", Script_MoveToNow_new_hook = Script_MoveToNow_new));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), Script_MoveToNow_pos_get_hook = Script_MoveToNow_pos_get, Script_MoveToNow_pos_set_hook = Script_MoveToNow_pos_set));
			klass.define(new FieldSymbol("subject", globs.type("ConfTarget"), Script_MoveToNow_subject_get_hook = Script_MoveToNow_subject_get, Script_MoveToNow_subject_set_hook = Script_MoveToNow_subject_set));
			klass = globs.define(new ClassBindSymbol("Script_ChangeTransform", Script_ChangeTransform_new_hook = Script_ChangeTransform_new));
			klass.define(new FieldSymbol("translate", globs.type("ConfVec3"), Script_ChangeTransform_translate_get_hook = Script_ChangeTransform_translate_get, Script_ChangeTransform_translate_set_hook = Script_ChangeTransform_translate_set));
			klass.define(new FieldSymbol("rotate", globs.type("ConfVec3"), Script_ChangeTransform_rotate_get_hook = Script_ChangeTransform_rotate_get, Script_ChangeTransform_rotate_set_hook = Script_ChangeTransform_rotate_set));
			klass = globs.define(new ClassBindSymbol("Script_TurnTo", Script_TurnTo_new_hook = Script_TurnTo_new));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), Script_TurnTo_pos_get_hook = Script_TurnTo_pos_get, Script_TurnTo_pos_set_hook = Script_TurnTo_pos_set));
			klass.define(new FieldSymbol("rot", globs.type("ConfRotation"), Script_TurnTo_rot_get_hook = Script_TurnTo_rot_get, Script_TurnTo_rot_set_hook = Script_TurnTo_rot_set));
			klass.define(new FieldSymbol("angle_threshold", globs.type("float"), Script_TurnTo_angle_threshold_get_hook = Script_TurnTo_angle_threshold_get, Script_TurnTo_angle_threshold_set_hook = Script_TurnTo_angle_threshold_set));
			klass.define(new FieldSymbol("subject", globs.type("ConfTarget"), Script_TurnTo_subject_get_hook = Script_TurnTo_subject_get, Script_TurnTo_subject_set_hook = Script_TurnTo_subject_set));
			// KeepLookingAt has no subject field, unlike TurnTo, and takes a turn speed per second
			// besides the threshold.
			klass = globs.define(new ClassBindSymbol("Script_KeepLookingAt", Script_KeepLookingAt_new_hook = Script_KeepLookingAt_new));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), Script_KeepLookingAt_pos_get_hook = Script_KeepLookingAt_pos_get, Script_KeepLookingAt_pos_set_hook = Script_KeepLookingAt_pos_set));
			klass.define(new FieldSymbol("turn_speed_per_sec", globs.type("float"), Script_KeepLookingAt_turn_speed_per_sec_get_hook = Script_KeepLookingAt_turn_speed_per_sec_get, Script_KeepLookingAt_turn_speed_per_sec_set_hook = Script_KeepLookingAt_turn_speed_per_sec_set));
			klass.define(new FieldSymbol("angle_threshold", globs.type("float"), Script_KeepLookingAt_angle_threshold_get_hook = Script_KeepLookingAt_angle_threshold_get, Script_KeepLookingAt_angle_threshold_set_hook = Script_KeepLookingAt_angle_threshold_set));
			// TurnToNow binds pos and rot only; the angle threshold and subject stay with TurnTo.
			klass = globs.define(new ClassBindSymbol("Script_TurnToNow", Script_TurnToNow_new_hook = Script_TurnToNow_new));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), Script_TurnToNow_pos_get_hook = Script_TurnToNow_pos_get, Script_TurnToNow_pos_set_hook = Script_TurnToNow_pos_set));
			klass.define(new FieldSymbol("rot", globs.type("ConfRotation"), Script_TurnToNow_rot_get_hook = Script_TurnToNow_rot_get, Script_TurnToNow_rot_set_hook = Script_TurnToNow_rot_set));
			// Pos2Var, Tag2Var and TargetId2Var all end with a var field; only Pos2Var also takes
			// a pos.
			klass = globs.define(new ClassBindSymbol("Script_Pos2Var", Script_Pos2Var_new_hook = Script_Pos2Var_new));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_Pos2Var_target_get_hook = Script_Pos2Var_target_get, Script_Pos2Var_target_set_hook = Script_Pos2Var_target_set));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), Script_Pos2Var_pos_get_hook = Script_Pos2Var_pos_get, Script_Pos2Var_pos_set_hook = Script_Pos2Var_pos_set));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_Pos2Var_var_get_hook = Script_Pos2Var_var_get, Script_Pos2Var_var_set_hook = Script_Pos2Var_var_set));
			klass = globs.define(new ClassBindSymbol("Script_Tag2Var", Script_Tag2Var_new_hook = Script_Tag2Var_new));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_Tag2Var_target_get_hook = Script_Tag2Var_target_get, Script_Tag2Var_target_set_hook = Script_Tag2Var_target_set));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_Tag2Var_var_get_hook = Script_Tag2Var_var_get, Script_Tag2Var_var_set_hook = Script_Tag2Var_var_set));
			klass = globs.define(new ClassBindSymbol("Script_Var2Var", Script_Var2Var_new_hook = Script_Var2Var_new));
			// from and to are both ConfTarget, so exchanging their hooks would compile and swap
			// which field each one reads and writes.
			klass.define(new FieldSymbol("from", globs.type("ConfTarget"), Script_Var2Var_from_get_hook = Script_Var2Var_from_get, Script_Var2Var_from_set_hook = Script_Var2Var_from_set));
			klass.define(new FieldSymbol("to", globs.type("ConfTarget"), Script_Var2Var_to_get_hook = Script_Var2Var_to_get, Script_Var2Var_to_set_hook = Script_Var2Var_to_set));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_Var2Var_var_get_hook = Script_Var2Var_var_get, Script_Var2Var_var_set_hook = Script_Var2Var_var_set));
			klass.define(new FieldSymbol("var_must_exist", globs.type("int"), Script_Var2Var_var_must_exist_get_hook = Script_Var2Var_var_must_exist_get, Script_Var2Var_var_must_exist_set_hook = Script_Var2Var_var_must_exist_set));
			klass = globs.define(new ClassBindSymbol("Script_TargetId2Var", Script_TargetId2Var_new_hook = Script_TargetId2Var_new));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_TargetId2Var_target_get_hook = Script_TargetId2Var_target_get, Script_TargetId2Var_target_set_hook = Script_TargetId2Var_target_set));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_TargetId2Var_var_get_hook = Script_TargetId2Var_var_get, Script_TargetId2Var_var_set_hook = Script_TargetId2Var_var_set));
			klass = globs.define(new ClassBindSymbol("Script_ProtoId2Var", Script_ProtoId2Var_new_hook = Script_ProtoId2Var_new));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_ProtoId2Var_target_get_hook = Script_ProtoId2Var_target_get, Script_ProtoId2Var_target_set_hook = Script_ProtoId2Var_target_set));
			// proto is a plain int, while target and var use their own Conf types.
			klass.define(new FieldSymbol("proto", globs.type("int"), Script_ProtoId2Var_proto_get_hook = Script_ProtoId2Var_proto_get, Script_ProtoId2Var_proto_set_hook = Script_ProtoId2Var_proto_set));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_ProtoId2Var_var_get_hook = Script_ProtoId2Var_var_get, Script_ProtoId2Var_var_set_hook = Script_ProtoId2Var_var_set));
			klass = globs.define(new ClassBindSymbol("Script_GetUnitForMotivation", Script_GetUnitForMotivation_new_hook = Script_GetUnitForMotivation_new));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), Script_GetUnitForMotivation_matcher_get_hook = Script_GetUnitForMotivation_matcher_get, Script_GetUnitForMotivation_matcher_set_hook = Script_GetUnitForMotivation_matcher_set));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetUnitForMotivation_var_get_hook = Script_GetUnitForMotivation_var_get, Script_GetUnitForMotivation_var_set_hook = Script_GetUnitForMotivation_var_set));
			klass.define(new FieldSymbol("radius", globs.type("float"), Script_GetUnitForMotivation_radius_get_hook = Script_GetUnitForMotivation_radius_get, Script_GetUnitForMotivation_radius_set_hook = Script_GetUnitForMotivation_radius_set));
			// GetAliveUnitInArea repeats GetUnitForMotivation's matcher, var and radius, and adds
			// pos.
			klass = globs.define(new ClassBindSymbol("Script_GetAliveUnitInArea", Script_GetAliveUnitInArea_new_hook = Script_GetAliveUnitInArea_new));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), Script_GetAliveUnitInArea_matcher_get_hook = Script_GetAliveUnitInArea_matcher_get, Script_GetAliveUnitInArea_matcher_set_hook = Script_GetAliveUnitInArea_matcher_set));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetAliveUnitInArea_var_get_hook = Script_GetAliveUnitInArea_var_get, Script_GetAliveUnitInArea_var_set_hook = Script_GetAliveUnitInArea_var_set));
			klass.define(new FieldSymbol("radius", globs.type("float"), Script_GetAliveUnitInArea_radius_get_hook = Script_GetAliveUnitInArea_radius_get, Script_GetAliveUnitInArea_radius_set_hook = Script_GetAliveUnitInArea_radius_set));
			// This setter hook is named Script_GetAliveUnitInArea_set_pos, not _pos_set as on
			// every other line of this part. Renaming the declared field to the usual pattern
			// means changing this line too.
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), Script_GetAliveUnitInArea_pos_get_hook = Script_GetAliveUnitInArea_pos_get, Script_GetAliveUnitInArea_set_pos_hook = Script_GetAliveUnitInArea_set_pos));
		}
	}
}
