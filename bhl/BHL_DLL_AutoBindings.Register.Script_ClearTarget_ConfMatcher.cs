// Generated from BHL_DLL_AutoBindings.Script_ClearTarget_ConfMatcher.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart4(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_ClearTarget", ht = ddw));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), hu = ddx, hv = ddy));
			klass = globs.define(new ClassBindSymbol("Script_GetGoalPos", hw = ddz));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), hx = dea, hy = deb));
			klass = globs.define(new ClassBindSymbol("Script_SetGoalPos", hz = dec));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), ia = ded, ib = dee));
			klass = globs.define(new ClassBindSymbol("Script_StopAbility", ic = def));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), ie = deg, ig = deh));
			klass.define(new FieldSymbol("force_reset_cooldown", globs.type("int"), ih = dei, ii = dej));
			klass.define(new FieldSymbol("force_reset_mods", globs.type("int"), ij = dek, ik = del));
			klass = globs.define(new ClassBindSymbol("Script_HoldAbility", il = dem));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), im = den, io = deo));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), ip = dep, iq = deq));
			klass.define(new FieldSymbol("hold", globs.type("int"), ir = der, it = des));
			klass = globs.define(new ClassBindSymbol("Script_SetAbilityCooldown", iu = det));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), iv = deu, iw = dev));
			klass.define(new FieldSymbol("value", globs.type("float"), ix = dew, iy = dex));
			klass.define(new FieldSymbol("multiply", globs.type("float"), iz = dey, ja = dez));
			klass = globs.define(new ClassBindSymbol("Script_SetAbilityStatus", jb = dfa));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), jc = dfb, jd = dfc));
			klass.define(new FieldSymbol("status", globs.type("EnumAbilityStatus"), je = dfd, jf = dfe));
			klass = globs.define(new ClassBindSymbol("Script_ActiveAbilityIsAutopilot", jg = dff));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), jh = dfg, ji = dfh));
			klass = globs.define(new ClassBindSymbol("Script_CheckAbilityStatus", jj = dfi));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), jk = dfj, jl = dfk));
			klass.define(new FieldSymbol("status", globs.type("EnumAbilityStatus"), jm = dfl, jn = dfm));
			klass = globs.define(new ClassBindSymbol("Script_IsAbilityRunning", jo = dfn));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), jp = dfo, jq = dfp));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), jr = dfq, js = dfr));
			klass = globs.define(new ClassBindSymbol("Script_UseAbilityByType", jt = dfs));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), ju = dft, jv = dfu));
			klass = globs.define(new ClassBindSymbol("Script_IsAbilityReady", jw = dfv));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), jx = dfw, jy = dfx));
			klass = globs.define(new ClassBindSymbol("Script_WaitAbilityUsed", jz = dfy));
			klass.define(new FieldSymbol("ability_id", globs.type("int"), ka = dfz, kb = dga));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), kc = dgb, kd = dgc));
			klass = globs.define(new ClassBindSymbol("Script_MarkNonTarget", ke = dgd));
			klass.define(new FieldSymbol("set", globs.type("int"), kf = dge, kg = dgf));
			klass = globs.define(new ClassBindSymbol("Script_SetMassTemp", kh = dgg));
			klass.define(new FieldSymbol("mass", globs.type("float"), ki = dgh, kj = dgi));
			klass = globs.define(new ClassBindSymbol("Script_RollRandom", kk = dgj));
			klass.define(new FieldSymbol("p", globs.type("float"), kl = dgk, km = dgl));
			klass.define(new FieldSymbol("p_max", globs.type("float"), kn = dgm, ko = dgn));
			klass = globs.define(new ClassBindSymbol("Script_UnitFindScatterNavPath", kp = dgo));
			klass.define(new FieldSymbol("dist", globs.type("float"), kq = dgp, kr = dgq));
			klass = globs.define(new ClassBindSymbol("Script_UnitFindAvoidPointNavPath", ks = dgr));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), kt = dgs, ku = dgt));
			klass.define(new FieldSymbol("screen_offset", globs.type("float"), kv = dgu, kw = dgv));
			klass = globs.define(new ClassBindSymbol("Script_UnitFindOffscreenNavPath", kx = dgw));
			klass.define(new FieldSymbol("screen_offset", globs.type("float"), ky = dgx, kz = dgy));
			klass = globs.define(new ClassBindSymbol("Script_GetNearestOffscreenPos", la = dgz));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), lb = dha, lc = dhb));
			klass.define(new FieldSymbol("screen_offset", globs.type("float"), ld = dhc, le = dhd));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), lf = dhe, lg = dhf));
			klass = globs.define(new ClassBindSymbol("Script_GoldSentinel", lh = dhg));
			klass.define(new FieldSymbol("threshold", globs.type("float"), li = dhh, lj = dhi));
			klass.define(new FieldSymbol("is_click", globs.type("int"), lk = dhj, ll = dhk));
			klass = globs.define(new ClassBindSymbol("Script_DamageSentinel", lm = dhl));
			klass.define(new FieldSymbol("threshold", globs.type("float"), ln = dhm, lo = dhn));
			klass.define(new FieldSymbol("threshold_rel", globs.type("float"), lp = dho, lq = dhp));
			klass.define(new FieldSymbol("is_percent", globs.type("int"), lr = dhq, ls = dhr));
			klass = globs.define(new ClassBindSymbol("ConfMatcher", lt = dhs));
			klass.define(new FieldSymbol("tag", globs.type("int"), lu = dht, lv = dhu));
			klass.define(new FieldSymbol("party", globs.type("EnumParty"), lw = dhv, lx = dhw));
			klass.define(new FieldSymbol("except", globs.type("ConfTarget"), ly = dhx, lz = dhy));
			klass.define(new FieldSymbol("accept", globs.type("ConfTarget"), ma = dhz, mb = dia));
			klass.define(new FieldSymbol("filter", globs.type("string[]"), mc = dib, md = dic));
			klass.define(new FieldSymbol("ignore", globs.type("string[]"), me = did, mf = die));
			klass.define(new FieldSymbol("affect_boss", globs.type("int"), mg = dif, mh = dig));
			klass.define(new FieldSymbol("only_can_be_target", globs.type("int"), mi = dih, mj = dii));
			klass.define(new FieldSymbol("collider_tag", globs.type("string"), mk = dij, ml = dik));
		}
	}
}
