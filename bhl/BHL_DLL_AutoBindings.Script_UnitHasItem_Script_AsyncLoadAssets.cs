/*
 * Connects game-side script objects to the bhl scripting runtime through static accessor functions
 * that move field values between those objects and DynVal slots. Each _New function puts a newly
 * constructed object into v.obj. Each getter reads a field from the object in ctx.obj and writes
 * it into v. Each setter reads v, converts the value to the field's type, assigns it, and stores
 * the object back into ctx.obj. Numbers are read from v.num, strings from v.str and nested objects
 * from v.obj, while target fields go through Encode_ConfTarget and Decode_ConfTarget and the asset
 * list through AddDynValArray_string.
 */
using bhl;
using System.Collections.Generic;


namespace bhl
{
	public static partial class BHL_DLL_AutoBindings 
	{
		/// <summary>
		/// Every setter follows the same steps: cast ctx.obj to the expected type, assign the
		/// converted value, then store the object back in ctx.obj. If the type is a struct, the
		/// cast unboxes a copy, and without the write-back the assignment would be lost. If the
		/// type is a class, the write-back just reassigns the same reference.
		/// </summary>
		static void ConfCraftItem_set_level(ref DynVal ctx, DynVal v) {
			game.ConfCraftItem __self = (game.ConfCraftItem)ctx.obj;
			// The (int) cast truncates toward zero, so 4.9 stores level 4 and -1.5 stores -1.
			__self.level = (int)v.num;
			ctx.obj = __self;
		}
		static void ConfCraftItem_get_equipment_slot(DynVal ctx, ref DynVal v) {
			game.ConfCraftItem __self = (game.ConfCraftItem)ctx.obj;
			// The enum goes to Set without conversion, so overload resolution chooses according to
			// the enum type. The uint fields below are widened to double explicitly instead.
			v.Set(__self.equipment_slot);
		}
		static void ConfCraftItem_set_equipment_slot(ref DynVal ctx, DynVal v) {
			game.ConfCraftItem __self = (game.ConfCraftItem)ctx.obj;
			// A number converted to an enum passes through its underlying integer type with no
			// check that the result is a declared member. So 2.0 gives the member whose value is
			// 2, and an undeclared number is stored as it is.
			__self.equipment_slot = (game.EnumEquipmentSlot)v.num;
			ctx.obj = __self;
		}
		static void ConfCraftItem_get_quality(DynVal ctx, ref DynVal v) {
			game.ConfCraftItem __self = (game.ConfCraftItem)ctx.obj;
			// The quality enum is passed to Set the same way equipment_slot is, with no explicit
			// widening.
			v.Set(__self.quality);
		}
		static void ConfCraftItem_set_quality(ref DynVal ctx, DynVal v) {
			game.ConfCraftItem __self = (game.ConfCraftItem)ctx.obj;
			// The setter reads quality as a number from v.num, the same way equipment_slot and gem
			// are read.
			__self.quality = (game.EnumItemQuality)v.num;
			ctx.obj = __self;
		}
		static void ConfCraftItem_get_gem(DynVal ctx, ref DynVal v) {
			game.ConfCraftItem __self = (game.ConfCraftItem)ctx.obj;
			v.Set(__self.gem);
		}
		static void ConfCraftItem_set_gem(ref DynVal ctx, DynVal v) {
			game.ConfCraftItem __self = (game.ConfCraftItem)ctx.obj;
			__self.gem = (game.EnumSocketType)v.num;
			ctx.obj = __self;
		}
		static void ConfCraftItem_get_can_be_empty(DynVal ctx, ref DynVal v) {
			game.ConfCraftItem __self = (game.ConfCraftItem)ctx.obj;
			// can_be_empty is a uint, so it is widened to double before Set; a stored 1 reads back
			// as 1.0.
			v.Set((double)__self.can_be_empty);
		}
		static void ConfCraftItem_set_can_be_empty(ref DynVal ctx, DynVal v) {
			game.ConfCraftItem __self = (game.ConfCraftItem)ctx.obj;
			// The fraction is dropped, so 1.6 stores 1. Only values from 0 up to uint.MaxValue
			// convert predictably in this unchecked cast.
			__self.can_be_empty = (uint)v.num;
			ctx.obj = __self;
		}
		static void ConfCraftItem_get_empty_ability_sockets(DynVal ctx, ref DynVal v) {
			game.ConfCraftItem __self = (game.ConfCraftItem)ctx.obj;
			// empty_ability_sockets is widened to double in the same way, so a count of 3 reads
			// back as 3.0.
			v.Set((double)__self.empty_ability_sockets);
		}
		static void ConfCraftItem_set_empty_ability_sockets(ref DynVal ctx, DynVal v) {
			game.ConfCraftItem __self = (game.ConfCraftItem)ctx.obj;
			__self.empty_ability_sockets = (uint)v.num;
			ctx.obj = __self;
		}
		
