/*
 * Exposes the fields of game script-command objects to the bhl script runtime through static
 * accessors that move values in and out of a DynVal. Each New wrapper puts a fresh instance in
 * v.obj. Each getter casts ctx.obj to the command type and copies one field into v. Each setter
 * casts ctx.obj, assigns one converted field, then stores the object back into ctx.obj. Numbers
 * come from v.num and are cast to the field's enum, integer or float type, strings come from
 * v.str, and ConfVarName values come from v.obj, while ConfTarget fields go through
 * Encode_ConfTarget and Decode_ConfTarget. A getter or setter therefore needs ctx to already hold
 * an object of the matching type, such as one made by a New method.
 */
namespace bhl {

	public static partial class BHL_DLL_AutoBindings{

		//Script_LimitIsReached
		private static void Script_LimitIsReached_get_limit(DynVal ctx, ref DynVal v) {
			// If ctx.obj holds another type the cast throws InvalidCastException, and if it is
			// null the field read throws NullReferenceException, so callers must pair each
			// accessor with its own command type.
			var val = (game.Script_LimitIsReached)ctx.obj;
			// ctx is taken by value because the getter only reads it, while v is taken by ref so
			// the caller's DynVal receives the field value.
			v.Set(val.limit);
		}//limit

		/// <summary>
		/// ctx is taken by ref here, unlike in the getter, so that the object stored back on the
		/// last line replaces what the caller holds.
		/// </summary>
		private static void Script_LimitIsReached_set_limit(ref DynVal ctx, DynVal v) {
			var val = (game.Script_LimitIsReached)ctx.obj;
			// The enum cast does no range check, so any number in v.num becomes an EnumLimit
			// value, including one that matches no named member.
			val.limit = (game.EnumLimit)v.num;
			// Storing val back is what keeps the assignment if Script_LimitIsReached is a value
			// type, because unboxing ctx.obj gives a copy; for a reference type it stores the same
			// object again. Every setter below ends with this step for the same reason.
			ctx.obj = val;
		}//limit

		private static void Script_LimitIsReached_get_arg(DynVal ctx, ref DynVal v) {
			var val = (game.Script_LimitIsReached)ctx.obj;
			v.Set(val.arg);
		}//arg

		private static void Script_LimitIsReached_set_arg(ref DynVal ctx, DynVal v) {
			var val = (game.Script_LimitIsReached)ctx.obj;
			// No range check is made, so a negative or fractional number does not round-trip
			// through the uint field unchanged.
			val.arg = (uint)v.num;
			ctx.obj = val;
		}//arg


		//Script_LimitAdd
		private static void Script_LimitAdd_New(ref DynVal v) {
			// Only the object slot of v is assigned here, so callers find the new command in
			// v.obj. Its fields keep their default values until the setters run.
			v.obj = new game.Script_LimitAdd();
		}//constructor

		private static void Script_LimitAdd_get_limit(DynVal ctx, ref DynVal v) {
			var val = (game.Script_LimitAdd)ctx.obj;
			v.Set(val.limit);
		}//limit

		private static void Script_LimitAdd_set_limit(ref DynVal ctx, DynVal v) {
			var val = (game.Script_LimitAdd)ctx.obj;
			// The same unchecked enum cast as in Script_LimitIsReached is used, so both commands
			// accept the same numeric encoding of EnumLimit.
			val.limit = (game.EnumLimit)v.num;
			ctx.obj = val;
		}//limit

		private static void Script_LimitAdd_get_arg(DynVal ctx, ref DynVal v) {
			var val = (game.Script_LimitAdd)ctx.obj;
			v.Set(val.arg);
		}//arg

		private static void Script_LimitAdd_set_arg(ref DynVal ctx, DynVal v) {
			var val = (game.Script_LimitAdd)ctx.obj;
			val.arg = (uint)v.num;
			ctx.obj = val;
		}//arg

		private static void Script_LimitAdd_get_val(DynVal ctx, ref DynVal v) {
			var val = (game.Script_LimitAdd)ctx.obj;
			// The local is also named val, so val.val is the field of the cast object, not the
			// local itself.
			v.Set(val.val);
		}//val

