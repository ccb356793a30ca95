// Generated from BHL_DLL_AutoBindings.Script_POI_GetGoPos_Script_CalcCoopChestUnitsLevel.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart20(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_POI_GetGoPos", caj = fwb));
			klass.define(new FieldSymbol("poi", globs.type("ConfVarName"), cak = fwc, cal = fwd));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cam = fwe, can = fwf));
			klass = globs.define(new ClassBindSymbol("Script_POI_GetGoRot", cao = fwg));
			klass.define(new FieldSymbol("poi", globs.type("ConfVarName"), cap = fwh, caq = fwi));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), car = fwj, cas = fwk));
			klass = globs.define(new ClassBindSymbol("Script_POI_SetOccupation", cat = fwl));
			klass.define(new FieldSymbol("poi", globs.type("ConfVarName"), cau = fwm, cav = fwn));
			klass.define(new FieldSymbol("set", globs.type("int"), caw = fwo, cax = fwp));
			klass = globs.define(new ClassBindSymbol("Script_POI_ArrangeMeetPoint", cay = fwq));
			klass.define(new FieldSymbol("poi", globs.type("ConfVarName"), caz = fwr, cba = fws));
			klass.define(new FieldSymbol("path", globs.type("string"), cbb = fwt, cbc = fwu));
			klass.define(new FieldSymbol("var_poi2", globs.type("ConfVarName"), cbd = fwv, cbe = fww));
			klass = globs.define(new ClassBindSymbol("Script_MsgSend", cbf = fwx));
			klass.define(new FieldSymbol("msg", globs.type("string"), cbg = fwy, cbh = fwz));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cbi = fxa, cbj = fxb));
			klass.define(new FieldSymbol("var_payload", globs.type("ConfVarName"), cbk = fxc, cbl = fxd));
			klass = globs.define(new ClassBindSymbol("Script_MsgBroadcast", cbm = fxe));
			klass.define(new FieldSymbol("msg", globs.type("string"), cbn = fxf, cbo = fxg));
			klass.define(new FieldSymbol("ttl", globs.type("float"), cbp = fxh, cbq = fxi));
			klass.define(new FieldSymbol("var_payload", globs.type("ConfVarName"), cbr = fxj, cbs = fxk));
			klass = globs.define(new ClassBindSymbol("Script_MsgPeek", cbt = fxl));
			klass.define(new FieldSymbol("msg", globs.type("string"), cbu = fxm, cbv = fxn));
			klass.define(new FieldSymbol("var_payload", globs.type("ConfVarName"), cbw = fxo, cbx = fxp));
			klass.define(new FieldSymbol("var_sender", globs.type("ConfVarName"), cby = fxq, cbz = fxr));
			klass = globs.define(new ClassBindSymbol("Script_MsgWait", cca = fxs));
			klass.define(new FieldSymbol("msg", globs.type("string"), ccb = fxt, ccc = fxu));
			klass.define(new FieldSymbol("var_payload", globs.type("ConfVarName"), ccd = fxv, cce = fxw));
			klass.define(new FieldSymbol("var_sender", globs.type("ConfVarName"), ccf = fxx, ccg = fxy));
			klass.define(new FieldSymbol("ttl", globs.type("float"), cch = fxz, cci = fya));
			klass.define(new FieldSymbol("discard_rest", globs.type("int"), ccj = fyb, cck = fyc));
			klass = globs.define(new ClassBindSymbol("Script_FindLootIcon", ccl = fyd));
			klass.define(new FieldSymbol("type", globs.type("string"), ccm = fye, ccn = fyf));
			klass.define(new FieldSymbol("proto_id", globs.type("int"), cco = fyg, ccp = fyh));
			klass.define(new FieldSymbol("at_parent", globs.type("string"), ccq = fyi, ccr = fyj));
			klass = globs.define(new ClassBindSymbol("Script_FocusCamera", ccs = fyk));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cct = fyl, ccu = fym));
			klass = globs.define(new ClassBindSymbol("Script_ShowHintAccent", ccv = fyn));
			klass.define(new FieldSymbol("hud_path", globs.type("string"), ccw = fyo, ccx = fyp));
			klass.define(new FieldSymbol("offset", globs.type("ConfVec3"), ccy = fyq, ccz = fyr));
			klass.define(new FieldSymbol("mask_size", globs.type("float"), cda = fys, cdb = fyt));
			klass.define(new FieldSymbol("show_time", globs.type("float"), cdc = fyu, cdd = fyv));
			klass.define(new FieldSymbol("timescale", globs.type("float"), cde = fyw, cdf = fyx));
			klass = globs.define(new ClassBindSymbol("Script_AchievementUnlock", cdg = fyy));
			klass.define(new FieldSymbol("achievement", globs.type("string"), cdh = fyz, cdi = fza));
			klass = globs.define(new ClassBindSymbol("Script_CapPosition", cdj = fzb));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cdk = fzc, cdl = fzd));
			klass.define(new FieldSymbol("check_camera_bounds", globs.type("int"), cdm = fze, cdn = fzf));
			klass = globs.define(new ClassBindSymbol("Script_GetEnemyUnitsBestLineAttackPos", cdo = fzg));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cdp = fzh, cdq = fzi));
			klass.define(new FieldSymbol("radius", globs.type("float"), cdr = fzj, cds = fzk));
			klass = globs.define(new ClassBindSymbol("Script_GetEnemyUnitsBestAwayPos", cdt = fzl));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cdu = fzm, cdv = fzn));
			klass = globs.define(new ClassBindSymbol("Script_AddUnitAbility", cdw = fzo));
			klass.define(new FieldSymbol("proto_id", globs.type("int"), cdx = fzp, cdy = fzq));
			klass.define(new FieldSymbol("index", globs.type("int"), cdz = fzr, cea = fzs));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), ceb = fzt, cec = fzu));
			klass.define(new FieldSymbol("level", globs.type("int"), ced = fzv, cee = fzw));
			klass = globs.define(new ClassBindSymbol("Script_CopyCharacterEquipment", cef = fzx));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), ceg = fzy, ceh = fzz));
			klass = globs.define(new ClassBindSymbol("Script_EquipUnitItem", cei = gaa));
			klass.define(new FieldSymbol("proto_id", globs.type("int"), cej = gab, cek = gac));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cel = gad, cem = gae));
			klass.define(new FieldSymbol("level", globs.type("int"), cen = gaf, ceo = gag));
			klass = globs.define(new ClassBindSymbol("Script_CalcCoopChestUnitsLevel", cep = gah));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), ceq = gai, cer = gaj));
			klass.define(new FieldSymbol("delta", globs.type("float"), ces = gak, cet = gal));
			klass.define(new FieldSymbol("delta_cap", globs.type("float"), ceu = gam, cev = gan));
		}
	}
}