		/// <summary>
		/// Puts a new Script_UnitHasItem in v.obj with its fields at their default values. The
		/// accessors that follow act on that object once it is in ctx.obj.
		/// </summary>
		static void Script_UnitHasItem_New(ref DynVal v) {
			v.obj = new game.Script_UnitHasItem();
		}
		static void Script_UnitHasItem_get_proto_id(DynVal ctx, ref DynVal v) {
			game.Script_UnitHasItem __self = (game.Script_UnitHasItem)ctx.obj;
			// proto_id is a uint and is widened to double for the script side.
			v.Set((double)__self.proto_id);
		}
		static void Script_UnitHasItem_set_proto_id(ref DynVal ctx, DynVal v) {
			game.Script_UnitHasItem __self = (game.Script_UnitHasItem)ctx.obj;
			__self.proto_id = (uint)v.num;
			ctx.obj = __self;
		}
		static void Script_UnitHasItem_get_spec(DynVal ctx, ref DynVal v) {
			game.Script_UnitHasItem __self = (game.Script_UnitHasItem)ctx.obj;
			v.Set(__self.spec);
		}
		static void Script_UnitHasItem_set_spec(ref DynVal ctx, DynVal v) {
			game.Script_UnitHasItem __self = (game.Script_UnitHasItem)ctx.obj;
			// spec takes the ConfCraftItem object carried in v.obj, which the ConfCraftItem_
			// accessors above can also read and write. If v.obj holds any other type, the cast
			// throws InvalidCastException and the field keeps its old value.
			__self.spec = (game.ConfCraftItem)v.obj;
			ctx.obj = __self;
		}
		static void Script_UnitHasItem_get_amount(DynVal ctx, ref DynVal v) {
			game.Script_UnitHasItem __self = (game.Script_UnitHasItem)ctx.obj;
			// amount goes through float before double. If the setter stored 0.1, the nearest float
			// is kept, so this getter returns about 0.10000000149 rather than exactly 0.1.
			v.Set((double)(float)__self.amount);
		}
		static void Script_UnitHasItem_set_amount(ref DynVal ctx, DynVal v) {
			game.Script_UnitHasItem __self = (game.Script_UnitHasItem)ctx.obj;
			// Narrowing to float keeps about seven significant digits. For example, 123456789.0 is
			// stored as 123456792.
			__self.amount = (float)v.num;
			ctx.obj = __self;
		}
		static void Script_UnitHasItem_get_target(DynVal ctx, ref DynVal v) {
			game.Script_UnitHasItem __self = (game.Script_UnitHasItem)ctx.obj;
			// target is not passed to Set. Encode_ConfTarget fills v through its out parameter, so
			// whatever v held before is fully replaced.
			Encode_ConfTarget(__self.target, out v);
		}
		static void Script_UnitHasItem_set_target(ref DynVal ctx, DynVal v) {
			game.Script_UnitHasItem __self = (game.Script_UnitHasItem)ctx.obj;
			game.ConfTarget arg0;
			// The value is decoded into a local because Decode_ConfTarget needs an out variable.
			// The field is assigned only after decoding returns, so if decoding throws, the object
			// keeps its old target and ctx.obj is left unchanged.
			Decode_ConfTarget(v, out arg0);
			__self.target = arg0;
			ctx.obj = __self;
		}
		
		static void Script_PointToObject_New(ref DynVal v) {
			v.obj = new game.Script_PointToObject();
		}
		static void Script_PointToObject_get_obj(DynVal ctx, ref DynVal v) {
			game.Script_PointToObject __self = (game.Script_PointToObject)ctx.obj;
			v.Set(__self.obj);
		}
		static void Script_PointToObject_set_obj(ref DynVal ctx, DynVal v) {
			game.Script_PointToObject __self = (game.Script_PointToObject)ctx.obj;
			// obj is a plain string taken straight from v.str with no conversion or check.
			__self.obj = v.str;
			ctx.obj = __self;
		}
		