		private static void Script_LimitAdd_set_val(ref DynVal ctx, DynVal v) {
			var val = (game.Script_LimitAdd)ctx.obj;
			// The field is int rather than uint, so a negative amount keeps its sign when it is in
			// int range, while arg above does not.
			val.val = (int)v.num;
			ctx.obj = val;
		}//val


		//Script_ResetAllCooldowns
		private static void Script_ResetAllCooldowns_New(ref DynVal v) {
			v.obj = new game.Script_ResetAllCooldowns();
		}//constructor

		private static void Script_ResetAllCooldowns_get_target(DynVal ctx, ref DynVal v) {
			var val = (game.Script_ResetAllCooldowns)ctx.obj;
			// ConfTarget does not go through v.Set. Encode_ConfTarget receives v as an out
			// argument and must assign all of it, so whatever v held before the call is replaced.
			Encode_ConfTarget(val.target, out v);
		}//target

		private static void Script_ResetAllCooldowns_set_target(ref DynVal ctx, DynVal v) {
			var val = (game.Script_ResetAllCooldowns)ctx.obj;
			// val.target is passed as an out argument, so Decode_ConfTarget writes straight into
			// the field of the local val. The object is then stored back into ctx.obj in the usual
			// way.
			Decode_ConfTarget(v, out val.target);
			ctx.obj = val;
		}//target

		private static void Script_ResetAllCooldowns_get_except_healing(DynVal ctx, ref DynVal v) {
			var val = (game.Script_ResetAllCooldowns)ctx.obj;
			v.Set(val.except_healing);
		}//except_healing

		private static void Script_ResetAllCooldowns_set_except_healing(ref DynVal ctx, DynVal v) {
			var val = (game.Script_ResetAllCooldowns)ctx.obj;
			// except_healing is kept as a byte, so the script passes it as a number through v.num;
			// with no range check, only whole values from 0 to 255 carry over unchanged.
			val.except_healing = (byte)v.num;
			ctx.obj = val;
		}//except_healing

		private static void Script_ResetAllCooldowns_get_show_unit_vfx(DynVal ctx, ref DynVal v) {
			var val = (game.Script_ResetAllCooldowns)ctx.obj;
			v.Set(val.show_unit_vfx);
		}//show_unit_vfx

		private static void Script_ResetAllCooldowns_set_show_unit_vfx(ref DynVal ctx, DynVal v) {
			var val = (game.Script_ResetAllCooldowns)ctx.obj;
			// show_unit_vfx uses the same byte conversion as except_healing, so the same 0 to 255
			// range applies.
			val.show_unit_vfx = (byte)v.num;
			ctx.obj = val;
		}//show_unit_vfx

		private static void Script_ResetAllCooldowns_get_total_time_mult(DynVal ctx, ref DynVal v) {
			var val = (game.Script_ResetAllCooldowns)ctx.obj;
			v.Set(val.total_time_mult);
		}//total_time_mult

		private static void Script_ResetAllCooldowns_set_total_time_mult(ref DynVal ctx, DynVal v) {
			var val = (game.Script_ResetAllCooldowns)ctx.obj;
			// The float cast can lose precision if v.num is a wider type, for example a double
			// such as 0.1 that has no exact float form.
			val.total_time_mult = (float)v.num;
			ctx.obj = val;
		}//total_time_mult


		//Script_GetRandomPlayerName
		private static void Script_GetRandomPlayerName_New(ref DynVal v) {
			v.obj = new game.Script_GetRandomPlayerName();
		}//constructor

		private static void Script_GetRandomPlayerName_get_var(DynVal ctx, ref DynVal v) {
			var val = (game.Script_GetRandomPlayerName)ctx.obj;
			// The ConfVarName field is handed to v.Set as is. The setter below reads it back from
			// v.obj, not from v.num or v.str.
			v.Set(val.var);
		}//var

