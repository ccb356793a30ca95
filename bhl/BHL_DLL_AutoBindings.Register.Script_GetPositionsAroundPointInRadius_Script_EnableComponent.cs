// Generated from BHL_DLL_AutoBindings.Script_GetPositionsAroundPointInRadius_Script_EnableComponent.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// Body for RegisterPart14. It sits after part 15 in this listing, but the number in the
		/// name is what ties it to its partial declaration, not where it stands.
		/// </summary>
		static partial void RegisterPart14(GlobalScope globs) {
			ClassBindSymbol klass;
			// Same pattern as the other parts: the returned ClassBindSymbol is kept in klass, and
			// each following field line lands on it until the next globs.define.
			klass = globs.define(new ClassBindSymbol("Script_GetPositionsAroundPointInRadius", Script_GetPositionsAroundPointInRadius_New_hook = Script_GetPositionsAroundPointInRadius_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetPositionsAroundPointInRadius_get_var_hook = Script_GetPositionsAroundPointInRadius_get_var, Script_GetPositionsAroundPointInRadius_set_var_hook = Script_GetPositionsAroundPointInRadius_set_var));
			klass.define(new FieldSymbol("count", globs.type("int"), Script_GetPositionsAroundPointInRadius_get_count_hook = Script_GetPositionsAroundPointInRadius_get_count, Script_GetPositionsAroundPointInRadius_set_count_hook = Script_GetPositionsAroundPointInRadius_set_count));
			klass.define(new FieldSymbol("radius", globs.type("float"), Script_GetPositionsAroundPointInRadius_get_radius_hook = Script_GetPositionsAroundPointInRadius_get_radius, Script_GetPositionsAroundPointInRadius_set_radius_hook = Script_GetPositionsAroundPointInRadius_set_radius));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), Script_GetPositionsAroundPointInRadius_get_pos_hook = Script_GetPositionsAroundPointInRadius_get_pos, Script_GetPositionsAroundPointInRadius_set_pos_hook = Script_GetPositionsAroundPointInRadius_set_pos));
			klass = globs.define(new ClassBindSymbol("Script_GetTargetsForMagicMissile", Script_GetTargetsForMagicMissile_New_hook = Script_GetTargetsForMagicMissile_New));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), Script_GetTargetsForMagicMissile_get_matcher_hook = Script_GetTargetsForMagicMissile_get_matcher, Script_GetTargetsForMagicMissile_set_matcher_hook = Script_GetTargetsForMagicMissile_set_matcher));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetTargetsForMagicMissile_get_var_hook = Script_GetTargetsForMagicMissile_get_var, Script_GetTargetsForMagicMissile_set_var_hook = Script_GetTargetsForMagicMissile_set_var));
			klass.define(new FieldSymbol("max", globs.type("int"), Script_GetTargetsForMagicMissile_get_max_hook = Script_GetTargetsForMagicMissile_get_max, Script_GetTargetsForMagicMissile_set_max_hook = Script_GetTargetsForMagicMissile_set_max));
			klass.define(new FieldSymbol("unique_targets", globs.type("int"), Script_GetTargetsForMagicMissile_get_unique_targets_hook = Script_GetTargetsForMagicMissile_get_unique_targets, Script_GetTargetsForMagicMissile_set_unique_targets_hook = Script_GetTargetsForMagicMissile_set_unique_targets));
			// exclude is a ConfVarName[] field, so scripts hand over a list of names here rather
			// than the single name that var takes.
			klass.define(new FieldSymbol("exclude", globs.type("ConfVarName[]"), Script_GetTargetsForMagicMissile_get_exclude_hook = Script_GetTargetsForMagicMissile_get_exclude, Script_GetTargetsForMagicMissile_set_exclude_hook = Script_GetTargetsForMagicMissile_set_exclude));
			klass.define(new FieldSymbol("radius", globs.type("float"), Script_GetTargetsForMagicMissile_get_radius_hook = Script_GetTargetsForMagicMissile_get_radius, Script_GetTargetsForMagicMissile_set_radius_hook = Script_GetTargetsForMagicMissile_set_radius));
			// Script_GetTargetsForMagicMissile binds both a ConfTarget target and a ConfPosition
			// pos. Each is set through its own hook, and this registration puts no rule between
			// them.
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_GetTargetsForMagicMissile_get_target_hook = Script_GetTargetsForMagicMissile_get_target, Script_GetTargetsForMagicMissile_set_target_hook = Script_GetTargetsForMagicMissile_set_target));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), Script_GetTargetsForMagicMissile_get_pos_hook = Script_GetTargetsForMagicMissile_get_pos, Script_GetTargetsForMagicMissile_set_pos_hook = Script_GetTargetsForMagicMissile_set_pos));
			klass = globs.define(new ClassBindSymbol("Script_ChargeRuneStone", Script_ChargeRuneStone_New_hook = Script_ChargeRuneStone_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_ChargeRuneStone_get_target_hook = Script_ChargeRuneStone_get_target, Script_ChargeRuneStone_set_target_hook = Script_ChargeRuneStone_set_target));
			klass = globs.define(new ClassBindSymbol("Script_GetRuneStoneReadyForCharging", Script_GetRuneStoneReadyForCharging_New_hook = Script_GetRuneStoneReadyForCharging_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetRuneStoneReadyForCharging_get_var_hook = Script_GetRuneStoneReadyForCharging_get_var, Script_GetRuneStoneReadyForCharging_set_var_hook = Script_GetRuneStoneReadyForCharging_set_var));
			klass = globs.define(new ClassBindSymbol("Script_GetMostDamagedUnit", Script_GetMostDamagedUnit_New_hook = Script_GetMostDamagedUnit_New));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), Script_GetMostDamagedUnit_get_matcher_hook = Script_GetMostDamagedUnit_get_matcher, Script_GetMostDamagedUnit_set_matcher_hook = Script_GetMostDamagedUnit_set_matcher));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetMostDamagedUnit_get_var_hook = Script_GetMostDamagedUnit_get_var, Script_GetMostDamagedUnit_set_var_hook = Script_GetMostDamagedUnit_set_var));
			// ConfModifier is registered ahead of the three modifier classes whose modifiers field
			// names ConfModifier[]. Keeping this order keeps the element class defined in globs
			// before those array types are asked for.
			klass = globs.define(new ClassBindSymbol("ConfModifier", ConfModifier_New_hook = ConfModifier_New));
			klass.define(new FieldSymbol("type", globs.type("ConfModifier"), ConfModifier_get_type_hook = ConfModifier_get_type, ConfModifier_set_type_hook = ConfModifier_set_type));
			klass.define(new FieldSymbol("value", globs.type("ConfModifier"), ConfModifier_get_value_hook = ConfModifier_get_value, ConfModifier_set_value_hook = ConfModifier_set_value));
			klass.define(new FieldSymbol("ttl_sec", globs.type("ConfModifier"), ConfModifier_get_ttl_sec_hook = ConfModifier_get_ttl_sec, ConfModifier_set_ttl_sec_hook = ConfModifier_set_ttl_sec));
			klass.define(new FieldSymbol("persistent", globs.type("ConfModifier"), ConfModifier_get_persistent_hook = ConfModifier_get_persistent, ConfModifier_set_persistent_hook = ConfModifier_set_persistent));
			// Script_ModifiersApplyTemp, Script_ModifiersApply and Script_ModifiersUnApply all
			// bind a ConfModifier[] named modifiers. Only Script_ModifiersApply adds an int
			// enable.
			klass = globs.define(new ClassBindSymbol("Script_ModifiersApplyTemp", Script_ModifiersApplyTemp_New_hook = Script_ModifiersApplyTemp_New));
			klass.define(new FieldSymbol("modifiers", globs.type("ConfModifier[]"), Script_ModifiersApplyTemp_get_modifiers_hook = Script_ModifiersApplyTemp_get_modifiers, Script_ModifiersApplyTemp_set_modifiers_hook = Script_ModifiersApplyTemp_set_modifiers));
			klass = globs.define(new ClassBindSymbol("Script_ModifiersApply", Script_ModifiersApply_New_hook = Script_ModifiersApply_New));
			klass.define(new FieldSymbol("modifiers", globs.type("ConfModifier[]"), Script_ModifiersApply_get_modifiers_hook = Script_ModifiersApply_get_modifiers, Script_ModifiersApply_set_modifiers_hook = Script_ModifiersApply_set_modifiers));
			klass.define(new FieldSymbol("enable", globs.type("int"), Script_ModifiersApply_get_enable_hook = Script_ModifiersApply_get_enable, Script_ModifiersApply_set_enable_hook = Script_ModifiersApply_set_enable));
			klass = globs.define(new ClassBindSymbol("Script_ModifiersUnApply", Script_ModifiersUnApply_New_hook = Script_ModifiersUnApply_New));
			klass.define(new FieldSymbol("modifiers", globs.type("ConfModifier[]"), Script_ModifiersUnApply_get_modifiers_hook = Script_ModifiersUnApply_get_modifiers, Script_ModifiersUnApply_set_modifiers_hook = Script_ModifiersUnApply_set_modifiers));
			klass = globs.define(new ClassBindSymbol("Script_CheckCollision", Script_CheckCollision_New_hook = Script_CheckCollision_New));
			klass.define(new FieldSymbol("collider_path", globs.type("string"), Script_CheckCollision_get_collider_path_hook = Script_CheckCollision_get_collider_path, Script_CheckCollision_set_collider_path_hook = Script_CheckCollision_set_collider_path));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_CheckCollision_get_target_hook = Script_CheckCollision_get_target, Script_CheckCollision_set_target_hook = Script_CheckCollision_set_target));
			klass.define(new FieldSymbol("pos_var", globs.type("ConfVarName"), Script_CheckCollision_get_pos_var_hook = Script_CheckCollision_get_pos_var, Script_CheckCollision_set_pos_var_hook = Script_CheckCollision_set_pos_var));
			klass = globs.define(new ClassBindSymbol("Script_ShowBoss", Script_ShowBoss_New_hook = Script_ShowBoss_New));
			klass.define(new FieldSymbol("show_title", globs.type("int"), Script_ShowBoss_get_show_title_hook = Script_ShowBoss_get_show_title, Script_ShowBoss_set_show_title_hook = Script_ShowBoss_set_show_title));
			// Script_SetVar binds both a float value and a string str beside target and name. Each
			// has its own hook pair.
			klass = globs.define(new ClassBindSymbol("Script_SetVar", Script_SetVar_New_hook = Script_SetVar_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_SetVar_get_target_hook = Script_SetVar_get_target, Script_SetVar_set_target_hook = Script_SetVar_set_target));
			klass.define(new FieldSymbol("name", globs.type("ConfVarName"), Script_SetVar_get_name_hook = Script_SetVar_get_name, Script_SetVar_set_name_hook = Script_SetVar_set_name));
			klass.define(new FieldSymbol("value", globs.type("float"), Script_SetVar_get_value_hook = Script_SetVar_get_value, Script_SetVar_set_value_hook = Script_SetVar_set_value));
			klass.define(new FieldSymbol("str", globs.type("string"), Script_SetVar_get_str_hook = Script_SetVar_get_str, Script_SetVar_set_str_hook = Script_SetVar_set_str));
			// Script_CheckVar compares through an EnumCompareOp op against a float value. Unlike
			// Script_SetVar, it binds no target.
			klass = globs.define(new ClassBindSymbol("Script_CheckVar", Script_CheckVar_New_hook = Script_CheckVar_New));
			klass.define(new FieldSymbol("name", globs.type("ConfVarName"), Script_CheckVar_get_name_hook = Script_CheckVar_get_name, Script_CheckVar_set_name_hook = Script_CheckVar_set_name));
			klass.define(new FieldSymbol("value", globs.type("float"), Script_CheckVar_get_value_hook = Script_CheckVar_get_value, Script_CheckVar_set_value_hook = Script_CheckVar_set_value));
			klass.define(new FieldSymbol("op", globs.type("EnumCompareOp"), Script_CheckVar_get_op_hook = Script_CheckVar_get_op, Script_CheckVar_set_op_hook = Script_CheckVar_set_op));
			// ConfEvalOpcode comes before Script_Eval for the same reason ConfModifier comes
			// first: Script_Eval names ConfEvalOpcode[] as the type of its bytecode field.
			klass = globs.define(new ClassBindSymbol("ConfEvalOpcode", ConfEvalOpcode_New_hook = ConfEvalOpcode_New));
			klass.define(new FieldSymbol("op", globs.type("EnumEvalOpcode"), ConfEvalOpcode_get_op_hook = ConfEvalOpcode_get_op, ConfEvalOpcode_set_op_hook = ConfEvalOpcode_set_op));
			klass.define(new FieldSymbol("argf", globs.type("float"), ConfEvalOpcode_get_argf_hook = ConfEvalOpcode_get_argf, ConfEvalOpcode_set_argf_hook = ConfEvalOpcode_set_argf));
			klass.define(new FieldSymbol("arg", globs.type("string"), ConfEvalOpcode_get_arg_hook = ConfEvalOpcode_get_arg, ConfEvalOpcode_set_arg_hook = ConfEvalOpcode_set_arg));
			// Script_Eval binds both bytecode and expression. The registration sets no rule
			// between them, and each is set through its own hook.
			klass = globs.define(new ClassBindSymbol("Script_Eval", Script_Eval_New_hook = Script_Eval_New));
			klass.define(new FieldSymbol("bytecode", globs.type("ConfEvalOpcode[]"), Script_Eval_get_bytecode_hook = Script_Eval_get_bytecode, Script_Eval_set_bytecode_hook = Script_Eval_set_bytecode));
			klass.define(new FieldSymbol("expression", globs.type("string"), Script_Eval_get_expression_hook = Script_Eval_get_expression, Script_Eval_set_expression_hook = Script_Eval_set_expression));
			// Script_EnableChild and Script_EnableComponent both take target, path and an int
			// enable. Only the first adds recurse, and only the second adds a string name.
			klass = globs.define(new ClassBindSymbol("Script_EnableChild", Script_EnableChild_New_hook = Script_EnableChild_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_EnableChild_get_target_hook = Script_EnableChild_get_target, Script_EnableChild_set_target_hook = Script_EnableChild_set_target));
			klass.define(new FieldSymbol("path", globs.type("string"), Script_EnableChild_get_path_hook = Script_EnableChild_get_path, Script_EnableChild_set_path_hook = Script_EnableChild_set_path));
			klass.define(new FieldSymbol("enable", globs.type("int"), Script_EnableChild_get_enable_hook = Script_EnableChild_get_enable, Script_EnableChild_set_enable_hook = Script_EnableChild_set_enable));
			klass.define(new FieldSymbol("recurse", globs.type("int"), Script_EnableChild_get_recurse_hook = Script_EnableChild_get_recurse, Script_EnableChild_set_recurse_hook = Script_EnableChild_set_recurse));
			klass = globs.define(new ClassBindSymbol("Script_EnableComponent", Script_EnableComponent_New_hook = Script_EnableComponent_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_EnableComponent_get_target_hook = Script_EnableComponent_get_target, Script_EnableComponent_set_target_hook = Script_EnableComponent_set_target));
			klass.define(new FieldSymbol("path", globs.type("string"), Script_EnableComponent_get_path_hook = Script_EnableComponent_get_path, Script_EnableComponent_set_path_hook = Script_EnableComponent_set_path));
			klass.define(new FieldSymbol("name", globs.type("string"), Script_EnableComponent_get_name_hook = Script_EnableComponent_get_name, Script_EnableComponent_set_name_hook = Script_EnableComponent_set_name));
			klass.define(new FieldSymbol("enable", globs.type("int"), Script_EnableComponent_get_enable_hook = Script_EnableComponent_get_enable, Script_EnableComponent_set_enable_hook = Script_EnableComponent_set_enable));
		}
	}
}
