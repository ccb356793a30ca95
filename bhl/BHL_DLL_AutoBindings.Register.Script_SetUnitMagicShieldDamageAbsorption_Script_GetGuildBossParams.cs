// Generated from BHL_DLL_AutoBindings.Script_SetUnitMagicShieldDamageAbsorption_Script_GetGuildBossParams.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart24(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_SetUnitMagicShieldDamageAbsorption", cru = gno));
			klass.define(new FieldSymbol("value", globs.type("float"), crv = gnp, crw = gnq));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), crx = gnr, cry = gns));
			klass = globs.define(new ClassBindSymbol("Script_DisableInventory", crz = gnt));
			klass.define(new FieldSymbol("disable", globs.type("int"), csa = gnu, csb = gnv));
			klass = globs.define(new ClassBindSymbol("Script_DisableUnitHealing", csc = gnw));
			klass.define(new FieldSymbol("disable", globs.type("int"), csd = gnx, cse = gny));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), csf = gnz, csg = goa));
			klass = globs.define(new ClassBindSymbol("ConfBoosterIconInfo", csh = gob));
			klass.define(new FieldSymbol("icon", globs.type("ConfAtlasItem"), csi = goc, csj = god));
			klass.define(new FieldSymbol("title", globs.type("string"), csk = goe, csl = gof));
			klass.define(new FieldSymbol("description", globs.type("string"), csm = gog, csn = goh));
			klass.define(new FieldSymbol("item", globs.type("int"), cso = goi, csp = goj));
			klass = globs.define(new ClassBindSymbol("Script_AddBoosterIcon", csq = gok));
			klass.define(new FieldSymbol("name", globs.type("string"), csr = gol, css = gom));
			klass.define(new FieldSymbol("info", globs.type("ConfBoosterIconInfo"), cst = gon, csu = goo));
			klass.define(new FieldSymbol("only_for_player", globs.type("int"), csv = gop, csw = goq));
			klass = globs.define(new ClassBindSymbol("Script_AddBoosterIconTemp", csx = gor));
			klass.define(new FieldSymbol("name", globs.type("string"), csy = gos, csz = got));
			klass.define(new FieldSymbol("info", globs.type("ConfBoosterIconInfo"), cta = gou, ctb = gov));
			klass.define(new FieldSymbol("only_for_player", globs.type("int"), ctc = gow, ctd = gox));
			klass = globs.define(new ClassBindSymbol("Script_UpdateBoosterIcon", cte = goy));
			klass.define(new FieldSymbol("name", globs.type("string"), ctf = goz, ctg = gpa));
			klass.define(new FieldSymbol("counter", globs.type("int"), cth = gpb, cti = gpc));
			klass.define(new FieldSymbol("progress", globs.type("float"), ctj = gpd, ctk = gpe));
			klass.define(new FieldSymbol("only_for_player", globs.type("int"), ctl = gpf, ctm = gpg));
			klass = globs.define(new ClassBindSymbol("Script_RemoveBoosterIcon", ctn = gph));
			klass.define(new FieldSymbol("name", globs.type("string"), cto = gpi, ctp = gpj));
			klass.define(new FieldSymbol("only_for_player", globs.type("int"), ctq = gpk, ctr = gpl));
			klass = globs.define(new ClassBindSymbol("Script_BlinkBoosterIcon", cts = gpm));
			klass.define(new FieldSymbol("name", globs.type("string"), ctt = gpn, ctu = gpo));
			klass.define(new FieldSymbol("type_id", globs.type("int"), ctv = gpp, ctw = gpq));
			klass.define(new FieldSymbol("color", globs.type("ConfColor"), cty = gpr, ctz = gps));
			klass.define(new FieldSymbol("only_for_player", globs.type("int"), cua = gpt, cub = gpu));
			klass = globs.define(new ClassBindSymbol("Script_GetBoosterStack", cuc = gpv));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cud = gpw, cue = gpx));
			klass.define(new FieldSymbol("type_id", globs.type("int"), cuf = gpy, cug = gpz));
			klass.define(new FieldSymbol("stack", globs.type("ConfVarName"), cuh = gqa, cui = gqb));
			klass = globs.define(new ClassBindSymbol("Script_WaitKill", cuj = gqc));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cuk = gqd, cul = gqe));
			klass.define(new FieldSymbol("by_weapon", globs.type("int"), cum = gqf, cun = gqg));
			klass = globs.define(new ClassBindSymbol("Script_GetLastKilledUnitHP", cuo = gqh));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cup = gqi, cuq = gqj));
			klass.define(new FieldSymbol("hp", globs.type("ConfVarName"), cur = gqk, cus = gql));
			klass = globs.define(new ClassBindSymbol("Script_GetQuiverProtoId", cut = gqm));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cuu = gqn, cuv = gqo));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cuw = gqp, cux = gqq));
			klass = globs.define(new ClassBindSymbol("Script_GetFocusProtoId", cuy = gqr));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cuz = gqs, cva = gqt));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cvb = gqu, cvc = gqv));
			klass = globs.define(new ClassBindSymbol("Script_GetUnitHPPercent", cvd = gqw));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cve = gqx, cvf = gqy));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cvg = gqz, cvh = gra));
			klass = globs.define(new ClassBindSymbol("Script_SetUnitHPPercent", cvi = grb));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cvj = grc, cvk = grd));
			klass.define(new FieldSymbol("value", globs.type("float"), cvl = gre, cvm = grf));
			klass = globs.define(new ClassBindSymbol("Script_IsUnitProtoEqual", cvn = grg));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cvo = grh, cvp = gri));
			klass.define(new FieldSymbol("proto", globs.type("int"), cvq = grj, cvr = grk));
			klass = globs.define(new ClassBindSymbol("Script_GetGuildBossParams", cvs = grl));
			klass.define(new FieldSymbol("var_level", globs.type("ConfVarName"), cvt = grm, cvu = grn));
		}
	}
}
