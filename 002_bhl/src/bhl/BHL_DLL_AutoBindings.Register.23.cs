// Generated from BHL_DLL_AutoBindings.23.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart23(GlobalScope globs) {
			ClassBindSymbol cl;
			cl = globs.define(new ClassBindSymbol("ConfAtlasItem", cnk = gje));
			cl.define(new FieldSymbol("atlas", globs.type("string"), cnl = gjf, cnm = gjg));
			cl.define(new FieldSymbol("sprite", globs.type("string"), cnn = gjh, cno = gji));
			cl = globs.define(new ClassBindSymbol("Script_AddAbilityCounter", cnp = gjj));
			cl.define(new FieldSymbol("name", globs.type("string"), cnq = gjk, cnr = gjl));
			cl.define(new FieldSymbol("icon", globs.type("ConfAtlasItem"), cns = gjm, cnt = gjn));
			cl.define(new FieldSymbol("val", globs.type("int"), cnu = gjo, cnv = gjp));
			cl = globs.define(new ClassBindSymbol("Script_SetAbilityCounter", cnw = gjq));
			cl.define(new FieldSymbol("name", globs.type("string"), cnx = gjr, cny = gjs));
			cl.define(new FieldSymbol("val", globs.type("int"), cnz = gjt, coa = gju));
			cl = globs.define(new ClassBindSymbol("Script_RemoveAbilityCounter", cob = gjv));
			cl.define(new FieldSymbol("name", globs.type("string"), coc = gjw, cod = gjx));
			cl = globs.define(new ClassBindSymbol("Script_GetCharacterLevel", coe = gjy));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), cof = gjz, cog = gka));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), coh = gkb, coi = gkc));
			cl = globs.define(new ClassBindSymbol("Script_GetCharacterAttackLevel", coj = gkd));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), cok = gke, col = gkf));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), com = gkg, con = gkh));
			cl = globs.define(new ClassBindSymbol("Script_ForceArmor", coo = gki));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cop = gkj, coq = gkk));
			cl.define(new FieldSymbol("value", globs.type("float"), cor = gkl, cos = gkm));
			cl = globs.define(new ClassBindSymbol("Script_GetTimeOnLevel", cot = gkn));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), cou = gko, cov = gkp));
			cl = globs.define(new ClassBindSymbol("Script_SetCooldownMultiplier", cow = gkq));
			cl.define(new FieldSymbol("value", globs.type("float"), cox = gkr, coy = gks));
			cl = globs.define(new ClassBindSymbol("Script_SetCharacterTargetSelectionPrefab", coz = gkt));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cpa = gku, cpb = gkv));
			cl.define(new FieldSymbol("prefab", globs.type("string"), cpc = gkw, cpd = gkx));
			cl = globs.define(new ClassBindSymbol("Script_SetUnitHealthBarPrefab", cpe = gky));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cpf = gkz, cpg = gla));
			cl.define(new FieldSymbol("prefab", globs.type("string"), cph = glb, cpi = glc));
			cl = globs.define(new ClassBindSymbol("Script_SetRandomSeed", cpj = gld));
			cl.define(new FieldSymbol("value", globs.type("int"), cpk = gle, cpl = glf));
			cl = globs.define(new ClassBindSymbol("Script_SetCharacterNickNameLabelColor", cpm = glg));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cpn = glh, cpo = gli));
			cl.define(new FieldSymbol("color", globs.type("ConfColor"), cpp = glj, cpq = glk));
			cl = globs.define(new ClassBindSymbol("Script_ShowCharacterNickNameLabel", cpr = gll));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cps = glm, cpt = gln));
			cl.define(new FieldSymbol("show", globs.type("int"), cpu = glo, cpv = glp));
			cl = globs.define(new ClassBindSymbol("Script_IsUnitUnderEnemyTarget", cpw = glq));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cpx = glr, cpy = gls));
			cl = globs.define(new ClassBindSymbol("Script_ShowArenaBattleScreen", cpz = glt));
			cl.define(new FieldSymbol("intro_duration", globs.type("float"), cqa = glu, cqb = glv));
			cl.define(new FieldSymbol("countdown_duration", globs.type("float"), cqc = glw, cqd = glx));
			cl.define(new FieldSymbol("countdown_steps", globs.type("int"), cqe = gly, cqf = glz));
			cl = globs.define(new ClassBindSymbol("Script_ArenaEndFight", cqg = gma));
			cl.define(new FieldSymbol("won", globs.type("int"), cqh = gmb, cqi = gmc));
			cl = globs.define(new ClassBindSymbol("Script_CopyPartyGuard", cqj = gmd));
			cl.define(new FieldSymbol("from", globs.type("ConfTarget"), cqk = gme, cql = gmf));
			cl.define(new FieldSymbol("to", globs.type("ConfTarget"), cqm = gmg, cqn = gmh));
			cl = globs.define(new ClassBindSymbol("Script_WaitUnitAttack", cqo = gmi));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cqp = gmj, cqq = gmk));
			cl = globs.define(new ClassBindSymbol("Script_WaitUnitWeaponAttack", cqr = gml));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cqs = gmm, cqt = gmn));
			cl = globs.define(new ClassBindSymbol("Script_GetQuiverParams", cqu = gmo));
			cl.define(new FieldSymbol("stack_size", globs.type("ConfVarName"), cqv = gmp, cqw = gmq));
			cl.define(new FieldSymbol("damage_bonus", globs.type("ConfVarName"), cqx = gmr, cqy = gms));
			cl.define(new FieldSymbol("restore_tick", globs.type("ConfVarName"), cqz = gmt, cra = gmu));
			cl = globs.define(new ClassBindSymbol("Script_GetFocusParams", crb = gmv));
			cl.define(new FieldSymbol("restore_tick", globs.type("ConfVarName"), crc = gmw, crd = gmx));
			cl.define(new FieldSymbol("restore_tick_percent", globs.type("ConfVarName"), cre = gmy, crf = gmz));
			cl.define(new FieldSymbol("damage_absorption", globs.type("ConfVarName"), crg = gna, crh = gnb));
			cl.define(new FieldSymbol("shield_max", globs.type("ConfVarName"), cri = gnc, crj = gnd));
			cl = globs.define(new ClassBindSymbol("Script_GetUnitMagicShield", crk = gne));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), crl = gnf, crm = gng));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), crn = gnh, cro = gni));
			cl = globs.define(new ClassBindSymbol("Script_SetUnitMagicShield", crp = gnj));
			cl.define(new FieldSymbol("value", globs.type("int"), crq = gnk, crr = gnl));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), crs = gnm, crt = gnn));
		}
	}
}
