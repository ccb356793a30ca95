// Generated from BHL_DLL_AutoBindings.24.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart24(GlobalScope globs) {
			ClassBindSymbol cl;
			cl = globs.define(new ClassBindSymbol("Script_SetUnitMagicShieldDamageAbsorption", cru = gno));
			cl.define(new FieldSymbol("value", globs.type("float"), crv = gnp, crw = gnq));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), crx = gnr, cry = gns));
			cl = globs.define(new ClassBindSymbol("Script_DisableInventory", crz = gnt));
			cl.define(new FieldSymbol("disable", globs.type("int"), csa = gnu, csb = gnv));
			cl = globs.define(new ClassBindSymbol("Script_DisableUnitHealing", csc = gnw));
			cl.define(new FieldSymbol("disable", globs.type("int"), csd = gnx, cse = gny));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), csf = gnz, csg = goa));
			cl = globs.define(new ClassBindSymbol("ConfBoosterIconInfo", csh = gob));
			cl.define(new FieldSymbol("icon", globs.type("ConfAtlasItem"), csi = goc, csj = god));
			cl.define(new FieldSymbol("title", globs.type("string"), csk = goe, csl = gof));
			cl.define(new FieldSymbol("description", globs.type("string"), csm = gog, csn = goh));
			cl.define(new FieldSymbol("item", globs.type("int"), cso = goi, csp = goj));
			cl = globs.define(new ClassBindSymbol("Script_AddBoosterIcon", csq = gok));
			cl.define(new FieldSymbol("name", globs.type("string"), csr = gol, css = gom));
			cl.define(new FieldSymbol("info", globs.type("ConfBoosterIconInfo"), cst = gon, csu = goo));
			cl.define(new FieldSymbol("only_for_player", globs.type("int"), csv = gop, csw = goq));
			cl = globs.define(new ClassBindSymbol("Script_AddBoosterIconTemp", csx = gor));
			cl.define(new FieldSymbol("name", globs.type("string"), csy = gos, csz = got));
			cl.define(new FieldSymbol("info", globs.type("ConfBoosterIconInfo"), cta = gou, ctb = gov));
			cl.define(new FieldSymbol("only_for_player", globs.type("int"), ctc = gow, ctd = gox));
			cl = globs.define(new ClassBindSymbol("Script_UpdateBoosterIcon", cte = goy));
			cl.define(new FieldSymbol("name", globs.type("string"), ctf = goz, ctg = gpa));
			cl.define(new FieldSymbol("counter", globs.type("int"), cth = gpb, cti = gpc));
			cl.define(new FieldSymbol("progress", globs.type("float"), ctj = gpd, ctk = gpe));
			cl.define(new FieldSymbol("only_for_player", globs.type("int"), ctl = gpf, ctm = gpg));
			cl = globs.define(new ClassBindSymbol("Script_RemoveBoosterIcon", ctn = gph));
			cl.define(new FieldSymbol("name", globs.type("string"), cto = gpi, ctp = gpj));
			cl.define(new FieldSymbol("only_for_player", globs.type("int"), ctq = gpk, ctr = gpl));
			cl = globs.define(new ClassBindSymbol("Script_BlinkBoosterIcon", cts = gpm));
			cl.define(new FieldSymbol("name", globs.type("string"), ctt = gpn, ctu = gpo));
			cl.define(new FieldSymbol("type_id", globs.type("int"), ctv = gpp, ctw = gpq));
			cl.define(new FieldSymbol("color", globs.type("ConfColor"), cty = gpr, ctz = gps));
			cl.define(new FieldSymbol("only_for_player", globs.type("int"), cua = gpt, cub = gpu));
			cl = globs.define(new ClassBindSymbol("Script_GetBoosterStack", cuc = gpv));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cud = gpw, cue = gpx));
			cl.define(new FieldSymbol("type_id", globs.type("int"), cuf = gpy, cug = gpz));
			cl.define(new FieldSymbol("stack", globs.type("ConfVarName"), cuh = gqa, cui = gqb));
			cl = globs.define(new ClassBindSymbol("Script_WaitKill", cuj = gqc));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cuk = gqd, cul = gqe));
			cl.define(new FieldSymbol("by_weapon", globs.type("int"), cum = gqf, cun = gqg));
			cl = globs.define(new ClassBindSymbol("Script_GetLastKilledUnitHP", cuo = gqh));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cup = gqi, cuq = gqj));
			cl.define(new FieldSymbol("hp", globs.type("ConfVarName"), cur = gqk, cus = gql));
			cl = globs.define(new ClassBindSymbol("Script_GetQuiverProtoId", cut = gqm));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cuu = gqn, cuv = gqo));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), cuw = gqp, cux = gqq));
			cl = globs.define(new ClassBindSymbol("Script_GetFocusProtoId", cuy = gqr));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cuz = gqs, cva = gqt));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), cvb = gqu, cvc = gqv));
			cl = globs.define(new ClassBindSymbol("Script_GetUnitHPPercent", cvd = gqw));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cve = gqx, cvf = gqy));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), cvg = gqz, cvh = gra));
			cl = globs.define(new ClassBindSymbol("Script_SetUnitHPPercent", cvi = grb));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cvj = grc, cvk = grd));
			cl.define(new FieldSymbol("value", globs.type("float"), cvl = gre, cvm = grf));
			cl = globs.define(new ClassBindSymbol("Script_IsUnitProtoEqual", cvn = grg));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cvo = grh, cvp = gri));
			cl.define(new FieldSymbol("proto", globs.type("int"), cvq = grj, cvr = grk));
			cl = globs.define(new ClassBindSymbol("Script_GetGuildBossParams", cvs = grl));
			cl.define(new FieldSymbol("var_level", globs.type("ConfVarName"), cvt = grm, cvu = grn));
		}
	}
}
