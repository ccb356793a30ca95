// Generated from BHL_DLL_AutoBindings.Script_UnloadAssets_Script_POI_Find.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart19(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_UnloadAssets", New_Script_UnloadAssets_hook = New_Script_UnloadAssets));
			klass.define(new FieldSymbol("assets", globs.type("string[]"), Script_UnloadAssets_get_assets_hook = Script_UnloadAssets_get_assets, Script_UnloadAssets_set_assets_hook = Script_UnloadAssets_set_assets));
			klass = globs.define(new ClassBindSymbol("Script_AsyncPreloadDLCs", New_Script_AsyncPreloadDLCs_hook = New_Script_AsyncPreloadDLCs));
			klass.define(new FieldSymbol("dlcs", globs.type("string[]"), Script_AsyncPreloadDLCs_get_dlcs_hook = Script_AsyncPreloadDLCs_get_dlcs, Script_AsyncPreloadDLCs_set_dlcs_hook = Script_AsyncPreloadDLCs_set_dlcs));
			klass.define(new FieldSymbol("local_network", globs.type("int"), Script_AsyncPreloadDLCs_get_local_network_hook = Script_AsyncPreloadDLCs_get_local_network, Script_AsyncPreloadDLCs_set_local_network_hook = Script_AsyncPreloadDLCs_set_local_network));
			klass = globs.define(new ClassBindSymbol("Script_CraftUIIsActive", New_Script_CraftUIIsActive_hook = New_Script_CraftUIIsActive));
			klass.define(new FieldSymbol("type", globs.type("EnumItemList"), Script_CraftUIIsActive_get_type_hook = Script_CraftUIIsActive_get_type, Script_CraftUIIsActive_set_type_hook = Script_CraftUIIsActive_set_type));
			klass = globs.define(new ClassBindSymbol("Script_StatsEvent", New_Script_StatsEvent_hook = New_Script_StatsEvent));
			klass.define(new FieldSymbol("evt", globs.type("string"), Script_StatsEvent_get_evt_hook = Script_StatsEvent_get_evt, Script_StatsEvent_set_evt_hook = Script_StatsEvent_set_evt));
			klass.define(new FieldSymbol("providers", globs.type("EnumStatsProvider[]"), Script_StatsEvent_get_providers_hook = Script_StatsEvent_get_providers, Script_StatsEvent_set_providers_hook = Script_StatsEvent_set_providers));
			klass = globs.define(new ClassBindSymbol("Script_DungeonIsComplete", New_Script_DungeonIsComplete_hook = New_Script_DungeonIsComplete));
			klass.define(new FieldSymbol("dungeon", globs.type("int"), Script_DungeonIsComplete_get_dungeon_hook = Script_DungeonIsComplete_get_dungeon, Script_DungeonIsComplete_set_dungeon_hook = Script_DungeonIsComplete_set_dungeon));
			klass.define(new FieldSymbol("stars", globs.type("int"), Script_DungeonIsComplete_get_stars_hook = Script_DungeonIsComplete_get_stars, Script_DungeonIsComplete_set_stars_hook = Script_DungeonIsComplete_set_stars));
			klass = globs.define(new ClassBindSymbol("Script_LevelIsComplete", New_Script_LevelIsComplete_hook = New_Script_LevelIsComplete));
			klass.define(new FieldSymbol("dungeon", globs.type("int"), Script_LevelIsComplete_get_dungeon_hook = Script_LevelIsComplete_get_dungeon, Script_LevelIsComplete_set_dungeon_hook = Script_LevelIsComplete_set_dungeon));
			klass.define(new FieldSymbol("level", globs.type("int"), Script_LevelIsComplete_get_level_hook = Script_LevelIsComplete_get_level, Script_LevelIsComplete_set_level_hook = Script_LevelIsComplete_set_level));
			klass = globs.define(new ClassBindSymbol("Script_PlayerHasXpLevel", New_Script_PlayerHasXpLevel_hook = New_Script_PlayerHasXpLevel));
			klass.define(new FieldSymbol("level", globs.type("int"), Script_PlayerHasXpLevel_get_level_hook = Script_PlayerHasXpLevel_get_level, Script_PlayerHasXpLevel_set_level_hook = Script_PlayerHasXpLevel_set_level));
			klass = globs.define(new ClassBindSymbol("Script_GateIsOpen", New_Script_GateIsOpen_hook = New_Script_GateIsOpen));
			klass.define(new FieldSymbol("gate", globs.type("int"), Script_GateIsOpen_get_gate_hook = Script_GateIsOpen_get_gate, Script_GateIsOpen_set_gate_hook = Script_GateIsOpen_set_gate));
			klass = globs.define(new ClassBindSymbol("Script_IsInLocation", New_Script_IsInLocation_hook = New_Script_IsInLocation));
			klass.define(new FieldSymbol("location", globs.type("int"), Script_IsInLocation_get_location_hook = Script_IsInLocation_get_location, Script_IsInLocation_set_location_hook = Script_IsInLocation_set_location));
			klass = globs.define(new ClassBindSymbol("Script_GotoActiveArena", New_Script_GotoActiveArena_hook = New_Script_GotoActiveArena));
			klass.define(new FieldSymbol("force", globs.type("int"), Script_GotoActiveArena_get_force_hook = Script_GotoActiveArena_get_force, Script_GotoActiveArena_set_force_hook = Script_GotoActiveArena_set_force));
			klass = globs.define(new ClassBindSymbol("Script_GotoLootChest", New_Script_GotoLootChest_hook = New_Script_GotoLootChest));
			klass.define(new FieldSymbol("chest_var", globs.type("ConfVarName"), Script_GotoLootChest_get_chest_var_hook = Script_GotoLootChest_get_chest_var, Script_GotoLootChest_set_chest_var_hook = Script_GotoLootChest_set_chest_var));
			klass = globs.define(new ClassBindSymbol("Script_SetUIInput", New_Script_SetUIInput_hook = New_Script_SetUIInput));
			klass.define(new FieldSymbol("ui_prefab", globs.type("string"), Script_SetUIInput_get_ui_prefab_hook = Script_SetUIInput_get_ui_prefab, Script_SetUIInput_set_ui_prefab_hook = Script_SetUIInput_set_ui_prefab));
			klass.define(new FieldSymbol("name", globs.type("string"), Script_SetUIInput_get_name_hook = Script_SetUIInput_get_name, Script_SetUIInput_set_name_hook = Script_SetUIInput_set_name));
			klass.define(new FieldSymbol("text", globs.type("string"), Script_SetUIInput_get_text_hook = Script_SetUIInput_get_text, Script_SetUIInput_set_text_hook = Script_SetUIInput_set_text));
			klass = globs.define(new ClassBindSymbol("Script_ClickUIButton", New_Script_ClickUIButton_hook = New_Script_ClickUIButton));
			klass.define(new FieldSymbol("ui_prefab", globs.type("string"), Script_ClickUIButton_get_ui_prefab_hook = Script_ClickUIButton_get_ui_prefab, Script_ClickUIButton_set_ui_prefab_hook = Script_ClickUIButton_set_ui_prefab));
			klass.define(new FieldSymbol("button", globs.type("string"), Script_ClickUIButton_get_button_hook = Script_ClickUIButton_get_button, Script_ClickUIButton_set_button_hook = Script_ClickUIButton_set_button));
			klass.define(new FieldSymbol("button_var", globs.type("ConfVarName"), Script_ClickUIButton_get_button_var_hook = Script_ClickUIButton_get_button_var, Script_ClickUIButton_set_button_var_hook = Script_ClickUIButton_set_button_var));
			klass = globs.define(new ClassBindSymbol("Script_UIButtonIsActive", New_Script_UIButtonIsActive_hook = New_Script_UIButtonIsActive));
			klass.define(new FieldSymbol("ui_prefab", globs.type("string"), Script_UIButtonIsActive_get_ui_prefab_hook = Script_UIButtonIsActive_get_ui_prefab, Script_UIButtonIsActive_set_ui_prefab_hook = Script_UIButtonIsActive_set_ui_prefab));
			klass.define(new FieldSymbol("button", globs.type("string"), Script_UIButtonIsActive_get_button_hook = Script_UIButtonIsActive_get_button, Script_UIButtonIsActive_set_button_hook = Script_UIButtonIsActive_set_button));
			klass = globs.define(new ClassBindSymbol("Script_LookAroundForLoot", New_Script_LookAroundForLoot_hook = New_Script_LookAroundForLoot));
			klass.define(new FieldSymbol("out_var", globs.type("ConfVarName"), Script_LookAroundForLoot_get_out_var_hook = Script_LookAroundForLoot_get_out_var, Script_LookAroundForLoot_set_out_var_hook = Script_LookAroundForLoot_set_out_var));
			klass = globs.define(new ClassBindSymbol("Script_PickUpLoot", New_Script_PickUpLoot_hook = New_Script_PickUpLoot));
			klass.define(new FieldSymbol("item_var", globs.type("ConfVarName"), Script_PickUpLoot_get_item_var_hook = Script_PickUpLoot_get_item_var, Script_PickUpLoot_set_item_var_hook = Script_PickUpLoot_set_item_var));
			klass = globs.define(new ClassBindSymbol("Script_SelectItemToEquip", New_Script_SelectItemToEquip_hook = New_Script_SelectItemToEquip));
			klass.define(new FieldSymbol("out_var", globs.type("ConfVarName"), Script_SelectItemToEquip_get_out_var_hook = Script_SelectItemToEquip_get_out_var, Script_SelectItemToEquip_set_out_var_hook = Script_SelectItemToEquip_set_out_var));
			klass = globs.define(new ClassBindSymbol("Script_ClickUIInventorySlot", New_Script_ClickUIInventorySlot_hook = New_Script_ClickUIInventorySlot));
			klass.define(new FieldSymbol("ui_prefab", globs.type("string"), Script_ClickUIInventorySlot_get_ui_prefab_hook = Script_ClickUIInventorySlot_get_ui_prefab, Script_ClickUIInventorySlot_set_ui_prefab_hook = Script_ClickUIInventorySlot_set_ui_prefab));
			klass.define(new FieldSymbol("item_var", globs.type("ConfVarName"), Script_ClickUIInventorySlot_get_item_var_hook = Script_ClickUIInventorySlot_get_item_var, Script_ClickUIInventorySlot_set_item_var_hook = Script_ClickUIInventorySlot_set_item_var));
			klass = globs.define(new ClassBindSymbol("Script_CheckForLootChest", New_Script_CheckForLootChest_hook = New_Script_CheckForLootChest));
			klass.define(new FieldSymbol("out_var", globs.type("ConfVarName"), Script_CheckForLootChest_get_out_var_hook = Script_CheckForLootChest_get_out_var, Script_CheckForLootChest_set_out_var_hook = Script_CheckForLootChest_set_out_var));
			klass = globs.define(new ClassBindSymbol("Script_OpenLootChest", New_Script_OpenLootChest_hook = New_Script_OpenLootChest));
			klass.define(new FieldSymbol("chest_var", globs.type("ConfVarName"), Script_OpenLootChest_get_chest_var_hook = Script_OpenLootChest_get_chest_var, Script_OpenLootChest_set_chest_var_hook = Script_OpenLootChest_set_chest_var));
			klass = globs.define(new ClassBindSymbol("Script_GetPotionCount", New_Script_GetPotionCount_hook = New_Script_GetPotionCount));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetPotionCount_get_var_hook = Script_GetPotionCount_get_var, Script_GetPotionCount_set_var_hook = Script_GetPotionCount_set_var));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_GetPotionCount_get_target_hook = Script_GetPotionCount_get_target, Script_GetPotionCount_set_target_hook = Script_GetPotionCount_set_target));
			klass = globs.define(new ClassBindSymbol("Script_UseAbility", New_Script_UseAbility_hook = New_Script_UseAbility));
			klass.define(new FieldSymbol("slot_num", globs.type("int"), Script_UseAbility_get_slot_num_hook = Script_UseAbility_get_slot_num, Script_UseAbility_set_slot_num_hook = Script_UseAbility_set_slot_num));
			klass = globs.define(new ClassBindSymbol("Script_IsInventoryAboutToBeFull", New_Script_IsInventoryAboutToBeFull_hook = New_Script_IsInventoryAboutToBeFull));
			klass.define(new FieldSymbol("fullness_percent", globs.type("float"), Script_IsInventoryAboutToBeFull_get_fullness_percent_hook = Script_IsInventoryAboutToBeFull_get_fullness_percent, Script_IsInventoryAboutToBeFull_set_fullness_percent_hook = Script_IsInventoryAboutToBeFull_set_fullness_percent));
			klass = globs.define(new ClassBindSymbol("Script_ClickTownObject", New_Script_ClickTownObject_hook = New_Script_ClickTownObject));
			klass.define(new FieldSymbol("scene_path", globs.type("string"), Script_ClickTownObject_get_scene_path_hook = Script_ClickTownObject_get_scene_path, Script_ClickTownObject_set_scene_path_hook = Script_ClickTownObject_set_scene_path));
			klass = globs.define(new ClassBindSymbol("Script_SelectItemToSell", New_Script_SelectItemToSell_hook = New_Script_SelectItemToSell));
			klass.define(new FieldSymbol("out_var", globs.type("ConfVarName"), Script_SelectItemToSell_get_out_var_hook = Script_SelectItemToSell_get_out_var, Script_SelectItemToSell_set_out_var_hook = Script_SelectItemToSell_set_out_var));
			klass = globs.define(new ClassBindSymbol("Script_LevelAndEquipment", New_Script_LevelAndEquipment_hook = New_Script_LevelAndEquipment));
			klass.define(new FieldSymbol("level", globs.type("int"), Script_LevelAndEquipment_get_level_hook = Script_LevelAndEquipment_get_level, Script_LevelAndEquipment_set_level_hook = Script_LevelAndEquipment_set_level));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_LevelAndEquipment_get_target_hook = Script_LevelAndEquipment_get_target, Script_LevelAndEquipment_set_target_hook = Script_LevelAndEquipment_set_target));
			klass.define(new FieldSymbol("weapon_type", globs.type("EnumWeaponType"), Script_LevelAndEquipment_get_weapon_type_hook = Script_LevelAndEquipment_get_weapon_type, Script_LevelAndEquipment_set_weapon_type_hook = Script_LevelAndEquipment_set_weapon_type));
			klass.define(new FieldSymbol("equip_superset_for_melee", globs.type("int"), Script_LevelAndEquipment_get_equip_superset_for_melee_hook = Script_LevelAndEquipment_get_equip_superset_for_melee, Script_LevelAndEquipment_set_equip_superset_for_melee_hook = Script_LevelAndEquipment_set_equip_superset_for_melee));
			klass.define(new FieldSymbol("equip_superset_for_archer", globs.type("int"), Script_LevelAndEquipment_get_equip_superset_for_archer_hook = Script_LevelAndEquipment_get_equip_superset_for_archer, Script_LevelAndEquipment_set_equip_superset_for_archer_hook = Script_LevelAndEquipment_set_equip_superset_for_archer));
			klass.define(new FieldSymbol("equip_superset_for_wizard", globs.type("int"), Script_LevelAndEquipment_get_equip_superset_for_wizard_hook = Script_LevelAndEquipment_get_equip_superset_for_wizard, Script_LevelAndEquipment_set_equip_superset_for_wizard_hook = Script_LevelAndEquipment_set_equip_superset_for_wizard));
			klass = globs.define(new ClassBindSymbol("Script_OpenRateGameUI", New_Script_OpenRateGameUI_hook = New_Script_OpenRateGameUI));
			klass.define(new FieldSymbol("later_var", globs.type("ConfVarName"), Script_OpenRateGameUI_get_later_var_hook = Script_OpenRateGameUI_get_later_var, Script_OpenRateGameUI_set_later_var_hook = Script_OpenRateGameUI_set_later_var));
			klass = globs.define(new ClassBindSymbol("Script_POI_Find", New_Script_POI_Find_hook = New_Script_POI_Find));
			klass.define(new FieldSymbol("path", globs.type("string"), Script_POI_Find_get_path_hook = Script_POI_Find_get_path, Script_POI_Find_set_path_hook = Script_POI_Find_set_path));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_POI_Find_get_var_hook = Script_POI_Find_get_var, Script_POI_Find_set_var_hook = Script_POI_Find_set_var));
		}
	}
}