		static void Script_ObjectIsActive_New(ref DynVal v) {
			v.obj = new game.Script_ObjectIsActive();
		}
		static void Script_ObjectIsActive_get_obj(DynVal ctx, ref DynVal v) {
			game.Script_ObjectIsActive __self = (game.Script_ObjectIsActive)ctx.obj;
			v.Set(__self.obj);
		}
		static void Script_ObjectIsActive_set_obj(ref DynVal ctx, DynVal v) {
			game.Script_ObjectIsActive __self = (game.Script_ObjectIsActive)ctx.obj;
			// Like Script_PointToObject, this stores the string in v.str as it is.
			__self.obj = v.str;
			ctx.obj = __self;
		}
		
		static void Script_UnitHasItemToEquip_New(ref DynVal v) {
			v.obj = new game.Script_UnitHasItemToEquip();
		}
		static void Script_UnitHasItemToEquip_get_mask_var(DynVal ctx, ref DynVal v) {
			game.Script_UnitHasItemToEquip __self = (game.Script_UnitHasItemToEquip)ctx.obj;
			v.Set(__self.mask_var);
		}
		static void Script_UnitHasItemToEquip_set_mask_var(ref DynVal ctx, DynVal v) {
			game.Script_UnitHasItemToEquip __self = (game.Script_UnitHasItemToEquip)ctx.obj;
			// mask_var expects a ConfVarName object in v.obj. Any other object type makes the cast
			// throw before anything is assigned.
			__self.mask_var = (game.ConfVarName)v.obj;
			ctx.obj = __self;
		}
		static void Script_UnitHasItemToEquip_get_target(DynVal ctx, ref DynVal v) {
			game.Script_UnitHasItemToEquip __self = (game.Script_UnitHasItemToEquip)ctx.obj;
			// Uses the same encoding path as the other target getters, so targets look alike to
			// scripts whichever object holds them.
			Encode_ConfTarget(__self.target, out v);
		}
		static void Script_UnitHasItemToEquip_set_target(ref DynVal ctx, DynVal v) {
			game.Script_UnitHasItemToEquip __self = (game.Script_UnitHasItemToEquip)ctx.obj;
			game.ConfTarget arg0;
			// Decodes and then assigns, in the same order as Script_UnitHasItem_set_target.
			Decode_ConfTarget(v, out arg0);
			__self.target = arg0;
			ctx.obj = __self;
		}
		
		static void Script_UnitHasAbilityToEquip_New(ref DynVal v) {
			v.obj = new game.Script_UnitHasAbilityToEquip();
		}
		static void Script_UnitHasAbilityToEquip_get_limit_var(DynVal ctx, ref DynVal v) {
			game.Script_UnitHasAbilityToEquip __self = (game.Script_UnitHasAbilityToEquip)ctx.obj;
			v.Set(__self.limit_var);
		}
		static void Script_UnitHasAbilityToEquip_set_limit_var(ref DynVal ctx, DynVal v) {
			game.Script_UnitHasAbilityToEquip __self = (game.Script_UnitHasAbilityToEquip)ctx.obj;
			// limit_var is paired with limit_val below. Both are settable on their own, and
			// neither setter checks the other.
			__self.limit_var = (game.ConfVarName)v.obj;
			ctx.obj = __self;
		}
		static void Script_UnitHasAbilityToEquip_get_limit_val(DynVal ctx, ref DynVal v) {
			game.Script_UnitHasAbilityToEquip __self = (game.Script_UnitHasAbilityToEquip)ctx.obj;
			v.Set((double)__self.limit_val);
		}
		static void Script_UnitHasAbilityToEquip_set_limit_val(ref DynVal ctx, DynVal v) {
			game.Script_UnitHasAbilityToEquip __self = (game.Script_UnitHasAbilityToEquip)ctx.obj;
			// limit_val is truncated to a whole uint, so 5.8 stores 5.
			__self.limit_val = (uint)v.num;
			ctx.obj = __self;
		}
		static void Script_UnitHasAbilityToEquip_get_target(DynVal ctx, ref DynVal v) {
			game.Script_UnitHasAbilityToEquip __self = (game.Script_UnitHasAbilityToEquip)ctx.obj;
			Encode_ConfTarget(__self.target, out v);
		}
		static void Script_UnitHasAbilityToEquip_set_target(ref DynVal ctx, DynVal v) {
			game.Script_UnitHasAbilityToEquip __self = (game.Script_UnitHasAbilityToEquip)ctx.obj;
			game.ConfTarget arg0;
			// The target is decoded first and assigned afterwards, so a failed decode leaves the
			// previous target in place.
			Decode_ConfTarget(v, out arg0);
			__self.target = arg0;
			ctx.obj = __self;
		}
		