		private static void Script_GetRandomPlayerName_set_var(ref DynVal ctx, DynVal v) {
			var val = (game.Script_GetRandomPlayerName)ctx.obj;
			// Because the value is cast from v.obj, the script must pass a ConfVarName object. Any
			// other object type fails the cast with InvalidCastException.
			val.var = (game.ConfVarName)v.obj;
			ctx.obj = val;
		}//var


		//Script_SetCharacterName
		private static void Script_SetCharacterName_New(ref DynVal v) {
			v.obj = new game.Script_SetCharacterName();
		}//constructor

		private static void Script_SetCharacterName_get_target(DynVal ctx, ref DynVal v) {
			var val = (game.Script_SetCharacterName)ctx.obj;
			// This pair pairs a ConfTarget with a ConfVarName, the same field layout as the
			// Script_GetCharacterName accessors that follow, and both use the shared Encode and
			// Decode helpers.
			Encode_ConfTarget(val.target, out v);
		}//target

		private static void Script_SetCharacterName_set_target(ref DynVal ctx, DynVal v) {
			var val = (game.Script_SetCharacterName)ctx.obj;
			Decode_ConfTarget(v, out val.target);
			ctx.obj = val;
		}//target

		private static void Script_SetCharacterName_get_var(DynVal ctx, ref DynVal v) {
			var val = (game.Script_SetCharacterName)ctx.obj;
			v.Set(val.var);
		}//var

		private static void Script_SetCharacterName_set_var(ref DynVal ctx, DynVal v) {
			var val = (game.Script_SetCharacterName)ctx.obj;
			// This cast from v.obj is the same as in the other var setters, so the same object
			// type is required.
			val.var = (game.ConfVarName)v.obj;
			ctx.obj = val;
		}//var


		//Script_GetCharacterName
		private static void Script_GetCharacterName_New(ref DynVal v) {
			v.obj = new game.Script_GetCharacterName();
		}//constructor

		private static void Script_GetCharacterName_get_target(DynVal ctx, ref DynVal v) {
			var val = (game.Script_GetCharacterName)ctx.obj;
			Encode_ConfTarget(val.target, out v);
		}//target

		private static void Script_GetCharacterName_set_target(ref DynVal ctx, DynVal v) {
			var val = (game.Script_GetCharacterName)ctx.obj;
			Decode_ConfTarget(v, out val.target);
			ctx.obj = val;
		}//target

		private static void Script_GetCharacterName_get_var(DynVal ctx, ref DynVal v) {
			var val = (game.Script_GetCharacterName)ctx.obj;
			v.Set(val.var);
		}//var

		private static void Script_GetCharacterName_set_var(ref DynVal ctx, DynVal v) {
			var val = (game.Script_GetCharacterName)ctx.obj;
			val.var = (game.ConfVarName)v.obj;
			ctx.obj = val;
		}//var


		//Script_SetAbilVulnerabilityTemp
		private static void Script_SetAbilVulnerabilityTemp_New(ref DynVal v) {
			v.obj = new game.Script_SetAbilVulnerabilityTemp();
		}//constructor

		private static void Script_SetAbilVulnerabilityTemp_get_ability_group(DynVal ctx, ref DynVal v) {
			var val = (game.Script_SetAbilVulnerabilityTemp)ctx.obj;
			v.Set(val.ability_group);
		}//ability_group

		private static void Script_SetAbilVulnerabilityTemp_set_ability_group(ref DynVal ctx, DynVal v) {
			var val = (game.Script_SetAbilVulnerabilityTemp)ctx.obj;
			// ability_group is an unchecked uint, so it is meant to receive a non-negative whole
			// number from v.num.
			val.ability_group = (uint)v.num;
			ctx.obj = val;
		}//ability_group

		private static void Script_SetAbilVulnerabilityTemp_get_tweak(DynVal ctx, ref DynVal v) {
			var val = (game.Script_SetAbilVulnerabilityTemp)ctx.obj;
			v.Set(val.tweak);
		}//tweak

