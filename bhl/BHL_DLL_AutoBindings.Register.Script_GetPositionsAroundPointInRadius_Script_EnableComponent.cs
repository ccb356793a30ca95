// Generated from BHL_DLL_AutoBindings.Script_GetPositionsAroundPointInRadius_Script_EnableComponent.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart14(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_GetPositionsAroundPointInRadius", azx = Script_GetPositionsAroundPointInRadius_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), azy = Script_GetPositionsAroundPointInRadius_get_var, azz = Script_GetPositionsAroundPointInRadius_set_var));
			klass.define(new FieldSymbol("count", globs.type("int"), baa = Script_GetPositionsAroundPointInRadius_get_count, bab = Script_GetPositionsAroundPointInRadius_set_count));
			klass.define(new FieldSymbol("radius", globs.type("float"), bac = Script_GetPositionsAroundPointInRadius_get_radius, bad = Script_GetPositionsAroundPointInRadius_set_radius));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), bae = Script_GetPositionsAroundPointInRadius_get_pos, baf = Script_GetPositionsAroundPointInRadius_set_pos));
			klass = globs.define(new ClassBindSymbol("Script_GetTargetsForMagicMissile", bag = Script_GetTargetsForMagicMissile_New));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), bah = Script_GetTargetsForMagicMissile_get_matcher, bai = Script_GetTargetsForMagicMissile_set_matcher));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), baj = Script_GetTargetsForMagicMissile_get_var, bak = Script_GetTargetsForMagicMissile_set_var));
			klass.define(new FieldSymbol("max", globs.type("int"), bal = Script_GetTargetsForMagicMissile_get_max, bam = Script_GetTargetsForMagicMissile_set_max));
			klass.define(new FieldSymbol("unique_targets", globs.type("int"), ban = Script_GetTargetsForMagicMissile_get_unique_targets, bao = Script_GetTargetsForMagicMissile_set_unique_targets));
			klass.define(new FieldSymbol("exclude", globs.type("ConfVarName[]"), bap = Script_GetTargetsForMagicMissile_get_exclude, baq = Script_GetTargetsForMagicMissile_set_exclude));
			klass.define(new FieldSymbol("radius", globs.type("float"), bar = Script_GetTargetsForMagicMissile_get_radius, bas = Script_GetTargetsForMagicMissile_set_radius));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bat = Script_GetTargetsForMagicMissile_get_target, bau = Script_GetTargetsForMagicMissile_set_target));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), bav = Script_GetTargetsForMagicMissile_get_pos, baw = Script_GetTargetsForMagicMissile_set_pos));
			klass = globs.define(new ClassBindSymbol("Script_ChargeRuneStone", bax = Script_ChargeRuneStone_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bay = Script_ChargeRuneStone_get_target, baz = Script_ChargeRuneStone_set_target));
			klass = globs.define(new ClassBindSymbol("Script_GetRuneStoneReadyForCharging", bba = Script_GetRuneStoneReadyForCharging_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), bbb = Script_GetRuneStoneReadyForCharging_get_var, bbc = Script_GetRuneStoneReadyForCharging_set_var));
			klass = globs.define(new ClassBindSymbol("Script_GetMostDamagedUnit", bbd = Script_GetMostDamagedUnit_New));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), bbe = Script_GetMostDamagedUnit_get_matcher, bbf = Script_GetMostDamagedUnit_set_matcher));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), bbg = Script_GetMostDamagedUnit_get_var, bbh = Script_GetMostDamagedUnit_set_var));
			klass = globs.define(new ClassBindSymbol("ConfModifier", bbi = ConfModifier_New));
			klass.define(new FieldSymbol("type", globs.type("ConfModifier"), bbj = ConfModifier_get_type, bbk = ConfModifier_set_type));
			klass.define(new FieldSymbol("value", globs.type("ConfModifier"), bbl = ConfModifier_get_value, bbm = ConfModifier_set_value));
			klass.define(new FieldSymbol("ttl_sec", globs.type("ConfModifier"), bbn = ConfModifier_get_ttl_sec, bbo = ConfModifier_set_ttl_sec));
			klass.define(new FieldSymbol("persistent", globs.type("ConfModifier"), bbp = ConfModifier_get_persistent, bbq = ConfModifier_set_persistent));
			klass = globs.define(new ClassBindSymbol("Script_ModifiersApplyTemp", bbr = Script_ModifiersApplyTemp_New));
			klass.define(new FieldSymbol("modifiers", globs.type("ConfModifier[]"), bbs = Script_ModifiersApplyTemp_get_modifiers, bbt = Script_ModifiersApplyTemp_set_modifiers));
			klass = globs.define(new ClassBindSymbol("Script_ModifiersApply", bbu = Script_ModifiersApply_New));
			klass.define(new FieldSymbol("modifiers", globs.type("ConfModifier[]"), bbv = Script_ModifiersApply_get_modifiers, bbw = Script_ModifiersApply_set_modifiers));
			klass.define(new FieldSymbol("enable", globs.type("int"), bbx = Script_ModifiersApply_get_enable, bby = Script_ModifiersApply_set_enable));
			klass = globs.define(new ClassBindSymbol("Script_ModifiersUnApply", bbz = Script_ModifiersUnApply_New));
			klass.define(new FieldSymbol("modifiers", globs.type("ConfModifier[]"), bca = Script_ModifiersUnApply_get_modifiers, bcb = Script_ModifiersUnApply_set_modifiers));
			klass = globs.define(new ClassBindSymbol("Script_CheckCollision", bcc = Script_CheckCollision_New));
			klass.define(new FieldSymbol("collider_path", globs.type("string"), bcd = Script_CheckCollision_get_collider_path, bce = Script_CheckCollision_set_collider_path));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bcf = Script_CheckCollision_get_target, bcg = Script_CheckCollision_set_target));
			klass.define(new FieldSymbol("pos_var", globs.type("ConfVarName"), bch = Script_CheckCollision_get_pos_var, bci = Script_CheckCollision_set_pos_var));
			klass = globs.define(new ClassBindSymbol("Script_ShowBoss", bcj = Script_ShowBoss_New));
			klass.define(new FieldSymbol("show_title", globs.type("int"), bck = Script_ShowBoss_get_show_title, bcl = Script_ShowBoss_set_show_title));
			klass = globs.define(new ClassBindSymbol("Script_SetVar", bcm = Script_SetVar_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bcn = Script_SetVar_get_target, bco = Script_SetVar_set_target));
			klass.define(new FieldSymbol("name", globs.type("ConfVarName"), bcp = Script_SetVar_get_name, bcq = Script_SetVar_set_name));
			klass.define(new FieldSymbol("value", globs.type("float"), bcr = Script_SetVar_get_value, bcs = Script_SetVar_set_value));
			klass.define(new FieldSymbol("str", globs.type("string"), bct = Script_SetVar_get_str, bcu = Script_SetVar_set_str));
			klass = globs.define(new ClassBindSymbol("Script_CheckVar", bcv = Script_CheckVar_New));
			klass.define(new FieldSymbol("name", globs.type("ConfVarName"), bcw = Script_CheckVar_get_name, bcx = Script_CheckVar_set_name));
			klass.define(new FieldSymbol("value", globs.type("float"), bcy = Script_CheckVar_get_value, bcz = Script_CheckVar_set_value));
			klass.define(new FieldSymbol("op", globs.type("EnumCompareOp"), bda = Script_CheckVar_get_op, bdb = Script_CheckVar_set_op));
			klass = globs.define(new ClassBindSymbol("ConfEvalOpcode", bdc = ConfEvalOpcode_New));
			klass.define(new FieldSymbol("op", globs.type("EnumEvalOpcode"), bdd = ConfEvalOpcode_get_op, bde = ConfEvalOpcode_set_op));
			klass.define(new FieldSymbol("argf", globs.type("float"), bdf = ConfEvalOpcode_get_argf, bdg = ConfEvalOpcode_set_argf));
			klass.define(new FieldSymbol("arg", globs.type("string"), bdh = ConfEvalOpcode_get_arg, bdi = ConfEvalOpcode_set_arg));
			klass = globs.define(new ClassBindSymbol("Script_Eval", bdj = Script_Eval_New));
			klass.define(new FieldSymbol("bytecode", globs.type("ConfEvalOpcode[]"), bdk = Script_Eval_get_bytecode, bdl = Script_Eval_set_bytecode));
			klass.define(new FieldSymbol("expression", globs.type("string"), bdm = Script_Eval_get_expression, bdn = Script_Eval_set_expression));
			klass = globs.define(new ClassBindSymbol("Script_EnableChild", bdo = Script_EnableChild_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bdp = Script_EnableChild_get_target, bdq = Script_EnableChild_set_target));
			klass.define(new FieldSymbol("path", globs.type("string"), bdr = Script_EnableChild_get_path, bds = Script_EnableChild_set_path));
			klass.define(new FieldSymbol("enable", globs.type("int"), bdt = Script_EnableChild_get_enable, bdu = Script_EnableChild_set_enable));
			klass.define(new FieldSymbol("recurse", globs.type("int"), bdv = Script_EnableChild_get_recurse, bdw = Script_EnableChild_set_recurse));
			klass = globs.define(new ClassBindSymbol("Script_EnableComponent", bdx = Script_EnableComponent_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bdy = Script_EnableComponent_get_target, bdz = Script_EnableComponent_set_target));
			klass.define(new FieldSymbol("path", globs.type("string"), bea = Script_EnableComponent_get_path, beb = Script_EnableComponent_set_path));
			klass.define(new FieldSymbol("name", globs.type("string"), bec = Script_EnableComponent_get_name, bed = Script_EnableComponent_set_name));
			klass.define(new FieldSymbol("enable", globs.type("int"), bee = Script_EnableComponent_get_enable, bef = Script_EnableComponent_set_enable));
		}
	}
}