		static void Script_ShowItemToEquip_New(ref DynVal v) {
			v.obj = new game.Script_ShowItemToEquip();
		}
		static void Script_ShowItemToEquip_get_out_var(DynVal ctx, ref DynVal v) {
			game.Script_ShowItemToEquip __self = (game.Script_ShowItemToEquip)ctx.obj;
			v.Set(__self.out_var);
		}
		static void Script_ShowItemToEquip_set_out_var(ref DynVal ctx, DynVal v) {
			game.Script_ShowItemToEquip __self = (game.Script_ShowItemToEquip)ctx.obj;
			// out_var expects a ConfVarName object in v.obj, as the other _var fields do.
			__self.out_var = (game.ConfVarName)v.obj;
			ctx.obj = __self;
		}
		static void Script_ShowItemToEquip_get_forced_proto_id(DynVal ctx, ref DynVal v) {
			game.Script_ShowItemToEquip __self = (game.Script_ShowItemToEquip)ctx.obj;
			v.Set((double)__self.forced_proto_id);
		}
		static void Script_ShowItemToEquip_set_forced_proto_id(ref DynVal ctx, DynVal v) {
			game.Script_ShowItemToEquip __self = (game.Script_ShowItemToEquip)ctx.obj;
			// Fractional ids are truncated, so 12.0 and 12.9 both store 12.
			__self.forced_proto_id = (uint)v.num;
			ctx.obj = __self;
		}
		
		static void Script_ShowAbilityToEquip_New(ref DynVal v) {
			v.obj = new game.Script_ShowAbilityToEquip();
		}
		static void Script_ShowAbilityToEquip_get_limit_var(DynVal ctx, ref DynVal v) {
			game.Script_ShowAbilityToEquip __self = (game.Script_ShowAbilityToEquip)ctx.obj;
			v.Set(__self.limit_var);
		}
		static void Script_ShowAbilityToEquip_set_limit_var(ref DynVal ctx, DynVal v) {
			game.Script_ShowAbilityToEquip __self = (game.Script_ShowAbilityToEquip)ctx.obj;
			// Uses the same ConfVarName cast as the limit_var setter of
			// Script_UnitHasAbilityToEquip.
			__self.limit_var = (game.ConfVarName)v.obj;
			ctx.obj = __self;
		}
		static void Script_ShowAbilityToEquip_get_limit_val(DynVal ctx, ref DynVal v) {
			game.Script_ShowAbilityToEquip __self = (game.Script_ShowAbilityToEquip)ctx.obj;
			v.Set((double)__self.limit_val);
		}
		static void Script_ShowAbilityToEquip_set_limit_val(ref DynVal ctx, DynVal v) {
			game.Script_ShowAbilityToEquip __self = (game.Script_ShowAbilityToEquip)ctx.obj;
			__self.limit_val = (uint)v.num;
			ctx.obj = __self;
		}
		
		static void Script_ShowItemToUpgrade_New(ref DynVal v) {
			v.obj = new game.Script_ShowItemToUpgrade();
		}
		static void Script_ShowItemToUpgrade_get_min_level(DynVal ctx, ref DynVal v) {
			game.Script_ShowItemToUpgrade __self = (game.Script_ShowItemToUpgrade)ctx.obj;
			v.Set((double)__self.min_level);
		}
		static void Script_ShowItemToUpgrade_set_min_level(ref DynVal ctx, DynVal v) {
			game.Script_ShowItemToUpgrade __self = (game.Script_ShowItemToUpgrade)ctx.obj;
			// min_level is stored as a uint. Only values from 0 to uint.MaxValue convert
			// predictably, and a fraction such as 2.5 becomes 2.
			__self.min_level = (uint)v.num;
			ctx.obj = __self;
		}
		
		static void Script_ShowAbilityToUpgrade_New(ref DynVal v) {
			v.obj = new game.Script_ShowAbilityToUpgrade();
		}
		static void Script_ShowAbilityToUpgrade_get_min_level(DynVal ctx, ref DynVal v) {
			game.Script_ShowAbilityToUpgrade __self = (game.Script_ShowAbilityToUpgrade)ctx.obj;
			v.Set((double)__self.min_level);
		}
		static void Script_ShowAbilityToUpgrade_set_min_level(ref DynVal ctx, DynVal v) {
			game.Script_ShowAbilityToUpgrade __self = (game.Script_ShowAbilityToUpgrade)ctx.obj;
			// Converts min_level the same way as Script_ShowItemToUpgrade: truncation to uint.
			__self.min_level = (uint)v.num;
			ctx.obj = __self;
		}
		
