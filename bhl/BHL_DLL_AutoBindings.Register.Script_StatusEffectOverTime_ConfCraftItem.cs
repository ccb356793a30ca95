// Generated from BHL_DLL_AutoBindings.Script_StatusEffectOverTime_ConfCraftItem.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// Implements one part of the registration, declared as a partial method. It adds fourteen
		/// classes to globs, each followed by its fields, and fills the matching hook fields as it
		/// goes.
		/// </summary>
		static partial void RegisterPart17(GlobalScope globs) {
			// klass always holds the class defined last. Every klass.define below attaches its
			// field to that class, so moving a field line above another class line would move the
			// field onto that class.
			ClassBindSymbol klass;
			// The assignment inside the argument does two things. It stores the creator in its
			// hook field and passes the same delegate to ClassBindSymbol, because an assignment
			// expression yields the value it assigned. After this line the hook and the registered
			// creator are one delegate.
			klass = globs.define(new ClassBindSymbol("Script_StatusEffectOverTime", Script_StatusEffectOverTime_new_hook = Script_StatusEffectOverTime_new));
			// Each field gets a getter and a setter, each stored in its own hook field the same
			// way. The first argument is the field name bhl scripts see. globs.type finds the type
			// by the exact name given, here EnumHit.
			klass.define(new FieldSymbol("hit_type", globs.type("EnumHit"), Script_StatusEffectOverTime_get_hit_type_hook = Script_StatusEffectOverTime_get_hit_type, Script_StatusEffectOverTime_set_hit_type_hook = Script_StatusEffectOverTime_set_hit_type));
			klass.define(new FieldSymbol("effect", globs.type("EnumStatusEffect"), Script_StatusEffectOverTime_get_effect_hook = Script_StatusEffectOverTime_get_effect, Script_StatusEffectOverTime_set_effect_hook = Script_StatusEffectOverTime_set_effect));
			// An array type is looked up by its element name with [] appended, here
			// ConfIntervalValue[].
			klass.define(new FieldSymbol("values", globs.type("ConfIntervalValue[]"), Script_StatusEffectOverTime_get_values_hook = Script_StatusEffectOverTime_get_values, Script_StatusEffectOverTime_set_values_hook = Script_StatusEffectOverTime_set_values));
			klass.define(new FieldSymbol("effect_value", globs.type("float"), Script_StatusEffectOverTime_get_effect_value_hook = Script_StatusEffectOverTime_get_effect_value, Script_StatusEffectOverTime_set_effect_value_hook = Script_StatusEffectOverTime_set_effect_value));
			// knock_down, is_healing and is_inflictor_base_dmg are registered with type int, so
			// scripts read and write them as int values.
			klass.define(new FieldSymbol("knock_down", globs.type("int"), Script_StatusEffectOverTime_get_knock_down_hook = Script_StatusEffectOverTime_get_knock_down, Script_StatusEffectOverTime_set_knock_down_hook = Script_StatusEffectOverTime_set_knock_down));
			klass.define(new FieldSymbol("freq_per_sec", globs.type("float"), Script_StatusEffectOverTime_get_freq_per_sec_hook = Script_StatusEffectOverTime_get_freq_per_sec, Script_StatusEffectOverTime_set_freq_per_sec_hook = Script_StatusEffectOverTime_set_freq_per_sec));
			klass.define(new FieldSymbol("is_healing", globs.type("int"), Script_StatusEffectOverTime_get_is_healing_hook = Script_StatusEffectOverTime_get_is_healing, Script_StatusEffectOverTime_set_is_healing_hook = Script_StatusEffectOverTime_set_is_healing));
			klass.define(new FieldSymbol("is_inflictor_base_dmg", globs.type("int"), Script_StatusEffectOverTime_get_is_inflictor_base_dmg_hook = Script_StatusEffectOverTime_get_is_inflictor_base_dmg, Script_StatusEffectOverTime_set_is_inflictor_base_dmg_hook = Script_StatusEffectOverTime_set_is_inflictor_base_dmg));
			// Several classes below repeat the field names effect and target. Each stays separate
			// because klass points at a different class by then, and each pair uses hooks named
			// after its own class.
			klass = globs.define(new ClassBindSymbol("Script_StatusEffectIsActive", Script_StatusEffectIsActive_new_hook = Script_StatusEffectIsActive_new));
			klass.define(new FieldSymbol("effect", globs.type("EnumStatusEffect"), Script_StatusEffectIsActive_get_effect_hook = Script_StatusEffectIsActive_get_effect, Script_StatusEffectIsActive_set_effect_hook = Script_StatusEffectIsActive_set_effect));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_StatusEffectIsActive_get_target_hook = Script_StatusEffectIsActive_get_target, Script_StatusEffectIsActive_set_target_hook = Script_StatusEffectIsActive_set_target));
			klass = globs.define(new ClassBindSymbol("Script_StatusEffectStop", Script_StatusEffectStop_new_hook = Script_StatusEffectStop_new));
			klass.define(new FieldSymbol("effect", globs.type("EnumStatusEffect"), Script_StatusEffectStop_get_effect_hook = Script_StatusEffectStop_get_effect, Script_StatusEffectStop_set_effect_hook = Script_StatusEffectStop_set_effect));
			klass = globs.define(new ClassBindSymbol("Script_StatusEffectWait", Script_StatusEffectWait_new_hook = Script_StatusEffectWait_new));
			klass.define(new FieldSymbol("effect", globs.type("EnumStatusEffect"), Script_StatusEffectWait_get_effect_hook = Script_StatusEffectWait_get_effect, Script_StatusEffectWait_set_effect_hook = Script_StatusEffectWait_set_effect));
			klass.define(new FieldSymbol("sec", globs.type("float"), Script_StatusEffectWait_get_sec_hook = Script_StatusEffectWait_get_sec, Script_StatusEffectWait_set_sec_hook = Script_StatusEffectWait_set_sec));
			klass = globs.define(new ClassBindSymbol("Script_StatusEffectSetImmunity", Script_StatusEffectSetImmunity_new_hook = Script_StatusEffectSetImmunity_new));
			klass.define(new FieldSymbol("effect", globs.type("EnumStatusEffect"), Script_StatusEffectSetImmunity_get_effect_hook = Script_StatusEffectSetImmunity_get_effect, Script_StatusEffectSetImmunity_set_effect_hook = Script_StatusEffectSetImmunity_set_effect));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_StatusEffectSetImmunity_get_target_hook = Script_StatusEffectSetImmunity_get_target, Script_StatusEffectSetImmunity_set_target_hook = Script_StatusEffectSetImmunity_set_target));
			klass = globs.define(new ClassBindSymbol("Script_StatusEffectResetImmunity", Script_StatusEffectResetImmunity_new_hook = Script_StatusEffectResetImmunity_new));
			klass.define(new FieldSymbol("effect", globs.type("EnumStatusEffect"), Script_StatusEffectResetImmunity_get_effect_hook = Script_StatusEffectResetImmunity_get_effect, Script_StatusEffectResetImmunity_set_effect_hook = Script_StatusEffectResetImmunity_set_effect));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_StatusEffectResetImmunity_get_target_hook = Script_StatusEffectResetImmunity_get_target, Script_StatusEffectResetImmunity_set_target_hook = Script_StatusEffectResetImmunity_set_target));
			klass = globs.define(new ClassBindSymbol("Script_StatusEffectSetImmunityTemp", Script_StatusEffectSetImmunityTemp_new_hook = Script_StatusEffectSetImmunityTemp_new));
			klass.define(new FieldSymbol("effect", globs.type("EnumStatusEffect"), Script_StatusEffectSetImmunityTemp_get_effect_hook = Script_StatusEffectSetImmunityTemp_get_effect, Script_StatusEffectSetImmunityTemp_set_effect_hook = Script_StatusEffectSetImmunityTemp_set_effect));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_StatusEffectSetImmunityTemp_get_target_hook = Script_StatusEffectSetImmunityTemp_get_target, Script_StatusEffectSetImmunityTemp_set_target_hook = Script_StatusEffectSetImmunityTemp_set_target));
			klass = globs.define(new ClassBindSymbol("Script_StatusEffectSetImmunityGuard", Script_StatusEffectSetImmunityGuard_new_hook = Script_StatusEffectSetImmunityGuard_new));
			klass.define(new FieldSymbol("effect", globs.type("EnumStatusEffect"), Script_StatusEffectSetImmunityGuard_get_effect_hook = Script_StatusEffectSetImmunityGuard_get_effect, Script_StatusEffectSetImmunityGuard_set_effect_hook = Script_StatusEffectSetImmunityGuard_set_effect));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_StatusEffectSetImmunityGuard_get_target_hook = Script_StatusEffectSetImmunityGuard_get_target, Script_StatusEffectSetImmunityGuard_set_target_hook = Script_StatusEffectSetImmunityGuard_set_target));
			// The field called type is an ordinary int field of Script_Say. Its name has nothing
			// to do with globs.type, which is a lookup on the scope.
			klass = globs.define(new ClassBindSymbol("Script_Say", Script_Say_new_hook = Script_Say_new));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_Say_get_target_hook = Script_Say_get_target, Script_Say_set_target_hook = Script_Say_set_target));
			klass.define(new FieldSymbol("type", globs.type("int"), Script_Say_get_type_hook = Script_Say_get_type, Script_Say_set_type_hook = Script_Say_set_type));
			klass.define(new FieldSymbol("msg", globs.type("string"), Script_Say_get_msg_hook = Script_Say_get_msg, Script_Say_set_msg_hook = Script_Say_set_msg));
			klass.define(new FieldSymbol("ttl", globs.type("float"), Script_Say_get_ttl_hook = Script_Say_get_ttl, Script_Say_set_ttl_hook = Script_Say_set_ttl));
			klass.define(new FieldSymbol("dir", globs.type("float"), Script_Say_get_dir_hook = Script_Say_get_dir, Script_Say_set_dir_hook = Script_Say_set_dir));
			klass.define(new FieldSymbol("ref_pos", globs.type("ConfPosition"), Script_Say_get_ref_pos_hook = Script_Say_get_ref_pos, Script_Say_set_ref_pos_hook = Script_Say_set_ref_pos));
			klass = globs.define(new ClassBindSymbol("Script_SaySimple", Script_SaySimple_new_hook = Script_SaySimple_new));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), Script_SaySimple_get_pos_hook = Script_SaySimple_get_pos, Script_SaySimple_set_pos_hook = Script_SaySimple_set_pos));
			klass.define(new FieldSymbol("msg", globs.type("string"), Script_SaySimple_get_msg_hook = Script_SaySimple_get_msg, Script_SaySimple_set_msg_hook = Script_SaySimple_set_msg));
			klass.define(new FieldSymbol("ttl", globs.type("float"), Script_SaySimple_get_ttl_hook = Script_SaySimple_get_ttl, Script_SaySimple_set_ttl_hook = Script_SaySimple_set_ttl));
			klass.define(new FieldSymbol("dir", globs.type("float"), Script_SaySimple_get_dir_hook = Script_SaySimple_get_dir, Script_SaySimple_set_dir_hook = Script_SaySimple_set_dir));
			// Script_UnitChange registers eleven fields, more than any other class in this part.
			// Its flags are an int each, beside the ConfUnitFlags field named flags.
			klass = globs.define(new ClassBindSymbol("Script_UnitChange", Script_UnitChange_new_hook = Script_UnitChange_new));
			klass.define(new FieldSymbol("unit", globs.type("ConfTarget"), Script_UnitChange_get_unit_hook = Script_UnitChange_get_unit, Script_UnitChange_set_unit_hook = Script_UnitChange_set_unit));
			klass.define(new FieldSymbol("set_target", globs.type("ConfTarget"), Script_UnitChange_get_set_target_hook = Script_UnitChange_get_set_target, Script_UnitChange_set_set_target_hook = Script_UnitChange_set_set_target));
			klass.define(new FieldSymbol("go_pos", globs.type("ConfPosition"), Script_UnitChange_get_go_pos_hook = Script_UnitChange_get_go_pos, Script_UnitChange_set_go_pos_hook = Script_UnitChange_set_go_pos));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), Script_UnitChange_get_pos_hook = Script_UnitChange_get_pos, Script_UnitChange_set_pos_hook = Script_UnitChange_set_pos));
			klass.define(new FieldSymbol("screen_check", globs.type("int"), Script_UnitChange_get_screen_check_hook = Script_UnitChange_get_screen_check, Script_UnitChange_set_screen_check_hook = Script_UnitChange_set_screen_check));
			klass.define(new FieldSymbol("is_collideable", globs.type("int"), Script_UnitChange_get_is_collideable_hook = Script_UnitChange_get_is_collideable, Script_UnitChange_set_is_collideable_hook = Script_UnitChange_set_is_collideable));
			klass.define(new FieldSymbol("is_clickable", globs.type("int"), Script_UnitChange_get_is_clickable_hook = Script_UnitChange_get_is_clickable, Script_UnitChange_set_is_clickable_hook = Script_UnitChange_set_is_clickable));
			klass.define(new FieldSymbol("flags", globs.type("ConfUnitFlags"), Script_UnitChange_get_flags_hook = Script_UnitChange_get_flags, Script_UnitChange_set_flags_hook = Script_UnitChange_set_flags));
			klass.define(new FieldSymbol("party", globs.type("EnumParty"), Script_UnitChange_get_party_hook = Script_UnitChange_get_party, Script_UnitChange_set_party_hook = Script_UnitChange_set_party));
			klass.define(new FieldSymbol("kill", globs.type("int"), Script_UnitChange_get_kill_hook = Script_UnitChange_get_kill, Script_UnitChange_set_kill_hook = Script_UnitChange_set_kill));
			klass.define(new FieldSymbol("active", globs.type("int"), Script_UnitChange_get_active_hook = Script_UnitChange_get_active, Script_UnitChange_set_active_hook = Script_UnitChange_set_active));
			klass = globs.define(new ClassBindSymbol("Script_UseWeaponAbility", Script_UseWeaponAbility_new_hook = Script_UseWeaponAbility_new));
			klass.define(new FieldSymbol("index", globs.type("int"), Script_UseWeaponAbility_get_index_hook = Script_UseWeaponAbility_get_index, Script_UseWeaponAbility_set_index_hook = Script_UseWeaponAbility_set_index));
			klass.define(new FieldSymbol("find_valid_index", globs.type("int"), Script_UseWeaponAbility_get_find_valid_index_hook = Script_UseWeaponAbility_get_find_valid_index, Script_UseWeaponAbility_set_find_valid_index_hook = Script_UseWeaponAbility_set_find_valid_index));
			klass = globs.define(new ClassBindSymbol("Script_PartyIs", Script_PartyIs_new_hook = Script_PartyIs_new));
			klass.define(new FieldSymbol("party", globs.type("EnumParty"), Script_PartyIs_get_party_hook = Script_PartyIs_get_party, Script_PartyIs_set_party_hook = Script_PartyIs_set_party));
			// ConfCraftItem is defined last in this part. The fields named spec of
			// Script_UnitHasItem and Script_FindJob in RegisterPart18 have this type.
			klass = globs.define(new ClassBindSymbol("ConfCraftItem", ConfCraftItem_new_hook = ConfCraftItem_new));
			klass.define(new FieldSymbol("type", globs.type("EnumItemType"), ConfCraftItem_get_type_hook = ConfCraftItem_get_type, ConfCraftItem_set_type_hook = ConfCraftItem_set_type));
			klass.define(new FieldSymbol("level", globs.type("int"), ConfCraftItem_get_level_hook = ConfCraftItem_get_level, ConfCraftItem_set_level_hook = ConfCraftItem_set_level));
			klass.define(new FieldSymbol("equipment_slot", globs.type("EnumEquipmentSlot"), ConfCraftItem_get_equipment_slot_hook = ConfCraftItem_get_equipment_slot, ConfCraftItem_set_equipment_slot_hook = ConfCraftItem_set_equipment_slot));
			klass.define(new FieldSymbol("quality", globs.type("EnumItemQuality"), ConfCraftItem_get_quality_hook = ConfCraftItem_get_quality, ConfCraftItem_set_quality_hook = ConfCraftItem_set_quality));
			klass.define(new FieldSymbol("gem", globs.type("EnumSocketType"), ConfCraftItem_get_gem_hook = ConfCraftItem_get_gem, ConfCraftItem_set_gem_hook = ConfCraftItem_set_gem));
			// can_be_empty is registered as int, like the other flag-like fields in this part.
			klass.define(new FieldSymbol("can_be_empty", globs.type("int"), ConfCraftItem_get_can_be_empty_hook = ConfCraftItem_get_can_be_empty, ConfCraftItem_set_can_be_empty_hook = ConfCraftItem_set_can_be_empty));
			klass.define(new FieldSymbol("empty_ability_sockets", globs.type("int"), ConfCraftItem_get_empty_ability_sockets_hook = ConfCraftItem_get_empty_ability_sockets, ConfCraftItem_set_empty_ability_sockets_hook = ConfCraftItem_set_empty_ability_sockets));
		}
	}
}