		private static void Script_SetAbilVulnerabilityTemp_set_tweak(ref DynVal ctx, DynVal v) {
			var val = (game.Script_SetAbilVulnerabilityTemp)ctx.obj;
			// tweak is a float like total_time_mult and follows the same conversion and precision
			// rule.
			val.tweak = (float)v.num;
			ctx.obj = val;
		}//tweak


		//Script_IsEquipped
		private static void Script_IsEquipped_New(ref DynVal v) {
			v.obj = new game.Script_IsEquipped();
		}//constructor

		private static void Script_IsEquipped_get_equip_category(DynVal ctx, ref DynVal v) {
			var val = (game.Script_IsEquipped)ctx.obj;
			v.Set(val.equip_category);
		}//equip_category

		private static void Script_IsEquipped_set_equip_category(ref DynVal ctx, DynVal v) {
			var val = (game.Script_IsEquipped)ctx.obj;
			// EnumEquipmentCategory gets the same unchecked enum cast as EnumLimit, so an
			// out-of-range number is stored without complaint.
			val.equip_category = (game.EnumEquipmentCategory)v.num;
			ctx.obj = val;
		}//equip_category


		//Script_SetLayerTemp
		private static void Script_SetLayerTemp_New(ref DynVal v) {
			v.obj = new game.Script_SetLayerTemp();
		}//constructor

		private static void Script_SetLayerTemp_get_layer(DynVal ctx, ref DynVal v) {
			var val = (game.Script_SetLayerTemp)ctx.obj;
			v.Set(val.layer);
		}//layer

		private static void Script_SetLayerTemp_set_layer(ref DynVal ctx, DynVal v) {
			var val = (game.Script_SetLayerTemp)ctx.obj;
			// The string is taken from v.str as is, with no conversion from v.num, so a numeric
			// script argument does not become a layer name here.
			val.layer = v.str;
			ctx.obj = val;
		}//layer

		private static void Script_SetLayerTemp_get_recursive(DynVal ctx, ref DynVal v) {
			var val = (game.Script_SetLayerTemp)ctx.obj;
			v.Set(val.recursive);
		}//recursive

		private static void Script_SetLayerTemp_set_recursive(ref DynVal ctx, DynVal v) {
			var val = (game.Script_SetLayerTemp)ctx.obj;
			// recursive is a uint rather than a bool, so the script passes it as a number.
			val.recursive = (uint)v.num;
			ctx.obj = val;
		}//recursive


		//Script_IsPartyMember
		private static void Script_IsPartyMember_New(ref DynVal v) {
			v.obj = new game.Script_IsPartyMember();
		}//constructor

		private static void Script_IsPartyMember_get_party(DynVal ctx, ref DynVal v) {
			var val = (game.Script_IsPartyMember)ctx.obj;
			v.Set(val.party);
		}//party

		private static void Script_IsPartyMember_set_party(ref DynVal ctx, DynVal v) {
			var val = (game.Script_IsPartyMember)ctx.obj;
			// EnumParty is set by an unchecked cast from v.num, so an undefined number is kept as
			// given.
			val.party = (game.EnumParty)v.num;
			ctx.obj = val;
		}//party


		//Script_EnableColliders
		private static void Script_EnableColliders_New(ref DynVal v) {
			v.obj = new game.Script_EnableColliders();
		}//constructor

		private static void Script_EnableColliders_get_enable(DynVal ctx, ref DynVal v) {
			var val = (game.Script_EnableColliders)ctx.obj;
			v.Set(val.enable);
		}//enable

		private static void Script_EnableColliders_set_enable(ref DynVal ctx, DynVal v) {
			var val = (game.Script_EnableColliders)ctx.obj;
			// enable is a uint, not a bool, and follows the same numeric rule as recursive.
			val.enable = (uint)v.num;
			ctx.obj = val;
		}//enable


		//Script_StartMovieCapture
		private static void Script_StartMovieCapture_New(ref DynVal v) {
			v.obj = new game.Script_StartMovieCapture();
		}//constructor

		private static void Script_StartMovieCapture_get_folder(DynVal ctx, ref DynVal v) {
			var val = (game.Script_StartMovieCapture)ctx.obj;
			v.Set(val.folder);
		}//folder