		static void Script_UnitHasAbilityToUpgrade_New(ref DynVal v) {
			v.obj = new game.Script_UnitHasAbilityToUpgrade();
		}
		static void Script_UnitHasAbilityToUpgrade_get_target(DynVal ctx, ref DynVal v) {
			game.Script_UnitHasAbilityToUpgrade __self = (game.Script_UnitHasAbilityToUpgrade)ctx.obj;
			Encode_ConfTarget(__self.target, out v);
		}
		static void Script_UnitHasAbilityToUpgrade_set_target(ref DynVal ctx, DynVal v) {
			game.Script_UnitHasAbilityToUpgrade __self = (game.Script_UnitHasAbilityToUpgrade)ctx.obj;
			game.ConfTarget arg0;
			// Decoding happens before the assignment, so the target and min_level of this object
			// can be set in either order.
			Decode_ConfTarget(v, out arg0);
			__self.target = arg0;
			ctx.obj = __self;
		}
		static void Script_UnitHasAbilityToUpgrade_get_min_level(DynVal ctx, ref DynVal v) {
			game.Script_UnitHasAbilityToUpgrade __self = (game.Script_UnitHasAbilityToUpgrade)ctx.obj;
			v.Set((double)__self.min_level);
		}
		static void Script_UnitHasAbilityToUpgrade_set_min_level(ref DynVal ctx, DynVal v) {
			game.Script_UnitHasAbilityToUpgrade __self = (game.Script_UnitHasAbilityToUpgrade)ctx.obj;
			// Converts min_level by truncation to uint, as in the other min_level setters.
			__self.min_level = (uint)v.num;
			ctx.obj = __self;
		}
		
		static void Script_CountInventoryValue_New(ref DynVal v) {
			v.obj = new game.Script_CountInventoryValue();
		}
		static void Script_CountInventoryValue_get_value(DynVal ctx, ref DynVal v) {
			game.Script_CountInventoryValue __self = (game.Script_CountInventoryValue)ctx.obj;
			// The enum value is passed to Set unboxed, unlike the type getters further down, which
			// box to object.
			v.Set(__self.value);
		}
		static void Script_CountInventoryValue_set_value(ref DynVal ctx, DynVal v) {
			game.Script_CountInventoryValue __self = (game.Script_CountInventoryValue)ctx.obj;
			// Any number is accepted and cast through the enum's underlying type, with no check
			// that it names a declared member.
			__self.value = (game.EnumInventoryValue)v.num;
			ctx.obj = __self;
		}
		static void Script_CountInventoryValue_get_out_var(DynVal ctx, ref DynVal v) {
			game.Script_CountInventoryValue __self = (game.Script_CountInventoryValue)ctx.obj;
			v.Set(__self.out_var);
		}
		static void Script_CountInventoryValue_set_out_var(ref DynVal ctx, DynVal v) {
			game.Script_CountInventoryValue __self = (game.Script_CountInventoryValue)ctx.obj;
			__self.out_var = (game.ConfVarName)v.obj;
			ctx.obj = __self;
		}
		
		static void Script_ShowCraftIngredient_New(ref DynVal v) {
			v.obj = new game.Script_ShowCraftIngredient();
		}
		static void Script_ShowCraftIngredient_get_is_ability_upgrade(DynVal ctx, ref DynVal v) {
			game.Script_ShowCraftIngredient __self = (game.Script_ShowCraftIngredient)ctx.obj;
			// The byte flag is widened to int for the script side, so a stored 1 reads back as the
			// integer 1.
			v.Set((int)__self.is_ability_upgrade);
		}
		static void Script_ShowCraftIngredient_set_is_ability_upgrade(ref DynVal ctx, DynVal v) {
			game.Script_ShowCraftIngredient __self = (game.Script_ShowCraftIngredient)ctx.obj;
			// The (byte) cast truncates, so 1.0 stores 1. Only values from 0 to 255 convert
			// predictably.
			__self.is_ability_upgrade = (byte)v.num;
			ctx.obj = __self;
		}
		
