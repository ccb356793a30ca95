/*
 * Bridges BHL script values (DynVal) to fields of game script-node objects, so script code can
 * create those objects and read or write their fields. Each object kind has a New_ constructor
 * that stores a fresh instance in v.obj. Each field has a get/set pair that casts ctx.obj to the
 * concrete type. Getters copy the field into v. Setters write the field and then store obj back
 * into ctx.obj. Numbers go through v.num, strings through v.str, ConfVarName and list fields
 * through v.obj, ConfTarget through the Encode_/Decode_ helpers, and string lists through
 * AddDynValArray_string.
 */
namespace bhl
{
	public static partial class BHL_DLL_AutoBindings
	{
		/// <summary>
		/// Getter shape used throughout the file: ctx carries the host object in ctx.obj and the
		/// result goes into v by ref. Here the unsigned field is handed to DynVal.Set, so the
		/// script side sees it as a number.
		/// </summary>
		static void Script_AsyncLoadAssets_get_unload_on_defer(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_AsyncLoadAssets) ctx.obj; v.Set(obj.unload_on_defer);
		}
		/// <summary>
		/// Setter shape used throughout the file: ctx comes by ref so the object can be stored back
		/// after the change. The (uint) cast narrows v.num to the field type. Writing obj back to
		/// ctx.obj keeps the change if the game type is a value type, because the cast would then
		/// have produced a copy.
		/// </summary>
		static void Script_AsyncLoadAssets_set_unload_on_defer(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_AsyncLoadAssets) ctx.obj; obj.unload_on_defer = (uint)v.num; ctx.obj = obj;
		}
		/// <summary>
		/// Composite ConfTarget values are not stored directly. Encode_ConfTarget builds the
		/// script-side representation into v, replacing whatever v held before.
		/// </summary>
		static void Script_AsyncLoadAssets_get_target(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_AsyncLoadAssets) ctx.obj; Encode_ConfTarget(obj.target, out v);
		}
		/// <summary>
		/// Decode_ConfTarget is the reverse of the getter's encoding. The result goes into a local
		/// first and is assigned afterwards, because an out argument cannot be a field of obj here.
		/// </summary>
		static void Script_AsyncLoadAssets_set_target(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_AsyncLoadAssets) ctx.obj; game.ConfTarget val; Decode_ConfTarget(v, out val); obj.target = val; ctx.obj = obj;
		}
		/// <summary>
		/// The new instance is placed in v.obj, the same slot every accessor below reads back
		/// through ctx.obj.
		/// </summary>
		static void New_Script_UnloadAssets(ref DynVal v)
		{
			v.obj = new game.Script_UnloadAssets();
		}
		/// <summary>
		/// Hands out the object's own List reference rather than a copy. Changes made to it through
		/// the script value are therefore seen by the game object.
		/// </summary>
		static void Script_UnloadAssets_get_assets(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_UnloadAssets) ctx.obj; v.obj = obj.assets;
		}
		/// <summary>
		/// Setter for a string list, shared in shape with the dlcs setter.
		/// </summary>
		static void Script_UnloadAssets_set_assets(ref DynVal ctx, DynVal v)
		{
			// A null list is replaced with an empty one first, so the helper always receives a
			// list rather than null. An existing list is kept and passed by ref, so entries
			// already in it are not cleared here before the helper adds the values from v.
			var obj = (game.Script_UnloadAssets) ctx.obj; obj.assets = obj.assets != null ? obj.assets : new System.Collections.Generic.List<string>(); AddDynValArray_string(ref obj.assets, v); ctx.obj = obj;
		}
		static void New_Script_AsyncPreloadDLCs(ref DynVal v)
		{
			v.obj = new game.Script_AsyncPreloadDLCs();
		}
		/// <summary>
		/// Like the assets getter, this returns the live list reference.
		/// </summary>
		static void Script_AsyncPreloadDLCs_get_dlcs(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_AsyncPreloadDLCs) ctx.obj; v.obj = obj.dlcs;
		}
		/// <summary>
		/// Same null-then-fill pattern as the assets setter. A list assigned earlier keeps its old
		/// items unless the helper removes them.
		/// </summary>
		static void Script_AsyncPreloadDLCs_set_dlcs(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_AsyncPreloadDLCs) ctx.obj; obj.dlcs = obj.dlcs != null ? obj.dlcs : new System.Collections.Generic.List<string>(); AddDynValArray_string(ref obj.dlcs, v); ctx.obj = obj;
		}
		static void Script_AsyncPreloadDLCs_get_local_network(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_AsyncPreloadDLCs) ctx.obj; v.Set(obj.local_network);
		}
		/// <summary>
		/// The flag-like value arrives as a number and is stored as uint. For example, a script
		/// value of 1 becomes 1u.
		/// </summary>
		static void Script_AsyncPreloadDLCs_set_local_network(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_AsyncPreloadDLCs) ctx.obj; obj.local_network = (uint)v.num; ctx.obj = obj;
		}
		static void New_Script_CraftUIIsActive(ref DynVal v)
		{
			v.obj = new game.Script_CraftUIIsActive();
		}
		/// <summary>
		/// The enum field goes through DynVal.Set, so scripts see it as its numeric form.
		/// </summary>
		static void Script_CraftUIIsActive_get_type(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_CraftUIIsActive) ctx.obj; v.Set(obj.type);
		}
		/// <summary>
		/// The explicit numeric-to-enum cast does no range check. Any number becomes an
		/// EnumItemList value, including numbers that match no named member.
		/// </summary>
		static void Script_CraftUIIsActive_set_type(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_CraftUIIsActive) ctx.obj; obj.type = (game.EnumItemList)v.num; ctx.obj = obj;
		}
		static void New_Script_StatsEvent(ref DynVal v)
		{
			v.obj = new game.Script_StatsEvent();
		}
		/// <summary>
		/// String field: read with Set, written from v.str in the paired setter.
		/// </summary>
		static void Script_StatsEvent_get_evt(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_StatsEvent) ctx.obj; v.Set(obj.evt);
		}
		/// <summary>
		/// The string reference from v.str is stored as is, including null.
		/// </summary>
		static void Script_StatsEvent_set_evt(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_StatsEvent) ctx.obj; obj.evt = v.str; ctx.obj = obj;
		}
		static void Script_StatsEvent_get_providers(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_StatsEvent) ctx.obj; v.obj = obj.providers;
		}
		/// <summary>
		/// Unlike the string-list setters, this one does not copy or merge. It stores the caller's
		/// list object itself.
		/// </summary>
		static void Script_StatsEvent_set_providers(ref DynVal ctx, DynVal v)
		{
			// A null v.obj stores null. An object of any other type makes the cast throw
			// InvalidCastException before obj or ctx is touched.
			var obj = (game.Script_StatsEvent) ctx.obj; obj.providers = (System.Collections.Generic.List<game.EnumStatsProvider>)v.obj; ctx.obj = obj;
		}
		static void New_Script_DungeonIsComplete(ref DynVal v)
		{
			v.obj = new game.Script_DungeonIsComplete();
		}
		static void Script_DungeonIsComplete_get_dungeon(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_DungeonIsComplete) ctx.obj; v.Set(obj.dungeon);
		}
		/// <summary>
		/// The dungeon and stars setters below follow the plain numeric pattern. Each assignment is
		/// independent, so they can be called in any order.
		/// </summary>
		static void Script_DungeonIsComplete_set_dungeon(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_DungeonIsComplete) ctx.obj; obj.dungeon = (uint)v.num; ctx.obj = obj;
		}
		static void Script_DungeonIsComplete_get_stars(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_DungeonIsComplete) ctx.obj; v.Set(obj.stars);
		}
		/// <summary>
		/// For example, a script value of 3 is stored as stars = 3u.
		/// </summary>
		static void Script_DungeonIsComplete_set_stars(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_DungeonIsComplete) ctx.obj; obj.stars = (uint)v.num; ctx.obj = obj;
		}
		static void New_Script_LevelIsComplete(ref DynVal v)
		{
			v.obj = new game.Script_LevelIsComplete();
		}
		static void Script_LevelIsComplete_get_dungeon(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_LevelIsComplete) ctx.obj; v.Set(obj.dungeon);
		}
		/// <summary>
		/// Same field names as the dungeon accessors above, but bound to a different type, so
		/// ctx.obj must hold a Script_LevelIsComplete or the cast throws.
		/// </summary>
		static void Script_LevelIsComplete_set_dungeon(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_LevelIsComplete) ctx.obj; obj.dungeon = (uint)v.num; ctx.obj = obj;
		}
		static void Script_LevelIsComplete_get_level(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_LevelIsComplete) ctx.obj; v.Set(obj.level);
		}
		static void Script_LevelIsComplete_set_level(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_LevelIsComplete) ctx.obj; obj.level = (uint)v.num; ctx.obj = obj;
		}
		static void New_Script_PlayerHasXpLevel(ref DynVal v)
		{
			v.obj = new game.Script_PlayerHasXpLevel();
		}
		static void Script_PlayerHasXpLevel_get_level(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_PlayerHasXpLevel) ctx.obj; v.Set(obj.level);
		}
		/// <summary>
		/// The level comes from v.num through a (uint) narrowing, like the other unsigned fields
		/// here.
		/// </summary>
		static void Script_PlayerHasXpLevel_set_level(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_PlayerHasXpLevel) ctx.obj; obj.level = (uint)v.num; ctx.obj = obj;
		}
		static void New_Script_GateIsOpen(ref DynVal v)
		{
			v.obj = new game.Script_GateIsOpen();
		}
		static void Script_GateIsOpen_get_gate(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_GateIsOpen) ctx.obj; v.Set(obj.gate);
		}
		/// <summary>
		/// The gate number is stored as uint, with the same pattern as location and dungeon.
		/// </summary>
		static void Script_GateIsOpen_set_gate(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_GateIsOpen) ctx.obj; obj.gate = (uint)v.num; ctx.obj = obj;
		}
		static void New_Script_IsInLocation(ref DynVal v)
		{
			v.obj = new game.Script_IsInLocation();
		}
		static void Script_IsInLocation_get_location(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_IsInLocation) ctx.obj; v.Set(obj.location);
		}
		static void Script_IsInLocation_set_location(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_IsInLocation) ctx.obj; obj.location = (uint)v.num; ctx.obj = obj;
		}
		static void New_Script_GotoActiveArena(ref DynVal v)
		{
			v.obj = new game.Script_GotoActiveArena();
		}
		/// <summary>
		/// A byte field is widened for DynVal.Set on read.
		/// </summary>
		static void Script_GotoActiveArena_get_force(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_GotoActiveArena) ctx.obj; v.Set(obj.force);
		}
		/// <summary>
		/// Narrowed to byte on write. For example, a value of 1 stores force = 1.
		/// </summary>
		static void Script_GotoActiveArena_set_force(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_GotoActiveArena) ctx.obj; obj.force = (byte)v.num; ctx.obj = obj;
		}
		static void New_Script_GotoLootChest(ref DynVal v)
		{
			v.obj = new game.Script_GotoLootChest();
		}
		/// <summary>
		/// The (object) cast makes Set store the ConfVarName in the object slot, boxing it if it is
		/// a value type. This is why the matching setter reads it back from v.obj.
		/// </summary>
		static void Script_GotoLootChest_get_chest_var(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_GotoLootChest) ctx.obj; v.Set((object)obj.chest_var);
		}
		/// <summary>
		/// Unboxes or casts v.obj back to ConfVarName. This only works if v.obj holds a
		/// ConfVarName, as the getter stores it.
		/// </summary>
		static void Script_GotoLootChest_set_chest_var(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_GotoLootChest) ctx.obj; obj.chest_var = (game.ConfVarName)v.obj; ctx.obj = obj;
		}
		static void New_Script_SetUIInput(ref DynVal v)
		{
			v.obj = new game.Script_SetUIInput();
		}
		/// <summary>
		/// The three string fields of this type use identical get/set pairs. Each setter changes
		/// only its own field.
		/// </summary>
		static void Script_SetUIInput_get_ui_prefab(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_SetUIInput) ctx.obj; v.Set(obj.ui_prefab);
		}
		static void Script_SetUIInput_set_ui_prefab(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_SetUIInput) ctx.obj; obj.ui_prefab = v.str; ctx.obj = obj;
		}
		static void Script_SetUIInput_get_name(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_SetUIInput) ctx.obj; v.Set(obj.name);
		}
		static void Script_SetUIInput_set_name(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_SetUIInput) ctx.obj; obj.name = v.str; ctx.obj = obj;
		}
		static void Script_SetUIInput_get_text(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_SetUIInput) ctx.obj; v.Set(obj.text);
		}
		static void Script_SetUIInput_set_text(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_SetUIInput) ctx.obj; obj.text = v.str; ctx.obj = obj;
		}
		static void New_Script_ClickUIButton(ref DynVal v)
		{
			v.obj = new game.Script_ClickUIButton();
		}
		static void Script_ClickUIButton_get_ui_prefab(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_ClickUIButton) ctx.obj; v.Set(obj.ui_prefab);
		}
		static void Script_ClickUIButton_set_ui_prefab(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_ClickUIButton) ctx.obj; obj.ui_prefab = v.str; ctx.obj = obj;
		}
		static void Script_ClickUIButton_get_button(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_ClickUIButton) ctx.obj; v.Set(obj.button);
		}
		static void Script_ClickUIButton_set_button(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_ClickUIButton) ctx.obj; obj.button = v.str; ctx.obj = obj;
		}
		/// <summary>
		/// The same object-slot encoding as the other ConfVarName getters, so button_var travels
		/// separately from the plain button string.
		/// </summary>
		static void Script_ClickUIButton_get_button_var(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_ClickUIButton) ctx.obj; v.Set((object)obj.button_var);
		}
		/// <summary>
		/// Pairs with the getter above. button and button_var are independent fields, and setting
		/// one leaves the other unchanged.
		/// </summary>
		static void Script_ClickUIButton_set_button_var(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_ClickUIButton) ctx.obj; obj.button_var = (game.ConfVarName)v.obj; ctx.obj = obj;
		}
		static void New_Script_UIButtonIsActive(ref DynVal v)
		{
			v.obj = new game.Script_UIButtonIsActive();
		}
		static void Script_UIButtonIsActive_get_ui_prefab(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_UIButtonIsActive) ctx.obj; v.Set(obj.ui_prefab);
		}
		static void Script_UIButtonIsActive_set_ui_prefab(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_UIButtonIsActive) ctx.obj; obj.ui_prefab = v.str; ctx.obj = obj;
		}
		static void Script_UIButtonIsActive_get_button(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_UIButtonIsActive) ctx.obj; v.Set(obj.button);
		}
		static void Script_UIButtonIsActive_set_button(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_UIButtonIsActive) ctx.obj; obj.button = v.str; ctx.obj = obj;
		}
		static void New_Script_LookAroundForLoot(ref DynVal v)
		{
			v.obj = new game.Script_LookAroundForLoot();
		}
		/// <summary>
		/// out_var is a ConfVarName, so it travels through v.obj like every other *_var field in
		/// the file.
		/// </summary>
		static void Script_LookAroundForLoot_get_out_var(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_LookAroundForLoot) ctx.obj; v.Set((object)obj.out_var);
		}
		static void Script_LookAroundForLoot_set_out_var(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_LookAroundForLoot) ctx.obj; obj.out_var = (game.ConfVarName)v.obj; ctx.obj = obj;
		}
		static void New_Script_PickUpLoot(ref DynVal v)
		{
			v.obj = new game.Script_PickUpLoot();
		}
		static void Script_PickUpLoot_get_item_var(DynVal ctx, ref DynVal v)
		{
			// item_var uses the same object-slot round trip, so a value read here can be passed
			// straight to the setter.
			var obj = (game.Script_PickUpLoot) ctx.obj; v.Set((object)obj.item_var);
		}
		static void Script_PickUpLoot_set_item_var(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_PickUpLoot) ctx.obj; obj.item_var = (game.ConfVarName)v.obj; ctx.obj = obj;
		}
		static void New_Script_SelectItemToEquip(ref DynVal v)
		{
			v.obj = new game.Script_SelectItemToEquip();
		}
		static void Script_SelectItemToEquip_get_out_var(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_SelectItemToEquip) ctx.obj; v.Set((object)obj.out_var);
		}
		static void Script_SelectItemToEquip_set_out_var(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_SelectItemToEquip) ctx.obj; obj.out_var = (game.ConfVarName)v.obj; ctx.obj = obj;
		}
		static void New_Script_ClickUIInventorySlot(ref DynVal v)
		{
			v.obj = new game.Script_ClickUIInventorySlot();
		}
		static void Script_ClickUIInventorySlot_get_ui_prefab(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_ClickUIInventorySlot) ctx.obj; v.Set(obj.ui_prefab);
		}
		static void Script_ClickUIInventorySlot_set_ui_prefab(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_ClickUIInventorySlot) ctx.obj; obj.ui_prefab = v.str; ctx.obj = obj;
		}
		static void Script_ClickUIInventorySlot_get_item_var(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_ClickUIInventorySlot) ctx.obj; v.Set((object)obj.item_var);
		}
		static void Script_ClickUIInventorySlot_set_item_var(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_ClickUIInventorySlot) ctx.obj; obj.item_var = (game.ConfVarName)v.obj; ctx.obj = obj;
		}
		static void New_Script_CheckForLootChest(ref DynVal v)
		{
			v.obj = new game.Script_CheckForLootChest();
		}
		static void Script_CheckForLootChest_get_out_var(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_CheckForLootChest) ctx.obj; v.Set((object)obj.out_var);
		}
		static void Script_CheckForLootChest_set_out_var(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_CheckForLootChest) ctx.obj; obj.out_var = (game.ConfVarName)v.obj; ctx.obj = obj;
		}
		static void New_Script_OpenLootChest(ref DynVal v)
		{
			v.obj = new game.Script_OpenLootChest();
		}
		static void Script_OpenLootChest_get_chest_var(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_OpenLootChest) ctx.obj; v.Set((object)obj.chest_var);
		}
		static void Script_OpenLootChest_set_chest_var(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_OpenLootChest) ctx.obj; obj.chest_var = (game.ConfVarName)v.obj; ctx.obj = obj;
		}
		static void New_Script_GetPotionCount(ref DynVal v)
		{
			v.obj = new game.Script_GetPotionCount();
		}
		/// <summary>
		/// The field is named var, which C# allows because var is a contextual keyword. It is moved
		/// through v.obj like the other ConfVarName fields.
		/// </summary>
		static void Script_GetPotionCount_get_var(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_GetPotionCount) ctx.obj; v.Set((object)obj.var);
		}
		static void Script_GetPotionCount_set_var(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_GetPotionCount) ctx.obj; obj.var = (game.ConfVarName)v.obj; ctx.obj = obj;
		}
		/// <summary>
		/// Same Encode_ConfTarget path as the other target getters, so all three types with a
		/// target field expose it the same way.
		/// </summary>
		static void Script_GetPotionCount_get_target(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_GetPotionCount) ctx.obj; Encode_ConfTarget(obj.target, out v);
		}
		/// <summary>
		/// The decoded ConfTarget is fully built before it is assigned. The assignment to
		/// obj.target comes after Decode_ConfTarget returns.
		/// </summary>
		static void Script_GetPotionCount_set_target(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_GetPotionCount) ctx.obj; game.ConfTarget val; Decode_ConfTarget(v, out val); obj.target = val; ctx.obj = obj;
		}
		static void New_Script_UseAbility(ref DynVal v)
		{
			v.obj = new game.Script_UseAbility();
		}
		/// <summary>
		/// slot_num is exposed as a number. The paired setter narrows v.num to uint.
		/// </summary>
		static void Script_UseAbility_get_slot_num(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_UseAbility) ctx.obj; v.Set(obj.slot_num);
		}
		static void Script_UseAbility_set_slot_num(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_UseAbility) ctx.obj; obj.slot_num = (uint)v.num; ctx.obj = obj;
		}
		static void New_Script_IsInventoryAboutToBeFull(ref DynVal v)
		{
			v.obj = new game.Script_IsInventoryAboutToBeFull();
		}
		/// <summary>
		/// The explicit (float) cast selects Set's float overload when the value is read.
		/// </summary>
		static void Script_IsInventoryAboutToBeFull_get_fullness_percent(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_IsInventoryAboutToBeFull) ctx.obj; v.Set((float)obj.fullness_percent);
		}
		/// <summary>
		/// The float cast is applied on write as well, so the value keeps its fraction. For
		/// example, 0.85 is stored as 0.85f rather than being truncated like the uint fields.
		/// </summary>
		static void Script_IsInventoryAboutToBeFull_set_fullness_percent(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_IsInventoryAboutToBeFull) ctx.obj; obj.fullness_percent = (float)v.num; ctx.obj = obj;
		}
		static void New_Script_ClickTownObject(ref DynVal v)
		{
			v.obj = new game.Script_ClickTownObject();
		}
		/// <summary>
		/// scene_path is a plain string field with the usual string get/set pair.
		/// </summary>
		static void Script_ClickTownObject_get_scene_path(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_ClickTownObject) ctx.obj; v.Set(obj.scene_path);
		}
		static void Script_ClickTownObject_set_scene_path(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_ClickTownObject) ctx.obj; obj.scene_path = v.str; ctx.obj = obj;
		}
		static void New_Script_SelectItemToSell(ref DynVal v)
		{
			v.obj = new game.Script_SelectItemToSell();
		}
		static void Script_SelectItemToSell_get_out_var(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_SelectItemToSell) ctx.obj; v.Set((object)obj.out_var);
		}
		static void Script_SelectItemToSell_set_out_var(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_SelectItemToSell) ctx.obj; obj.out_var = (game.ConfVarName)v.obj; ctx.obj = obj;
		}
		static void New_Script_LevelAndEquipment(ref DynVal v)
		{
			v.obj = new game.Script_LevelAndEquipment();
		}
		/// <summary>
		/// This type combines a numeric level, a ConfTarget, an enum weapon type and three unsigned
		/// superset values. Each has its own independent accessor pair.
		/// </summary>
		static void Script_LevelAndEquipment_get_level(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_LevelAndEquipment) ctx.obj; v.Set(obj.level);
		}
		static void Script_LevelAndEquipment_set_level(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_LevelAndEquipment) ctx.obj; obj.level = (uint)v.num; ctx.obj = obj;
		}
		static void Script_LevelAndEquipment_get_target(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_LevelAndEquipment) ctx.obj; Encode_ConfTarget(obj.target, out v);
		}
		static void Script_LevelAndEquipment_set_target(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_LevelAndEquipment) ctx.obj; game.ConfTarget val; Decode_ConfTarget(v, out val); obj.target = val; ctx.obj = obj;
		}
		/// <summary>
		/// The weapon type is exposed numerically, like the EnumItemList field above.
		/// </summary>
		static void Script_LevelAndEquipment_get_weapon_type(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_LevelAndEquipment) ctx.obj; v.Set(obj.weapon_type);
		}
		/// <summary>
		/// As with the other enum setter, any number is accepted and cast without validation.
		/// </summary>
		static void Script_LevelAndEquipment_set_weapon_type(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_LevelAndEquipment) ctx.obj; obj.weapon_type = (game.EnumWeaponType)v.num; ctx.obj = obj;
		}
		static void Script_LevelAndEquipment_get_equip_superset_for_melee(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_LevelAndEquipment) ctx.obj; v.Set(obj.equip_superset_for_melee);
		}
		/// <summary>
		/// The three equip_superset setters share one pattern and touch only their own field.
		/// </summary>
		static void Script_LevelAndEquipment_set_equip_superset_for_melee(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_LevelAndEquipment) ctx.obj; obj.equip_superset_for_melee = (uint)v.num; ctx.obj = obj;
		}
		static void Script_LevelAndEquipment_get_equip_superset_for_archer(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_LevelAndEquipment) ctx.obj; v.Set(obj.equip_superset_for_archer);
		}
		static void Script_LevelAndEquipment_set_equip_superset_for_archer(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_LevelAndEquipment) ctx.obj; obj.equip_superset_for_archer = (uint)v.num; ctx.obj = obj;
		}
		static void Script_LevelAndEquipment_get_equip_superset_for_wizard(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_LevelAndEquipment) ctx.obj; v.Set(obj.equip_superset_for_wizard);
		}
		static void Script_LevelAndEquipment_set_equip_superset_for_wizard(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_LevelAndEquipment) ctx.obj; obj.equip_superset_for_wizard = (uint)v.num; ctx.obj = obj;
		}
		static void New_Script_OpenRateGameUI(ref DynVal v)
		{
			v.obj = new game.Script_OpenRateGameUI();
		}
		/// <summary>
		/// later_var is moved through the object slot like the other ConfVarName fields.
		/// </summary>
		static void Script_OpenRateGameUI_get_later_var(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_OpenRateGameUI) ctx.obj; v.Set((object)obj.later_var);
		}
		static void Script_OpenRateGameUI_set_later_var(ref DynVal ctx, DynVal v)
		{
			var obj = (game.Script_OpenRateGameUI) ctx.obj; obj.later_var = (game.ConfVarName)v.obj; ctx.obj = obj;
		}
		/// <summary>
		/// The constructor puts a new Script_POI_Find into v.obj, where the path getter expects to
		/// find it.
		/// </summary>
		static void New_Script_POI_Find(ref DynVal v)
		{
			v.obj = new game.Script_POI_Find();
		}
		/// <summary>
		/// Returns the path string through DynVal.Set, like the other string getters.
		/// </summary>
		static void Script_POI_Find_get_path(DynVal ctx, ref DynVal v)
		{
			var obj = (game.Script_POI_Find) ctx.obj; v.Set(obj.path);
		}
	}
}
