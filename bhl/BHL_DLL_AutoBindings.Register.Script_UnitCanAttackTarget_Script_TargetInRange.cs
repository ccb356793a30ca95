// Generated from BHL_DLL_AutoBindings.Script_UnitCanAttackTarget_Script_TargetInRange.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart3(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_UnitCanAttackTarget", di = Init_game_Script_UnitCanAttackTarget));
			klass.define(new FieldSymbol("radius", globs.type("float"), dj = Get_Script_UnitCanAttackTarget_radius, dk = Set_Script_UnitCanAttackTarget_radius));
			klass.define(new FieldSymbol("radius_min", globs.type("float"), dl = Get_Script_UnitCanAttackTarget_radius_min, dm = Set_Script_UnitCanAttackTarget_radius_min));
			klass.define(new FieldSymbol("check_sector", globs.type("int"), dn = Get_Script_UnitCanAttackTarget_check_sector, dp = Set_Script_UnitCanAttackTarget_check_sector));
			klass = globs.define(new ClassBindSymbol("Script_TargetLocatedInHitArea", dq = Init_game_Script_TargetLocatedInHitArea));
			klass.define(new FieldSymbol("radius", globs.type("float"), dr = Get_Script_TargetLocatedInHitArea_radius, ds = Set_Script_TargetLocatedInHitArea_radius));
			klass.define(new FieldSymbol("sector", globs.type("float"), dt = Get_Script_TargetLocatedInHitArea_sector, du = Set_Script_TargetLocatedInHitArea_sector));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), dw = Get_Script_TargetLocatedInHitArea_target, dx = Set_Script_TargetLocatedInHitArea_target));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), dy = Get_Script_TargetLocatedInHitArea_pos, dz = Set_Script_TargetLocatedInHitArea_pos));
			klass = globs.define(new ClassBindSymbol("Script_UnitFindTarget", ea = Init_game_Script_UnitFindTarget));
			klass.define(new FieldSymbol("find_other", globs.type("int"), eb = Get_Script_UnitFindTarget_find_other, ec = Set_Script_UnitFindTarget_find_other));
			klass.define(new FieldSymbol("find_use_priority", globs.type("int"), ed = Get_Script_UnitFindTarget_find_use_priority, ee = Set_Script_UnitFindTarget_find_use_priority));
			klass.define(new FieldSymbol("priority_attack_melee", globs.type("int"), ef = Get_Script_UnitFindTarget_priority_attack_melee, eg = Set_Script_UnitFindTarget_priority_attack_melee));
			klass.define(new FieldSymbol("priority_attack_ranged", globs.type("int"), eh = Get_Script_UnitFindTarget_priority_attack_ranged, ei = Set_Script_UnitFindTarget_priority_attack_ranged));
			klass.define(new FieldSymbol("priority_attack_magic", globs.type("int"), ej = Get_Script_UnitFindTarget_priority_attack_magic, ek = Set_Script_UnitFindTarget_priority_attack_magic));
			klass = globs.define(new ClassBindSymbol("Script_UnitSetTarget", el = Init_game_Script_UnitSetTarget));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), em = Get_Script_UnitSetTarget_target, en = Set_Script_UnitSetTarget_target));
			klass = globs.define(new ClassBindSymbol("Script_TargetIsMe", eo = Init_game_Script_TargetIsMe));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), ep = Get_Script_TargetIsMe_target, eq = Set_Script_TargetIsMe_target));
			klass = globs.define(new ClassBindSymbol("Script_CopyUnitTarget", er = Init_game_Script_CopyUnitTarget));
			klass.define(new FieldSymbol("from", globs.type("ConfTarget"), es = Get_Script_CopyUnitTarget_from, et = Set_Script_CopyUnitTarget_from));
			klass.define(new FieldSymbol("to", globs.type("ConfTarget"), eu = Get_Script_CopyUnitTarget_to, ev = Set_Script_CopyUnitTarget_to));
			klass = globs.define(new ClassBindSymbol("Script_IsInView", ew = Init_game_Script_IsInView));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), ex = Get_Script_IsInView_target, ey = Set_Script_IsInView_target));
			klass.define(new FieldSymbol("partially", globs.type("int"), ez = Get_Script_IsInView_partially, fa = Set_Script_IsInView_partially));
			klass.define(new FieldSymbol("size_coeff", globs.type("float"), fb = Get_Script_IsInView_size_coeff, fc = Set_Script_IsInView_size_coeff));
			klass = globs.define(new ClassBindSymbol("Script_TargetIsValid", fd = Init_game_Script_TargetIsValid));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), fe = Get_Script_TargetIsValid_target, ff = Set_Script_TargetIsValid_target));
			klass = globs.define(new ClassBindSymbol("Script_IsBeingAttacked", fg = Init_game_Script_IsBeingAttacked));
			klass.define(new FieldSymbol("by_my_target", globs.type("int"), fh = Get_Script_IsBeingAttacked_by_my_target, fi = Set_Script_IsBeingAttacked_by_my_target));
			klass = globs.define(new ClassBindSymbol("ConfSoundEffect", fj = Init_game_ConfSoundEffect));
			klass = globs.define(new ClassBindSymbol("ConfSound", fk = Init_game_ConfSound));
			klass.define(new FieldSymbol("clip", globs.type("string"), fl = Get_ConfSound_clip, fm = Set_ConfSound_clip));
			klass.define(new FieldSymbol("chance", globs.type("float"), fn = Get_ConfSound_chance, fo = Set_ConfSound_chance));
			klass.define(new FieldSymbol("loop", globs.type("int"), fp = Get_ConfSound_loop, fq = Set_ConfSound_loop));
			klass.define(new FieldSymbol("fx", globs.type("ConfSoundEffect[]"), fr = Get_ConfSound_fx, fs = Set_ConfSound_fx));
			klass.define(new FieldSymbol("presets", globs.type("string[]"), ft = Get_ConfSound_presets, fu = Set_ConfSound_presets));
			klass = globs.define(new ClassBindSymbol("ConfAttackSoundFX", fv = Init_game_ConfAttackSoundFX));
			klass.define(new FieldSymbol("attack", globs.type("ConfSound"), fw = Get_ConfAttackSoundFX_attack, fy = Set_ConfAttackSoundFX_attack));
			klass.define(new FieldSymbol("attack_strong", globs.type("ConfSound"), fz = Get_ConfAttackSoundFX_attack_strong, ga = Set_ConfAttackSoundFX_attack_strong));
			klass.define(new FieldSymbol("miss", globs.type("ConfSound"), gb = Get_ConfAttackSoundFX_miss, gc = Set_ConfAttackSoundFX_miss));
			klass.define(new FieldSymbol("hit", globs.type("ConfSound"), gd = Get_ConfAttackSoundFX_hit, ge = Set_ConfAttackSoundFX_hit));
			klass.define(new FieldSymbol("crit", globs.type("ConfSound"), gf = Get_ConfAttackSoundFX_crit, gg = Set_ConfAttackSoundFX_crit));
			klass.define(new FieldSymbol("dodge", globs.type("ConfSound"), gh = Get_ConfAttackSoundFX_dodge, gi = Set_ConfAttackSoundFX_dodge));
			klass.define(new FieldSymbol("block", globs.type("ConfSound"), gj = Get_ConfAttackSoundFX_block, gk = Set_ConfAttackSoundFX_block));
			klass = globs.define(new ClassBindSymbol("Script_UnitMeleeAttack", gl = Init_game_Script_UnitMeleeAttack));
			klass.define(new FieldSymbol("sfx", globs.type("ConfAttackSoundFX"), gm = Get_Script_UnitMeleeAttack_sfx, gn = Set_Script_UnitMeleeAttack_sfx));
			klass.define(new FieldSymbol("knock_down", globs.type("int"), go = Get_Script_UnitMeleeAttack_knock_down, gp = Set_Script_UnitMeleeAttack_knock_down));
			klass.define(new FieldSymbol("prefab_hit", globs.type("string"), gq = Get_Script_UnitMeleeAttack_prefab_hit, gr = Set_Script_UnitMeleeAttack_prefab_hit));
			klass.define(new FieldSymbol("multiply_damage", globs.type("float"), gs = Get_Script_UnitMeleeAttack_multiply_damage, gt = Set_Script_UnitMeleeAttack_multiply_damage));
			klass.define(new FieldSymbol("fixed_damage", globs.type("ConfRange"), gu = Get_Script_UnitMeleeAttack_fixed_damage, gv = Set_Script_UnitMeleeAttack_fixed_damage));
			klass = globs.define(new ClassBindSymbol("Script_UnitSetState", gw = Init_game_Script_UnitSetState));
			klass.define(new FieldSymbol("tag", globs.type("int"), gx = Get_Script_UnitSetState_tag, gy = Set_Script_UnitSetState_tag));
			klass.define(new FieldSymbol("state", globs.type("EnumScriptState"), gz = Get_Script_UnitSetState_state, ha = Set_Script_UnitSetState_state));
			klass = globs.define(new ClassBindSymbol("ConfHealParams", hb = Init_game_ConfHealParams));
			klass.define(new FieldSymbol("percentage", globs.type("int"), hc = Get_ConfHealParams_percentage, hd = Set_ConfHealParams_percentage));
			klass.define(new FieldSymbol("amount", globs.type("int"), he = Get_ConfHealParams_amount, hf = Set_ConfHealParams_amount));
			klass.define(new FieldSymbol("seconds", globs.type("float"), hg = Get_ConfHealParams_seconds, hh = Set_ConfHealParams_seconds));
			klass = globs.define(new ClassBindSymbol("Script_UnitHeal", hi = Init_game_Script_UnitHeal));
			klass.define(new FieldSymbol("health", globs.type("ConfHealParams"), hj = Get_Script_UnitHeal_health, hk = Set_Script_UnitHeal_health));
			klass = globs.define(new ClassBindSymbol("Script_TargetInRange", hl = Init_game_Script_TargetInRange));
			klass.define(new FieldSymbol("unit_bounds_scale", globs.type("float"), hm = Get_Script_TargetInRange_unit_bounds_scale, hn = Set_Script_TargetInRange_unit_bounds_scale));
			klass.define(new FieldSymbol("range", globs.type("float"), ho = Get_Script_TargetInRange_range, hq = Set_Script_TargetInRange_range));
			klass.define(new FieldSymbol("range_min", globs.type("float"), hr = Script_TargetInRange_get_range_min, hs = Script_TargetInRange_set_range_min));
		}
	}
}