		static void Script_UnitHasEnoughItemsToUpgradeSomething_New(ref DynVal v) {
			v.obj = new game.Script_UnitHasEnoughItemsToUpgradeSomething();
		}
		static void Script_UnitHasEnoughItemsToUpgradeSomething_get_min_level(DynVal ctx, ref DynVal v) {
			game.Script_UnitHasEnoughItemsToUpgradeSomething __self = (game.Script_UnitHasEnoughItemsToUpgradeSomething)ctx.obj;
			v.Set((double)__self.min_level);
		}
		static void Script_UnitHasEnoughItemsToUpgradeSomething_set_min_level(ref DynVal ctx, DynVal v) {
			game.Script_UnitHasEnoughItemsToUpgradeSomething __self = (game.Script_UnitHasEnoughItemsToUpgradeSomething)ctx.obj;
			// Converts min_level by truncation to uint, as in the other min_level setters.
			__self.min_level = (uint)v.num;
			ctx.obj = __self;
		}
		
		static void Script_ShowObject_New(ref DynVal v) {
			v.obj = new game.Script_ShowObject();
		}
		static void Script_ShowObject_get_obj(DynVal ctx, ref DynVal v) {
			game.Script_ShowObject __self = (game.Script_ShowObject)ctx.obj;
			v.Set(__self.obj);
		}
		static void Script_ShowObject_set_obj(ref DynVal ctx, DynVal v) {
			game.Script_ShowObject __self = (game.Script_ShowObject)ctx.obj;
			// obj is a string from v.str, and show is a separate byte, so the name and the flag
			// are set independently.
			__self.obj = v.str;
			ctx.obj = __self;
		}
		static void Script_ShowObject_get_show(DynVal ctx, ref DynVal v) {
			game.Script_ShowObject __self = (game.Script_ShowObject)ctx.obj;
			// show is a byte widened to int for Set, the same handling as is_ability_upgrade.
			v.Set((int)__self.show);
		}
		static void Script_ShowObject_set_show(ref DynVal ctx, DynVal v) {
			game.Script_ShowObject __self = (game.Script_ShowObject)ctx.obj;
			__self.show = (byte)v.num;
			ctx.obj = __self;
		}
		
		static void Script_GetPotionCost_New(ref DynVal v) {
			v.obj = new game.Script_GetPotionCost();
		}
		static void Script_GetPotionCost_get_type(DynVal ctx, ref DynVal v) {
			game.Script_GetPotionCost __self = (game.Script_GetPotionCost)ctx.obj;
			// Unlike the enum getters for quality or value, this one boxes type to object, which
			// sends overload resolution to a Set overload taking object. The setter below still
			// reads a number from v.num.
			v.Set((object)__self.type);
		}
		static void Script_GetPotionCost_set_type(ref DynVal ctx, DynVal v) {
			game.Script_GetPotionCost __self = (game.Script_GetPotionCost)ctx.obj;
			__self.type = (game.EnumPotionCost)v.num;
			ctx.obj = __self;
		}
		static void Script_GetPotionCost_get_index(DynVal ctx, ref DynVal v) {
			game.Script_GetPotionCost __self = (game.Script_GetPotionCost)ctx.obj;
			// index is a uint widened to double.
			v.Set((double)__self.index);
		}
		static void Script_GetPotionCost_set_index(ref DynVal ctx, DynVal v) {
			game.Script_GetPotionCost __self = (game.Script_GetPotionCost)ctx.obj;
			// The fraction of the number is dropped, so index 2.7 stores 2.
			__self.index = (uint)v.num;
			ctx.obj = __self;
		}
		static void Script_GetPotionCost_get_out_var(DynVal ctx, ref DynVal v) {
			game.Script_GetPotionCost __self = (game.Script_GetPotionCost)ctx.obj;
			v.Set(__self.out_var);
		}
		static void Script_GetPotionCost_set_out_var(ref DynVal ctx, DynVal v) {
			game.Script_GetPotionCost __self = (game.Script_GetPotionCost)ctx.obj;
			// out_var expects a ConfVarName object in v.obj, as the other _var fields do.
			__self.out_var = (game.ConfVarName)v.obj;
			ctx.obj = __self;
		}
		
