// Generated from BHL_DLL_AutoBindings.Script_UnitCanAttackTarget_Script_TargetInRange.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// Same pattern with different hook names: creators are Init_game_ plus the class, and
		/// accessors are Get_ or Set_ plus class and field. Each name must match its hook field
		/// exactly. This part registers seventeen classes.
		/// </summary>
		static partial void RegisterPart3(GlobalScope globs) {
			ClassBindSymbol klass;
			// The class name string is what scripts use. The creator hook is filled here, before
			// any of the class's fields are defined.
			klass = globs.define(new ClassBindSymbol("Script_UnitCanAttackTarget", Init_game_Script_UnitCanAttackTarget_hook = Init_game_Script_UnitCanAttackTarget));
			klass.define(new FieldSymbol("radius", globs.type("float"), Get_Script_UnitCanAttackTarget_radius_hook = Get_Script_UnitCanAttackTarget_radius, Set_Script_UnitCanAttackTarget_radius_hook = Set_Script_UnitCanAttackTarget_radius));
			klass.define(new FieldSymbol("radius_min", globs.type("float"), Get_Script_UnitCanAttackTarget_radius_min_hook = Get_Script_UnitCanAttackTarget_radius_min, Set_Script_UnitCanAttackTarget_radius_min_hook = Set_Script_UnitCanAttackTarget_radius_min));
			// check_sector is an int, while sector in Script_TargetLocatedInHitArea below is a
			// float; the two are separate fields of separate classes.
			klass.define(new FieldSymbol("check_sector", globs.type("int"), Get_Script_UnitCanAttackTarget_check_sector_hook = Get_Script_UnitCanAttackTarget_check_sector, Set_Script_UnitCanAttackTarget_check_sector_hook = Set_Script_UnitCanAttackTarget_check_sector));
			klass = globs.define(new ClassBindSymbol("Script_TargetLocatedInHitArea", Init_game_Script_TargetLocatedInHitArea_hook = Init_game_Script_TargetLocatedInHitArea));
			klass.define(new FieldSymbol("radius", globs.type("float"), Get_Script_TargetLocatedInHitArea_radius_hook = Get_Script_TargetLocatedInHitArea_radius, Set_Script_TargetLocatedInHitArea_radius_hook = Set_Script_TargetLocatedInHitArea_radius));
			klass.define(new FieldSymbol("sector", globs.type("float"), Get_Script_TargetLocatedInHitArea_sector_hook = Get_Script_TargetLocatedInHitArea_sector, Set_Script_TargetLocatedInHitArea_sector_hook = Set_Script_TargetLocatedInHitArea_sector));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Get_Script_TargetLocatedInHitArea_target_hook = Get_Script_TargetLocatedInHitArea_target, Set_Script_TargetLocatedInHitArea_target_hook = Set_Script_TargetLocatedInHitArea_target));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), Get_Script_TargetLocatedInHitArea_pos_hook = Get_Script_TargetLocatedInHitArea_pos, Set_Script_TargetLocatedInHitArea_pos_hook = Set_Script_TargetLocatedInHitArea_pos));
			// Script_UnitFindTarget exposes three priority fields as separate ints, each with its
			// own get and set hook.
			klass = globs.define(new ClassBindSymbol("Script_UnitFindTarget", Init_game_Script_UnitFindTarget_hook = Init_game_Script_UnitFindTarget));
			klass.define(new FieldSymbol("find_other", globs.type("int"), Get_Script_UnitFindTarget_find_other_hook = Get_Script_UnitFindTarget_find_other, Set_Script_UnitFindTarget_find_other_hook = Set_Script_UnitFindTarget_find_other));
			klass.define(new FieldSymbol("find_use_priority", globs.type("int"), Get_Script_UnitFindTarget_find_use_priority_hook = Get_Script_UnitFindTarget_find_use_priority, Set_Script_UnitFindTarget_find_use_priority_hook = Set_Script_UnitFindTarget_find_use_priority));
			klass.define(new FieldSymbol("priority_attack_melee", globs.type("int"), Get_Script_UnitFindTarget_priority_attack_melee_hook = Get_Script_UnitFindTarget_priority_attack_melee, Set_Script_UnitFindTarget_priority_attack_melee_hook = Set_Script_UnitFindTarget_priority_attack_melee));
			klass.define(new FieldSymbol("priority_attack_ranged", globs.type("int"), Get_Script_UnitFindTarget_priority_attack_ranged_hook = Get_Script_UnitFindTarget_priority_attack_ranged, Set_Script_UnitFindTarget_priority_attack_ranged_hook = Set_Script_UnitFindTarget_priority_attack_ranged));
			klass.define(new FieldSymbol("priority_attack_magic", globs.type("int"), Get_Script_UnitFindTarget_priority_attack_magic_hook = Get_Script_UnitFindTarget_priority_attack_magic, Set_Script_UnitFindTarget_priority_attack_magic_hook = Set_Script_UnitFindTarget_priority_attack_magic));
			klass = globs.define(new ClassBindSymbol("Script_UnitSetTarget", Init_game_Script_UnitSetTarget_hook = Init_game_Script_UnitSetTarget));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Get_Script_UnitSetTarget_target_hook = Get_Script_UnitSetTarget_target, Set_Script_UnitSetTarget_target_hook = Set_Script_UnitSetTarget_target));
			klass = globs.define(new ClassBindSymbol("Script_TargetIsMe", Init_game_Script_TargetIsMe_hook = Init_game_Script_TargetIsMe));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Get_Script_TargetIsMe_target_hook = Get_Script_TargetIsMe_target, Set_Script_TargetIsMe_target_hook = Set_Script_TargetIsMe_target));
			klass = globs.define(new ClassBindSymbol("Script_CopyUnitTarget", Init_game_Script_CopyUnitTarget_hook = Init_game_Script_CopyUnitTarget));
			// from and to have the same type, ConfTarget, but each has its own pair of hooks.
			klass.define(new FieldSymbol("from", globs.type("ConfTarget"), Get_Script_CopyUnitTarget_from_hook = Get_Script_CopyUnitTarget_from, Set_Script_CopyUnitTarget_from_hook = Set_Script_CopyUnitTarget_from));
			klass.define(new FieldSymbol("to", globs.type("ConfTarget"), Get_Script_CopyUnitTarget_to_hook = Get_Script_CopyUnitTarget_to, Set_Script_CopyUnitTarget_to_hook = Set_Script_CopyUnitTarget_to));
			klass = globs.define(new ClassBindSymbol("Script_IsInView", Init_game_Script_IsInView_hook = Init_game_Script_IsInView));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Get_Script_IsInView_target_hook = Get_Script_IsInView_target, Set_Script_IsInView_target_hook = Set_Script_IsInView_target));
			klass.define(new FieldSymbol("partially", globs.type("int"), Get_Script_IsInView_partially_hook = Get_Script_IsInView_partially, Set_Script_IsInView_partially_hook = Set_Script_IsInView_partially));
			klass.define(new FieldSymbol("size_coeff", globs.type("float"), Get_Script_IsInView_size_coeff_hook = Get_Script_IsInView_size_coeff, Set_Script_IsInView_size_coeff_hook = Set_Script_IsInView_size_coeff));
			klass = globs.define(new ClassBindSymbol("Script_TargetIsValid", Init_game_Script_TargetIsValid_hook = Init_game_Script_TargetIsValid));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Get_Script_TargetIsValid_target_hook = Get_Script_TargetIsValid_target, Set_Script_TargetIsValid_target_hook = Set_Script_TargetIsValid_target));
			klass = globs.define(new ClassBindSymbol("Script_IsBeingAttacked", Init_game_Script_IsBeingAttacked_hook = Init_game_Script_IsBeingAttacked));
			klass.define(new FieldSymbol("by_my_target", globs.type("int"), Get_Script_IsBeingAttacked_by_my_target_hook = Get_Script_IsBeingAttacked_by_my_target, Set_Script_IsBeingAttacked_by_my_target_hook = Set_Script_IsBeingAttacked_by_my_target));
			// ConfSoundEffect is registered with its creator only and no fields. It stands before
			// ConfSound, whose fx field names ConfSoundEffect[].
			klass = globs.define(new ClassBindSymbol("ConfSoundEffect", Init_game_ConfSoundEffect_hook = Init_game_ConfSoundEffect));
			// ConfSound comes before ConfAttackSoundFX, whose seven fields all have type
			// ConfSound. Throughout this method each class is defined above every field here that
			// names it; keep that order when adding classes.
			klass = globs.define(new ClassBindSymbol("ConfSound", Init_game_ConfSound_hook = Init_game_ConfSound));
			klass.define(new FieldSymbol("clip", globs.type("string"), Get_ConfSound_clip_hook = Get_ConfSound_clip, Set_ConfSound_clip_hook = Set_ConfSound_clip));
			klass.define(new FieldSymbol("chance", globs.type("float"), Get_ConfSound_chance_hook = Get_ConfSound_chance, Set_ConfSound_chance_hook = Set_ConfSound_chance));
			klass.define(new FieldSymbol("loop", globs.type("int"), Get_ConfSound_loop_hook = Get_ConfSound_loop, Set_ConfSound_loop_hook = Set_ConfSound_loop));
			// Both array fields are found by element name plus [], ConfSoundEffect[] and string[].
			klass.define(new FieldSymbol("fx", globs.type("ConfSoundEffect[]"), Get_ConfSound_fx_hook = Get_ConfSound_fx, Set_ConfSound_fx_hook = Set_ConfSound_fx));
			klass.define(new FieldSymbol("presets", globs.type("string[]"), Get_ConfSound_presets_hook = Get_ConfSound_presets, Set_ConfSound_presets_hook = Set_ConfSound_presets));
			// ConfAttackSoundFX in turn is defined before Script_UnitMeleeAttack names it in its
			// sfx field.
			klass = globs.define(new ClassBindSymbol("ConfAttackSoundFX", Init_game_ConfAttackSoundFX_hook = Init_game_ConfAttackSoundFX));
			klass.define(new FieldSymbol("attack", globs.type("ConfSound"), Get_ConfAttackSoundFX_attack_hook = Get_ConfAttackSoundFX_attack, Set_ConfAttackSoundFX_attack_hook = Set_ConfAttackSoundFX_attack));
			klass.define(new FieldSymbol("attack_strong", globs.type("ConfSound"), Get_ConfAttackSoundFX_attack_strong_hook = Get_ConfAttackSoundFX_attack_strong, Set_ConfAttackSoundFX_attack_strong_hook = Set_ConfAttackSoundFX_attack_strong));
			klass.define(new FieldSymbol("miss", globs.type("ConfSound"), Get_ConfAttackSoundFX_miss_hook = Get_ConfAttackSoundFX_miss, Set_ConfAttackSoundFX_miss_hook = Set_ConfAttackSoundFX_miss));
			klass.define(new FieldSymbol("hit", globs.type("ConfSound"), Get_ConfAttackSoundFX_hit_hook = Get_ConfAttackSoundFX_hit, Set_ConfAttackSoundFX_hit_hook = Set_ConfAttackSoundFX_hit));
			klass.define(new FieldSymbol("crit", globs.type("ConfSound"), Get_ConfAttackSoundFX_crit_hook = Get_ConfAttackSoundFX_crit, Set_ConfAttackSoundFX_crit_hook = Set_ConfAttackSoundFX_crit));
			klass.define(new FieldSymbol("dodge", globs.type("ConfSound"), Get_ConfAttackSoundFX_dodge_hook = Get_ConfAttackSoundFX_dodge, Set_ConfAttackSoundFX_dodge_hook = Set_ConfAttackSoundFX_dodge));
			klass.define(new FieldSymbol("block", globs.type("ConfSound"), Get_ConfAttackSoundFX_block_hook = Get_ConfAttackSoundFX_block, Set_ConfAttackSoundFX_block_hook = Set_ConfAttackSoundFX_block));
			klass = globs.define(new ClassBindSymbol("Script_UnitMeleeAttack", Init_game_Script_UnitMeleeAttack_hook = Init_game_Script_UnitMeleeAttack));
			klass.define(new FieldSymbol("sfx", globs.type("ConfAttackSoundFX"), Get_Script_UnitMeleeAttack_sfx_hook = Get_Script_UnitMeleeAttack_sfx, Set_Script_UnitMeleeAttack_sfx_hook = Set_Script_UnitMeleeAttack_sfx));
			// knock_down here belongs to Script_UnitMeleeAttack and is bound to its own hooks,
			// apart from the field of the same name in RegisterPart17.
			klass.define(new FieldSymbol("knock_down", globs.type("int"), Get_Script_UnitMeleeAttack_knock_down_hook = Get_Script_UnitMeleeAttack_knock_down, Set_Script_UnitMeleeAttack_knock_down_hook = Set_Script_UnitMeleeAttack_knock_down));
			klass.define(new FieldSymbol("prefab_hit", globs.type("string"), Get_Script_UnitMeleeAttack_prefab_hit_hook = Get_Script_UnitMeleeAttack_prefab_hit, Set_Script_UnitMeleeAttack_prefab_hit_hook = Set_Script_UnitMeleeAttack_prefab_hit));
			klass.define(new FieldSymbol("multiply_damage", globs.type("float"), Get_Script_UnitMeleeAttack_multiply_damage_hook = Get_Script_UnitMeleeAttack_multiply_damage, Set_Script_UnitMeleeAttack_multiply_damage_hook = Set_Script_UnitMeleeAttack_multiply_damage));
			klass.define(new FieldSymbol("fixed_damage", globs.type("ConfRange"), Get_Script_UnitMeleeAttack_fixed_damage_hook = Get_Script_UnitMeleeAttack_fixed_damage, Set_Script_UnitMeleeAttack_fixed_damage_hook = Set_Script_UnitMeleeAttack_fixed_damage));
			klass = globs.define(new ClassBindSymbol("Script_UnitSetState", Init_game_Script_UnitSetState_hook = Init_game_Script_UnitSetState));
			klass.define(new FieldSymbol("tag", globs.type("int"), Get_Script_UnitSetState_tag_hook = Get_Script_UnitSetState_tag, Set_Script_UnitSetState_tag_hook = Set_Script_UnitSetState_tag));
			klass.define(new FieldSymbol("state", globs.type("EnumScriptState"), Get_Script_UnitSetState_state_hook = Get_Script_UnitSetState_state, Set_Script_UnitSetState_state_hook = Set_Script_UnitSetState_state));
			// ConfHealParams comes before Script_UnitHeal, whose health field has this type.
			// percentage and amount are ints and seconds a float.
			klass = globs.define(new ClassBindSymbol("ConfHealParams", Init_game_ConfHealParams_hook = Init_game_ConfHealParams));
			klass.define(new FieldSymbol("percentage", globs.type("int"), Get_ConfHealParams_percentage_hook = Get_ConfHealParams_percentage, Set_ConfHealParams_percentage_hook = Set_ConfHealParams_percentage));
			klass.define(new FieldSymbol("amount", globs.type("int"), Get_ConfHealParams_amount_hook = Get_ConfHealParams_amount, Set_ConfHealParams_amount_hook = Set_ConfHealParams_amount));
			klass.define(new FieldSymbol("seconds", globs.type("float"), Get_ConfHealParams_seconds_hook = Get_ConfHealParams_seconds, Set_ConfHealParams_seconds_hook = Set_ConfHealParams_seconds));
			klass = globs.define(new ClassBindSymbol("Script_UnitHeal", Init_game_Script_UnitHeal_hook = Init_game_Script_UnitHeal));
			klass.define(new FieldSymbol("health", globs.type("ConfHealParams"), Get_Script_UnitHeal_health_hook = Get_Script_UnitHeal_health, Set_Script_UnitHeal_health_hook = Set_Script_UnitHeal_health));
			klass = globs.define(new ClassBindSymbol("Script_TargetInRange", Init_game_Script_TargetInRange_hook = Init_game_Script_TargetInRange));
			klass.define(new FieldSymbol("unit_bounds_scale", globs.type("float"), Get_Script_TargetInRange_unit_bounds_scale_hook = Get_Script_TargetInRange_unit_bounds_scale, Set_Script_TargetInRange_unit_bounds_scale_hook = Set_Script_TargetInRange_unit_bounds_scale));
			klass.define(new FieldSymbol("range", globs.type("float"), Get_Script_TargetInRange_range_hook = Get_Script_TargetInRange_range, Set_Script_TargetInRange_range_hook = Set_Script_TargetInRange_range));
			// This hook pair is named Script_TargetInRange_get_range_min and _set_range_min, in
			// the Class_get_field form rather than the Get_Class_field form of the two fields
			// above. The name must be the one of the declared hook field, whichever form it takes.
			klass.define(new FieldSymbol("range_min", globs.type("float"), Script_TargetInRange_get_range_min_hook = Script_TargetInRange_get_range_min, Script_TargetInRange_set_range_min_hook = Script_TargetInRange_set_range_min));
		}
	}
}
