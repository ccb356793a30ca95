// Generated from BHL_DLL_AutoBindings.Script_GetUnitsAmount_Script_HasVFX.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// Body for RegisterPart10. Like the other parts, it only defines classes and stores hooks,
		/// and nothing in it takes effect until its partial method is called.
		/// </summary>
		static partial void RegisterPart10(GlobalScope globs) {
			ClassBindSymbol klass;
			// Same pattern again: klass holds the class defined last, and each field line below it
			// belongs to that class until the next globs.define.
			klass = globs.define(new ClassBindSymbol("Script_GetUnitsAmount", Script_GetUnitsAmount_New_hook = Script_GetUnitsAmount_New));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), Script_GetUnitsAmount_get_matcher_hook = Script_GetUnitsAmount_get_matcher, Script_GetUnitsAmount_set_matcher_hook = Script_GetUnitsAmount_set_matcher));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetUnitsAmount_get_var_hook = Script_GetUnitsAmount_get_var, Script_GetUnitsAmount_set_var_hook = Script_GetUnitsAmount_set_var));
			// The kills and attacks comparisons share one shape: a ConfTarget unit, an int count
			// and an EnumCompareOp op.
			klass = globs.define(new ClassBindSymbol("Script_CompareKillsAmount", Script_CompareKillsAmount_New_hook = Script_CompareKillsAmount_New));
			klass.define(new FieldSymbol("unit", globs.type("ConfTarget"), Script_CompareKillsAmount_get_unit_hook = Script_CompareKillsAmount_get_unit, Script_CompareKillsAmount_set_unit_hook = Script_CompareKillsAmount_set_unit));
			klass.define(new FieldSymbol("count", globs.type("int"), Script_CompareKillsAmount_get_count_hook = Script_CompareKillsAmount_get_count, Script_CompareKillsAmount_set_count_hook = Script_CompareKillsAmount_set_count));
			klass.define(new FieldSymbol("op", globs.type("EnumCompareOp"), Script_CompareKillsAmount_get_op_hook = Script_CompareKillsAmount_get_op, Script_CompareKillsAmount_set_op_hook = Script_CompareKillsAmount_set_op));
			// Script_GetUnitKillsAmount names its ConfTarget field target, unlike the unit of the
			// compare and reset classes around it. Scripts must use the name bound here.
			klass = globs.define(new ClassBindSymbol("Script_GetUnitKillsAmount", Script_GetUnitKillsAmount_New_hook = Script_GetUnitKillsAmount_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_GetUnitKillsAmount_get_target_hook = Script_GetUnitKillsAmount_get_target, Script_GetUnitKillsAmount_set_target_hook = Script_GetUnitKillsAmount_set_target));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetUnitKillsAmount_get_var_hook = Script_GetUnitKillsAmount_get_var, Script_GetUnitKillsAmount_set_var_hook = Script_GetUnitKillsAmount_set_var));
			klass = globs.define(new ClassBindSymbol("Script_ResetKillsAmount", Script_ResetKillsAmount_New_hook = Script_ResetKillsAmount_New));
			klass.define(new FieldSymbol("unit", globs.type("ConfTarget"), Script_ResetKillsAmount_get_unit_hook = Script_ResetKillsAmount_get_unit, Script_ResetKillsAmount_set_unit_hook = Script_ResetKillsAmount_set_unit));
			klass = globs.define(new ClassBindSymbol("Script_CompareAttacksAmount", Script_CompareAttacksAmount_New_hook = Script_CompareAttacksAmount_New));
			klass.define(new FieldSymbol("unit", globs.type("ConfTarget"), Script_CompareAttacksAmount_get_unit_hook = Script_CompareAttacksAmount_get_unit, Script_CompareAttacksAmount_set_unit_hook = Script_CompareAttacksAmount_set_unit));
			klass.define(new FieldSymbol("count", globs.type("int"), Script_CompareAttacksAmount_get_count_hook = Script_CompareAttacksAmount_get_count, Script_CompareAttacksAmount_set_count_hook = Script_CompareAttacksAmount_set_count));
			klass.define(new FieldSymbol("op", globs.type("EnumCompareOp"), Script_CompareAttacksAmount_get_op_hook = Script_CompareAttacksAmount_get_op, Script_CompareAttacksAmount_set_op_hook = Script_CompareAttacksAmount_set_op));
			// Script_ShowVFX binds the most fields in this file. Each line still adds one name
			// with its own getter and setter hooks, so the order of these lines is the order in
			// which those hooks get set.
			klass = globs.define(new ClassBindSymbol("Script_ShowVFX", Script_ShowVFX_New_hook = Script_ShowVFX_New));
			klass.define(new FieldSymbol("prefab", globs.type("string"), Script_ShowVFX_get_prefab_hook = Script_ShowVFX_get_prefab, Script_ShowVFX_set_prefab_hook = Script_ShowVFX_set_prefab));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), Script_ShowVFX_get_pos_hook = Script_ShowVFX_get_pos, Script_ShowVFX_set_pos_hook = Script_ShowVFX_set_pos));
			klass.define(new FieldSymbol("rot", globs.type("ConfRotation"), Script_ShowVFX_get_rot_hook = Script_ShowVFX_get_rot, Script_ShowVFX_set_rot_hook = Script_ShowVFX_set_rot));
			klass.define(new FieldSymbol("alpha", globs.type("float"), Script_ShowVFX_get_alpha_hook = Script_ShowVFX_get_alpha, Script_ShowVFX_set_alpha_hook = Script_ShowVFX_set_alpha));
			// tag is an int here and in every VFX class after it. The value a script gives
			// Script_ShowVFX has the same type that Script_UpdateVFX, Script_VFXProgress2Var,
			// Script_GetVFXPos, Script_IsVFX, Script_KillVFX and Script_HasVFX take.
			klass.define(new FieldSymbol("tag", globs.type("int"), Script_ShowVFX_get_tag_hook = Script_ShowVFX_get_tag, Script_ShowVFX_set_tag_hook = Script_ShowVFX_set_tag));
			// scale_multiply is a float and scale is a ConfVec3. Both are bound, here and in
			// Script_UpdateVFX, each through its own hook.
			klass.define(new FieldSymbol("scale_multiply", globs.type("float"), Script_ShowVFX_get_scale_multiply_hook = Script_ShowVFX_get_scale_multiply, Script_ShowVFX_set_scale_multiply_hook = Script_ShowVFX_set_scale_multiply));
			klass.define(new FieldSymbol("scale", globs.type("ConfVec3"), Script_ShowVFX_get_scale_hook = Script_ShowVFX_get_scale, Script_ShowVFX_set_scale_hook = Script_ShowVFX_set_scale));
			klass.define(new FieldSymbol("detached", globs.type("int"), Script_ShowVFX_get_detached_hook = Script_ShowVFX_get_detached, Script_ShowVFX_set_detached_hook = Script_ShowVFX_set_detached));
			klass.define(new FieldSymbol("manual", globs.type("int"), Script_ShowVFX_get_manual_hook = Script_ShowVFX_get_manual, Script_ShowVFX_set_manual_hook = Script_ShowVFX_set_manual));
			klass.define(new FieldSymbol("billboard", globs.type("int"), Script_ShowVFX_get_billboard_hook = Script_ShowVFX_get_billboard, Script_ShowVFX_set_billboard_hook = Script_ShowVFX_set_billboard));
			// ttl and emit_ttl are separate float fields with separate hooks.
			klass.define(new FieldSymbol("ttl", globs.type("float"), Script_ShowVFX_get_ttl_hook = Script_ShowVFX_get_ttl, Script_ShowVFX_set_ttl_hook = Script_ShowVFX_set_ttl));
			klass.define(new FieldSymbol("emit_ttl", globs.type("float"), Script_ShowVFX_get_emit_ttl_hook = Script_ShowVFX_get_emit_ttl, Script_ShowVFX_set_emit_ttl_hook = Script_ShowVFX_set_emit_ttl));
			klass.define(new FieldSymbol("anim_param", globs.type("string"), Script_ShowVFX_get_anim_param_hook = Script_ShowVFX_get_anim_param, Script_ShowVFX_set_anim_param_hook = Script_ShowVFX_set_anim_param));
			klass.define(new FieldSymbol("anim_value", globs.type("float"), Script_ShowVFX_get_anim_value_hook = Script_ShowVFX_get_anim_value, Script_ShowVFX_set_anim_value_hook = Script_ShowVFX_set_anim_value));
			klass.define(new FieldSymbol("anim_layer", globs.type("string"), Script_ShowVFX_get_anim_layer_hook = Script_ShowVFX_get_anim_layer, Script_ShowVFX_set_anim_layer_hook = Script_ShowVFX_set_anim_layer));
			klass.define(new FieldSymbol("anim_layer_weight", globs.type("float"), Script_ShowVFX_get_anim_layer_weight_hook = Script_ShowVFX_get_anim_layer_weight, Script_ShowVFX_set_anim_layer_weight_hook = Script_ShowVFX_set_anim_layer_weight));
			klass.define(new FieldSymbol("hud_widget_offset", globs.type("int"), Script_ShowVFX_get_hud_widget_offset_hook = Script_ShowVFX_get_hud_widget_offset, Script_ShowVFX_set_hud_widget_offset_hook = Script_ShowVFX_set_hud_widget_offset));
			klass.define(new FieldSymbol("keep_rotation", globs.type("int"), Script_ShowVFX_get_keep_rotation_hook = Script_ShowVFX_get_keep_rotation, Script_ShowVFX_set_keep_rotation_hook = Script_ShowVFX_set_keep_rotation));
			// Script_UpdateVFX takes child, pos and look_at_pos beside the tag. It also takes a
			// string anim_trigger where Script_ShowVFX has anim_param and anim_value.
			klass = globs.define(new ClassBindSymbol("Script_UpdateVFX", Script_UpdateVFX_New_hook = Script_UpdateVFX_New));
			klass.define(new FieldSymbol("tag", globs.type("int"), Script_UpdateVFX_get_tag_hook = Script_UpdateVFX_get_tag, Script_UpdateVFX_set_tag_hook = Script_UpdateVFX_set_tag));
			klass.define(new FieldSymbol("child", globs.type("string"), Script_UpdateVFX_get_child_hook = Script_UpdateVFX_get_child, Script_UpdateVFX_set_child_hook = Script_UpdateVFX_set_child));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), Script_UpdateVFX_get_pos_hook = Script_UpdateVFX_get_pos, Script_UpdateVFX_set_pos_hook = Script_UpdateVFX_set_pos));
			klass.define(new FieldSymbol("look_at_pos", globs.type("ConfPosition"), Script_UpdateVFX_get_look_at_pos_hook = Script_UpdateVFX_get_look_at_pos, Script_UpdateVFX_set_look_at_pos_hook = Script_UpdateVFX_set_look_at_pos));
			klass.define(new FieldSymbol("emission_rate", globs.type("int"), Script_UpdateVFX_get_emission_rate_hook = Script_UpdateVFX_get_emission_rate, Script_UpdateVFX_set_emission_rate_hook = Script_UpdateVFX_set_emission_rate));
			klass.define(new FieldSymbol("pos_smooth_damp", globs.type("int"), Script_UpdateVFX_get_pos_smooth_damp_hook = Script_UpdateVFX_get_pos_smooth_damp, Script_UpdateVFX_set_pos_smooth_damp_hook = Script_UpdateVFX_set_pos_smooth_damp));
			klass.define(new FieldSymbol("scale_multiply", globs.type("float"), Script_UpdateVFX_get_scale_multiply_hook = Script_UpdateVFX_get_scale_multiply, Script_UpdateVFX_set_scale_multiply_hook = Script_UpdateVFX_set_scale_multiply));
			klass.define(new FieldSymbol("scale", globs.type("ConfVec3"), Script_UpdateVFX_get_scale_hook = Script_UpdateVFX_get_scale, Script_UpdateVFX_set_scale_hook = Script_UpdateVFX_set_scale));
			klass.define(new FieldSymbol("alpha", globs.type("float"), Script_UpdateVFX_get_alpha_hook = Script_UpdateVFX_get_alpha, Script_UpdateVFX_set_alpha_hook = Script_UpdateVFX_set_alpha));
			klass.define(new FieldSymbol("anim_trigger", globs.type("string"), Script_UpdateVFX_get_anim_trigger_hook = Script_UpdateVFX_get_anim_trigger, Script_UpdateVFX_set_anim_trigger_hook = Script_UpdateVFX_set_anim_trigger));
			klass.define(new FieldSymbol("enable", globs.type("int"), Script_UpdateVFX_get_enable_hook = Script_UpdateVFX_get_enable, Script_UpdateVFX_set_enable_hook = Script_UpdateVFX_set_enable));
			// mode is a plain int, and this registration puts no range on it.
			klass = globs.define(new ClassBindSymbol("Script_VFXProgress2Var", Script_VFXProgress2Var_New_hook = Script_VFXProgress2Var_New));
			klass.define(new FieldSymbol("tag", globs.type("int"), Script_VFXProgress2Var_get_tag_hook = Script_VFXProgress2Var_get_tag, Script_VFXProgress2Var_set_tag_hook = Script_VFXProgress2Var_set_tag));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_VFXProgress2Var_get_var_hook = Script_VFXProgress2Var_get_var, Script_VFXProgress2Var_set_var_hook = Script_VFXProgress2Var_set_var));
			klass.define(new FieldSymbol("mode", globs.type("int"), Script_VFXProgress2Var_get_mode_hook = Script_VFXProgress2Var_get_mode, Script_VFXProgress2Var_set_mode_hook = Script_VFXProgress2Var_set_mode));
			// Script_GetVFXPos pairs the int tag with a string child and a ConfVarName var,
			// matching the tag and child of Script_UpdateVFX.
			klass = globs.define(new ClassBindSymbol("Script_GetVFXPos", Script_GetVFXPos_New_hook = Script_GetVFXPos_New));
			klass.define(new FieldSymbol("tag", globs.type("int"), Script_GetVFXPos_get_tag_hook = Script_GetVFXPos_get_tag, Script_GetVFXPos_set_tag_hook = Script_GetVFXPos_set_tag));
			klass.define(new FieldSymbol("child", globs.type("string"), Script_GetVFXPos_get_child_hook = Script_GetVFXPos_get_child, Script_GetVFXPos_set_child_hook = Script_GetVFXPos_set_child));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetVFXPos_get_var_hook = Script_GetVFXPos_get_var, Script_GetVFXPos_set_var_hook = Script_GetVFXPos_set_var));
			// Script_IsVFX, Script_KillVFX and Script_HasVFX bind only the int tag, so each of
			// them holds no other field for scripts to set.
			klass = globs.define(new ClassBindSymbol("Script_IsVFX", Script_IsVFX_New_hook = Script_IsVFX_New));
			klass.define(new FieldSymbol("tag", globs.type("int"), Script_IsVFX_get_tag_hook = Script_IsVFX_get_tag, Script_IsVFX_set_tag_hook = Script_IsVFX_set_tag));
			klass = globs.define(new ClassBindSymbol("Script_KillVFX", Script_KillVFX_New_hook = Script_KillVFX_New));
			klass.define(new FieldSymbol("tag", globs.type("int"), Script_KillVFX_get_tag_hook = Script_KillVFX_get_tag, Script_KillVFX_set_tag_hook = Script_KillVFX_set_tag));
			klass = globs.define(new ClassBindSymbol("Script_HasVFX", Script_HasVFX_New_hook = Script_HasVFX_New));
			klass.define(new FieldSymbol("tag", globs.type("int"), Script_HasVFX_get_tag_hook = Script_HasVFX_get_tag, Script_HasVFX_set_tag_hook = Script_HasVFX_set_tag));
		}
	}
}