		static void Script_FindVisibleLootChest_New(ref DynVal v) {
			v.obj = new game.Script_FindVisibleLootChest();
		}
		static void Script_FindVisibleLootChest_get_out_var(DynVal ctx, ref DynVal v) {
			game.Script_FindVisibleLootChest __self = (game.Script_FindVisibleLootChest)ctx.obj;
			v.Set(__self.out_var);
		}
		static void Script_FindVisibleLootChest_set_out_var(ref DynVal ctx, DynVal v) {
			game.Script_FindVisibleLootChest __self = (game.Script_FindVisibleLootChest)ctx.obj;
			__self.out_var = (game.ConfVarName)v.obj;
			ctx.obj = __self;
		}
		static void Script_FindVisibleLootChest_get_allow_in_battle(DynVal ctx, ref DynVal v) {
			game.Script_FindVisibleLootChest __self = (game.Script_FindVisibleLootChest)ctx.obj;
			// allow_in_battle is a byte flag widened to int, the same as the show fields.
			v.Set((int)__self.allow_in_battle);
		}
		static void Script_FindVisibleLootChest_set_allow_in_battle(ref DynVal ctx, DynVal v) {
			game.Script_FindVisibleLootChest __self = (game.Script_FindVisibleLootChest)ctx.obj;
			// Truncated to a byte. Only values from 0 to 255 convert predictably.
			__self.allow_in_battle = (byte)v.num;
			ctx.obj = __self;
		}
		
		static void Script_CanAddJob_New(ref DynVal v) {
			v.obj = new game.Script_CanAddJob();
		}
		static void Script_CanAddJob_get_type(DynVal ctx, ref DynVal v) {
			game.Script_CanAddJob __self = (game.Script_CanAddJob)ctx.obj;
			// Boxed to object like Script_GetPotionCost_get_type, while the setter reads v.num.
			v.Set((object)__self.type);
		}
		static void Script_CanAddJob_set_type(ref DynVal ctx, DynVal v) {
			game.Script_CanAddJob __self = (game.Script_CanAddJob)ctx.obj;
			// EnumItemList is set from a number with no check that the value is declared. The same
			// conversion is used by Script_HasJobDone and Script_FindJob.
			__self.type = (game.EnumItemList)v.num;
			ctx.obj = __self;
		}
		
		static void Script_HasJobDone_New(ref DynVal v) {
			v.obj = new game.Script_HasJobDone();
		}
		static void Script_HasJobDone_get_type(DynVal ctx, ref DynVal v) {
			game.Script_HasJobDone __self = (game.Script_HasJobDone)ctx.obj;
			// Boxed to object before Set, as in the other type getters.
			v.Set((object)__self.type);
		}
		static void Script_HasJobDone_set_type(ref DynVal ctx, DynVal v) {
			game.Script_HasJobDone __self = (game.Script_HasJobDone)ctx.obj;
			__self.type = (game.EnumItemList)v.num;
			ctx.obj = __self;
		}
		
		static void Script_FindJob_New(ref DynVal v) {
			v.obj = new game.Script_FindJob();
		}
		static void Script_FindJob_get_type(DynVal ctx, ref DynVal v) {
			game.Script_FindJob __self = (game.Script_FindJob)ctx.obj;
			// Boxed to object before Set, as in the other type getters.
			v.Set((object)__self.type);
		}
		static void Script_FindJob_set_type(ref DynVal ctx, DynVal v) {
			game.Script_FindJob __self = (game.Script_FindJob)ctx.obj;
			__self.type = (game.EnumItemList)v.num;
			ctx.obj = __self;
		}
		static void Script_FindJob_get_spec(DynVal ctx, ref DynVal v) {
			game.Script_FindJob __self = (game.Script_FindJob)ctx.obj;
			// spec is also cast to object before Set. Script_UnitHasItem_get_spec passes its spec
			// field without the cast.
			v.Set((object)__self.spec);
		}
		static void Script_FindJob_set_spec(ref DynVal ctx, DynVal v) {
			game.Script_FindJob __self = (game.Script_FindJob)ctx.obj;
			// Expects a ConfCraftItem object in v.obj, as Script_UnitHasItem_set_spec does.
			__self.spec = (game.ConfCraftItem)v.obj;
			ctx.obj = __self;
		}
		static void Script_FindJob_get_out_var(DynVal ctx, ref DynVal v) {
			game.Script_FindJob __self = (game.Script_FindJob)ctx.obj;
			v.Set(__self.out_var);
		}
		static void Script_FindJob_set_out_var(ref DynVal ctx, DynVal v) {
			game.Script_FindJob __self = (game.Script_FindJob)ctx.obj;
			__self.out_var = (game.ConfVarName)v.obj;
			ctx.obj = __self;
		}
		