		private static void Script_StartMovieCapture_set_folder(ref DynVal ctx, DynVal v) {
			var val = (game.Script_StartMovieCapture)ctx.obj;
			// folder is read from v.str, like layer, with no conversion from other slots.
			val.folder = v.str;
			ctx.obj = val;
		}//folder

		private static void Script_StartMovieCapture_get_size_mult(DynVal ctx, ref DynVal v) {
			var val = (game.Script_StartMovieCapture)ctx.obj;
			v.Set(val.size_mult);
		}//size_mult

		private static void Script_StartMovieCapture_set_size_mult(ref DynVal ctx, DynVal v) {
			var val = (game.Script_StartMovieCapture)ctx.obj;
			// size_mult is stored as a whole uint, so a fractional multiplier such as 1.5 cannot
			// be kept as given by this field.
			val.size_mult = (uint)v.num;
			ctx.obj = val;
		}//size_mult

		private static void Script_StartMovieCapture_get_frame_rate(DynVal ctx, ref DynVal v) {
			var val = (game.Script_StartMovieCapture)ctx.obj;
			v.Set(val.frame_rate);
		}//frame_rate

		private static void Script_StartMovieCapture_set_frame_rate(ref DynVal ctx, DynVal v) {
			var val = (game.Script_StartMovieCapture)ctx.obj;
			// frame_rate is uint here, while Script_SetCaptureFrameRate stores its value as int,
			// so the two accessors treat negative numbers differently.
			val.frame_rate = (uint)v.num;
			ctx.obj = val;
		}//frame_rate


		//Script_ShowUI
		private static void Script_ShowUI_New(ref DynVal v) {
			v.obj = new game.Script_ShowUI();
		}//constructor

		private static void Script_ShowUI_get_show(DynVal ctx, ref DynVal v) {
			var val = (game.Script_ShowUI)ctx.obj;
			v.Set(val.show);
		}//show

		private static void Script_ShowUI_set_show(ref DynVal ctx, DynVal v) {
			var val = (game.Script_ShowUI)ctx.obj;
			// show is a uint and takes the same numeric conversion as the other uint fields.
			val.show = (uint)v.num;
			ctx.obj = val;
		}//show


		//Script_ForceCharacterLevel
		private static void Script_ForceCharacterLevel_New(ref DynVal v) {
			v.obj = new game.Script_ForceCharacterLevel();
		}//constructor

		private static void Script_ForceCharacterLevel_get_target(DynVal ctx, ref DynVal v) {
			var val = (game.Script_ForceCharacterLevel)ctx.obj;
			Encode_ConfTarget(val.target, out v);
		}//target

		private static void Script_ForceCharacterLevel_set_target(ref DynVal ctx, DynVal v) {
			var val = (game.Script_ForceCharacterLevel)ctx.obj;
			Decode_ConfTarget(v, out val.target);
			ctx.obj = val;
		}//target

		private static void Script_ForceCharacterLevel_get_level(DynVal ctx, ref DynVal v) {
			var val = (game.Script_ForceCharacterLevel)ctx.obj;
			v.Set(val.level);
		}//level

		private static void Script_ForceCharacterLevel_set_level(ref DynVal ctx, DynVal v) {
			var val = (game.Script_ForceCharacterLevel)ctx.obj;
			// level is a uint, so a negative level from the script does not round-trip unchanged.
			val.level = (uint)v.num;
			ctx.obj = val;
		}//level


		//Script_GenerateCharacterEquipment
		private static void Script_GenerateCharacterEquipment_New(ref DynVal v) {
			v.obj = new game.Script_GenerateCharacterEquipment();
		}//constructor

		private static void Script_GenerateCharacterEquipment_get_target(DynVal ctx, ref DynVal v) {
			var val = (game.Script_GenerateCharacterEquipment)ctx.obj;
			Encode_ConfTarget(val.target, out v);
		}//target

