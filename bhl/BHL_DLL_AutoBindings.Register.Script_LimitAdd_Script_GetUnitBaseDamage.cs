// Generated from BHL_DLL_AutoBindings.Script_LimitAdd_Script_GetUnitBaseDamage.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart22(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_LimitAdd", cjb = gev));
			klass.define(new FieldSymbol("limit", globs.type("EnumLimit"), cjc = gew, cjd = gex));
			klass.define(new FieldSymbol("arg", globs.type("int"), cje = gey, cjf = gez));
			klass.define(new FieldSymbol("val", globs.type("int"), cjg = gfa, cjh = gfb));
			klass = globs.define(new ClassBindSymbol("Script_ResetAllCooldowns", cji = gfc));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cjj = gfd, cjk = gfe));
			klass.define(new FieldSymbol("except_healing", globs.type("int"), cjl = gff, cjm = gfg));
			klass.define(new FieldSymbol("show_unit_vfx", globs.type("int"), cjn = gfh, cjo = gfi));
			klass.define(new FieldSymbol("total_time_mult", globs.type("float"), cjp = gfj, cjq = gfk));
			klass = globs.define(new ClassBindSymbol("Script_GetRandomPlayerName", cjr = gfl));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cjs = gfm, cjt = gfn));
			klass = globs.define(new ClassBindSymbol("Script_SetCharacterName", cju = gfo));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cjv = gfp, cjw = gfq));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cjx = gfr, cjy = gfs));
			klass = globs.define(new ClassBindSymbol("Script_GetCharacterName", cjz = gft));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cka = gfu, ckb = gfv));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), ckc = gfw, ckd = gfx));
			klass = globs.define(new ClassBindSymbol("Script_SetAbilVulnerabilityTemp", cke = gfy));
			klass.define(new FieldSymbol("ability_group", globs.type("int"), ckf = gfz, ckg = gga));
			klass.define(new FieldSymbol("tweak", globs.type("float"), ckh = ggb, cki = ggc));
			klass = globs.define(new ClassBindSymbol("Script_IsEquipped", ckj = ggd));
			klass.define(new FieldSymbol("equip_category", globs.type("EnumEquipmentCategory"), ckk = gge, ckl = ggf));
			klass = globs.define(new ClassBindSymbol("Script_SetLayerTemp", ckm = ggg));
			klass.define(new FieldSymbol("layer", globs.type("string"), ckn = ggh, cko = ggi));
			klass.define(new FieldSymbol("recursive", globs.type("int"), ckp = ggj, ckq = ggk));
			klass = globs.define(new ClassBindSymbol("Script_IsPartyMember", ckr = ggl));
			klass.define(new FieldSymbol("party", globs.type("EnumParty"), cks = ggm, ckt = ggn));
			klass = globs.define(new ClassBindSymbol("Script_EnableColliders", cku = ggo));
			klass.define(new FieldSymbol("enable", globs.type("int"), ckv = ggp, ckw = ggq));
			klass = globs.define(new ClassBindSymbol("Script_StartMovieCapture", ckx = ggr));
			klass.define(new FieldSymbol("folder", globs.type("string"), cky = ggs, ckz = ggt));
			klass.define(new FieldSymbol("size_mult", globs.type("int"), cla = ggu, clb = ggv));
			klass.define(new FieldSymbol("frame_rate", globs.type("int"), clc = ggw, cld = ggx));
			klass = globs.define(new ClassBindSymbol("Script_ShowUI", cle = ggy));
			klass.define(new FieldSymbol("show", globs.type("int"), clf = ggz, clg = gha));
			klass = globs.define(new ClassBindSymbol("Script_ForceCharacterLevel", clh = ghb));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cli = ghc, clj = ghd));
			klass.define(new FieldSymbol("level", globs.type("int"), clk = ghe, cll = ghf));
			klass = globs.define(new ClassBindSymbol("Script_GenerateCharacterEquipment", clm = ghg));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cln = ghh, clo = ghi));
			klass.define(new FieldSymbol("weapon_type", globs.type("EnumWeaponType"), clp = ghj, clq = ghk));
			klass = globs.define(new ClassBindSymbol("Script_ResetCharacterEquipment", clr = ghl));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cls = ghm, clt = ghn));
			klass = globs.define(new ClassBindSymbol("Script_SetCaptureFrameRate", clu = gho));
			klass.define(new FieldSymbol("val", globs.type("int"), clv = ghp, clw = ghq));
			klass = globs.define(new ClassBindSymbol("Script_StopAIUpdate", clx = ghr));
			klass.define(new FieldSymbol("val", globs.type("int"), cly = ghs, clz = ght));
			klass = globs.define(new ClassBindSymbol("Script_SetIsBot", cma = ghu));
			klass.define(new FieldSymbol("val", globs.type("int"), cmb = ghv, cmc = ghw));
			klass = globs.define(new ClassBindSymbol("Script_WaitUnitHit", cmd = ghx));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cme = ghy, cmf = ghz));
			klass = globs.define(new ClassBindSymbol("Script_GetUnitHitCount", cmg = gia));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cmh = gib, cmi = gic));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cmj = gid, cmk = gie));
			klass = globs.define(new ClassBindSymbol("Script_GetNearestPosInView", cml = gif));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cmm = gig, cmn = gih));
			klass.define(new FieldSymbol("bound_offset", globs.type("float"), cmo = gii, cmp = gij));
			klass = globs.define(new ClassBindSymbol("Script_TSRandom", cmq = gik));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cmr = gil, cms = gim));
			klass = globs.define(new ClassBindSymbol("Script_GetUnitHPMax", cmt = gin));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cmu = gio, cmv = gip));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cmw = giq, cmx = gir));
			klass = globs.define(new ClassBindSymbol("Script_GetUnitAPS", cmy = gis));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cmz = git, cna = giu));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cnb = giv, cnc = giw));
			klass = globs.define(new ClassBindSymbol("Script_GetUnitBaseDamage", cnd = gix));
			klass.define(new FieldSymbol("min", globs.type("ConfVarName"), cne = giy, cnf = giz));
			klass.define(new FieldSymbol("max", globs.type("ConfVarName"), cng = gja, cnh = gjb));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cni = gjc, cnj = gjd));
		}
	}
}
