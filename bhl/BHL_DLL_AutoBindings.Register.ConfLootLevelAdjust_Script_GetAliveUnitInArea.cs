// Generated from BHL_DLL_AutoBindings.ConfLootLevelAdjust_Script_GetAliveUnitInArea.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart13(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("ConfLootLevelAdjust", avx = ConfLootLevelAdjust_new));
			klass.define(new FieldSymbol("p", globs.type("int"), avy = ConfLootLevelAdjust_p_get, avz = ConfLootLevelAdjust_p_set));
			klass.define(new FieldSymbol("value", globs.type("int"), awa = ConfLootLevelAdjust_value_get, awb = ConfLootLevelAdjust_value_set));
			klass = globs.define(new ClassBindSymbol("ConfLootConfig", awc = ConfLootConfig_new));
			klass.define(new FieldSymbol("levels", globs.type("int[]"), awd = ConfLootConfig_levels_get, awe = ConfLootConfig_levels_set));
			klass.define(new FieldSymbol("sections", globs.type("ConfLootGeneratorSection[]"), awf = ConfLootConfig_sections_get, awg = ConfLootConfig_sections_set));
			klass.define(new FieldSymbol("level_adjust", globs.type("ConfLootLevelAdjust[]"), awh = ConfLootConfig_level_adjust_get, awi = ConfLootConfig_level_adjust_set));
			klass = globs.define(new ClassBindSymbol("Script_InitUnitLootGenerator", awj = Script_InitUnitLootGenerator_new));
			klass.define(new FieldSymbol("configs", globs.type("ConfLootConfig[]"), awk = Script_InitUnitLootGenerator_configs_get, awl = Script_InitUnitLootGenerator_configs_set));
			klass = globs.define(new ClassBindSymbol("Script_MoveTo", awm = Script_MoveTo_new));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), awn = Script_MoveTo_pos_get, awo = Script_MoveTo_pos_set));
			klass.define(new FieldSymbol("speed", globs.type("float"), awp = Script_MoveTo_speed_get, awq = Script_MoveTo_speed_set));
			klass.define(new FieldSymbol("ignore_obstacles", globs.type("int"), awr = Script_MoveTo_ignore_obstacles_get, aws = Script_MoveTo_ignore_obstacles_set));
			klass.define(new FieldSymbol("subject", globs.type("ConfTarget"), awt = Script_MoveTo_subject_get, awu = Script_MoveTo_subject_set));
			klass = globs.define(new ClassBindSymbol("Script_MoveToNow", awv = Script_MoveToNow_new));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), aww = Script_MoveToNow_pos_get, awx = Script_MoveToNow_pos_set));
			klass.define(new FieldSymbol("subject", globs.type("ConfTarget"), awy = Script_MoveToNow_subject_get, awz = Script_MoveToNow_subject_set));
			klass = globs.define(new ClassBindSymbol("Script_ChangeTransform", axa = Script_ChangeTransform_new));
			klass.define(new FieldSymbol("translate", globs.type("ConfVec3"), axb = Script_ChangeTransform_translate_get, axc = Script_ChangeTransform_translate_set));
			klass.define(new FieldSymbol("rotate", globs.type("ConfVec3"), axd = Script_ChangeTransform_rotate_get, axe = Script_ChangeTransform_rotate_set));
			klass = globs.define(new ClassBindSymbol("Script_TurnTo", axf = Script_TurnTo_new));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), axg = Script_TurnTo_pos_get, axh = Script_TurnTo_pos_set));
			klass.define(new FieldSymbol("rot", globs.type("ConfRotation"), axi = Script_TurnTo_rot_get, axj = Script_TurnTo_rot_set));
			klass.define(new FieldSymbol("angle_threshold", globs.type("float"), axk = Script_TurnTo_angle_threshold_get, axl = Script_TurnTo_angle_threshold_set));
			klass.define(new FieldSymbol("subject", globs.type("ConfTarget"), axm = Script_TurnTo_subject_get, axn = Script_TurnTo_subject_set));
			klass = globs.define(new ClassBindSymbol("Script_KeepLookingAt", axo = Script_KeepLookingAt_new));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), axp = Script_KeepLookingAt_pos_get, axq = Script_KeepLookingAt_pos_set));
			klass.define(new FieldSymbol("turn_speed_per_sec", globs.type("float"), axr = Script_KeepLookingAt_turn_speed_per_sec_get, axs = Script_KeepLookingAt_turn_speed_per_sec_set));
			klass.define(new FieldSymbol("angle_threshold", globs.type("float"), axt = Script_KeepLookingAt_angle_threshold_get, axu = Script_KeepLookingAt_angle_threshold_set));
			klass = globs.define(new ClassBindSymbol("Script_TurnToNow", axv = Script_TurnToNow_new));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), axw = Script_TurnToNow_pos_get, axx = Script_TurnToNow_pos_set));
			klass.define(new FieldSymbol("rot", globs.type("ConfRotation"), axy = Script_TurnToNow_rot_get, axz = Script_TurnToNow_rot_set));
			klass = globs.define(new ClassBindSymbol("Script_Pos2Var", aya = Script_Pos2Var_new));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), ayb = Script_Pos2Var_target_get, ayc = Script_Pos2Var_target_set));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), ayd = Script_Pos2Var_pos_get, aye = Script_Pos2Var_pos_set));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), ayf = Script_Pos2Var_var_get, ayg = Script_Pos2Var_var_set));
			klass = globs.define(new ClassBindSymbol("Script_Tag2Var", ayh = Script_Tag2Var_new));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), ayi = Script_Tag2Var_target_get, ayj = Script_Tag2Var_target_set));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), ayk = Script_Tag2Var_var_get, ayl = Script_Tag2Var_var_set));
			klass = globs.define(new ClassBindSymbol("Script_Var2Var", aym = Script_Var2Var_new));
			klass.define(new FieldSymbol("from", globs.type("ConfTarget"), ayn = Script_Var2Var_from_get, ayo = Script_Var2Var_from_set));
			klass.define(new FieldSymbol("to", globs.type("ConfTarget"), ayp = Script_Var2Var_to_get, ayq = Script_Var2Var_to_set));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), ayr = Script_Var2Var_var_get, ays = Script_Var2Var_var_set));
			klass.define(new FieldSymbol("var_must_exist", globs.type("int"), ayt = Script_Var2Var_var_must_exist_get, ayu = Script_Var2Var_var_must_exist_set));
			klass = globs.define(new ClassBindSymbol("Script_TargetId2Var", ayv = Script_TargetId2Var_new));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), ayw = Script_TargetId2Var_target_get, ayx = Script_TargetId2Var_target_set));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), ayy = Script_TargetId2Var_var_get, ayz = Script_TargetId2Var_var_set));
			klass = globs.define(new ClassBindSymbol("Script_ProtoId2Var", aza = Script_ProtoId2Var_new));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), azb = Script_ProtoId2Var_target_get, azc = Script_ProtoId2Var_target_set));
			klass.define(new FieldSymbol("proto", globs.type("int"), azd = Script_ProtoId2Var_proto_get, aze = Script_ProtoId2Var_proto_set));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), azf = Script_ProtoId2Var_var_get, azg = Script_ProtoId2Var_var_set));
			klass = globs.define(new ClassBindSymbol("Script_GetUnitForMotivation", azh = Script_GetUnitForMotivation_new));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), azi = Script_GetUnitForMotivation_matcher_get, azj = Script_GetUnitForMotivation_matcher_set));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), azk = Script_GetUnitForMotivation_var_get, azl = Script_GetUnitForMotivation_var_set));
			klass.define(new FieldSymbol("radius", globs.type("float"), azm = Script_GetUnitForMotivation_radius_get, azn = Script_GetUnitForMotivation_radius_set));
			klass = globs.define(new ClassBindSymbol("Script_GetAliveUnitInArea", azo = Script_GetAliveUnitInArea_new));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), azp = Script_GetAliveUnitInArea_matcher_get, azq = Script_GetAliveUnitInArea_matcher_set));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), azr = Script_GetAliveUnitInArea_var_get, azs = Script_GetAliveUnitInArea_var_set));
			klass.define(new FieldSymbol("radius", globs.type("float"), azt = Script_GetAliveUnitInArea_radius_get, azu = Script_GetAliveUnitInArea_radius_set));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), azv = Script_GetAliveUnitInArea_pos_get, azw = Script_GetAliveUnitInArea_set_pos));
		}
	}
}
