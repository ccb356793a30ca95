// Generated from BHL_DLL_AutoBindings.6.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart6(GlobalScope globs) {
			ClassBindSymbol cl;
			cl = globs.define(new ClassBindSymbol("Script_SplashInject", rp = dnl));
			cl.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), rq = dnm, rr = dnn));
			cl.define(new FieldSymbol("pos", globs.type("ConfPosition"), rs = dno, rt = dnp));
			cl.define(new FieldSymbol("radius", globs.type("float"), ru = dnq, rv = dnr));
			cl.define(new FieldSymbol("inject_script", globs.type("ConfScript"), rw = dns, null));
			cl.define(new FieldSymbol("check_mass", globs.type("int"), ry = dnu, rz = dnv));
			cl = globs.define(new ClassBindSymbol("Script_ScriptArea", sa = dnw));
			cl.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), sb = dnx, sc = dny));
			cl.define(new FieldSymbol("pos", globs.type("ConfPosition"), sd = dnz, se = doa));
			cl.define(new FieldSymbol("radius", globs.type("float"), sf = dob, sg = doc));
			cl.define(new FieldSymbol("inject_script", globs.type("ConfScript"), sh = dod, null));
			cl.define(new FieldSymbol("ttl", globs.type("float"), sj = dof, sk = dog));
			cl.define(new FieldSymbol("stop_on_leave", globs.type("int"), sl = doh, sm = doi));
			cl.define(new FieldSymbol("stop_on_deinit", globs.type("int"), sn = doj, so = dok));
			cl = globs.define(new ClassBindSymbol("Script_StartScript", sp = dol));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), sq = dom, sr = don));
			cl.define(new FieldSymbol("script", globs.type("ConfScript"), ss = doo, null));
			cl.define(new FieldSymbol("id", globs.type("int"), su = doq, sv = dor));
			cl.define(new FieldSymbol("force_update", globs.type("int"), sw = dos, sx = dot));
			cl = globs.define(new ClassBindSymbol("Script_ScriptIsRunning", sy = dou));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), sz = dov, ta = dow));
			cl.define(new FieldSymbol("id", globs.type("int"), tb = dox, tc = doy));
			cl = globs.define(new ClassBindSymbol("Script_StopScript", td = doz));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), te = dpa, tf = dpb));
			cl.define(new FieldSymbol("id", globs.type("int"), tg = dpc, th = dpd));
			cl = globs.define(new ClassBindSymbol("Script_StopScriptInAllUnits", ti = dpe));
			cl.define(new FieldSymbol("id", globs.type("int"), tj = dpf, tk = dpg));
			cl = globs.define(new ClassBindSymbol("Script_GetAliveUnitByScript", tl = dph));
			cl.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), tm = dpi, tn = dpj));
			cl.define(new FieldSymbol("script_id", globs.type("int"), tp = dpk, tq = dpl));
			cl.define(new FieldSymbol("script_must_be_running", globs.type("int"), tr = dpm, ts = dpn));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), tt = dpo, tu = dpp));
			cl.define(new FieldSymbol("radius", globs.type("float"), tv = dpq, tw = dpr));
			cl = globs.define(new ClassBindSymbol("Script_Override", tx = dps));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), ty = dpt, tz = dpu));
			cl.define(new FieldSymbol("script", globs.type("ConfScript"), ua = dpv, null));
			cl.define(new FieldSymbol("force_update", globs.type("int"), uc = dpx, ud = dpy));
			cl = globs.define(new ClassBindSymbol("Script_OverrideFinish", ue = dpz));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), uf = dqa, ug = dqb));
			cl = globs.define(new ClassBindSymbol("Script_CheckEnoughDamagedUnits", uh = dqc));
			cl.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), ui = dqd, uj = dqe));
			cl.define(new FieldSymbol("amount", globs.type("int"), uk = dqf, ul = dqg));
			cl.define(new FieldSymbol("hp_percent", globs.type("float"), um = dqh, un = dqi));
			cl = globs.define(new ClassBindSymbol("Script_GetAveragedDamagedUnitsPos", uo = dqj));
			cl.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), up = dqk, uq = dql));
			cl.define(new FieldSymbol("hp_percent", globs.type("float"), ur = dqm, us = dqn));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), ut = dqo, uu = dqp));
			cl = globs.define(new ClassBindSymbol("Script_GetEnemyUnitsAttackAveragePos", uv = dqq));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), uw = dqr, ux = dqs));
			cl.define(new FieldSymbol("radius", globs.type("float"), uy = dqt, uz = dqu));
			cl = globs.define(new ClassBindSymbol("Script_GetSpawnZonePos", va = dqv));
			cl.define(new FieldSymbol("zone", globs.type("EnumSpawnZone"), vb = game_Script_GetSpawnZonePos_get_zone, vc = game_Script_GetSpawnZonePos_set_zone));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), vd = game_Script_GetSpawnZonePos_get_var, ve = game_Script_GetSpawnZonePos_set_var));
		}
	}
}
