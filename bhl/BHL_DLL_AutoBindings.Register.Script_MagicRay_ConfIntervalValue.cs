// Generated from BHL_DLL_AutoBindings.Script_MagicRay_ConfIntervalValue.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart16(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_MagicRay", biu = fel));
			klass.define(new FieldSymbol("prefab", globs.type("string"), biv = fem, biw = fen));
			klass.define(new FieldSymbol("from", globs.type("ConfTarget"), bix = feo, biy = fep));
			klass.define(new FieldSymbol("dest", globs.type("ConfTarget"), biz = feq, bja = fer));
			klass = globs.define(new ClassBindSymbol("Script_ChainLightning", bjb = fes));
			klass.define(new FieldSymbol("prefab", globs.type("string"), bjc = fet, bjd = feu));
			klass.define(new FieldSymbol("hit_type", globs.type("EnumHit"), bje = fev, bjf = few));
			klass.define(new FieldSymbol("from", globs.type("ConfTarget"), bjg = fex, bjh = fey));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bji = fez, bjj = ffa));
			klass.define(new FieldSymbol("ttl", globs.type("float"), bjk = ffb, bjl = ffc));
			klass.define(new FieldSymbol("chain_radius", globs.type("float"), bjm = ffd, bjn = ffe));
			klass.define(new FieldSymbol("damage_primary", globs.type("ConfRange"), bjo = fff, bjp = ffg));
			klass.define(new FieldSymbol("damage_secondary", globs.type("ConfRange"), bjq = ffh, bjr = ffi));
			klass.define(new FieldSymbol("inject_script", globs.type("ConfScript"), bjs = ffj, null));
			klass = globs.define(new ClassBindSymbol("Script_SerialChainLightning", bju = ffl));
			klass.define(new FieldSymbol("prefab", globs.type("string"), bjv = ffm, bjw = ffn));
			klass.define(new FieldSymbol("hit_type", globs.type("EnumHit"), bjx = ffo, bjy = ffp));
			klass.define(new FieldSymbol("from", globs.type("ConfTarget"), bjz = ffq, bka = ffr));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bkb = ffs, bkc = fft));
			klass.define(new FieldSymbol("chain_delay", globs.type("float"), bkd = ffu, bke = ffv));
			klass.define(new FieldSymbol("chain_radius", globs.type("float"), bkf = ffw, bkg = ffx));
			klass.define(new FieldSymbol("chain_elements_count", globs.type("float"), bkh = ffy, bki = ffz));
			klass.define(new FieldSymbol("fixed_damage", globs.type("ConfRange"), bkj = fga, bkk = fgb));
			klass.define(new FieldSymbol("fixed_damage_secondary", globs.type("ConfRange"), bkl = fgc, bkm = fgd));
			klass.define(new FieldSymbol("primary_damage", globs.type("float"), bkn = fge, bko = fgf));
			klass.define(new FieldSymbol("secondary_damage", globs.type("float"), bkp = fgg, bkq = fgh));
			klass.define(new FieldSymbol("inject_script", globs.type("ConfScript"), bkr = fgi, null));
			klass.define(new FieldSymbol("dist_tiling_multiplier", globs.type("float"), bkt = fgk, bku = fgl));
			klass = globs.define(new ClassBindSymbol("Script_EquipmentSlotSet", bkv = fgm));
			klass.define(new FieldSymbol("slot", globs.type("EnumEquipmentSlot"), bkw = fgn, bkx = fgo));
			klass.define(new FieldSymbol("prefab", globs.type("string"), bky = fgp, bkz = fgq));
			klass.define(new FieldSymbol("look_at_slot", globs.type("EnumEquipmentSlot"), bla = fgr, blb = fgs));
			klass = globs.define(new ClassBindSymbol("Script_EquipmentSlotHide", blc = fgt));
			klass.define(new FieldSymbol("slot", globs.type("EnumEquipmentSlot"), bld = fgu, ble = fgv));
			klass.define(new FieldSymbol("time_sec", globs.type("float"), blf = fgw, blg = fgx));
			klass = globs.define(new ClassBindSymbol("Script_EquipmentSlotsReset", blh = fgy));
			klass.define(new FieldSymbol("slots", globs.type("EnumEquipmentSlot[]"), bli = fgz, blj = fha));
			klass = globs.define(new ClassBindSymbol("Script_ActivateNearestObjects", blk = fhb));
			klass.define(new FieldSymbol("root", globs.type("string"), bll = fhc, blm = fhd));
			klass.define(new FieldSymbol("objects", globs.type("string[]"), bln = fhe, blo = fhf));
			klass.define(new FieldSymbol("pos_var", globs.type("ConfVarName"), blp = fhg, blq = fhh));
			klass.define(new FieldSymbol("active", globs.type("int"), blr = fhi, bls = fhj));
			klass.define(new FieldSymbol("amount", globs.type("int"), blt = fhk, blu = fhl));
			klass = globs.define(new ClassBindSymbol("Script_GameObjectSetTag", blv = fhm));
			klass.define(new FieldSymbol("root", globs.type("string"), blw = fhn, blx = fho));
			klass.define(new FieldSymbol("objects", globs.type("string[]"), bly = fhp, blz = fhq));
			klass.define(new FieldSymbol("tag", globs.type("string"), bma = fhr, bmb = fhs));
			klass = globs.define(new ClassBindSymbol("Script_CameraShake", bmc = fht));
			klass.define(new FieldSymbol("intensity", globs.type("float"), bmd = fhu, bme = fhv));
			klass.define(new FieldSymbol("time", globs.type("float"), bmf = fhw, bmg = fhx));
			klass = globs.define(new ClassBindSymbol("Script_StatusEffectApply", bmh = fhy));
			klass.define(new FieldSymbol("effect", globs.type("EnumStatusEffect"), bmi = fhz, bmj = fia));
			klass.define(new FieldSymbol("silent", globs.type("int"), bmk = fib, bml = fic));
			klass.define(new FieldSymbol("auto_stop", globs.type("int"), bmm = fid, bmn = fie));
			klass.define(new FieldSymbol("duration", globs.type("float"), bmo = fif, bmp = fig));
			klass.define(new FieldSymbol("power", globs.type("float"), bmq = fih, bmr = fii));
			klass.define(new FieldSymbol("immunity_time", globs.type("float"), bms = fij, bmt = fik));
			klass.define(new FieldSymbol("force_apply", globs.type("int"), bmu = fil, bmv = fim));
			klass = globs.define(new ClassBindSymbol("ConfIntervalValue", bmw = fin));
			klass.define(new FieldSymbol("interval", globs.type("float"), bmx = ConfIntervalValue_get_interval, bmy = ConfIntervalValue_set_interval));
			klass.define(new FieldSymbol("value", globs.type("float"), bmz = ConfIntervalValue_get_value, bna = ConfIntervalValue_set_value));
		}
	}
}
