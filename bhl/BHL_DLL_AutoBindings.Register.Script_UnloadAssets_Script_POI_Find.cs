// Generated from BHL_DLL_AutoBindings.Script_UnloadAssets_Script_POI_Find.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart19(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_UnloadAssets", bvv = New_Script_UnloadAssets));
			klass.define(new FieldSymbol("assets", globs.type("string[]"), bvw = Script_UnloadAssets_get_assets, bvx = Script_UnloadAssets_set_assets));
			klass = globs.define(new ClassBindSymbol("Script_AsyncPreloadDLCs", bvy = New_Script_AsyncPreloadDLCs));
			klass.define(new FieldSymbol("dlcs", globs.type("string[]"), bvz = Script_AsyncPreloadDLCs_get_dlcs, bwa = Script_AsyncPreloadDLCs_set_dlcs));
			klass.define(new FieldSymbol("local_network", globs.type("int"), bwb = Script_AsyncPreloadDLCs_get_local_network, bwc = Script_AsyncPreloadDLCs_set_local_network));
			klass = globs.define(new ClassBindSymbol("Script_CraftUIIsActive", bwd = New_Script_CraftUIIsActive));
			klass.define(new FieldSymbol("type", globs.type("EnumItemList"), bwe = Script_CraftUIIsActive_get_type, bwf = Script_CraftUIIsActive_set_type));
			klass = globs.define(new ClassBindSymbol("Script_StatsEvent", bwg = New_Script_StatsEvent));
			klass.define(new FieldSymbol("evt", globs.type("string"), bwh = Script_StatsEvent_get_evt, bwi = Script_StatsEvent_set_evt));
			klass.define(new FieldSymbol("providers", globs.type("EnumStatsProvider[]"), bwj = Script_StatsEvent_get_providers, bwk = Script_StatsEvent_set_providers));
			klass = globs.define(new ClassBindSymbol("Script_DungeonIsComplete", bwl = New_Script_DungeonIsComplete));
			klass.define(new FieldSymbol("dungeon", globs.type("int"), bwm = Script_DungeonIsComplete_get_dungeon, bwn = Script_DungeonIsComplete_set_dungeon));
			klass.define(new FieldSymbol("stars", globs.type("int"), bwo = Script_DungeonIsComplete_get_stars, bwp = Script_DungeonIsComplete_set_stars));
			klass = globs.define(new ClassBindSymbol("Script_LevelIsComplete", bwq = New_Script_LevelIsComplete));
			klass.define(new FieldSymbol("dungeon", globs.type("int"), bwr = Script_LevelIsComplete_get_dungeon, bws = Script_LevelIsComplete_set_dungeon));
			klass.define(new FieldSymbol("level", globs.type("int"), bwt = Script_LevelIsComplete_get_level, bwu = Script_LevelIsComplete_set_level));
			klass = globs.define(new ClassBindSymbol("Script_PlayerHasXpLevel", bwv = New_Script_PlayerHasXpLevel));
			klass.define(new FieldSymbol("level", globs.type("int"), bww = Script_PlayerHasXpLevel_get_level, bwx = Script_PlayerHasXpLevel_set_level));
			klass = globs.define(new ClassBindSymbol("Script_GateIsOpen", bwy = New_Script_GateIsOpen));
			klass.define(new FieldSymbol("gate", globs.type("int"), bwz = Script_GateIsOpen_get_gate, bxa = Script_GateIsOpen_set_gate));
			klass = globs.define(new ClassBindSymbol("Script_IsInLocation", bxb = New_Script_IsInLocation));
			klass.define(new FieldSymbol("location", globs.type("int"), bxc = Script_IsInLocation_get_location, bxd = Script_IsInLocation_set_location));
			klass = globs.define(new ClassBindSymbol("Script_GotoActiveArena", bxe = New_Script_GotoActiveArena));
			klass.define(new FieldSymbol("force", globs.type("int"), bxf = Script_GotoActiveArena_get_force, bxg = Script_GotoActiveArena_set_force));
			klass = globs.define(new ClassBindSymbol("Script_GotoLootChest", bxh = New_Script_GotoLootChest));
			klass.define(new FieldSymbol("chest_var", globs.type("ConfVarName"), bxi = Script_GotoLootChest_get_chest_var, bxj = Script_GotoLootChest_set_chest_var));
			klass = globs.define(new ClassBindSymbol("Script_SetUIInput", bxk = New_Script_SetUIInput));
			klass.define(new FieldSymbol("ui_prefab", globs.type("string"), bxl = Script_SetUIInput_get_ui_prefab, bxm = Script_SetUIInput_set_ui_prefab));
			klass.define(new FieldSymbol("name", globs.type("string"), bxn = Script_SetUIInput_get_name, bxo = Script_SetUIInput_set_name));
			klass.define(new FieldSymbol("text", globs.type("string"), bxp = Script_SetUIInput_get_text, bxq = Script_SetUIInput_set_text));
			klass = globs.define(new ClassBindSymbol("Script_ClickUIButton", bxr = New_Script_ClickUIButton));
			klass.define(new FieldSymbol("ui_prefab", globs.type("string"), bxs = Script_ClickUIButton_get_ui_prefab, bxt = Script_ClickUIButton_set_ui_prefab));
			klass.define(new FieldSymbol("button", globs.type("string"), bxu = Script_ClickUIButton_get_button, bxv = Script_ClickUIButton_set_button));
			klass.define(new FieldSymbol("button_var", globs.type("ConfVarName"), bxw = Script_ClickUIButton_get_button_var, bxx = Script_ClickUIButton_set_button_var));
			klass = globs.define(new ClassBindSymbol("Script_UIButtonIsActive", bxy = New_Script_UIButtonIsActive));
			klass.define(new FieldSymbol("ui_prefab", globs.type("string"), bxz = Script_UIButtonIsActive_get_ui_prefab, bya = Script_UIButtonIsActive_set_ui_prefab));
			klass.define(new FieldSymbol("button", globs.type("string"), byb = Script_UIButtonIsActive_get_button, byc = Script_UIButtonIsActive_set_button));
			klass = globs.define(new ClassBindSymbol("Script_LookAroundForLoot", byd = New_Script_LookAroundForLoot));
			klass.define(new FieldSymbol("out_var", globs.type("ConfVarName"), bye = Script_LookAroundForLoot_get_out_var, byf = Script_LookAroundForLoot_set_out_var));
			klass = globs.define(new ClassBindSymbol("Script_PickUpLoot", byg = New_Script_PickUpLoot));
			klass.define(new FieldSymbol("item_var", globs.type("ConfVarName"), byh = Script_PickUpLoot_get_item_var, byi = Script_PickUpLoot_set_item_var));
			klass = globs.define(new ClassBindSymbol("Script_SelectItemToEquip", byj = New_Script_SelectItemToEquip));
			klass.define(new FieldSymbol("out_var", globs.type("ConfVarName"), byk = Script_SelectItemToEquip_get_out_var, byl = Script_SelectItemToEquip_set_out_var));
			klass = globs.define(new ClassBindSymbol("Script_ClickUIInventorySlot", bym = New_Script_ClickUIInventorySlot));
			klass.define(new FieldSymbol("ui_prefab", globs.type("string"), byn = Script_ClickUIInventorySlot_get_ui_prefab, byo = Script_ClickUIInventorySlot_set_ui_prefab));
			klass.define(new FieldSymbol("item_var", globs.type("ConfVarName"), byp = Script_ClickUIInventorySlot_get_item_var, byq = Script_ClickUIInventorySlot_set_item_var));
			klass = globs.define(new ClassBindSymbol("Script_CheckForLootChest", byr = New_Script_CheckForLootChest));
			klass.define(new FieldSymbol("out_var", globs.type("ConfVarName"), bys = Script_CheckForLootChest_get_out_var, byt = Script_CheckForLootChest_set_out_var));
			klass = globs.define(new ClassBindSymbol("Script_OpenLootChest", byu = New_Script_OpenLootChest));
			klass.define(new FieldSymbol("chest_var", globs.type("ConfVarName"), byv = Script_OpenLootChest_get_chest_var, byw = Script_OpenLootChest_set_chest_var));
			klass = globs.define(new ClassBindSymbol("Script_GetPotionCount", byx = New_Script_GetPotionCount));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), byy = Script_GetPotionCount_get_var, byz = Script_GetPotionCount_set_var));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bza = Script_GetPotionCount_get_target, bzb = Script_GetPotionCount_set_target));
			klass = globs.define(new ClassBindSymbol("Script_UseAbility", bzc = New_Script_UseAbility));
			klass.define(new FieldSymbol("slot_num", globs.type("int"), bzd = Script_UseAbility_get_slot_num, bze = Script_UseAbility_set_slot_num));
			klass = globs.define(new ClassBindSymbol("Script_IsInventoryAboutToBeFull", bzf = New_Script_IsInventoryAboutToBeFull));
			klass.define(new FieldSymbol("fullness_percent", globs.type("float"), bzg = Script_IsInventoryAboutToBeFull_get_fullness_percent, bzh = Script_IsInventoryAboutToBeFull_set_fullness_percent));
			klass = globs.define(new ClassBindSymbol("Script_ClickTownObject", bzi = New_Script_ClickTownObject));
			klass.define(new FieldSymbol("scene_path", globs.type("string"), bzj = Script_ClickTownObject_get_scene_path, bzk = Script_ClickTownObject_set_scene_path));
			klass = globs.define(new ClassBindSymbol("Script_SelectItemToSell", bzl = New_Script_SelectItemToSell));
			klass.define(new FieldSymbol("out_var", globs.type("ConfVarName"), bzm = Script_SelectItemToSell_get_out_var, bzn = Script_SelectItemToSell_set_out_var));
			klass = globs.define(new ClassBindSymbol("Script_LevelAndEquipment", bzo = New_Script_LevelAndEquipment));
			klass.define(new FieldSymbol("level", globs.type("int"), bzp = Script_LevelAndEquipment_get_level, bzq = Script_LevelAndEquipment_set_level));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bzr = Script_LevelAndEquipment_get_target, bzs = Script_LevelAndEquipment_set_target));
			klass.define(new FieldSymbol("weapon_type", globs.type("EnumWeaponType"), bzt = Script_LevelAndEquipment_get_weapon_type, bzu = Script_LevelAndEquipment_set_weapon_type));
			klass.define(new FieldSymbol("equip_superset_for_melee", globs.type("int"), bzv = Script_LevelAndEquipment_get_equip_superset_for_melee, bzw = Script_LevelAndEquipment_set_equip_superset_for_melee));
			klass.define(new FieldSymbol("equip_superset_for_archer", globs.type("int"), bzx = Script_LevelAndEquipment_get_equip_superset_for_archer, bzy = Script_LevelAndEquipment_set_equip_superset_for_archer));
			klass.define(new FieldSymbol("equip_superset_for_wizard", globs.type("int"), bzz = Script_LevelAndEquipment_get_equip_superset_for_wizard, caa = Script_LevelAndEquipment_set_equip_superset_for_wizard));
			klass = globs.define(new ClassBindSymbol("Script_OpenRateGameUI", cab = New_Script_OpenRateGameUI));
			klass.define(new FieldSymbol("later_var", globs.type("ConfVarName"), cac = Script_OpenRateGameUI_get_later_var, cad = Script_OpenRateGameUI_set_later_var));
			klass = globs.define(new ClassBindSymbol("Script_POI_Find", cae = New_Script_POI_Find));
			klass.define(new FieldSymbol("path", globs.type("string"), caf = Script_POI_Find_get_path, cag = Script_POI_Find_set_path));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cah = Script_POI_Find_get_var, cai = Script_POI_Find_set_var));
		}
	}
}
