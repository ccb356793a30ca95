// Generated from BHL_DLL_AutoBindings.ConfAtlasItem_Script_SetUnitMagicShield.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart23(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("ConfAtlasItem", cnk = ConfAtlasItem_New));
			klass.define(new FieldSymbol("atlas", globs.type("string"), cnl = ConfAtlasItem_get_atlas, cnm = ConfAtlasItem_set_atlas));
			klass.define(new FieldSymbol("sprite", globs.type("string"), cnn = ConfAtlasItem_get_sprite, cno = ConfAtlasItem_set_sprite));
			klass = globs.define(new ClassBindSymbol("Script_AddAbilityCounter", cnp = Script_AddAbilityCounter_New));
			klass.define(new FieldSymbol("name", globs.type("string"), cnq = Script_AddAbilityCounter_get_name, cnr = Script_AddAbilityCounter_set_name));
			klass.define(new FieldSymbol("icon", globs.type("ConfAtlasItem"), cns = Script_AddAbilityCounter_get_icon, cnt = Script_AddAbilityCounter_set_icon));
			klass.define(new FieldSymbol("val", globs.type("int"), cnu = Script_AddAbilityCounter_get_val, cnv = Script_AddAbilityCounter_set_val));
			klass = globs.define(new ClassBindSymbol("Script_SetAbilityCounter", cnw = Script_SetAbilityCounter_New));
			klass.define(new FieldSymbol("name", globs.type("string"), cnx = Script_SetAbilityCounter_get_name, cny = Script_SetAbilityCounter_set_name));
			klass.define(new FieldSymbol("val", globs.type("int"), cnz = Script_SetAbilityCounter_get_val, coa = Script_SetAbilityCounter_set_val));
			klass = globs.define(new ClassBindSymbol("Script_RemoveAbilityCounter", cob = Script_RemoveAbilityCounter_New));
			klass.define(new FieldSymbol("name", globs.type("string"), coc = Script_RemoveAbilityCounter_get_name, cod = Script_RemoveAbilityCounter_set_name));
			klass = globs.define(new ClassBindSymbol("Script_GetCharacterLevel", coe = Script_GetCharacterLevel_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cof = Script_GetCharacterLevel_get_var, cog = Script_GetCharacterLevel_set_var));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), coh = Script_GetCharacterLevel_get_target, coi = Script_GetCharacterLevel_set_target));
			klass = globs.define(new ClassBindSymbol("Script_GetCharacterAttackLevel", coj = Script_GetCharacterAttackLevel_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cok = Script_GetCharacterAttackLevel_get_var, col = Script_GetCharacterAttackLevel_set_var));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), com = Script_GetCharacterAttackLevel_get_target, con = Script_GetCharacterAttackLevel_set_target));
			klass = globs.define(new ClassBindSymbol("Script_ForceArmor", coo = Script_ForceArmor_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cop = Script_ForceArmor_get_target, coq = Script_ForceArmor_set_target));
			klass.define(new FieldSymbol("value", globs.type("float"), cor = Script_ForceArmor_get_value, cos = Script_ForceArmor_set_value));
			klass = globs.define(new ClassBindSymbol("Script_GetTimeOnLevel", cot = Script_GetTimeOnLevel_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cou = Script_GetTimeOnLevel_get_var, cov = Script_GetTimeOnLevel_set_var));
			klass = globs.define(new ClassBindSymbol("Script_SetCooldownMultiplier", cow = Script_SetCooldownMultiplier_New));
			klass.define(new FieldSymbol("value", globs.type("float"), cox = Script_SetCooldownMultiplier_get_value, coy = Script_SetCooldownMultiplier_set_value));
			klass = globs.define(new ClassBindSymbol("Script_SetCharacterTargetSelectionPrefab", coz = Script_SetCharacterTargetSelectionPrefab_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cpa = Script_SetCharacterTargetSelectionPrefab_get_target, cpb = Script_SetCharacterTargetSelectionPrefab_set_target));
			klass.define(new FieldSymbol("prefab", globs.type("string"), cpc = Script_SetCharacterTargetSelectionPrefab_get_prefab, cpd = Script_SetCharacterTargetSelectionPrefab_set_prefab));
			klass = globs.define(new ClassBindSymbol("Script_SetUnitHealthBarPrefab", cpe = Script_SetUnitHealthBarPrefab_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cpf = Script_SetUnitHealthBarPrefab_get_target, cpg = Script_SetUnitHealthBarPrefab_set_target));
			klass.define(new FieldSymbol("prefab", globs.type("string"), cph = Script_SetUnitHealthBarPrefab_get_prefab, cpi = Script_SetUnitHealthBarPrefab_set_prefab));
			klass = globs.define(new ClassBindSymbol("Script_SetRandomSeed", cpj = Script_SetRandomSeed_New));
			klass.define(new FieldSymbol("value", globs.type("int"), cpk = Script_SetRandomSeed_get_value, cpl = Script_SetRandomSeed_set_value));
			klass = globs.define(new ClassBindSymbol("Script_SetCharacterNickNameLabelColor", cpm = Script_SetCharacterNickNameLabelColor_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cpn = Script_SetCharacterNickNameLabelColor_get_target, cpo = Script_SetCharacterNickNameLabelColor_set_target));
			klass.define(new FieldSymbol("color", globs.type("ConfColor"), cpp = Script_SetCharacterNickNameLabelColor_get_color, cpq = Script_SetCharacterNickNameLabelColor_set_color));
			klass = globs.define(new ClassBindSymbol("Script_ShowCharacterNickNameLabel", cpr = Script_ShowCharacterNickNameLabel_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cps = Script_ShowCharacterNickNameLabel_get_target, cpt = Script_ShowCharacterNickNameLabel_set_target));
			klass.define(new FieldSymbol("show", globs.type("int"), cpu = Script_ShowCharacterNickNameLabel_get_show, cpv = Script_ShowCharacterNickNameLabel_set_show));
			klass = globs.define(new ClassBindSymbol("Script_IsUnitUnderEnemyTarget", cpw = Script_IsUnitUnderEnemyTarget_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cpx = Script_IsUnitUnderEnemyTarget_get_target, cpy = Script_IsUnitUnderEnemyTarget_set_target));
			klass = globs.define(new ClassBindSymbol("Script_ShowArenaBattleScreen", cpz = Script_ShowArenaBattleScreen_New));
			klass.define(new FieldSymbol("intro_duration", globs.type("float"), cqa = Script_ShowArenaBattleScreen_get_intro_duration, cqb = Script_ShowArenaBattleScreen_set_intro_duration));
			klass.define(new FieldSymbol("countdown_duration", globs.type("float"), cqc = Script_ShowArenaBattleScreen_get_countdown_duration, cqd = Script_ShowArenaBattleScreen_set_countdown_duration));
			klass.define(new FieldSymbol("countdown_steps", globs.type("int"), cqe = Script_ShowArenaBattleScreen_get_countdown_steps, cqf = Script_ShowArenaBattleScreen_set_countdown_steps));
			klass = globs.define(new ClassBindSymbol("Script_ArenaEndFight", cqg = Script_ArenaEndFight_New));
			klass.define(new FieldSymbol("won", globs.type("int"), cqh = Script_ArenaEndFight_get_won, cqi = Script_ArenaEndFight_set_won));
			klass = globs.define(new ClassBindSymbol("Script_CopyPartyGuard", cqj = Script_CopyPartyGuard_New));
			klass.define(new FieldSymbol("from", globs.type("ConfTarget"), cqk = Script_CopyPartyGuard_get_from, cql = Script_CopyPartyGuard_set_from));
			klass.define(new FieldSymbol("to", globs.type("ConfTarget"), cqm = Script_CopyPartyGuard_get_to, cqn = Script_CopyPartyGuard_set_to));
			klass = globs.define(new ClassBindSymbol("Script_WaitUnitAttack", cqo = Script_WaitUnitAttack_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cqp = Script_WaitUnitAttack_get_target, cqq = Script_WaitUnitAttack_set_target));
			klass = globs.define(new ClassBindSymbol("Script_WaitUnitWeaponAttack", cqr = Script_WaitUnitWeaponAttack_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cqs = Script_WaitUnitWeaponAttack_get_target, cqt = Script_WaitUnitWeaponAttack_set_target));
			klass = globs.define(new ClassBindSymbol("Script_GetQuiverParams", cqu = Script_GetQuiverParams_New));
			klass.define(new FieldSymbol("stack_size", globs.type("ConfVarName"), cqv = Script_GetQuiverParams_get_stack_size, cqw = Script_GetQuiverParams_set_stack_size));
			klass.define(new FieldSymbol("damage_bonus", globs.type("ConfVarName"), cqx = Script_GetQuiverParams_get_damage_bonus, cqy = Script_GetQuiverParams_set_damage_bonus));
			klass.define(new FieldSymbol("restore_tick", globs.type("ConfVarName"), cqz = Script_GetQuiverParams_get_restore_tick, cra = Script_GetQuiverParams_set_restore_tick));
			klass = globs.define(new ClassBindSymbol("Script_GetFocusParams", crb = Script_GetFocusParams_New));
			klass.define(new FieldSymbol("restore_tick", globs.type("ConfVarName"), crc = Script_GetFocusParams_get_restore_tick, crd = Script_GetFocusParams_set_restore_tick));
			klass.define(new FieldSymbol("restore_tick_percent", globs.type("ConfVarName"), cre = Script_GetFocusParams_get_restore_tick_percent, crf = Script_GetFocusParams_set_restore_tick_percent));
			klass.define(new FieldSymbol("damage_absorption", globs.type("ConfVarName"), crg = Script_GetFocusParams_get_damage_absorption, crh = Script_GetFocusParams_set_damage_absorption));
			klass.define(new FieldSymbol("shield_max", globs.type("ConfVarName"), cri = Script_GetFocusParams_get_shield_max, crj = Script_GetFocusParams_set_shield_max));
			klass = globs.define(new ClassBindSymbol("Script_GetUnitMagicShield", crk = Script_GetUnitMagicShield_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), crl = Script_GetUnitMagicShield_get_var, crm = Script_GetUnitMagicShield_set_var));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), crn = Script_GetUnitMagicShield_get_target, cro = Script_GetUnitMagicShield_set_target));
			klass = globs.define(new ClassBindSymbol("Script_SetUnitMagicShield", crp = Script_SetUnitMagicShield_New));
			klass.define(new FieldSymbol("value", globs.type("int"), crq = Script_SetUnitMagicShield_get_value, crr = Script_SetUnitMagicShield_set_value));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), crs = Script_SetUnitMagicShield_get_target, crt = Script_SetUnitMagicShield_set_target));
		}
	}
}
