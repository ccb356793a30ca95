// Generated from BHL_DLL_AutoBindings.Script_POI_GetGoPos_Script_CalcCoopChestUnitsLevel.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// This body supplies the partial void RegisterPart20. It follows the same pattern: define
		/// a class on globs, then its fields on the returned symbol, and fill each hook as it is
		/// passed.
		/// </summary>
		static partial void RegisterPart20(GlobalScope globs) {
			// This variable is reassigned per class. Fields always go to the class defined most
			// recently above them.
			ClassBindSymbol klass;
			// The creator assignment stores the delegate in the hook and passes that same delegate
			// to the symbol.
			klass = globs.define(new ClassBindSymbol("Script_POI_GetGoPos", Script_POI_GetGoPos_New_hook = Script_POI_GetGoPos_New));
			// poi and var are both bound as "ConfVarName". The POI classes below bind poi with
			// that same type.
			klass.define(new FieldSymbol("poi", globs.type("ConfVarName"), Script_POI_GetGoPos_get_poi_hook = Script_POI_GetGoPos_get_poi, Script_POI_GetGoPos_set_poi_hook = Script_POI_GetGoPos_set_poi));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_POI_GetGoPos_get_var_hook = Script_POI_GetGoPos_get_var, Script_POI_GetGoPos_set_var_hook = Script_POI_GetGoPos_set_var));
			klass = globs.define(new ClassBindSymbol("Script_POI_GetGoRot", Script_POI_GetGoRot_New_hook = Script_POI_GetGoRot_New));
			klass.define(new FieldSymbol("poi", globs.type("ConfVarName"), Script_POI_GetGoRot_get_poi_hook = Script_POI_GetGoRot_get_poi, Script_POI_GetGoRot_set_poi_hook = Script_POI_GetGoRot_set_poi));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_POI_GetGoRot_get_var_hook = Script_POI_GetGoRot_get_var, Script_POI_GetGoRot_set_var_hook = Script_POI_GetGoRot_set_var));
			klass = globs.define(new ClassBindSymbol("Script_POI_SetOccupation", Script_POI_SetOccupation_New_hook = Script_POI_SetOccupation_New));
			klass.define(new FieldSymbol("poi", globs.type("ConfVarName"), Script_POI_SetOccupation_get_poi_hook = Script_POI_SetOccupation_get_poi, Script_POI_SetOccupation_set_poi_hook = Script_POI_SetOccupation_set_poi));
			// The script-side field is named "set", so its hooks read get_set and set_set. The
			// value is bound as "int".
			klass.define(new FieldSymbol("set", globs.type("int"), Script_POI_SetOccupation_get_set_hook = Script_POI_SetOccupation_get_set, Script_POI_SetOccupation_set_set_hook = Script_POI_SetOccupation_set_set));
			klass = globs.define(new ClassBindSymbol("Script_POI_ArrangeMeetPoint", Script_POI_ArrangeMeetPoint_New_hook = Script_POI_ArrangeMeetPoint_New));
			klass.define(new FieldSymbol("poi", globs.type("ConfVarName"), Script_POI_ArrangeMeetPoint_get_poi_hook = Script_POI_ArrangeMeetPoint_get_poi, Script_POI_ArrangeMeetPoint_set_poi_hook = Script_POI_ArrangeMeetPoint_set_poi));
			klass.define(new FieldSymbol("path", globs.type("string"), Script_POI_ArrangeMeetPoint_get_path_hook = Script_POI_ArrangeMeetPoint_get_path, Script_POI_ArrangeMeetPoint_set_path_hook = Script_POI_ArrangeMeetPoint_set_path));
			// var_poi2 is a second ConfVarName, separate from poi above.
			klass.define(new FieldSymbol("var_poi2", globs.type("ConfVarName"), Script_POI_ArrangeMeetPoint_get_var_poi2_hook = Script_POI_ArrangeMeetPoint_get_var_poi2, Script_POI_ArrangeMeetPoint_set_var_poi2_hook = Script_POI_ArrangeMeetPoint_set_var_poi2));
			klass = globs.define(new ClassBindSymbol("Script_MsgSend", Script_MsgSend_New_hook = Script_MsgSend_New));
			// msg is a plain "string" in all four Msg classes registered here.
			klass.define(new FieldSymbol("msg", globs.type("string"), Script_MsgSend_get_msg_hook = Script_MsgSend_get_msg, Script_MsgSend_set_msg_hook = Script_MsgSend_set_msg));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_MsgSend_get_target_hook = Script_MsgSend_get_target, Script_MsgSend_set_target_hook = Script_MsgSend_set_target));
			klass.define(new FieldSymbol("var_payload", globs.type("ConfVarName"), Script_MsgSend_get_var_payload_hook = Script_MsgSend_get_var_payload, Script_MsgSend_set_var_payload_hook = Script_MsgSend_set_var_payload));
			klass = globs.define(new ClassBindSymbol("Script_MsgBroadcast", Script_MsgBroadcast_New_hook = Script_MsgBroadcast_New));
			klass.define(new FieldSymbol("msg", globs.type("string"), Script_MsgBroadcast_get_msg_hook = Script_MsgBroadcast_get_msg, Script_MsgBroadcast_set_msg_hook = Script_MsgBroadcast_set_msg));
			// ttl is bound as "float". Script_MsgWait binds a ttl of the same type, and each has
			// its own hooks.
			klass.define(new FieldSymbol("ttl", globs.type("float"), Script_MsgBroadcast_get_ttl_hook = Script_MsgBroadcast_get_ttl, Script_MsgBroadcast_set_ttl_hook = Script_MsgBroadcast_set_ttl));
			klass.define(new FieldSymbol("var_payload", globs.type("ConfVarName"), Script_MsgBroadcast_get_var_payload_hook = Script_MsgBroadcast_get_var_payload, Script_MsgBroadcast_set_var_payload_hook = Script_MsgBroadcast_set_var_payload));
			klass = globs.define(new ClassBindSymbol("Script_MsgPeek", Script_MsgPeek_New_hook = Script_MsgPeek_New));
			klass.define(new FieldSymbol("msg", globs.type("string"), Script_MsgPeek_get_msg_hook = Script_MsgPeek_get_msg, Script_MsgPeek_set_msg_hook = Script_MsgPeek_set_msg));
			klass.define(new FieldSymbol("var_payload", globs.type("ConfVarName"), Script_MsgPeek_get_var_payload_hook = Script_MsgPeek_get_var_payload, Script_MsgPeek_set_var_payload_hook = Script_MsgPeek_set_var_payload));
			klass.define(new FieldSymbol("var_sender", globs.type("ConfVarName"), Script_MsgPeek_get_var_sender_hook = Script_MsgPeek_get_var_sender, Script_MsgPeek_set_var_sender_hook = Script_MsgPeek_set_var_sender));
			klass = globs.define(new ClassBindSymbol("Script_MsgWait", Script_MsgWait_New_hook = Script_MsgWait_New));
			klass.define(new FieldSymbol("msg", globs.type("string"), Script_MsgWait_get_msg_hook = Script_MsgWait_get_msg, Script_MsgWait_set_msg_hook = Script_MsgWait_set_msg));
			klass.define(new FieldSymbol("var_payload", globs.type("ConfVarName"), Script_MsgWait_get_var_payload_hook = Script_MsgWait_get_var_payload, Script_MsgWait_set_var_payload_hook = Script_MsgWait_set_var_payload));
			klass.define(new FieldSymbol("var_sender", globs.type("ConfVarName"), Script_MsgWait_get_var_sender_hook = Script_MsgWait_get_var_sender, Script_MsgWait_set_var_sender_hook = Script_MsgWait_set_var_sender));
			klass.define(new FieldSymbol("ttl", globs.type("float"), Script_MsgWait_get_ttl_hook = Script_MsgWait_get_ttl, Script_MsgWait_set_ttl_hook = Script_MsgWait_set_ttl));
			// discard_rest is bound as "int", not a boolean type.
			klass.define(new FieldSymbol("discard_rest", globs.type("int"), Script_MsgWait_get_discard_rest_hook = Script_MsgWait_get_discard_rest, Script_MsgWait_set_discard_rest_hook = Script_MsgWait_set_discard_rest));
			klass = globs.define(new ClassBindSymbol("Script_FindLootIcon", Script_FindLootIcon_New_hook = Script_FindLootIcon_New));
			// "type" here is only the field's name given to bhl. The globs.type call on this line
			// looks up its type, "string".
			klass.define(new FieldSymbol("type", globs.type("string"), Script_FindLootIcon_get_type_hook = Script_FindLootIcon_get_type, Script_FindLootIcon_set_type_hook = Script_FindLootIcon_set_type));
			klass.define(new FieldSymbol("proto_id", globs.type("int"), Script_FindLootIcon_get_proto_id_hook = Script_FindLootIcon_get_proto_id, Script_FindLootIcon_set_proto_id_hook = Script_FindLootIcon_set_proto_id));
			klass.define(new FieldSymbol("at_parent", globs.type("string"), Script_FindLootIcon_get_at_parent_hook = Script_FindLootIcon_get_at_parent, Script_FindLootIcon_set_at_parent_hook = Script_FindLootIcon_set_at_parent));
			klass = globs.define(new ClassBindSymbol("Script_FocusCamera", Script_FocusCamera_New_hook = Script_FocusCamera_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_FocusCamera_get_target_hook = Script_FocusCamera_get_target, Script_FocusCamera_set_target_hook = Script_FocusCamera_set_target));
			klass = globs.define(new ClassBindSymbol("Script_ShowHintAccent", Script_ShowHintAccent_New_hook = Script_ShowHintAccent_New));
			klass.define(new FieldSymbol("hud_path", globs.type("string"), Script_ShowHintAccent_get_hud_path_hook = Script_ShowHintAccent_get_hud_path, Script_ShowHintAccent_set_hud_path_hook = Script_ShowHintAccent_set_hud_path));
			// offset is typed by the name "ConfVec3", which globs must resolve like the other type
			// names.
			klass.define(new FieldSymbol("offset", globs.type("ConfVec3"), Script_ShowHintAccent_get_offset_hook = Script_ShowHintAccent_get_offset, Script_ShowHintAccent_set_offset_hook = Script_ShowHintAccent_set_offset));
			klass.define(new FieldSymbol("mask_size", globs.type("float"), Script_ShowHintAccent_get_mask_size_hook = Script_ShowHintAccent_get_mask_size, Script_ShowHintAccent_set_mask_size_hook = Script_ShowHintAccent_set_mask_size));
			klass.define(new FieldSymbol("show_time", globs.type("float"), Script_ShowHintAccent_get_show_time_hook = Script_ShowHintAccent_get_show_time, Script_ShowHintAccent_set_show_time_hook = Script_ShowHintAccent_set_show_time));
			klass.define(new FieldSymbol("timescale", globs.type("float"), Script_ShowHintAccent_get_timescale_hook = Script_ShowHintAccent_get_timescale, Script_ShowHintAccent_set_timescale_hook = Script_ShowHintAccent_set_timescale));
			klass = globs.define(new ClassBindSymbol("Script_AchievementUnlock", Script_AchievementUnlock_New_hook = Script_AchievementUnlock_New));
			klass.define(new FieldSymbol("achievement", globs.type("string"), Script_AchievementUnlock_get_achievement_hook = Script_AchievementUnlock_get_achievement, Script_AchievementUnlock_set_achievement_hook = Script_AchievementUnlock_set_achievement));
			klass = globs.define(new ClassBindSymbol("Script_CapPosition", Script_CapPosition_New_hook = Script_CapPosition_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_CapPosition_get_var_hook = Script_CapPosition_get_var, Script_CapPosition_set_var_hook = Script_CapPosition_set_var));
			klass.define(new FieldSymbol("check_camera_bounds", globs.type("int"), Script_CapPosition_get_check_camera_bounds_hook = Script_CapPosition_get_check_camera_bounds, Script_CapPosition_set_check_camera_bounds_hook = Script_CapPosition_set_check_camera_bounds));
			klass = globs.define(new ClassBindSymbol("Script_GetEnemyUnitsBestLineAttackPos", Script_GetEnemyUnitsBestLineAttackPos_New_hook = Script_GetEnemyUnitsBestLineAttackPos_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetEnemyUnitsBestLineAttackPos_get_var_hook = Script_GetEnemyUnitsBestLineAttackPos_get_var, Script_GetEnemyUnitsBestLineAttackPos_set_var_hook = Script_GetEnemyUnitsBestLineAttackPos_set_var));
			klass.define(new FieldSymbol("radius", globs.type("float"), Script_GetEnemyUnitsBestLineAttackPos_get_radius_hook = Script_GetEnemyUnitsBestLineAttackPos_get_radius, Script_GetEnemyUnitsBestLineAttackPos_set_radius_hook = Script_GetEnemyUnitsBestLineAttackPos_set_radius));
			klass = globs.define(new ClassBindSymbol("Script_GetEnemyUnitsBestAwayPos", Script_GetEnemyUnitsBestAwayPos_New_hook = Script_GetEnemyUnitsBestAwayPos_New));
			// Script_GetEnemyUnitsBestAwayPos binds only var, with no radius, unlike the class
			// above.
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetEnemyUnitsBestAwayPos_get_var_hook = Script_GetEnemyUnitsBestAwayPos_get_var, Script_GetEnemyUnitsBestAwayPos_set_var_hook = Script_GetEnemyUnitsBestAwayPos_set_var));
			klass = globs.define(new ClassBindSymbol("Script_AddUnitAbility", Script_AddUnitAbility_New_hook = Script_AddUnitAbility_New));
			klass.define(new FieldSymbol("proto_id", globs.type("int"), Script_AddUnitAbility_get_proto_id_hook = Script_AddUnitAbility_get_proto_id, Script_AddUnitAbility_set_proto_id_hook = Script_AddUnitAbility_set_proto_id));
			klass.define(new FieldSymbol("index", globs.type("int"), Script_AddUnitAbility_get_index_hook = Script_AddUnitAbility_get_index, Script_AddUnitAbility_set_index_hook = Script_AddUnitAbility_set_index));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_AddUnitAbility_get_target_hook = Script_AddUnitAbility_get_target, Script_AddUnitAbility_set_target_hook = Script_AddUnitAbility_set_target));
			klass.define(new FieldSymbol("level", globs.type("int"), Script_AddUnitAbility_get_level_hook = Script_AddUnitAbility_get_level, Script_AddUnitAbility_set_level_hook = Script_AddUnitAbility_set_level));
			klass = globs.define(new ClassBindSymbol("Script_CopyCharacterEquipment", Script_CopyCharacterEquipment_New_hook = Script_CopyCharacterEquipment_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_CopyCharacterEquipment_get_target_hook = Script_CopyCharacterEquipment_get_target, Script_CopyCharacterEquipment_set_target_hook = Script_CopyCharacterEquipment_set_target));
			klass = globs.define(new ClassBindSymbol("Script_EquipUnitItem", Script_EquipUnitItem_New_hook = Script_EquipUnitItem_New));
			klass.define(new FieldSymbol("proto_id", globs.type("int"), Script_EquipUnitItem_get_proto_id_hook = Script_EquipUnitItem_get_proto_id, Script_EquipUnitItem_set_proto_id_hook = Script_EquipUnitItem_set_proto_id));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_EquipUnitItem_get_target_hook = Script_EquipUnitItem_get_target, Script_EquipUnitItem_set_target_hook = Script_EquipUnitItem_set_target));
			klass.define(new FieldSymbol("level", globs.type("int"), Script_EquipUnitItem_get_level_hook = Script_EquipUnitItem_get_level, Script_EquipUnitItem_set_level_hook = Script_EquipUnitItem_set_level));
			klass = globs.define(new ClassBindSymbol("Script_CalcCoopChestUnitsLevel", Script_CalcCoopChestUnitsLevel_New_hook = Script_CalcCoopChestUnitsLevel_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_CalcCoopChestUnitsLevel_get_var_hook = Script_CalcCoopChestUnitsLevel_get_var, Script_CalcCoopChestUnitsLevel_set_var_hook = Script_CalcCoopChestUnitsLevel_set_var));
			// delta and delta_cap are both bound as "float", each with its own get and set hooks.
			klass.define(new FieldSymbol("delta", globs.type("float"), Script_CalcCoopChestUnitsLevel_get_delta_hook = Script_CalcCoopChestUnitsLevel_get_delta, Script_CalcCoopChestUnitsLevel_set_delta_hook = Script_CalcCoopChestUnitsLevel_set_delta));
			klass.define(new FieldSymbol("delta_cap", globs.type("float"), Script_CalcCoopChestUnitsLevel_get_delta_cap_hook = Script_CalcCoopChestUnitsLevel_get_delta_cap, Script_CalcCoopChestUnitsLevel_set_delta_cap_hook = Script_CalcCoopChestUnitsLevel_set_delta_cap));
		}
	}
}
