// Generated from BHL_DLL_AutoBindings.16.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart16(GlobalScope globs) {
			ClassBindSymbol cl;
			cl = globs.define(new ClassBindSymbol("Script_MagicRay", biu = fel));
			cl.define(new FieldSymbol("prefab", globs.type("string"), biv = fem, biw = fen));
			cl.define(new FieldSymbol("from", globs.type("ConfTarget"), bix = feo, biy = fep));
			cl.define(new FieldSymbol("dest", globs.type("ConfTarget"), biz = feq, bja = fer));
			cl = globs.define(new ClassBindSymbol("Script_ChainLightning", bjb = fes));
			cl.define(new FieldSymbol("prefab", globs.type("string"), bjc = fet, bjd = feu));
			cl.define(new FieldSymbol("hit_type", globs.type("EnumHit"), bje = fev, bjf = few));
			cl.define(new FieldSymbol("from", globs.type("ConfTarget"), bjg = fex, bjh = fey));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), bji = fez, bjj = ffa));
			cl.define(new FieldSymbol("ttl", globs.type("float"), bjk = ffb, bjl = ffc));
			cl.define(new FieldSymbol("chain_radius", globs.type("float"), bjm = ffd, bjn = ffe));
			cl.define(new FieldSymbol("damage_primary", globs.type("ConfRange"), bjo = fff, bjp = ffg));
			cl.define(new FieldSymbol("damage_secondary", globs.type("ConfRange"), bjq = ffh, bjr = ffi));
			cl.define(new FieldSymbol("inject_script", globs.type("ConfScript"), bjs = ffj, null));
			cl = globs.define(new ClassBindSymbol("Script_SerialChainLightning", bju = ffl));
			cl.define(new FieldSymbol("prefab", globs.type("string"), bjv = ffm, bjw = ffn));
			cl.define(new FieldSymbol("hit_type", globs.type("EnumHit"), bjx = ffo, bjy = ffp));
			cl.define(new FieldSymbol("from", globs.type("ConfTarget"), bjz = ffq, bka = ffr));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), bkb = ffs, bkc = fft));
			cl.define(new FieldSymbol("chain_delay", globs.type("float"), bkd = ffu, bke = ffv));
			cl.define(new FieldSymbol("chain_radius", globs.type("float"), bkf = ffw, bkg = ffx));
			cl.define(new FieldSymbol("chain_elements_count", globs.type("float"), bkh = ffy, bki = ffz));
			cl.define(new FieldSymbol("fixed_damage", globs.type("ConfRange"), bkj = fga, bkk = fgb));
			cl.define(new FieldSymbol("fixed_damage_secondary", globs.type("ConfRange"), bkl = fgc, bkm = fgd));
			cl.define(new FieldSymbol("primary_damage", globs.type("float"), bkn = fge, bko = fgf));
			cl.define(new FieldSymbol("secondary_damage", globs.type("float"), bkp = fgg, bkq = fgh));
			cl.define(new FieldSymbol("inject_script", globs.type("ConfScript"), bkr = fgi, null));
			cl.define(new FieldSymbol("dist_tiling_multiplier", globs.type("float"), bkt = fgk, bku = fgl));
			cl = globs.define(new ClassBindSymbol("Script_EquipmentSlotSet", bkv = fgm));
			cl.define(new FieldSymbol("slot", globs.type("EnumEquipmentSlot"), bkw = fgn, bkx = fgo));
			cl.define(new FieldSymbol("prefab", globs.type("string"), bky = fgp, bkz = fgq));
			cl.define(new FieldSymbol("look_at_slot", globs.type("EnumEquipmentSlot"), bla = fgr, blb = fgs));
			cl = globs.define(new ClassBindSymbol("Script_EquipmentSlotHide", blc = fgt));
			cl.define(new FieldSymbol("slot", globs.type("EnumEquipmentSlot"), bld = fgu, ble = fgv));
			cl.define(new FieldSymbol("time_sec", globs.type("float"), blf = fgw, blg = fgx));
			cl = globs.define(new ClassBindSymbol("Script_EquipmentSlotsReset", blh = fgy));
			cl.define(new FieldSymbol("slots", globs.type("EnumEquipmentSlot[]"), bli = fgz, blj = fha));
			cl = globs.define(new ClassBindSymbol("Script_ActivateNearestObjects", blk = fhb));
			cl.define(new FieldSymbol("root", globs.type("string"), bll = fhc, blm = fhd));
			cl.define(new FieldSymbol("objects", globs.type("string[]"), bln = fhe, blo = fhf));
			cl.define(new FieldSymbol("pos_var", globs.type("ConfVarName"), blp = fhg, blq = fhh));
			cl.define(new FieldSymbol("active", globs.type("int"), blr = fhi, bls = fhj));
			cl.define(new FieldSymbol("amount", globs.type("int"), blt = fhk, blu = fhl));
			cl = globs.define(new ClassBindSymbol("Script_GameObjectSetTag", blv = fhm));
			cl.define(new FieldSymbol("root", globs.type("string"), blw = fhn, blx = fho));
			cl.define(new FieldSymbol("objects", globs.type("string[]"), bly = fhp, blz = fhq));
			cl.define(new FieldSymbol("tag", globs.type("string"), bma = fhr, bmb = fhs));
			cl = globs.define(new ClassBindSymbol("Script_CameraShake", bmc = fht));
			cl.define(new FieldSymbol("intensity", globs.type("float"), bmd = fhu, bme = fhv));
			cl.define(new FieldSymbol("time", globs.type("float"), bmf = fhw, bmg = fhx));
			cl = globs.define(new ClassBindSymbol("Script_StatusEffectApply", bmh = fhy));
			cl.define(new FieldSymbol("effect", globs.type("EnumStatusEffect"), bmi = fhz, bmj = fia));
			cl.define(new FieldSymbol("silent", globs.type("int"), bmk = fib, bml = fic));
			cl.define(new FieldSymbol("auto_stop", globs.type("int"), bmm = fid, bmn = fie));
			cl.define(new FieldSymbol("duration", globs.type("float"), bmo = fif, bmp = fig));
			cl.define(new FieldSymbol("power", globs.type("float"), bmq = fih, bmr = fii));
			cl.define(new FieldSymbol("immunity_time", globs.type("float"), bms = fij, bmt = fik));
			cl.define(new FieldSymbol("force_apply", globs.type("int"), bmu = fil, bmv = fim));
			cl = globs.define(new ClassBindSymbol("ConfIntervalValue", bmw = fin));
			cl.define(new FieldSymbol("interval", globs.type("float"), bmx = ConfIntervalValue_get_interval, bmy = ConfIntervalValue_set_interval));
			cl.define(new FieldSymbol("value", globs.type("float"), bmz = ConfIntervalValue_get_value, bna = ConfIntervalValue_set_value));
		}
	}
}
