// Generated from BHL_DLL_AutoBindings.Script_MagicRay_ConfIntervalValue.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart16(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_MagicRay", biu = Script_MagicRay_New));
			klass.define(new FieldSymbol("prefab", globs.type("string"), biv = Script_MagicRay_get_prefab, biw = Script_MagicRay_set_prefab));
			klass.define(new FieldSymbol("from", globs.type("ConfTarget"), bix = Script_MagicRay_get_from, biy = Script_MagicRay_set_from));
			klass.define(new FieldSymbol("dest", globs.type("ConfTarget"), biz = Script_MagicRay_get_dest, bja = Script_MagicRay_set_dest));
			klass = globs.define(new ClassBindSymbol("Script_ChainLightning", bjb = Script_ChainLightning_New));
			klass.define(new FieldSymbol("prefab", globs.type("string"), bjc = Script_ChainLightning_get_prefab, bjd = Script_ChainLightning_set_prefab));
			klass.define(new FieldSymbol("hit_type", globs.type("EnumHit"), bje = Script_ChainLightning_get_hit_type, bjf = Script_ChainLightning_set_hit_type));
			klass.define(new FieldSymbol("from", globs.type("ConfTarget"), bjg = Script_ChainLightning_get_from, bjh = Script_ChainLightning_set_from));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bji = Script_ChainLightning_get_target, bjj = Script_ChainLightning_set_target));
			klass.define(new FieldSymbol("ttl", globs.type("float"), bjk = Script_ChainLightning_get_ttl, bjl = Script_ChainLightning_set_ttl));
			klass.define(new FieldSymbol("chain_radius", globs.type("float"), bjm = Script_ChainLightning_get_chain_radius, bjn = Script_ChainLightning_set_chain_radius));
			klass.define(new FieldSymbol("damage_primary", globs.type("ConfRange"), bjo = Script_ChainLightning_get_damage_primary, bjp = Script_ChainLightning_set_damage_primary));
			klass.define(new FieldSymbol("damage_secondary", globs.type("ConfRange"), bjq = Script_ChainLightning_get_damage_secondary, bjr = Script_ChainLightning_set_damage_secondary));
			klass.define(new FieldSymbol("inject_script", globs.type("ConfScript"), bjs = Script_ChainLightning_get_inject_script, null));
			klass = globs.define(new ClassBindSymbol("Script_SerialChainLightning", bju = Script_SerialChainLightning_New));
			klass.define(new FieldSymbol("prefab", globs.type("string"), bjv = Script_SerialChainLightning_get_prefab, bjw = Script_SerialChainLightning_set_prefab));
			klass.define(new FieldSymbol("hit_type", globs.type("EnumHit"), bjx = Script_SerialChainLightning_get_hit_type, bjy = Script_SerialChainLightning_set_hit_type));
			klass.define(new FieldSymbol("from", globs.type("ConfTarget"), bjz = Script_SerialChainLightning_get_from, bka = Script_SerialChainLightning_set_from));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bkb = Script_SerialChainLightning_get_target, bkc = Script_SerialChainLightning_set_target));
			klass.define(new FieldSymbol("chain_delay", globs.type("float"), bkd = Script_SerialChainLightning_get_chain_delay, bke = Script_SerialChainLightning_set_chain_delay));
			klass.define(new FieldSymbol("chain_radius", globs.type("float"), bkf = Script_SerialChainLightning_get_chain_radius, bkg = Script_SerialChainLightning_set_chain_radius));
			klass.define(new FieldSymbol("chain_elements_count", globs.type("float"), bkh = Script_SerialChainLightning_get_chain_elements_count, bki = Script_SerialChainLightning_set_chain_elements_count));
			klass.define(new FieldSymbol("fixed_damage", globs.type("ConfRange"), bkj = Script_SerialChainLightning_get_fixed_damage, bkk = Script_SerialChainLightning_set_fixed_damage));
			klass.define(new FieldSymbol("fixed_damage_secondary", globs.type("ConfRange"), bkl = Script_SerialChainLightning_get_fixed_damage_secondary, bkm = Script_SerialChainLightning_set_fixed_damage_secondary));
			klass.define(new FieldSymbol("primary_damage", globs.type("float"), bkn = Script_SerialChainLightning_get_primary_damage, bko = Script_SerialChainLightning_set_primary_damage));
			klass.define(new FieldSymbol("secondary_damage", globs.type("float"), bkp = Script_SerialChainLightning_get_secondary_damage, bkq = Script_SerialChainLightning_set_secondary_damage));
			klass.define(new FieldSymbol("inject_script", globs.type("ConfScript"), bkr = Script_SerialChainLightning_get_inject_script, null));
			klass.define(new FieldSymbol("dist_tiling_multiplier", globs.type("float"), bkt = Script_SerialChainLightning_get_dist_tiling_multiplier, bku = Script_SerialChainLightning_set_dist_tiling_multiplier));
			klass = globs.define(new ClassBindSymbol("Script_EquipmentSlotSet", bkv = Script_EquipmentSlotSet_New));
			klass.define(new FieldSymbol("slot", globs.type("EnumEquipmentSlot"), bkw = Script_EquipmentSlotSet_get_slot, bkx = Script_EquipmentSlotSet_set_slot));
			klass.define(new FieldSymbol("prefab", globs.type("string"), bky = Script_EquipmentSlotSet_get_prefab, bkz = Script_EquipmentSlotSet_set_prefab));
			klass.define(new FieldSymbol("look_at_slot", globs.type("EnumEquipmentSlot"), bla = Script_EquipmentSlotSet_get_look_at_slot, blb = Script_EquipmentSlotSet_set_look_at_slot));
			klass = globs.define(new ClassBindSymbol("Script_EquipmentSlotHide", blc = Script_EquipmentSlotHide_New));
			klass.define(new FieldSymbol("slot", globs.type("EnumEquipmentSlot"), bld = Script_EquipmentSlotHide_get_slot, ble = Script_EquipmentSlotHide_set_slot));
			klass.define(new FieldSymbol("time_sec", globs.type("float"), blf = Script_EquipmentSlotHide_get_time_sec, blg = Script_EquipmentSlotHide_set_time_sec));
			klass = globs.define(new ClassBindSymbol("Script_EquipmentSlotsReset", blh = Script_EquipmentSlotsReset_New));
			klass.define(new FieldSymbol("slots", globs.type("EnumEquipmentSlot[]"), bli = Script_EquipmentSlotsReset_get_slots, blj = Script_EquipmentSlotsReset_set_slots));
			klass = globs.define(new ClassBindSymbol("Script_ActivateNearestObjects", blk = Script_ActivateNearestObjects_New));
			klass.define(new FieldSymbol("root", globs.type("string"), bll = Script_ActivateNearestObjects_get_root, blm = Script_ActivateNearestObjects_set_root));
			klass.define(new FieldSymbol("objects", globs.type("string[]"), bln = Script_ActivateNearestObjects_get_objects, blo = Script_ActivateNearestObjects_set_objects));
			klass.define(new FieldSymbol("pos_var", globs.type("ConfVarName"), blp = Script_ActivateNearestObjects_get_pos_var, blq = Script_ActivateNearestObjects_set_pos_var));
			klass.define(new FieldSymbol("active", globs.type("int"), blr = Script_ActivateNearestObjects_get_active, bls = Script_ActivateNearestObjects_set_active));
			klass.define(new FieldSymbol("amount", globs.type("int"), blt = Script_ActivateNearestObjects_get_amount, blu = Script_ActivateNearestObjects_set_amount));
			klass = globs.define(new ClassBindSymbol("Script_GameObjectSetTag", blv = Script_GameObjectSetTag_New));
			klass.define(new FieldSymbol("root", globs.type("string"), blw = Script_GameObjectSetTag_get_root, blx = Script_GameObjectSetTag_set_root));
			klass.define(new FieldSymbol("objects", globs.type("string[]"), bly = Script_GameObjectSetTag_get_objects, blz = Script_GameObjectSetTag_set_objects));
			klass.define(new FieldSymbol("tag", globs.type("string"), bma = Script_GameObjectSetTag_get_tag, bmb = Script_GameObjectSetTag_set_tag));
			klass = globs.define(new ClassBindSymbol("Script_CameraShake", bmc = Script_CameraShake_New));
			klass.define(new FieldSymbol("intensity", globs.type("float"), bmd = Script_CameraShake_get_intensity, bme = Script_CameraShake_set_intensity));
			klass.define(new FieldSymbol("time", globs.type("float"), bmf = Script_CameraShake_get_time, bmg = Script_CameraShake_set_time));
			klass = globs.define(new ClassBindSymbol("Script_StatusEffectApply", bmh = Script_StatusEffectApply_New));
			klass.define(new FieldSymbol("effect", globs.type("EnumStatusEffect"), bmi = Script_StatusEffectApply_get_effect, bmj = Script_StatusEffectApply_set_effect));
			klass.define(new FieldSymbol("silent", globs.type("int"), bmk = Script_StatusEffectApply_get_silent, bml = Script_StatusEffectApply_set_silent));
			klass.define(new FieldSymbol("auto_stop", globs.type("int"), bmm = Script_StatusEffectApply_get_auto_stop, bmn = Script_StatusEffectApply_set_auto_stop));
			klass.define(new FieldSymbol("duration", globs.type("float"), bmo = Script_StatusEffectApply_get_duration, bmp = Script_StatusEffectApply_set_duration));
			klass.define(new FieldSymbol("power", globs.type("float"), bmq = Script_StatusEffectApply_get_power, bmr = Script_StatusEffectApply_set_power));
			klass.define(new FieldSymbol("immunity_time", globs.type("float"), bms = Script_StatusEffectApply_get_immunity_time, bmt = Script_StatusEffectApply_set_immunity_time));
			klass.define(new FieldSymbol("force_apply", globs.type("int"), bmu = Script_StatusEffectApply_get_force_apply, bmv = Script_StatusEffectApply_set_force_apply));
			klass = globs.define(new ClassBindSymbol("ConfIntervalValue", bmw = ConfIntervalValue_New));
			klass.define(new FieldSymbol("interval", globs.type("float"), bmx = ConfIntervalValue_get_interval, bmy = ConfIntervalValue_set_interval));
			klass.define(new FieldSymbol("value", globs.type("float"), bmz = ConfIntervalValue_get_value, bna = ConfIntervalValue_set_value));
		}
	}
}