		private static void Script_GenerateCharacterEquipment_set_target(ref DynVal ctx, DynVal v) {
			var val = (game.Script_GenerateCharacterEquipment)ctx.obj;
			Decode_ConfTarget(v, out val.target);
			ctx.obj = val;
		}//target

		private static void Script_GenerateCharacterEquipment_get_weapon_type(DynVal ctx, ref DynVal v) {
			var val = (game.Script_GenerateCharacterEquipment)ctx.obj;
			v.Set(val.weapon_type);
		}//weapon_type

		private static void Script_GenerateCharacterEquipment_set_weapon_type(ref DynVal ctx, DynVal v) {
			var val = (game.Script_GenerateCharacterEquipment)ctx.obj;
			// EnumWeaponType is set by the same unchecked enum cast used for the other enum
			// fields.
			val.weapon_type = (game.EnumWeaponType)v.num;
			ctx.obj = val;
		}//weapon_type


		//Script_ResetCharacterEquipment
		private static void Script_ResetCharacterEquipment_New(ref DynVal v) {
			v.obj = new game.Script_ResetCharacterEquipment();
		}//constructor

		private static void Script_ResetCharacterEquipment_get_target(DynVal ctx, ref DynVal v) {
			var val = (game.Script_ResetCharacterEquipment)ctx.obj;
			Encode_ConfTarget(val.target, out v);
		}//target

		private static void Script_ResetCharacterEquipment_set_target(ref DynVal ctx, DynVal v) {
			var val = (game.Script_ResetCharacterEquipment)ctx.obj;
			// This command exposes only a target here, so the target is its one field that scripts
			// can set through these accessors.
			Decode_ConfTarget(v, out val.target);
			ctx.obj = val;
		}//target


		//Script_SetCaptureFrameRate
		private static void Script_SetCaptureFrameRate_New(ref DynVal v) {
			v.obj = new game.Script_SetCaptureFrameRate();
		}//constructor

		private static void Script_SetCaptureFrameRate_get_val(DynVal ctx, ref DynVal v) {
			var val = (game.Script_SetCaptureFrameRate)ctx.obj;
			v.Set(val.val);
		}//val

		private static void Script_SetCaptureFrameRate_set_val(ref DynVal ctx, DynVal v) {
			var val = (game.Script_SetCaptureFrameRate)ctx.obj;
			// The field is int, so for example -1 stays -1 here, where the uint frame_rate above
			// would not keep it.
			val.val = (int)v.num;
			ctx.obj = val;
		}//val


		//Script_StopAIUpdate
		private static void Script_StopAIUpdate_New(ref DynVal v) {
			v.obj = new game.Script_StopAIUpdate();
		}//constructor

		private static void Script_StopAIUpdate_get_val(DynVal ctx, ref DynVal v) {
			var val = (game.Script_StopAIUpdate)ctx.obj;
			v.Set(val.val);
		}//val

		private static void Script_StopAIUpdate_set_val(ref DynVal ctx, DynVal v) {
			var val = (game.Script_StopAIUpdate)ctx.obj;
			// val is a uint here, unlike the int val of Script_SetCaptureFrameRate, even though
			// both fields share the name.
			val.val = (uint)v.num;
			ctx.obj = val;
		}//val


		//Script_SetIsBot
		private static void Script_SetIsBot_New(ref DynVal v) {
			v.obj = new game.Script_SetIsBot();
		}//constructor

		private static void Script_SetIsBot_get_val(DynVal ctx, ref DynVal v) {
			var val = (game.Script_SetIsBot)ctx.obj;
			v.Set(val.val);
		}//val

		private static void Script_SetIsBot_set_val(ref DynVal ctx, DynVal v) {
			var val = (game.Script_SetIsBot)ctx.obj;
			// Same uint conversion as Script_StopAIUpdate; each command's val has its own type, so
			// the accessors are not interchangeable.
			val.val = (uint)v.num;
			ctx.obj = val;
		}//val


		//Script_WaitUnitHit
		private static void Script_WaitUnitHit_New(ref DynVal v) {
			v.obj = new game.Script_WaitUnitHit();
		}//constructor