		static void Script_EventFire_New(ref DynVal v) {
			v.obj = new game.Script_EventFire();
		}
		static void Script_EventFire_get_name(DynVal ctx, ref DynVal v) {
			game.Script_EventFire __self = (game.Script_EventFire)ctx.obj;
			v.Set(__self.name);
		}
		static void Script_EventFire_set_name(ref DynVal ctx, DynVal v) {
			game.Script_EventFire __self = (game.Script_EventFire)ctx.obj;
			// name is taken from v.str without any check.
			__self.name = v.str;
			ctx.obj = __self;
		}

		static void Script_EventWait_New(ref DynVal v) {
			v.obj = new game.Script_EventWait();
		}
		static void Script_EventWait_get_name(DynVal ctx, ref DynVal v) {
			game.Script_EventWait __self = (game.Script_EventWait)ctx.obj;
			v.Set(__self.name);
		}
		static void Script_EventWait_set_name(ref DynVal ctx, DynVal v) {
			game.Script_EventWait __self = (game.Script_EventWait)ctx.obj;
			// name is taken from v.str in the same way as Script_EventFire_set_name.
			__self.name = v.str;
			ctx.obj = __self;
		}

		static void Script_ShowUnit_New(ref DynVal v) {
			v.obj = new game.Script_ShowUnit();
		}
		static void Script_ShowUnit_get_proto_id(DynVal ctx, ref DynVal v) {
			game.Script_ShowUnit __self = (game.Script_ShowUnit)ctx.obj;
			v.Set((double)__self.proto_id);
		}
		static void Script_ShowUnit_set_proto_id(ref DynVal ctx, DynVal v) {
			game.Script_ShowUnit __self = (game.Script_ShowUnit)ctx.obj;
			// proto_id is truncated to a uint, so 7.9 stores 7.
			__self.proto_id = (uint)v.num;
			ctx.obj = __self;
		}
		static void Script_ShowUnit_get_show(DynVal ctx, ref DynVal v) {
			game.Script_ShowUnit __self = (game.Script_ShowUnit)ctx.obj;
			v.Set((int)__self.show);
		}
		static void Script_ShowUnit_set_show(ref DynVal ctx, DynVal v) {
			game.Script_ShowUnit __self = (game.Script_ShowUnit)ctx.obj;
			// show is truncated to a byte. Only values from 0 to 255 convert predictably.
			__self.show = (byte)v.num;
			ctx.obj = __self;
		}
		
		static void Script_UnitIsShown_New(ref DynVal v) {
			v.obj = new game.Script_UnitIsShown();
		}
		static void Script_UnitIsShown_get_proto_id(DynVal ctx, ref DynVal v) {
			game.Script_UnitIsShown __self = (game.Script_UnitIsShown)ctx.obj;
			v.Set((double)__self.proto_id);
		}
		static void Script_UnitIsShown_set_proto_id(ref DynVal ctx, DynVal v) {
			game.Script_UnitIsShown __self = (game.Script_UnitIsShown)ctx.obj;
			// proto_id is truncated to a uint, the same as the proto_id setter of Script_ShowUnit.
			__self.proto_id = (uint)v.num;
			ctx.obj = __self;
		}
			
		/// <summary>
		/// Puts a new Script_AsyncLoadAssets in v.obj. Its assets list is created only by the
		/// setter below if the field starts out null.
		/// </summary>
		static void Script_AsyncLoadAssets_New(ref DynVal v) {
			v.obj = new game.Script_AsyncLoadAssets();
		}
		static void Script_AsyncLoadAssets_get_assets(DynVal ctx, ref DynVal v) {
			game.Script_AsyncLoadAssets __self = (game.Script_AsyncLoadAssets)ctx.obj;
			// The list goes into v.obj as a reference, not through Set. A script holding it shares
			// the same list as the field, so changes on either side are seen by both. If the field
			// is null, v.obj becomes null.
			v.obj = __self.assets;
		}
		static void Script_AsyncLoadAssets_set_assets(ref DynVal ctx, DynVal v) {
			game.Script_AsyncLoadAssets __self = (game.Script_AsyncLoadAssets)ctx.obj;
			// A list is created only when the field is null. Repeated setter calls reuse the
			// existing list, and its current contents are left for AddDynValArray_string to work
			// with.
			__self.assets = __self.assets != null ? __self.assets : new List<string>();
			// The list is passed by ref, so the helper can change its contents and can also
			// replace the list the field refers to.
			AddDynValArray_string(ref __self.assets, v);
			// Stores the object back so that a struct copy, if the type is a struct, keeps the
			// updated list.
			ctx.obj = __self;
		}
			
	}
}
