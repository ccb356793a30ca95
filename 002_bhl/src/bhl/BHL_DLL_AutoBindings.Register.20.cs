// Generated from BHL_DLL_AutoBindings.20.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart20(GlobalScope globs) {
			ClassBindSymbol cl;
			cl = globs.define(new ClassBindSymbol("Script_POI_GetGoPos", caj = fwb));
			cl.define(new FieldSymbol("poi", globs.type("ConfVarName"), cak = fwc, cal = fwd));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), cam = fwe, can = fwf));
			cl = globs.define(new ClassBindSymbol("Script_POI_GetGoRot", cao = fwg));
			cl.define(new FieldSymbol("poi", globs.type("ConfVarName"), cap = fwh, caq = fwi));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), car = fwj, cas = fwk));
			cl = globs.define(new ClassBindSymbol("Script_POI_SetOccupation", cat = fwl));
			cl.define(new FieldSymbol("poi", globs.type("ConfVarName"), cau = fwm, cav = fwn));
			cl.define(new FieldSymbol("set", globs.type("int"), caw = fwo, cax = fwp));
			cl = globs.define(new ClassBindSymbol("Script_POI_ArrangeMeetPoint", cay = fwq));
			cl.define(new FieldSymbol("poi", globs.type("ConfVarName"), caz = fwr, cba = fws));
			cl.define(new FieldSymbol("path", globs.type("string"), cbb = fwt, cbc = fwu));
			cl.define(new FieldSymbol("var_poi2", globs.type("ConfVarName"), cbd = fwv, cbe = fww));
			cl = globs.define(new ClassBindSymbol("Script_MsgSend", cbf = fwx));
			cl.define(new FieldSymbol("msg", globs.type("string"), cbg = fwy, cbh = fwz));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cbi = fxa, cbj = fxb));
			cl.define(new FieldSymbol("var_payload", globs.type("ConfVarName"), cbk = fxc, cbl = fxd));
			cl = globs.define(new ClassBindSymbol("Script_MsgBroadcast", cbm = fxe));
			cl.define(new FieldSymbol("msg", globs.type("string"), cbn = fxf, cbo = fxg));
			cl.define(new FieldSymbol("ttl", globs.type("float"), cbp = fxh, cbq = fxi));
			cl.define(new FieldSymbol("var_payload", globs.type("ConfVarName"), cbr = fxj, cbs = fxk));
			cl = globs.define(new ClassBindSymbol("Script_MsgPeek", cbt = fxl));
			cl.define(new FieldSymbol("msg", globs.type("string"), cbu = fxm, cbv = fxn));
			cl.define(new FieldSymbol("var_payload", globs.type("ConfVarName"), cbw = fxo, cbx = fxp));
			cl.define(new FieldSymbol("var_sender", globs.type("ConfVarName"), cby = fxq, cbz = fxr));
			cl = globs.define(new ClassBindSymbol("Script_MsgWait", cca = fxs));
			cl.define(new FieldSymbol("msg", globs.type("string"), ccb = fxt, ccc = fxu));
			cl.define(new FieldSymbol("var_payload", globs.type("ConfVarName"), ccd = fxv, cce = fxw));
			cl.define(new FieldSymbol("var_sender", globs.type("ConfVarName"), ccf = fxx, ccg = fxy));
			cl.define(new FieldSymbol("ttl", globs.type("float"), cch = fxz, cci = fya));
			cl.define(new FieldSymbol("discard_rest", globs.type("int"), ccj = fyb, cck = fyc));
			cl = globs.define(new ClassBindSymbol("Script_FindLootIcon", ccl = fyd));
			cl.define(new FieldSymbol("type", globs.type("string"), ccm = fye, ccn = fyf));
			cl.define(new FieldSymbol("proto_id", globs.type("int"), cco = fyg, ccp = fyh));
			cl.define(new FieldSymbol("at_parent", globs.type("string"), ccq = fyi, ccr = fyj));
			cl = globs.define(new ClassBindSymbol("Script_FocusCamera", ccs = fyk));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cct = fyl, ccu = fym));
			cl = globs.define(new ClassBindSymbol("Script_ShowHintAccent", ccv = fyn));
			cl.define(new FieldSymbol("hud_path", globs.type("string"), ccw = fyo, ccx = fyp));
			cl.define(new FieldSymbol("offset", globs.type("ConfVec3"), ccy = fyq, ccz = fyr));
			cl.define(new FieldSymbol("mask_size", globs.type("float"), cda = fys, cdb = fyt));
			cl.define(new FieldSymbol("show_time", globs.type("float"), cdc = fyu, cdd = fyv));
			cl.define(new FieldSymbol("timescale", globs.type("float"), cde = fyw, cdf = fyx));
			cl = globs.define(new ClassBindSymbol("Script_AchievementUnlock", cdg = fyy));
			cl.define(new FieldSymbol("achievement", globs.type("string"), cdh = fyz, cdi = fza));
			cl = globs.define(new ClassBindSymbol("Script_CapPosition", cdj = fzb));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), cdk = fzc, cdl = fzd));
			cl.define(new FieldSymbol("check_camera_bounds", globs.type("int"), cdm = fze, cdn = fzf));
			cl = globs.define(new ClassBindSymbol("Script_GetEnemyUnitsBestLineAttackPos", cdo = fzg));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), cdp = fzh, cdq = fzi));
			cl.define(new FieldSymbol("radius", globs.type("float"), cdr = fzj, cds = fzk));
			cl = globs.define(new ClassBindSymbol("Script_GetEnemyUnitsBestAwayPos", cdt = fzl));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), cdu = fzm, cdv = fzn));
			cl = globs.define(new ClassBindSymbol("Script_AddUnitAbility", cdw = fzo));
			cl.define(new FieldSymbol("proto_id", globs.type("int"), cdx = fzp, cdy = fzq));
			cl.define(new FieldSymbol("index", globs.type("int"), cdz = fzr, cea = fzs));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), ceb = fzt, cec = fzu));
			cl.define(new FieldSymbol("level", globs.type("int"), ced = fzv, cee = fzw));
			cl = globs.define(new ClassBindSymbol("Script_CopyCharacterEquipment", cef = fzx));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), ceg = fzy, ceh = fzz));
			cl = globs.define(new ClassBindSymbol("Script_EquipUnitItem", cei = gaa));
			cl.define(new FieldSymbol("proto_id", globs.type("int"), cej = gab, cek = gac));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cel = gad, cem = gae));
			cl.define(new FieldSymbol("level", globs.type("int"), cen = gaf, ceo = gag));
			cl = globs.define(new ClassBindSymbol("Script_CalcCoopChestUnitsLevel", cep = gah));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), ceq = gai, cer = gaj));
			cl.define(new FieldSymbol("delta", globs.type("float"), ces = gak, cet = gal));
			cl.define(new FieldSymbol("delta_cap", globs.type("float"), ceu = gam, cev = gan));
		}
	}
}