		private static void Script_WaitUnitHit_get_target(DynVal ctx, ref DynVal v) {
			var val = (game.Script_WaitUnitHit)ctx.obj;
			Encode_ConfTarget(val.target, out v);
		}//target

		private static void Script_WaitUnitHit_set_target(ref DynVal ctx, DynVal v) {
			var val = (game.Script_WaitUnitHit)ctx.obj;
			// Only the target is exposed for this command, and it goes through Decode_ConfTarget
			// like the other target setters.
			Decode_ConfTarget(v, out val.target);
			ctx.obj = val;
		}//target


		//Script_GetUnitHitCount
		private static void Script_GetUnitHitCount_New(ref DynVal v) {
			v.obj = new game.Script_GetUnitHitCount();
		}//constructor

		private static void Script_GetUnitHitCount_get_target(DynVal ctx, ref DynVal v) {
			var val = (game.Script_GetUnitHitCount)ctx.obj;
			Encode_ConfTarget(val.target, out v);
		}//target

		private static void Script_GetUnitHitCount_set_target(ref DynVal ctx, DynVal v) {
			var val = (game.Script_GetUnitHitCount)ctx.obj;
			Decode_ConfTarget(v, out val.target);
			ctx.obj = val;
		}//target

		private static void Script_GetUnitHitCount_get_var(DynVal ctx, ref DynVal v) {
			var val = (game.Script_GetUnitHitCount)ctx.obj;
			v.Set(val.var);
		}//var

		private static void Script_GetUnitHitCount_set_var(ref DynVal ctx, DynVal v) {
			var val = (game.Script_GetUnitHitCount)ctx.obj;
			// var is read from v.obj as a ConfVarName, and target is set through the separate
			// target accessors above.
			val.var = (game.ConfVarName)v.obj;
			ctx.obj = val;
		}//var


		//Script_GetNearestPosInView
		private static void Script_GetNearestPosInView_New(ref DynVal v) {
			v.obj = new game.Script_GetNearestPosInView();
		}//constructor

		private static void Script_GetNearestPosInView_get_var(DynVal ctx, ref DynVal v) {
			var val = (game.Script_GetNearestPosInView)ctx.obj;
			v.Set(val.var);
		}//var

		private static void Script_GetNearestPosInView_set_var(ref DynVal ctx, DynVal v) {
			var val = (game.Script_GetNearestPosInView)ctx.obj;
			val.var = (game.ConfVarName)v.obj;
			ctx.obj = val;
		}//var

		private static void Script_GetNearestPosInView_get_bound_offset(DynVal ctx, ref DynVal v) {
			var val = (game.Script_GetNearestPosInView)ctx.obj;
			v.Set(val.bound_offset);
		}//bound_offset

		private static void Script_GetNearestPosInView_set_bound_offset(ref DynVal ctx, DynVal v) {
			var val = (game.Script_GetNearestPosInView)ctx.obj;
			// bound_offset is a float converted from v.num with the same precision rule as tweak.
			val.bound_offset = (float)v.num;
			ctx.obj = val;
		}//bound_offset


		//Script_TSRandom
		private static void Script_TSRandom_New(ref DynVal v) {
			v.obj = new game.Script_TSRandom();
		}//constructor

		private static void Script_TSRandom_get_var(DynVal ctx, ref DynVal v) {
			var val = (game.Script_TSRandom)ctx.obj;
			v.Set(val.var);
		}//var

		private static void Script_TSRandom_set_var(ref DynVal ctx, DynVal v) {
			var val = (game.Script_TSRandom)ctx.obj;
			// Only var is exposed here, using the same v.obj cast as the other ConfVarName
			// setters.
			val.var = (game.ConfVarName)v.obj;
			ctx.obj = val;
		}//var


		//Script_GetUnitHPMax
		private static void Script_GetUnitHPMax_New(ref DynVal v) {
			v.obj = new game.Script_GetUnitHPMax();
		}//constructor

