// Generated from BHL_DLL_AutoBindings.22.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart22(GlobalScope globs) {
			ClassBindSymbol cl;
			cl = globs.define(new ClassBindSymbol("Script_LimitAdd", cjb = gev));
			cl.define(new FieldSymbol("limit", globs.type("EnumLimit"), cjc = gew, cjd = gex));
			cl.define(new FieldSymbol("arg", globs.type("int"), cje = gey, cjf = gez));
			cl.define(new FieldSymbol("val", globs.type("int"), cjg = gfa, cjh = gfb));
			cl = globs.define(new ClassBindSymbol("Script_ResetAllCooldowns", cji = gfc));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cjj = gfd, cjk = gfe));
			cl.define(new FieldSymbol("except_healing", globs.type("int"), cjl = gff, cjm = gfg));
			cl.define(new FieldSymbol("show_unit_vfx", globs.type("int"), cjn = gfh, cjo = gfi));
			cl.define(new FieldSymbol("total_time_mult", globs.type("float"), cjp = gfj, cjq = gfk));
			cl = globs.define(new ClassBindSymbol("Script_GetRandomPlayerName", cjr = gfl));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), cjs = gfm, cjt = gfn));
			cl = globs.define(new ClassBindSymbol("Script_SetCharacterName", cju = gfo));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cjv = gfp, cjw = gfq));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), cjx = gfr, cjy = gfs));
			cl = globs.define(new ClassBindSymbol("Script_GetCharacterName", cjz = gft));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cka = gfu, ckb = gfv));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), ckc = gfw, ckd = gfx));
			cl = globs.define(new ClassBindSymbol("Script_SetAbilVulnerabilityTemp", cke = gfy));
			cl.define(new FieldSymbol("ability_group", globs.type("int"), ckf = gfz, ckg = gga));
			cl.define(new FieldSymbol("tweak", globs.type("float"), ckh = ggb, cki = ggc));
			cl = globs.define(new ClassBindSymbol("Script_IsEquipped", ckj = ggd));
			cl.define(new FieldSymbol("equip_category", globs.type("EnumEquipmentCategory"), ckk = gge, ckl = ggf));
			cl = globs.define(new ClassBindSymbol("Script_SetLayerTemp", ckm = ggg));
			cl.define(new FieldSymbol("layer", globs.type("string"), ckn = ggh, cko = ggi));
			cl.define(new FieldSymbol("recursive", globs.type("int"), ckp = ggj, ckq = ggk));
			cl = globs.define(new ClassBindSymbol("Script_IsPartyMember", ckr = ggl));
			cl.define(new FieldSymbol("party", globs.type("EnumParty"), cks = ggm, ckt = ggn));
			cl = globs.define(new ClassBindSymbol("Script_EnableColliders", cku = ggo));
			cl.define(new FieldSymbol("enable", globs.type("int"), ckv = ggp, ckw = ggq));
			cl = globs.define(new ClassBindSymbol("Script_StartMovieCapture", ckx = ggr));
			cl.define(new FieldSymbol("folder", globs.type("string"), cky = ggs, ckz = ggt));
			cl.define(new FieldSymbol("size_mult", globs.type("int"), cla = ggu, clb = ggv));
			cl.define(new FieldSymbol("frame_rate", globs.type("int"), clc = ggw, cld = ggx));
			cl = globs.define(new ClassBindSymbol("Script_ShowUI", cle = ggy));
			cl.define(new FieldSymbol("show", globs.type("int"), clf = ggz, clg = gha));
			cl = globs.define(new ClassBindSymbol("Script_ForceCharacterLevel", clh = ghb));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cli = ghc, clj = ghd));
			cl.define(new FieldSymbol("level", globs.type("int"), clk = ghe, cll = ghf));
			cl = globs.define(new ClassBindSymbol("Script_GenerateCharacterEquipment", clm = ghg));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cln = ghh, clo = ghi));
			cl.define(new FieldSymbol("weapon_type", globs.type("EnumWeaponType"), clp = ghj, clq = ghk));
			cl = globs.define(new ClassBindSymbol("Script_ResetCharacterEquipment", clr = ghl));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cls = ghm, clt = ghn));
			cl = globs.define(new ClassBindSymbol("Script_SetCaptureFrameRate", clu = gho));
			cl.define(new FieldSymbol("val", globs.type("int"), clv = ghp, clw = ghq));
			cl = globs.define(new ClassBindSymbol("Script_StopAIUpdate", clx = ghr));
			cl.define(new FieldSymbol("val", globs.type("int"), cly = ghs, clz = ght));
			cl = globs.define(new ClassBindSymbol("Script_SetIsBot", cma = ghu));
			cl.define(new FieldSymbol("val", globs.type("int"), cmb = ghv, cmc = ghw));
			cl = globs.define(new ClassBindSymbol("Script_WaitUnitHit", cmd = ghx));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cme = ghy, cmf = ghz));
			cl = globs.define(new ClassBindSymbol("Script_GetUnitHitCount", cmg = gia));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cmh = gib, cmi = gic));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), cmj = gid, cmk = gie));
			cl = globs.define(new ClassBindSymbol("Script_GetNearestPosInView", cml = gif));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), cmm = gig, cmn = gih));
			cl.define(new FieldSymbol("bound_offset", globs.type("float"), cmo = gii, cmp = gij));
			cl = globs.define(new ClassBindSymbol("Script_TSRandom", cmq = gik));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), cmr = gil, cms = gim));
			cl = globs.define(new ClassBindSymbol("Script_GetUnitHPMax", cmt = gin));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), cmu = gio, cmv = gip));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cmw = giq, cmx = gir));
			cl = globs.define(new ClassBindSymbol("Script_GetUnitAPS", cmy = gis));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), cmz = git, cna = giu));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cnb = giv, cnc = giw));
			cl = globs.define(new ClassBindSymbol("Script_GetUnitBaseDamage", cnd = gix));
			cl.define(new FieldSymbol("min", globs.type("ConfVarName"), cne = giy, cnf = giz));
			cl.define(new FieldSymbol("max", globs.type("ConfVarName"), cng = gja, cnh = gjb));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cni = gjc, cnj = gjd));
		}
	}
}
