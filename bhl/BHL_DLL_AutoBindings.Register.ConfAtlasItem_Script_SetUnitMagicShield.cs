// Generated from BHL_DLL_AutoBindings.ConfAtlasItem_Script_SetUnitMagicShield.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart23(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("ConfAtlasItem", cnk = gje));
			klass.define(new FieldSymbol("atlas", globs.type("string"), cnl = gjf, cnm = gjg));
			klass.define(new FieldSymbol("sprite", globs.type("string"), cnn = gjh, cno = gji));
			klass = globs.define(new ClassBindSymbol("Script_AddAbilityCounter", cnp = gjj));
			klass.define(new FieldSymbol("name", globs.type("string"), cnq = gjk, cnr = gjl));
			klass.define(new FieldSymbol("icon", globs.type("ConfAtlasItem"), cns = gjm, cnt = gjn));
			klass.define(new FieldSymbol("val", globs.type("int"), cnu = gjo, cnv = gjp));
			klass = globs.define(new ClassBindSymbol("Script_SetAbilityCounter", cnw = gjq));
			klass.define(new FieldSymbol("name", globs.type("string"), cnx = gjr, cny = gjs));
			klass.define(new FieldSymbol("val", globs.type("int"), cnz = gjt, coa = gju));
			klass = globs.define(new ClassBindSymbol("Script_RemoveAbilityCounter", cob = gjv));
			klass.define(new FieldSymbol("name", globs.type("string"), coc = gjw, cod = gjx));
			klass = globs.define(new ClassBindSymbol("Script_GetCharacterLevel", coe = gjy));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cof = gjz, cog = gka));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), coh = gkb, coi = gkc));
			klass = globs.define(new ClassBindSymbol("Script_GetCharacterAttackLevel", coj = gkd));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cok = gke, col = gkf));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), com = gkg, con = gkh));
			klass = globs.define(new ClassBindSymbol("Script_ForceArmor", coo = gki));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cop = gkj, coq = gkk));
			klass.define(new FieldSymbol("value", globs.type("float"), cor = gkl, cos = gkm));
			klass = globs.define(new ClassBindSymbol("Script_GetTimeOnLevel", cot = gkn));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cou = gko, cov = gkp));
			klass = globs.define(new ClassBindSymbol("Script_SetCooldownMultiplier", cow = gkq));
			klass.define(new FieldSymbol("value", globs.type("float"), cox = gkr, coy = gks));
			klass = globs.define(new ClassBindSymbol("Script_SetCharacterTargetSelectionPrefab", coz = gkt));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cpa = gku, cpb = gkv));
			klass.define(new FieldSymbol("prefab", globs.type("string"), cpc = gkw, cpd = gkx));
			klass = globs.define(new ClassBindSymbol("Script_SetUnitHealthBarPrefab", cpe = gky));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cpf = gkz, cpg = gla));
			klass.define(new FieldSymbol("prefab", globs.type("string"), cph = glb, cpi = glc));
			klass = globs.define(new ClassBindSymbol("Script_SetRandomSeed", cpj = gld));
			klass.define(new FieldSymbol("value", globs.type("int"), cpk = gle, cpl = glf));
			klass = globs.define(new ClassBindSymbol("Script_SetCharacterNickNameLabelColor", cpm = glg));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cpn = glh, cpo = gli));
			klass.define(new FieldSymbol("color", globs.type("ConfColor"), cpp = glj, cpq = glk));
			klass = globs.define(new ClassBindSymbol("Script_ShowCharacterNickNameLabel", cpr = gll));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cps = glm, cpt = gln));
			klass.define(new FieldSymbol("show", globs.type("int"), cpu = glo, cpv = glp));
			klass = globs.define(new ClassBindSymbol("Script_IsUnitUnderEnemyTarget", cpw = glq));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cpx = glr, cpy = gls));
			klass = globs.define(new ClassBindSymbol("Script_ShowArenaBattleScreen", cpz = glt));
			klass.define(new FieldSymbol("intro_duration", globs.type("float"), cqa = glu, cqb = glv));
			klass.define(new FieldSymbol("countdown_duration", globs.type("float"), cqc = glw, cqd = glx));
			klass.define(new FieldSymbol("countdown_steps", globs.type("int"), cqe = gly, cqf = glz));
			klass = globs.define(new ClassBindSymbol("Script_ArenaEndFight", cqg = gma));
			klass.define(new FieldSymbol("won", globs.type("int"), cqh = gmb, cqi = gmc));
			klass = globs.define(new ClassBindSymbol("Script_CopyPartyGuard", cqj = gmd));
			klass.define(new FieldSymbol("from", globs.type("ConfTarget"), cqk = gme, cql = gmf));
			klass.define(new FieldSymbol("to", globs.type("ConfTarget"), cqm = gmg, cqn = gmh));
			klass = globs.define(new ClassBindSymbol("Script_WaitUnitAttack", cqo = gmi));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cqp = gmj, cqq = gmk));
			klass = globs.define(new ClassBindSymbol("Script_WaitUnitWeaponAttack", cqr = gml));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cqs = gmm, cqt = gmn));
			klass = globs.define(new ClassBindSymbol("Script_GetQuiverParams", cqu = gmo));
			klass.define(new FieldSymbol("stack_size", globs.type("ConfVarName"), cqv = gmp, cqw = gmq));
			klass.define(new FieldSymbol("damage_bonus", globs.type("ConfVarName"), cqx = gmr, cqy = gms));
			klass.define(new FieldSymbol("restore_tick", globs.type("ConfVarName"), cqz = gmt, cra = gmu));
			klass = globs.define(new ClassBindSymbol("Script_GetFocusParams", crb = gmv));
			klass.define(new FieldSymbol("restore_tick", globs.type("ConfVarName"), crc = gmw, crd = gmx));
			klass.define(new FieldSymbol("restore_tick_percent", globs.type("ConfVarName"), cre = gmy, crf = gmz));
			klass.define(new FieldSymbol("damage_absorption", globs.type("ConfVarName"), crg = gna, crh = gnb));
			klass.define(new FieldSymbol("shield_max", globs.type("ConfVarName"), cri = gnc, crj = gnd));
			klass = globs.define(new ClassBindSymbol("Script_GetUnitMagicShield", crk = gne));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), crl = gnf, crm = gng));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), crn = gnh, cro = gni));
			klass = globs.define(new ClassBindSymbol("Script_SetUnitMagicShield", crp = gnj));
			klass.define(new FieldSymbol("value", globs.type("int"), crq = gnk, crr = gnl));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), crs = gnm, crt = gnn));
		}
	}
}
