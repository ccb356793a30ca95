// Generated from BHL_DLL_AutoBindings.4.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart4(GlobalScope globs) {
			ClassBindSymbol cl;
			cl = globs.define(new ClassBindSymbol("Script_ClearTarget", ht = ddw));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), hu = ddx, hv = ddy));
			cl = globs.define(new ClassBindSymbol("Script_GetGoalPos", hw = ddz));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), hx = dea, hy = deb));
			cl = globs.define(new ClassBindSymbol("Script_SetGoalPos", hz = dec));
			cl.define(new FieldSymbol("pos", globs.type("ConfPosition"), ia = ded, ib = dee));
			cl = globs.define(new ClassBindSymbol("Script_StopAbility", ic = def));
			cl.define(new FieldSymbol("ability", globs.type("EnumAbility"), ie = deg, ig = deh));
			cl.define(new FieldSymbol("force_reset_cooldown", globs.type("int"), ih = dei, ii = dej));
			cl.define(new FieldSymbol("force_reset_mods", globs.type("int"), ij = dek, ik = del));
			cl = globs.define(new ClassBindSymbol("Script_HoldAbility", il = dem));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), im = den, io = deo));
			cl.define(new FieldSymbol("ability", globs.type("EnumAbility"), ip = dep, iq = deq));
			cl.define(new FieldSymbol("hold", globs.type("int"), ir = der, it = des));
			cl = globs.define(new ClassBindSymbol("Script_SetAbilityCooldown", iu = det));
			cl.define(new FieldSymbol("ability", globs.type("EnumAbility"), iv = deu, iw = dev));
			cl.define(new FieldSymbol("value", globs.type("float"), ix = dew, iy = dex));
			cl.define(new FieldSymbol("multiply", globs.type("float"), iz = dey, ja = dez));
			cl = globs.define(new ClassBindSymbol("Script_SetAbilityStatus", jb = dfa));
			cl.define(new FieldSymbol("ability", globs.type("EnumAbility"), jc = dfb, jd = dfc));
			cl.define(new FieldSymbol("status", globs.type("EnumAbilityStatus"), je = dfd, jf = dfe));
			cl = globs.define(new ClassBindSymbol("Script_ActiveAbilityIsAutopilot", jg = dff));
			cl.define(new FieldSymbol("ability", globs.type("EnumAbility"), jh = dfg, ji = dfh));
			cl = globs.define(new ClassBindSymbol("Script_CheckAbilityStatus", jj = dfi));
			cl.define(new FieldSymbol("ability", globs.type("EnumAbility"), jk = dfj, jl = dfk));
			cl.define(new FieldSymbol("status", globs.type("EnumAbilityStatus"), jm = dfl, jn = dfm));
			cl = globs.define(new ClassBindSymbol("Script_IsAbilityRunning", jo = dfn));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), jp = dfo, jq = dfp));
			cl.define(new FieldSymbol("ability", globs.type("EnumAbility"), jr = dfq, js = dfr));
			cl = globs.define(new ClassBindSymbol("Script_UseAbilityByType", jt = dfs));
			cl.define(new FieldSymbol("ability", globs.type("EnumAbility"), ju = dft, jv = dfu));
			cl = globs.define(new ClassBindSymbol("Script_IsAbilityReady", jw = dfv));
			cl.define(new FieldSymbol("ability", globs.type("EnumAbility"), jx = dfw, jy = dfx));
			cl = globs.define(new ClassBindSymbol("Script_WaitAbilityUsed", jz = dfy));
			cl.define(new FieldSymbol("ability_id", globs.type("int"), ka = dfz, kb = dga));
			cl.define(new FieldSymbol("ability", globs.type("EnumAbility"), kc = dgb, kd = dgc));
			cl = globs.define(new ClassBindSymbol("Script_MarkNonTarget", ke = dgd));
			cl.define(new FieldSymbol("set", globs.type("int"), kf = dge, kg = dgf));
			cl = globs.define(new ClassBindSymbol("Script_SetMassTemp", kh = dgg));
			cl.define(new FieldSymbol("mass", globs.type("float"), ki = dgh, kj = dgi));
			cl = globs.define(new ClassBindSymbol("Script_RollRandom", kk = dgj));
			cl.define(new FieldSymbol("p", globs.type("float"), kl = dgk, km = dgl));
			cl.define(new FieldSymbol("p_max", globs.type("float"), kn = dgm, ko = dgn));
			cl = globs.define(new ClassBindSymbol("Script_UnitFindScatterNavPath", kp = dgo));
			cl.define(new FieldSymbol("dist", globs.type("float"), kq = dgp, kr = dgq));
			cl = globs.define(new ClassBindSymbol("Script_UnitFindAvoidPointNavPath", ks = dgr));
			cl.define(new FieldSymbol("pos", globs.type("ConfPosition"), kt = dgs, ku = dgt));
			cl.define(new FieldSymbol("screen_offset", globs.type("float"), kv = dgu, kw = dgv));
			cl = globs.define(new ClassBindSymbol("Script_UnitFindOffscreenNavPath", kx = dgw));
			cl.define(new FieldSymbol("screen_offset", globs.type("float"), ky = dgx, kz = dgy));
			cl = globs.define(new ClassBindSymbol("Script_GetNearestOffscreenPos", la = dgz));
			cl.define(new FieldSymbol("pos", globs.type("ConfPosition"), lb = dha, lc = dhb));
			cl.define(new FieldSymbol("screen_offset", globs.type("float"), ld = dhc, le = dhd));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), lf = dhe, lg = dhf));
			cl = globs.define(new ClassBindSymbol("Script_GoldSentinel", lh = dhg));
			cl.define(new FieldSymbol("threshold", globs.type("float"), li = dhh, lj = dhi));
			cl.define(new FieldSymbol("is_click", globs.type("int"), lk = dhj, ll = dhk));
			cl = globs.define(new ClassBindSymbol("Script_DamageSentinel", lm = dhl));
			cl.define(new FieldSymbol("threshold", globs.type("float"), ln = dhm, lo = dhn));
			cl.define(new FieldSymbol("threshold_rel", globs.type("float"), lp = dho, lq = dhp));
			cl.define(new FieldSymbol("is_percent", globs.type("int"), lr = dhq, ls = dhr));
			cl = globs.define(new ClassBindSymbol("ConfMatcher", lt = dhs));
			cl.define(new FieldSymbol("tag", globs.type("int"), lu = dht, lv = dhu));
			cl.define(new FieldSymbol("party", globs.type("EnumParty"), lw = dhv, lx = dhw));
			cl.define(new FieldSymbol("except", globs.type("ConfTarget"), ly = dhx, lz = dhy));
			cl.define(new FieldSymbol("accept", globs.type("ConfTarget"), ma = dhz, mb = dia));
			cl.define(new FieldSymbol("filter", globs.type("string[]"), mc = dib, md = dic));
			cl.define(new FieldSymbol("ignore", globs.type("string[]"), me = did, mf = die));
			cl.define(new FieldSymbol("affect_boss", globs.type("int"), mg = dif, mh = dig));
			cl.define(new FieldSymbol("only_can_be_target", globs.type("int"), mi = dih, mj = dii));
			cl.define(new FieldSymbol("collider_tag", globs.type("string"), mk = dij, ml = dik));
		}
	}
}
