// Generated from BHL_DLL_AutoBindings.Script_MagicRay_ConfIntervalValue.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// This body supplies the partial void RegisterPart16. It defines each class on globs and
		/// then defines that class's fields on the symbol globs returns, in the order listed.
		/// </summary>
		static partial void RegisterPart16(GlobalScope globs) {
			// This variable is reused for every class below. Each field line defines onto
			// whichever class was assigned last, so a field line must stay after its own class's
			// define and before the next class's define.
			ClassBindSymbol klass;
			// An assignment in C# yields the value it stored. The same creator delegate therefore
			// lands in the static hook and in the ClassBindSymbol, and the two cannot differ.
			klass = globs.define(new ClassBindSymbol("Script_MagicRay", Script_MagicRay_New_hook = Script_MagicRay_New));
			// Field types are found by name through globs.type, so "string", "ConfTarget" and the
			// rest must be spelled as globs knows them. The getter and setter fill their hooks the
			// same way the creator does.
			klass.define(new FieldSymbol("prefab", globs.type("string"), Script_MagicRay_get_prefab_hook = Script_MagicRay_get_prefab, Script_MagicRay_set_prefab_hook = Script_MagicRay_set_prefab));
			klass.define(new FieldSymbol("from", globs.type("ConfTarget"), Script_MagicRay_get_from_hook = Script_MagicRay_get_from, Script_MagicRay_set_from_hook = Script_MagicRay_set_from));
			klass.define(new FieldSymbol("dest", globs.type("ConfTarget"), Script_MagicRay_get_dest_hook = Script_MagicRay_get_dest, Script_MagicRay_set_dest_hook = Script_MagicRay_set_dest));
			// Script_ChainLightning reuses field names that other classes also use, such as prefab
			// and from. Each FieldSymbol is defined on its own class, and each hook carries the
			// class name as its prefix, so these fields do not collide.
			klass = globs.define(new ClassBindSymbol("Script_ChainLightning", Script_ChainLightning_New_hook = Script_ChainLightning_New));
			klass.define(new FieldSymbol("prefab", globs.type("string"), Script_ChainLightning_get_prefab_hook = Script_ChainLightning_get_prefab, Script_ChainLightning_set_prefab_hook = Script_ChainLightning_set_prefab));
			klass.define(new FieldSymbol("hit_type", globs.type("EnumHit"), Script_ChainLightning_get_hit_type_hook = Script_ChainLightning_get_hit_type, Script_ChainLightning_set_hit_type_hook = Script_ChainLightning_set_hit_type));
			klass.define(new FieldSymbol("from", globs.type("ConfTarget"), Script_ChainLightning_get_from_hook = Script_ChainLightning_get_from, Script_ChainLightning_set_from_hook = Script_ChainLightning_set_from));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_ChainLightning_get_target_hook = Script_ChainLightning_get_target, Script_ChainLightning_set_target_hook = Script_ChainLightning_set_target));
			klass.define(new FieldSymbol("ttl", globs.type("float"), Script_ChainLightning_get_ttl_hook = Script_ChainLightning_get_ttl, Script_ChainLightning_set_ttl_hook = Script_ChainLightning_set_ttl));
			klass.define(new FieldSymbol("chain_radius", globs.type("float"), Script_ChainLightning_get_chain_radius_hook = Script_ChainLightning_get_chain_radius, Script_ChainLightning_set_chain_radius_hook = Script_ChainLightning_set_chain_radius));
			klass.define(new FieldSymbol("damage_primary", globs.type("ConfRange"), Script_ChainLightning_get_damage_primary_hook = Script_ChainLightning_get_damage_primary, Script_ChainLightning_set_damage_primary_hook = Script_ChainLightning_set_damage_primary));
			klass.define(new FieldSymbol("damage_secondary", globs.type("ConfRange"), Script_ChainLightning_get_damage_secondary_hook = Script_ChainLightning_get_damage_secondary, Script_ChainLightning_set_damage_secondary_hook = Script_ChainLightning_set_damage_secondary));
			// The setter slot is null, so inject_script gets only a get hook. No set hook is
			// filled for it here.
			klass.define(new FieldSymbol("inject_script", globs.type("ConfScript"), Script_ChainLightning_get_inject_script_hook = Script_ChainLightning_get_inject_script, null));
			klass = globs.define(new ClassBindSymbol("Script_SerialChainLightning", Script_SerialChainLightning_New_hook = Script_SerialChainLightning_New));
			klass.define(new FieldSymbol("prefab", globs.type("string"), Script_SerialChainLightning_get_prefab_hook = Script_SerialChainLightning_get_prefab, Script_SerialChainLightning_set_prefab_hook = Script_SerialChainLightning_set_prefab));
			klass.define(new FieldSymbol("hit_type", globs.type("EnumHit"), Script_SerialChainLightning_get_hit_type_hook = Script_SerialChainLightning_get_hit_type, Script_SerialChainLightning_set_hit_type_hook = Script_SerialChainLightning_set_hit_type));
			klass.define(new FieldSymbol("from", globs.type("ConfTarget"), Script_SerialChainLightning_get_from_hook = Script_SerialChainLightning_get_from, Script_SerialChainLightning_set_from_hook = Script_SerialChainLightning_set_from));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_SerialChainLightning_get_target_hook = Script_SerialChainLightning_get_target, Script_SerialChainLightning_set_target_hook = Script_SerialChainLightning_set_target));
			klass.define(new FieldSymbol("chain_delay", globs.type("float"), Script_SerialChainLightning_get_chain_delay_hook = Script_SerialChainLightning_get_chain_delay, Script_SerialChainLightning_set_chain_delay_hook = Script_SerialChainLightning_set_chain_delay));
			klass.define(new FieldSymbol("chain_radius", globs.type("float"), Script_SerialChainLightning_get_chain_radius_hook = Script_SerialChainLightning_get_chain_radius, Script_SerialChainLightning_set_chain_radius_hook = Script_SerialChainLightning_set_chain_radius));
			// chain_elements_count is bound with type "float", not "int", so scripts read and
			// write it as a float.
			klass.define(new FieldSymbol("chain_elements_count", globs.type("float"), Script_SerialChainLightning_get_chain_elements_count_hook = Script_SerialChainLightning_get_chain_elements_count, Script_SerialChainLightning_set_chain_elements_count_hook = Script_SerialChainLightning_set_chain_elements_count));
			klass.define(new FieldSymbol("fixed_damage", globs.type("ConfRange"), Script_SerialChainLightning_get_fixed_damage_hook = Script_SerialChainLightning_get_fixed_damage, Script_SerialChainLightning_set_fixed_damage_hook = Script_SerialChainLightning_set_fixed_damage));
			klass.define(new FieldSymbol("fixed_damage_secondary", globs.type("ConfRange"), Script_SerialChainLightning_get_fixed_damage_secondary_hook = Script_SerialChainLightning_get_fixed_damage_secondary, Script_SerialChainLightning_set_fixed_damage_secondary_hook = Script_SerialChainLightning_set_fixed_damage_secondary));
			klass.define(new FieldSymbol("primary_damage", globs.type("float"), Script_SerialChainLightning_get_primary_damage_hook = Script_SerialChainLightning_get_primary_damage, Script_SerialChainLightning_set_primary_damage_hook = Script_SerialChainLightning_set_primary_damage));
			klass.define(new FieldSymbol("secondary_damage", globs.type("float"), Script_SerialChainLightning_get_secondary_damage_hook = Script_SerialChainLightning_get_secondary_damage, Script_SerialChainLightning_set_secondary_damage_hook = Script_SerialChainLightning_set_secondary_damage));
			// As with Script_ChainLightning, the setter slot is null. Only the get hook of
			// inject_script is filled.
			klass.define(new FieldSymbol("inject_script", globs.type("ConfScript"), Script_SerialChainLightning_get_inject_script_hook = Script_SerialChainLightning_get_inject_script, null));
			klass.define(new FieldSymbol("dist_tiling_multiplier", globs.type("float"), Script_SerialChainLightning_get_dist_tiling_multiplier_hook = Script_SerialChainLightning_get_dist_tiling_multiplier, Script_SerialChainLightning_set_dist_tiling_multiplier_hook = Script_SerialChainLightning_set_dist_tiling_multiplier));
			klass = globs.define(new ClassBindSymbol("Script_EquipmentSlotSet", Script_EquipmentSlotSet_New_hook = Script_EquipmentSlotSet_New));
			klass.define(new FieldSymbol("slot", globs.type("EnumEquipmentSlot"), Script_EquipmentSlotSet_get_slot_hook = Script_EquipmentSlotSet_get_slot, Script_EquipmentSlotSet_set_slot_hook = Script_EquipmentSlotSet_set_slot));
			klass.define(new FieldSymbol("prefab", globs.type("string"), Script_EquipmentSlotSet_get_prefab_hook = Script_EquipmentSlotSet_get_prefab, Script_EquipmentSlotSet_set_prefab_hook = Script_EquipmentSlotSet_set_prefab));
			klass.define(new FieldSymbol("look_at_slot", globs.type("EnumEquipmentSlot"), Script_EquipmentSlotSet_get_look_at_slot_hook = Script_EquipmentSlotSet_get_look_at_slot, Script_EquipmentSlotSet_set_look_at_slot_hook = Script_EquipmentSlotSet_set_look_at_slot));
			klass = globs.define(new ClassBindSymbol("Script_EquipmentSlotHide", Script_EquipmentSlotHide_New_hook = Script_EquipmentSlotHide_New));
			klass.define(new FieldSymbol("slot", globs.type("EnumEquipmentSlot"), Script_EquipmentSlotHide_get_slot_hook = Script_EquipmentSlotHide_get_slot, Script_EquipmentSlotHide_set_slot_hook = Script_EquipmentSlotHide_set_slot));
			klass.define(new FieldSymbol("time_sec", globs.type("float"), Script_EquipmentSlotHide_get_time_sec_hook = Script_EquipmentSlotHide_get_time_sec, Script_EquipmentSlotHide_set_time_sec_hook = Script_EquipmentSlotHide_set_time_sec));
			klass = globs.define(new ClassBindSymbol("Script_EquipmentSlotsReset", Script_EquipmentSlotsReset_New_hook = Script_EquipmentSlotsReset_New));
			// The "[]" suffix is part of the looked-up name. Without it, slots would be typed as a
			// single EnumEquipmentSlot instead of an array.
			klass.define(new FieldSymbol("slots", globs.type("EnumEquipmentSlot[]"), Script_EquipmentSlotsReset_get_slots_hook = Script_EquipmentSlotsReset_get_slots, Script_EquipmentSlotsReset_set_slots_hook = Script_EquipmentSlotsReset_set_slots));
			klass = globs.define(new ClassBindSymbol("Script_ActivateNearestObjects", Script_ActivateNearestObjects_New_hook = Script_ActivateNearestObjects_New));
			klass.define(new FieldSymbol("root", globs.type("string"), Script_ActivateNearestObjects_get_root_hook = Script_ActivateNearestObjects_get_root, Script_ActivateNearestObjects_set_root_hook = Script_ActivateNearestObjects_set_root));
			// objects is typed "string[]" and root is a plain "string". Script_GameObjectSetTag
			// below binds the same pair with the same types.
			klass.define(new FieldSymbol("objects", globs.type("string[]"), Script_ActivateNearestObjects_get_objects_hook = Script_ActivateNearestObjects_get_objects, Script_ActivateNearestObjects_set_objects_hook = Script_ActivateNearestObjects_set_objects));
			klass.define(new FieldSymbol("pos_var", globs.type("ConfVarName"), Script_ActivateNearestObjects_get_pos_var_hook = Script_ActivateNearestObjects_get_pos_var, Script_ActivateNearestObjects_set_pos_var_hook = Script_ActivateNearestObjects_set_pos_var));
			// active is bound as "int", the same scalar type as amount.
			klass.define(new FieldSymbol("active", globs.type("int"), Script_ActivateNearestObjects_get_active_hook = Script_ActivateNearestObjects_get_active, Script_ActivateNearestObjects_set_active_hook = Script_ActivateNearestObjects_set_active));
			klass.define(new FieldSymbol("amount", globs.type("int"), Script_ActivateNearestObjects_get_amount_hook = Script_ActivateNearestObjects_get_amount, Script_ActivateNearestObjects_set_amount_hook = Script_ActivateNearestObjects_set_amount));
			klass = globs.define(new ClassBindSymbol("Script_GameObjectSetTag", Script_GameObjectSetTag_New_hook = Script_GameObjectSetTag_New));
			klass.define(new FieldSymbol("root", globs.type("string"), Script_GameObjectSetTag_get_root_hook = Script_GameObjectSetTag_get_root, Script_GameObjectSetTag_set_root_hook = Script_GameObjectSetTag_set_root));
			klass.define(new FieldSymbol("objects", globs.type("string[]"), Script_GameObjectSetTag_get_objects_hook = Script_GameObjectSetTag_get_objects, Script_GameObjectSetTag_set_objects_hook = Script_GameObjectSetTag_set_objects));
			klass.define(new FieldSymbol("tag", globs.type("string"), Script_GameObjectSetTag_get_tag_hook = Script_GameObjectSetTag_get_tag, Script_GameObjectSetTag_set_tag_hook = Script_GameObjectSetTag_set_tag));
			klass = globs.define(new ClassBindSymbol("Script_CameraShake", Script_CameraShake_New_hook = Script_CameraShake_New));
			klass.define(new FieldSymbol("intensity", globs.type("float"), Script_CameraShake_get_intensity_hook = Script_CameraShake_get_intensity, Script_CameraShake_set_intensity_hook = Script_CameraShake_set_intensity));
			klass.define(new FieldSymbol("time", globs.type("float"), Script_CameraShake_get_time_hook = Script_CameraShake_get_time, Script_CameraShake_set_time_hook = Script_CameraShake_set_time));
			klass = globs.define(new ClassBindSymbol("Script_StatusEffectApply", Script_StatusEffectApply_New_hook = Script_StatusEffectApply_New));
			klass.define(new FieldSymbol("effect", globs.type("EnumStatusEffect"), Script_StatusEffectApply_get_effect_hook = Script_StatusEffectApply_get_effect, Script_StatusEffectApply_set_effect_hook = Script_StatusEffectApply_set_effect));
			// silent, auto_stop and force_apply are all bound with type "int". Scripts set them as
			// whole numbers.
			klass.define(new FieldSymbol("silent", globs.type("int"), Script_StatusEffectApply_get_silent_hook = Script_StatusEffectApply_get_silent, Script_StatusEffectApply_set_silent_hook = Script_StatusEffectApply_set_silent));
			klass.define(new FieldSymbol("auto_stop", globs.type("int"), Script_StatusEffectApply_get_auto_stop_hook = Script_StatusEffectApply_get_auto_stop, Script_StatusEffectApply_set_auto_stop_hook = Script_StatusEffectApply_set_auto_stop));
			klass.define(new FieldSymbol("duration", globs.type("float"), Script_StatusEffectApply_get_duration_hook = Script_StatusEffectApply_get_duration, Script_StatusEffectApply_set_duration_hook = Script_StatusEffectApply_set_duration));
			klass.define(new FieldSymbol("power", globs.type("float"), Script_StatusEffectApply_get_power_hook = Script_StatusEffectApply_get_power, Script_StatusEffectApply_set_power_hook = Script_StatusEffectApply_set_power));
			klass.define(new FieldSymbol("immunity_time", globs.type("float"), Script_StatusEffectApply_get_immunity_time_hook = Script_StatusEffectApply_get_immunity_time, Script_StatusEffectApply_set_immunity_time_hook = Script_StatusEffectApply_set_immunity_time));
			klass.define(new FieldSymbol("force_apply", globs.type("int"), Script_StatusEffectApply_get_force_apply_hook = Script_StatusEffectApply_get_force_apply, Script_StatusEffectApply_set_force_apply_hook = Script_StatusEffectApply_set_force_apply));
			// ConfIntervalValue is the last class of this part. Its two float fields each get both
			// a get hook and a set hook.
			klass = globs.define(new ClassBindSymbol("ConfIntervalValue", ConfIntervalValue_New_hook = ConfIntervalValue_New));
			klass.define(new FieldSymbol("interval", globs.type("float"), ConfIntervalValue_get_interval_hook = ConfIntervalValue_get_interval, ConfIntervalValue_set_interval_hook = ConfIntervalValue_set_interval));
			klass.define(new FieldSymbol("value", globs.type("float"), ConfIntervalValue_get_value_hook = ConfIntervalValue_get_value, ConfIntervalValue_set_value_hook = ConfIntervalValue_set_value));
		}
	}
}
