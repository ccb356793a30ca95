// Generated from BHL_DLL_AutoBindings.Script_CalcShortLocationUnitsLevelTemp_Script_LimitIsReached.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// Registers every class from Script_CalcShortLocationUnitsLevelTemp through
		/// Script_LimitIsReached. Like the other parts, it is a partial void method. If this body
		/// is removed, the call to RegisterPart21 compiles to nothing and all the classes below go
		/// unregistered without any error.
		/// </summary>
		static partial void RegisterPart21(GlobalScope globs) {
			// Reused for each class in turn. Fields attach to whichever class was most recently
			// assigned here, so the order of these lines decides which class owns each field.
			ClassBindSymbol klass;
			// Each X_hook = X assignment fills the static hook and hands that same delegate to the
			// symbol. The hook and the binding therefore cannot differ.
			klass = globs.define(new ClassBindSymbol("Script_CalcShortLocationUnitsLevelTemp", Script_CalcShortLocationUnitsLevelTemp_New_hook = Script_CalcShortLocationUnitsLevelTemp_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_CalcShortLocationUnitsLevelTemp_get_var_hook = Script_CalcShortLocationUnitsLevelTemp_get_var, Script_CalcShortLocationUnitsLevelTemp_set_var_hook = Script_CalcShortLocationUnitsLevelTemp_set_var));
			klass.define(new FieldSymbol("base_level", globs.type("int"), Script_CalcShortLocationUnitsLevelTemp_get_base_level_hook = Script_CalcShortLocationUnitsLevelTemp_get_base_level, Script_CalcShortLocationUnitsLevelTemp_set_base_level_hook = Script_CalcShortLocationUnitsLevelTemp_set_base_level));
			// Script_GetRefEffectPowerForRealLevel and Script_GetRefEffectPowerForAttackLevel bind
			// the same fields, var and min_level. They are two separate classes and share no
			// symbol.
			klass = globs.define(new ClassBindSymbol("Script_GetRefEffectPowerForRealLevel", Script_GetRefEffectPowerForRealLevel_New_hook = Script_GetRefEffectPowerForRealLevel_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetRefEffectPowerForRealLevel_get_var_hook = Script_GetRefEffectPowerForRealLevel_get_var, Script_GetRefEffectPowerForRealLevel_set_var_hook = Script_GetRefEffectPowerForRealLevel_set_var));
			klass.define(new FieldSymbol("min_level", globs.type("int"), Script_GetRefEffectPowerForRealLevel_get_min_level_hook = Script_GetRefEffectPowerForRealLevel_get_min_level, Script_GetRefEffectPowerForRealLevel_set_min_level_hook = Script_GetRefEffectPowerForRealLevel_set_min_level));
			klass = globs.define(new ClassBindSymbol("Script_GetRefEffectPowerForAttackLevel", Script_GetRefEffectPowerForAttackLevel_New_hook = Script_GetRefEffectPowerForAttackLevel_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetRefEffectPowerForAttackLevel_get_var_hook = Script_GetRefEffectPowerForAttackLevel_get_var, Script_GetRefEffectPowerForAttackLevel_set_var_hook = Script_GetRefEffectPowerForAttackLevel_set_var));
			klass.define(new FieldSymbol("min_level", globs.type("int"), Script_GetRefEffectPowerForAttackLevel_get_min_level_hook = Script_GetRefEffectPowerForAttackLevel_get_min_level, Script_GetRefEffectPowerForAttackLevel_set_min_level_hook = Script_GetRefEffectPowerForAttackLevel_set_min_level));
			// skip_additional is the only field of Script_ArenaChanged and is bound as a plain
			// int.
			klass = globs.define(new ClassBindSymbol("Script_ArenaChanged", Script_ArenaChanged_New_hook = Script_ArenaChanged_New));
			klass.define(new FieldSymbol("skip_additional", globs.type("int"), Script_ArenaChanged_get_skip_additional_hook = Script_ArenaChanged_get_skip_additional, Script_ArenaChanged_set_skip_additional_hook = Script_ArenaChanged_set_skip_additional));
			// target uses ConfTarget, which is not defined in this part. var names a ConfVarName,
			// and radius is bound as float.
			klass = globs.define(new ClassBindSymbol("Script_GetRandomPosNear", Script_GetRandomPosNear_New_hook = Script_GetRandomPosNear_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_GetRandomPosNear_get_target_hook = Script_GetRandomPosNear_get_target, Script_GetRandomPosNear_set_target_hook = Script_GetRandomPosNear_set_target));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetRandomPosNear_get_var_hook = Script_GetRandomPosNear_get_var, Script_GetRandomPosNear_set_var_hook = Script_GetRandomPosNear_set_var));
			klass.define(new FieldSymbol("radius", globs.type("float"), Script_GetRandomPosNear_get_radius_hook = Script_GetRandomPosNear_get_radius, Script_GetRandomPosNear_set_radius_hook = Script_GetRandomPosNear_set_radius));
			klass = globs.define(new ClassBindSymbol("Script_SaveActiveArena", Script_SaveActiveArena_New_hook = Script_SaveActiveArena_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_SaveActiveArena_get_var_hook = Script_SaveActiveArena_get_var, Script_SaveActiveArena_set_var_hook = Script_SaveActiveArena_set_var));
			klass = globs.define(new ClassBindSymbol("Script_ActivateFriendChest", Script_ActivateFriendChest_New_hook = Script_ActivateFriendChest_New));
			klass.define(new FieldSymbol("tag", globs.type("int"), Script_ActivateFriendChest_get_tag_hook = Script_ActivateFriendChest_get_tag, Script_ActivateFriendChest_set_tag_hook = Script_ActivateFriendChest_set_tag));
			// Script_SetOfferActive, Script_SetOfferFresh and Script_IsOfferActive each bind
			// offer_id as int. Only the first two add a second int field.
			klass = globs.define(new ClassBindSymbol("Script_SetOfferActive", Script_SetOfferActive_New_hook = Script_SetOfferActive_New));
			klass.define(new FieldSymbol("offer_id", globs.type("int"), Script_SetOfferActive_get_offer_id_hook = Script_SetOfferActive_get_offer_id, Script_SetOfferActive_set_offer_id_hook = Script_SetOfferActive_set_offer_id));
			klass.define(new FieldSymbol("active", globs.type("int"), Script_SetOfferActive_get_active_hook = Script_SetOfferActive_get_active, Script_SetOfferActive_set_active_hook = Script_SetOfferActive_set_active));
			klass = globs.define(new ClassBindSymbol("Script_SetOfferFresh", Script_SetOfferFresh_New_hook = Script_SetOfferFresh_New));
			klass.define(new FieldSymbol("offer_id", globs.type("int"), Script_SetOfferFresh_get_offer_id_hook = Script_SetOfferFresh_get_offer_id, Script_SetOfferFresh_set_offer_id_hook = Script_SetOfferFresh_set_offer_id));
			klass.define(new FieldSymbol("fresh", globs.type("int"), Script_SetOfferFresh_get_fresh_hook = Script_SetOfferFresh_get_fresh, Script_SetOfferFresh_set_fresh_hook = Script_SetOfferFresh_set_fresh));
			klass = globs.define(new ClassBindSymbol("Script_IsOfferActive", Script_IsOfferActive_New_hook = Script_IsOfferActive_New));
			klass.define(new FieldSymbol("offer_id", globs.type("int"), Script_IsOfferActive_get_offer_id_hook = Script_IsOfferActive_get_offer_id, Script_IsOfferActive_set_offer_id_hook = Script_IsOfferActive_set_offer_id));
			// out_var is a ConfVarName and offset is a plain int, each with its own hooks.
			klass = globs.define(new ClassBindSymbol("Script_SaveStampToVar", Script_SaveStampToVar_New_hook = Script_SaveStampToVar_New));
			klass.define(new FieldSymbol("out_var", globs.type("ConfVarName"), Script_SaveStampToVar_get_out_var_hook = Script_SaveStampToVar_get_out_var, Script_SaveStampToVar_set_out_var_hook = Script_SaveStampToVar_set_out_var));
			klass.define(new FieldSymbol("offset", globs.type("int"), Script_SaveStampToVar_get_offset_hook = Script_SaveStampToVar_get_offset, Script_SaveStampToVar_set_offset_hook = Script_SaveStampToVar_set_offset));
			klass = globs.define(new ClassBindSymbol("Script_UpgradeInventory", Script_UpgradeInventory_New_hook = Script_UpgradeInventory_New));
			klass.define(new FieldSymbol("slots", globs.type("int"), Script_UpgradeInventory_get_slots_hook = Script_UpgradeInventory_get_slots, Script_UpgradeInventory_set_slots_hook = Script_UpgradeInventory_set_slots));
			klass = globs.define(new ClassBindSymbol("Script_GetLocationLevel", Script_GetLocationLevel_New_hook = Script_GetLocationLevel_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetLocationLevel_get_var_hook = Script_GetLocationLevel_get_var, Script_GetLocationLevel_set_var_hook = Script_GetLocationLevel_set_var));
			// Script_GetProjectilesAvoidPos and Script_GetAttacksIntentionsAvoidPos bind the same
			// three fields: var as ConfVarName, and min_step and max_step as float.
			klass = globs.define(new ClassBindSymbol("Script_GetProjectilesAvoidPos", Script_GetProjectilesAvoidPos_New_hook = Script_GetProjectilesAvoidPos_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetProjectilesAvoidPos_get_var_hook = Script_GetProjectilesAvoidPos_get_var, Script_GetProjectilesAvoidPos_set_var_hook = Script_GetProjectilesAvoidPos_set_var));
			klass.define(new FieldSymbol("min_step", globs.type("float"), Script_GetProjectilesAvoidPos_get_min_step_hook = Script_GetProjectilesAvoidPos_get_min_step, Script_GetProjectilesAvoidPos_set_min_step_hook = Script_GetProjectilesAvoidPos_set_min_step));
			klass.define(new FieldSymbol("max_step", globs.type("float"), Script_GetProjectilesAvoidPos_get_max_step_hook = Script_GetProjectilesAvoidPos_get_max_step, Script_GetProjectilesAvoidPos_set_max_step_hook = Script_GetProjectilesAvoidPos_set_max_step));
			// The circle and sector intention classes both start with party as EnumParty and both
			// end with ttl as float. Only the circle takes pos_var, and only the sector takes
			// angle.
			klass = globs.define(new ClassBindSymbol("Script_AddAttackIntentionCircle", Script_AddAttackIntentionCircle_New_hook = Script_AddAttackIntentionCircle_New));
			klass.define(new FieldSymbol("party", globs.type("EnumParty"), Script_AddAttackIntentionCircle_get_party_hook = Script_AddAttackIntentionCircle_get_party, Script_AddAttackIntentionCircle_set_party_hook = Script_AddAttackIntentionCircle_set_party));
			klass.define(new FieldSymbol("pos_var", globs.type("ConfVarName"), Script_AddAttackIntentionCircle_get_pos_var_hook = Script_AddAttackIntentionCircle_get_pos_var, Script_AddAttackIntentionCircle_set_pos_var_hook = Script_AddAttackIntentionCircle_set_pos_var));
			klass.define(new FieldSymbol("radius", globs.type("float"), Script_AddAttackIntentionCircle_get_radius_hook = Script_AddAttackIntentionCircle_get_radius, Script_AddAttackIntentionCircle_set_radius_hook = Script_AddAttackIntentionCircle_set_radius));
			klass.define(new FieldSymbol("ttl", globs.type("float"), Script_AddAttackIntentionCircle_get_ttl_hook = Script_AddAttackIntentionCircle_get_ttl, Script_AddAttackIntentionCircle_set_ttl_hook = Script_AddAttackIntentionCircle_set_ttl));
			klass = globs.define(new ClassBindSymbol("Script_GetAttacksIntentionsAvoidPos", Script_GetAttacksIntentionsAvoidPos_New_hook = Script_GetAttacksIntentionsAvoidPos_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetAttacksIntentionsAvoidPos_get_var_hook = Script_GetAttacksIntentionsAvoidPos_get_var, Script_GetAttacksIntentionsAvoidPos_set_var_hook = Script_GetAttacksIntentionsAvoidPos_set_var));
			klass.define(new FieldSymbol("min_step", globs.type("float"), Script_GetAttacksIntentionsAvoidPos_get_min_step_hook = Script_GetAttacksIntentionsAvoidPos_get_min_step, Script_GetAttacksIntentionsAvoidPos_set_min_step_hook = Script_GetAttacksIntentionsAvoidPos_set_min_step));
			klass.define(new FieldSymbol("max_step", globs.type("float"), Script_GetAttacksIntentionsAvoidPos_get_max_step_hook = Script_GetAttacksIntentionsAvoidPos_get_max_step, Script_GetAttacksIntentionsAvoidPos_set_max_step_hook = Script_GetAttacksIntentionsAvoidPos_set_max_step));
			klass = globs.define(new ClassBindSymbol("Script_AddAttackIntentionSector", Script_AddAttackIntentionSector_New_hook = Script_AddAttackIntentionSector_New));
			klass.define(new FieldSymbol("party", globs.type("EnumParty"), Script_AddAttackIntentionSector_get_party_hook = Script_AddAttackIntentionSector_get_party, Script_AddAttackIntentionSector_set_party_hook = Script_AddAttackIntentionSector_set_party));
			klass.define(new FieldSymbol("radius", globs.type("float"), Script_AddAttackIntentionSector_get_radius_hook = Script_AddAttackIntentionSector_get_radius, Script_AddAttackIntentionSector_set_radius_hook = Script_AddAttackIntentionSector_set_radius));
			klass.define(new FieldSymbol("angle", globs.type("float"), Script_AddAttackIntentionSector_get_angle_hook = Script_AddAttackIntentionSector_get_angle, Script_AddAttackIntentionSector_set_angle_hook = Script_AddAttackIntentionSector_set_angle));
			klass.define(new FieldSymbol("ttl", globs.type("float"), Script_AddAttackIntentionSector_get_ttl_hook = Script_AddAttackIntentionSector_get_ttl, Script_AddAttackIntentionSector_set_ttl_hook = Script_AddAttackIntentionSector_set_ttl));
			klass = globs.define(new ClassBindSymbol("Script_SetLighting", Script_SetLighting_New_hook = Script_SetLighting_New));
			klass.define(new FieldSymbol("value", globs.type("int"), Script_SetLighting_get_value_hook = Script_SetLighting_get_value, Script_SetLighting_set_value_hook = Script_SetLighting_set_value));
			// stamp and universal are both bound as int.
			klass = globs.define(new ClassBindSymbol("Script_DateReached", Script_DateReached_New_hook = Script_DateReached_New));
			klass.define(new FieldSymbol("stamp", globs.type("int"), Script_DateReached_get_stamp_hook = Script_DateReached_get_stamp, Script_DateReached_set_stamp_hook = Script_DateReached_set_stamp));
			klass.define(new FieldSymbol("universal", globs.type("int"), Script_DateReached_get_universal_hook = Script_DateReached_get_universal, Script_DateReached_set_universal_hook = Script_DateReached_set_universal));
			// ConfPromoEvent is defined ahead of Script_AddPromoEvent, whose events field names
			// "ConfPromoEvent[]" by string.
			klass = globs.define(new ClassBindSymbol("ConfPromoEvent", ConfPromoEvent_New_hook = ConfPromoEvent_New));
			klass.define(new FieldSymbol("tag", globs.type("int"), ConfPromoEvent_get_tag_hook = ConfPromoEvent_get_tag, ConfPromoEvent_set_tag_hook = ConfPromoEvent_set_tag));
			klass = globs.define(new ClassBindSymbol("Script_AddPromoEvent", Script_AddPromoEvent_New_hook = Script_AddPromoEvent_New));
			// The array type is matched by its name string. Renaming ConfPromoEvent means editing
			// this string as well.
			klass.define(new FieldSymbol("events", globs.type("ConfPromoEvent[]"), Script_AddPromoEvent_get_events_hook = Script_AddPromoEvent_get_events, Script_AddPromoEvent_set_events_hook = Script_AddPromoEvent_set_events));
			klass = globs.define(new ClassBindSymbol("Script_RemovePromoEvent", Script_RemovePromoEvent_New_hook = Script_RemovePromoEvent_New));
			klass.define(new FieldSymbol("tag", globs.type("int"), Script_RemovePromoEvent_get_tag_hook = Script_RemovePromoEvent_get_tag, Script_RemovePromoEvent_set_tag_hook = Script_RemovePromoEvent_set_tag));
			klass = globs.define(new ClassBindSymbol("Script_LimitIsReached", Script_LimitIsReached_New_hook = Script_LimitIsReached_New));
			// EnumLimit is referenced by name only and is not defined in this part. arg is a plain
			// int.
			klass.define(new FieldSymbol("limit", globs.type("EnumLimit"), Script_LimitIsReached_get_limit_hook = Script_LimitIsReached_get_limit, Script_LimitIsReached_set_limit_hook = Script_LimitIsReached_set_limit));
			klass.define(new FieldSymbol("arg", globs.type("int"), Script_LimitIsReached_get_arg_hook = Script_LimitIsReached_get_arg, Script_LimitIsReached_set_arg_hook = Script_LimitIsReached_set_arg));
		}
	}
}
