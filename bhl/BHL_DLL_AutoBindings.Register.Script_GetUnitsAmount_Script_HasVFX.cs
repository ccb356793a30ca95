// Generated from BHL_DLL_AutoBindings.Script_GetUnitsAmount_Script_HasVFX.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart10(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_GetUnitsAmount", aij = Script_GetUnitsAmount_New));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), aik = Script_GetUnitsAmount_get_matcher, ail = Script_GetUnitsAmount_set_matcher));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), aim = Script_GetUnitsAmount_get_var, ain = Script_GetUnitsAmount_set_var));
			klass = globs.define(new ClassBindSymbol("Script_CompareKillsAmount", aio = Script_CompareKillsAmount_New));
			klass.define(new FieldSymbol("unit", globs.type("ConfTarget"), aip = Script_CompareKillsAmount_get_unit, aiq = Script_CompareKillsAmount_set_unit));
			klass.define(new FieldSymbol("count", globs.type("int"), air = Script_CompareKillsAmount_get_count, ais = Script_CompareKillsAmount_set_count));
			klass.define(new FieldSymbol("op", globs.type("EnumCompareOp"), ait = Script_CompareKillsAmount_get_op, aiu = Script_CompareKillsAmount_set_op));
			klass = globs.define(new ClassBindSymbol("Script_GetUnitKillsAmount", aiv = Script_GetUnitKillsAmount_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), aiw = Script_GetUnitKillsAmount_get_target, aix = Script_GetUnitKillsAmount_set_target));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), aiy = Script_GetUnitKillsAmount_get_var, aiz = Script_GetUnitKillsAmount_set_var));
			klass = globs.define(new ClassBindSymbol("Script_ResetKillsAmount", aja = Script_ResetKillsAmount_New));
			klass.define(new FieldSymbol("unit", globs.type("ConfTarget"), ajb = Script_ResetKillsAmount_get_unit, ajc = Script_ResetKillsAmount_set_unit));
			klass = globs.define(new ClassBindSymbol("Script_CompareAttacksAmount", ajd = Script_CompareAttacksAmount_New));
			klass.define(new FieldSymbol("unit", globs.type("ConfTarget"), aje = Script_CompareAttacksAmount_get_unit, ajf = Script_CompareAttacksAmount_set_unit));
			klass.define(new FieldSymbol("count", globs.type("int"), ajg = Script_CompareAttacksAmount_get_count, ajh = Script_CompareAttacksAmount_set_count));
			klass.define(new FieldSymbol("op", globs.type("EnumCompareOp"), aji = Script_CompareAttacksAmount_get_op, ajj = Script_CompareAttacksAmount_set_op));
			klass = globs.define(new ClassBindSymbol("Script_ShowVFX", ajk = Script_ShowVFX_New));
			klass.define(new FieldSymbol("prefab", globs.type("string"), ajl = Script_ShowVFX_get_prefab, ajm = Script_ShowVFX_set_prefab));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), ajn = Script_ShowVFX_get_pos, ajo = Script_ShowVFX_set_pos));
			klass.define(new FieldSymbol("rot", globs.type("ConfRotation"), ajp = Script_ShowVFX_get_rot, ajq = Script_ShowVFX_set_rot));
			klass.define(new FieldSymbol("alpha", globs.type("float"), ajr = Script_ShowVFX_get_alpha, ajs = Script_ShowVFX_set_alpha));
			klass.define(new FieldSymbol("tag", globs.type("int"), ajt = Script_ShowVFX_get_tag, aju = Script_ShowVFX_set_tag));
			klass.define(new FieldSymbol("scale_multiply", globs.type("float"), ajv = Script_ShowVFX_get_scale_multiply, ajw = Script_ShowVFX_set_scale_multiply));
			klass.define(new FieldSymbol("scale", globs.type("ConfVec3"), ajx = Script_ShowVFX_get_scale, ajy = Script_ShowVFX_set_scale));
			klass.define(new FieldSymbol("detached", globs.type("int"), ajz = Script_ShowVFX_get_detached, aka = Script_ShowVFX_set_detached));
			klass.define(new FieldSymbol("manual", globs.type("int"), akb = Script_ShowVFX_get_manual, akc = Script_ShowVFX_set_manual));
			klass.define(new FieldSymbol("billboard", globs.type("int"), akd = Script_ShowVFX_get_billboard, ake = Script_ShowVFX_set_billboard));
			klass.define(new FieldSymbol("ttl", globs.type("float"), akf = Script_ShowVFX_get_ttl, akg = Script_ShowVFX_set_ttl));
			klass.define(new FieldSymbol("emit_ttl", globs.type("float"), akh = Script_ShowVFX_get_emit_ttl, aki = Script_ShowVFX_set_emit_ttl));
			klass.define(new FieldSymbol("anim_param", globs.type("string"), akj = Script_ShowVFX_get_anim_param, akk = Script_ShowVFX_set_anim_param));
			klass.define(new FieldSymbol("anim_value", globs.type("float"), akl = Script_ShowVFX_get_anim_value, akm = Script_ShowVFX_set_anim_value));
			klass.define(new FieldSymbol("anim_layer", globs.type("string"), akn = Script_ShowVFX_get_anim_layer, ako = Script_ShowVFX_set_anim_layer));
			klass.define(new FieldSymbol("anim_layer_weight", globs.type("float"), akp = Script_ShowVFX_get_anim_layer_weight, akq = Script_ShowVFX_set_anim_layer_weight));
			klass.define(new FieldSymbol("hud_widget_offset", globs.type("int"), akr = Script_ShowVFX_get_hud_widget_offset, aks = Script_ShowVFX_set_hud_widget_offset));
			klass.define(new FieldSymbol("keep_rotation", globs.type("int"), akt = Script_ShowVFX_get_keep_rotation, aku = Script_ShowVFX_set_keep_rotation));
			klass = globs.define(new ClassBindSymbol("Script_UpdateVFX", akv = Script_UpdateVFX_New));
			klass.define(new FieldSymbol("tag", globs.type("int"), akw = Script_UpdateVFX_get_tag, akx = Script_UpdateVFX_set_tag));
			klass.define(new FieldSymbol("child", globs.type("string"), aky = Script_UpdateVFX_get_child, akz = Script_UpdateVFX_set_child));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), ala = Script_UpdateVFX_get_pos, alb = Script_UpdateVFX_set_pos));
			klass.define(new FieldSymbol("look_at_pos", globs.type("ConfPosition"), alc = Script_UpdateVFX_get_look_at_pos, ald = Script_UpdateVFX_set_look_at_pos));
			klass.define(new FieldSymbol("emission_rate", globs.type("int"), ale = Script_UpdateVFX_get_emission_rate, alf = Script_UpdateVFX_set_emission_rate));
			klass.define(new FieldSymbol("pos_smooth_damp", globs.type("int"), alg = Script_UpdateVFX_get_pos_smooth_damp, alh = Script_UpdateVFX_set_pos_smooth_damp));
			klass.define(new FieldSymbol("scale_multiply", globs.type("float"), ali = Script_UpdateVFX_get_scale_multiply, alj = Script_UpdateVFX_set_scale_multiply));
			klass.define(new FieldSymbol("scale", globs.type("ConfVec3"), alk = Script_UpdateVFX_get_scale, alm = Script_UpdateVFX_set_scale));
			klass.define(new FieldSymbol("alpha", globs.type("float"), aln = Script_UpdateVFX_get_alpha, alo = Script_UpdateVFX_set_alpha));
			klass.define(new FieldSymbol("anim_trigger", globs.type("string"), alp = Script_UpdateVFX_get_anim_trigger, alq = Script_UpdateVFX_set_anim_trigger));
			klass.define(new FieldSymbol("enable", globs.type("int"), alr = Script_UpdateVFX_get_enable, als = Script_UpdateVFX_set_enable));
			klass = globs.define(new ClassBindSymbol("Script_VFXProgress2Var", alt = Script_VFXProgress2Var_New));
			klass.define(new FieldSymbol("tag", globs.type("int"), alu = Script_VFXProgress2Var_get_tag, alv = Script_VFXProgress2Var_set_tag));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), alw = Script_VFXProgress2Var_get_var, alx = Script_VFXProgress2Var_set_var));
			klass.define(new FieldSymbol("mode", globs.type("int"), aly = Script_VFXProgress2Var_get_mode, alz = Script_VFXProgress2Var_set_mode));
			klass = globs.define(new ClassBindSymbol("Script_GetVFXPos", ama = Script_GetVFXPos_New));
			klass.define(new FieldSymbol("tag", globs.type("int"), amb = Script_GetVFXPos_get_tag, amc = Script_GetVFXPos_set_tag));
			klass.define(new FieldSymbol("child", globs.type("string"), amd = Script_GetVFXPos_get_child, ame = Script_GetVFXPos_set_child));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), amf = Script_GetVFXPos_get_var, amg = Script_GetVFXPos_set_var));
			klass = globs.define(new ClassBindSymbol("Script_IsVFX", amh = Script_IsVFX_New));
			klass.define(new FieldSymbol("tag", globs.type("int"), ami = Script_IsVFX_get_tag, amj = Script_IsVFX_set_tag));
			klass = globs.define(new ClassBindSymbol("Script_KillVFX", amk = Script_KillVFX_New));
			klass.define(new FieldSymbol("tag", globs.type("int"), aml = Script_KillVFX_get_tag, amm = Script_KillVFX_set_tag));
			klass = globs.define(new ClassBindSymbol("Script_HasVFX", amn = Script_HasVFX_New));
			klass.define(new FieldSymbol("tag", globs.type("int"), amo = Script_HasVFX_get_tag, amp = Script_HasVFX_set_tag));
		}
	}
}