		private static void Script_GetUnitHPMax_get_var(DynVal ctx, ref DynVal v) {
			var val = (game.Script_GetUnitHPMax)ctx.obj;
			v.Set(val.var);
		}//var

		private static void Script_GetUnitHPMax_set_var(ref DynVal ctx, DynVal v) {
			var val = (game.Script_GetUnitHPMax)ctx.obj;
			// var and target use the same two conversions as in Script_GetUnitHitCount, so both
			// must be set on the same object held in ctx.
			val.var = (game.ConfVarName)v.obj;
			ctx.obj = val;
		}//var

		private static void Script_GetUnitHPMax_get_target(DynVal ctx, ref DynVal v) {
			var val = (game.Script_GetUnitHPMax)ctx.obj;
			Encode_ConfTarget(val.target, out v);
		}//target

		private static void Script_GetUnitHPMax_set_target(ref DynVal ctx, DynVal v) {
			var val = (game.Script_GetUnitHPMax)ctx.obj;
			Decode_ConfTarget(v, out val.target);
			ctx.obj = val;
		}//target


		//Script_GetUnitAPS
		private static void Script_GetUnitAPS_New(ref DynVal v) {
			v.obj = new game.Script_GetUnitAPS();
		}//constructor

		private static void Script_GetUnitAPS_get_var(DynVal ctx, ref DynVal v) {
			var val = (game.Script_GetUnitAPS)ctx.obj;
			v.Set(val.var);
		}//var

		private static void Script_GetUnitAPS_set_var(ref DynVal ctx, DynVal v) {
			var val = (game.Script_GetUnitAPS)ctx.obj;
			// The same ConfVarName conversion as in Script_GetUnitHPMax applies, and the cast type
			// here decides which command the value is written to.
			val.var = (game.ConfVarName)v.obj;
			ctx.obj = val;
		}//var

		private static void Script_GetUnitAPS_get_target(DynVal ctx, ref DynVal v) {
			var val = (game.Script_GetUnitAPS)ctx.obj;
			Encode_ConfTarget(val.target, out v);
		}//target

		private static void Script_GetUnitAPS_set_target(ref DynVal ctx, DynVal v) {
			var val = (game.Script_GetUnitAPS)ctx.obj;
			Decode_ConfTarget(v, out val.target);
			ctx.obj = val;
		}//target


		//Script_GetUnitBaseDamage
		private static void Script_GetUnitBaseDamage_New(ref DynVal v) {
			v.obj = new game.Script_GetUnitBaseDamage();
		}//constructor

		private static void Script_GetUnitBaseDamage_get_min(DynVal ctx, ref DynVal v) {
			var val = (game.Script_GetUnitBaseDamage)ctx.obj;
			v.Set(val.min);
		}//min

		private static void Script_GetUnitBaseDamage_set_min(ref DynVal ctx, DynVal v) {
			var val = (game.Script_GetUnitBaseDamage)ctx.obj;
			// min and max are both ConfVarName objects read from v.obj, not numbers, so they are
			// set with variable-name objects rather than damage amounts.
			val.min = (game.ConfVarName)v.obj;
			ctx.obj = val;
		}//min

		private static void Script_GetUnitBaseDamage_get_max(DynVal ctx, ref DynVal v) {
			var val = (game.Script_GetUnitBaseDamage)ctx.obj;
			v.Set(val.max);
		}//max

		private static void Script_GetUnitBaseDamage_set_max(ref DynVal ctx, DynVal v) {
			var val = (game.Script_GetUnitBaseDamage)ctx.obj;
			// max uses the same v.obj cast as min, so passing a number fails the cast in the same
			// way.
			val.max = (game.ConfVarName)v.obj;
			ctx.obj = val;
		}//max

		private static void Script_GetUnitBaseDamage_get_target(DynVal ctx, ref DynVal v) {
			var val = (game.Script_GetUnitBaseDamage)ctx.obj;
			// Like the other target getters, this one writes only into v through Encode_ConfTarget
			// and leaves ctx.obj unchanged.
			Encode_ConfTarget(val.target, out v);
		}//target

	}

}
