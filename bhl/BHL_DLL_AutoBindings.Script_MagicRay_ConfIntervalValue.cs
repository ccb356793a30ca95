/*
 * Binds fields of game script types to the bhl scripting runtime as static getter, setter and
 * constructor functions that all trade values through DynVal. Each getter casts ctx.obj to the
 * concrete type and writes one field into v. Each setter reads v, stores into the field, and then
 * assigns the instance back into ctx.obj. Numbers cross as double in v.num and are narrowed on the
 * way in. Enums and ConfVarName are boxed out as Object, and strings travel in v.str. ConfTarget
 * and ConfRange go through the shared Encode_/Decode_ helpers, while lists are passed as object
 * references.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using game;
using Object = System.Object;

namespace bhl {

	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// Getters widen the float field to double for v, so reading never loses precision.
		/// </summary>
		static void Script_LightningRayToPos_get_dist_tiling_multiplier(DynVal ctx, ref DynVal v) { var self = (game.Script_LightningRayToPos)ctx.obj; v.Set((double)(Single)self.dist_tiling_multiplier); }
		/// <summary>
		/// Setters narrow v.num from double to Single, so a script value such as 0.1 is stored as
		/// the nearest float and may read back slightly different. The closing ctx.obj = self
		/// matters if the type is a value type: the cast then yields a copy, and only this
		/// write-back puts the change into ctx. For a class it just reassigns the same reference.
		/// </summary>
		static void Script_LightningRayToPos_set_dist_tiling_multiplier(ref DynVal ctx, DynVal v) { var self = (game.Script_LightningRayToPos)ctx.obj; self.dist_tiling_multiplier = (Single)v.num; ctx.obj = self; }
		/// <summary>
		/// Constructor bindings put a new default instance in v.obj; the script then fills its
		/// fields through the setters below.
		/// </summary>
		static void Script_MagicRay_New(ref DynVal v) { v.obj = new game.Script_MagicRay();}
		static void Script_MagicRay_get_prefab(DynVal ctx, ref DynVal v) { var self = (game.Script_MagicRay)ctx.obj; v.Set(self.prefab); }
		static void Script_MagicRay_set_prefab(ref DynVal ctx, DynVal v) { var self = (game.Script_MagicRay)ctx.obj; self.prefab = v.str; ctx.obj = self; }
		/// <summary>
		/// ConfTarget has no direct DynVal form, so the getter hands the field to
		/// Encode_ConfTarget, which fills v as an out parameter.
		/// </summary>
		static void Script_MagicRay_get_from(DynVal ctx, ref DynVal v) { var self = (game.Script_MagicRay)ctx.obj; Encode_ConfTarget(self.from, out v); }
		/// <summary>
		/// The setter decodes into a local before assigning, so the field only changes after
		/// Decode_ConfTarget has produced a full value.
		/// </summary>
		static void Script_MagicRay_set_from(ref DynVal ctx, DynVal v) { var self = (game.Script_MagicRay)ctx.obj; game.ConfTarget _out; Decode_ConfTarget(v, out _out); self.from = _out; ctx.obj = self; }
		static void Script_MagicRay_get_dest(DynVal ctx, ref DynVal v) { var self = (game.Script_MagicRay)ctx.obj; Encode_ConfTarget(self.dest, out v); }
		static void Script_MagicRay_set_dest(ref DynVal ctx, DynVal v) { var self = (game.Script_MagicRay)ctx.obj; game.ConfTarget _out; Decode_ConfTarget(v, out _out); self.dest = _out; ctx.obj = self; }
		static void Script_ChainLightning_New(ref DynVal v) { v.obj = new game.Script_ChainLightning();}
		static void Script_ChainLightning_get_prefab(DynVal ctx, ref DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; v.Set(self.prefab); }
		static void Script_ChainLightning_set_prefab(ref DynVal ctx, DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; self.prefab = v.str; ctx.obj = self; }
		/// <summary>
		/// The enum is boxed as Object, so a script reading hit_type gets the enum value itself
		/// rather than a number in v.num.
		/// </summary>
		static void Script_ChainLightning_get_hit_type(DynVal ctx, ref DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; v.Set((Object)self.hit_type); }
		/// <summary>
		/// Setting is asymmetric with the getter: it reads v.num and casts through int, so 2.7
		/// becomes 2 and -1.5 becomes -1. C# enum casts do not check membership, so an integer with
		/// no named EnumHit member is still stored.
		/// </summary>
		static void Script_ChainLightning_set_hit_type(ref DynVal ctx, DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; self.hit_type = (game.EnumHit)(int)v.num; ctx.obj = self; }
		static void Script_ChainLightning_get_from(DynVal ctx, ref DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; Encode_ConfTarget(self.from, out v); }
		static void Script_ChainLightning_set_from(ref DynVal ctx, DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; game.ConfTarget _out; Decode_ConfTarget(v, out _out); self.from = _out; ctx.obj = self; }
		static void Script_ChainLightning_get_target(DynVal ctx, ref DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; Encode_ConfTarget(self.target, out v); }
		static void Script_ChainLightning_set_target(ref DynVal ctx, DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; game.ConfTarget _out; Decode_ConfTarget(v, out _out); self.target = _out; ctx.obj = self; }
		/// <summary>
		/// ttl follows the same float widen/narrow pattern as dist_tiling_multiplier above.
		/// </summary>
		static void Script_ChainLightning_get_ttl(DynVal ctx, ref DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; v.Set((double)(Single)self.ttl); }
		static void Script_ChainLightning_set_ttl(ref DynVal ctx, DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; self.ttl = (Single)v.num; ctx.obj = self; }
		static void Script_ChainLightning_get_chain_radius(DynVal ctx, ref DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; v.Set((double)(Single)self.chain_radius); }
		static void Script_ChainLightning_set_chain_radius(ref DynVal ctx, DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; self.chain_radius = (Single)v.num; ctx.obj = self; }
		/// <summary>
		/// ConfRange fields use the Encode_ConfRange/Decode_ConfRange pair, which mirrors the
		/// ConfTarget handling in shape.
		/// </summary>
		static void Script_ChainLightning_get_damage_primary(DynVal ctx, ref DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; Encode_ConfRange(self.damage_primary, out v); }
		static void Script_ChainLightning_set_damage_primary(ref DynVal ctx, DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; game.ConfRange _out; Decode_ConfRange(v, out _out); self.damage_primary = _out; ctx.obj = self; }
		static void Script_ChainLightning_get_damage_secondary(DynVal ctx, ref DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; Encode_ConfRange(self.damage_secondary, out v); }
		static void Script_ChainLightning_set_damage_secondary(ref DynVal ctx, DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; game.ConfRange _out; Decode_ConfRange(v, out _out); self.damage_secondary = _out; ctx.obj = self; }
		/// <summary>
		/// The getter returns the object nested at inject_script.fct.obj, not inject_script itself.
		/// Scripts therefore get that inner object, and a null inject_script or fct would throw
		/// here.
		/// </summary>
		static void Script_ChainLightning_get_inject_script(DynVal ctx, ref DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; v.obj = self.inject_script.fct.obj; }
		static void Script_SerialChainLightning_New(ref DynVal v) { v.obj = new game.Script_SerialChainLightning();}
		static void Script_SerialChainLightning_get_prefab(DynVal ctx, ref DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; v.Set(self.prefab); }
		static void Script_SerialChainLightning_set_prefab(ref DynVal ctx, DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; self.prefab = v.str; ctx.obj = self; }
		static void Script_SerialChainLightning_get_hit_type(DynVal ctx, ref DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; v.Set((Object)self.hit_type); }
		static void Script_SerialChainLightning_set_hit_type(ref DynVal ctx, DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; self.hit_type = (game.EnumHit)(int)v.num; ctx.obj = self; }
		static void Script_SerialChainLightning_get_from(DynVal ctx, ref DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; Encode_ConfTarget(self.from, out v); }
		static void Script_SerialChainLightning_set_from(ref DynVal ctx, DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; game.ConfTarget _out; Decode_ConfTarget(v, out _out); self.from = _out; ctx.obj = self; }
		static void Script_SerialChainLightning_get_target(DynVal ctx, ref DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; Encode_ConfTarget(self.target, out v); }
		static void Script_SerialChainLightning_set_target(ref DynVal ctx, DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; game.ConfTarget _out; Decode_ConfTarget(v, out _out); self.target = _out; ctx.obj = self; }
		static void Script_SerialChainLightning_get_chain_delay(DynVal ctx, ref DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; v.Set((double)(Single)self.chain_delay); }
		static void Script_SerialChainLightning_set_chain_delay(ref DynVal ctx, DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; self.chain_delay = (Single)v.num; ctx.obj = self; }
		static void Script_SerialChainLightning_get_chain_radius(DynVal ctx, ref DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; v.Set((double)(Single)self.chain_radius); }
		static void Script_SerialChainLightning_set_chain_radius(ref DynVal ctx, DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; self.chain_radius = (Single)v.num; ctx.obj = self; }
		/// <summary>
		/// chain_elements_count is a float field, so it round-trips like any other float. A count
		/// of 3 reads back as 3.0 in v.num.
		/// </summary>
		static void Script_SerialChainLightning_get_chain_elements_count(DynVal ctx, ref DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; v.Set((double)(Single)self.chain_elements_count); }
		/// <summary>
		/// No rounding happens here: 2.5 is stored as 2.5, not truncated to an integer.
		/// </summary>
		static void Script_SerialChainLightning_set_chain_elements_count(ref DynVal ctx, DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; self.chain_elements_count = (Single)v.num; ctx.obj = self; }
		static void Script_SerialChainLightning_get_fixed_damage(DynVal ctx, ref DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; Encode_ConfRange(self.fixed_damage, out v); }
		static void Script_SerialChainLightning_set_fixed_damage(ref DynVal ctx, DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; game.ConfRange _out; Decode_ConfRange(v, out _out); self.fixed_damage = _out; ctx.obj = self; }
		static void Script_SerialChainLightning_get_fixed_damage_secondary(DynVal ctx, ref DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; Encode_ConfRange(self.fixed_damage_secondary, out v); }
		static void Script_SerialChainLightning_set_fixed_damage_secondary(ref DynVal ctx, DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; game.ConfRange _out; Decode_ConfRange(v, out _out); self.fixed_damage_secondary = _out; ctx.obj = self; }
		static void Script_SerialChainLightning_get_primary_damage(DynVal ctx, ref DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; v.Set((double)(Single)self.primary_damage); }
		static void Script_SerialChainLightning_set_primary_damage(ref DynVal ctx, DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; self.primary_damage = (Single)v.num; ctx.obj = self; }
		static void Script_SerialChainLightning_get_secondary_damage(DynVal ctx, ref DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; v.Set((double)(Single)self.secondary_damage); }
		static void Script_SerialChainLightning_set_secondary_damage(ref DynVal ctx, DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; self.secondary_damage = (Single)v.num; ctx.obj = self; }
		/// <summary>
		/// Like the ChainLightning version, this exposes the nested fct.obj of inject_script.
		/// </summary>
		static void Script_SerialChainLightning_get_inject_script(DynVal ctx, ref DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; v.obj = self.inject_script.fct.obj; }
		static void Script_SerialChainLightning_get_dist_tiling_multiplier(DynVal ctx, ref DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; v.Set((double)(Single)self.dist_tiling_multiplier); }
		static void Script_SerialChainLightning_set_dist_tiling_multiplier(ref DynVal ctx, DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; self.dist_tiling_multiplier = (Single)v.num; ctx.obj = self; }
		static void Script_EquipmentSlotSet_New(ref DynVal v) { v.obj = new game.Script_EquipmentSlotSet();}
		static void Script_EquipmentSlotSet_get_slot(DynVal ctx, ref DynVal v) { var self = (game.Script_EquipmentSlotSet)ctx.obj; v.Set((Object)self.slot); }
		/// <summary>
		/// Equipment slots use the same enum scheme as hit_type: the getter boxes the value and the
		/// setter casts v.num through int.
		/// </summary>
		static void Script_EquipmentSlotSet_set_slot(ref DynVal ctx, DynVal v) { var self = (game.Script_EquipmentSlotSet)ctx.obj; self.slot = (game.EnumEquipmentSlot)(int)v.num; ctx.obj = self; }
		static void Script_EquipmentSlotSet_get_prefab(DynVal ctx, ref DynVal v) { var self = (game.Script_EquipmentSlotSet)ctx.obj; v.Set(self.prefab); }
		static void Script_EquipmentSlotSet_set_prefab(ref DynVal ctx, DynVal v) { var self = (game.Script_EquipmentSlotSet)ctx.obj; self.prefab = v.str; ctx.obj = self; }
		static void Script_EquipmentSlotSet_get_look_at_slot(DynVal ctx, ref DynVal v) { var self = (game.Script_EquipmentSlotSet)ctx.obj; v.Set((Object)self.look_at_slot); }
		static void Script_EquipmentSlotSet_set_look_at_slot(ref DynVal ctx, DynVal v) { var self = (game.Script_EquipmentSlotSet)ctx.obj; self.look_at_slot = (game.EnumEquipmentSlot)(int)v.num; ctx.obj = self; }
		static void Script_EquipmentSlotHide_New(ref DynVal v) { v.obj = new game.Script_EquipmentSlotHide();}
		static void Script_EquipmentSlotHide_get_slot(DynVal ctx, ref DynVal v) { var self = (game.Script_EquipmentSlotHide)ctx.obj; v.Set((Object)self.slot); }
		static void Script_EquipmentSlotHide_set_slot(ref DynVal ctx, DynVal v) { var self = (game.Script_EquipmentSlotHide)ctx.obj; self.slot = (game.EnumEquipmentSlot)(int)v.num; ctx.obj = self; }
		/// <summary>
		/// time_sec is a plain float field, so it is widened on read and narrowed on write.
		/// </summary>
		static void Script_EquipmentSlotHide_get_time_sec(DynVal ctx, ref DynVal v) { var self = (game.Script_EquipmentSlotHide)ctx.obj; v.Set((double)(Single)self.time_sec); }
		static void Script_EquipmentSlotHide_set_time_sec(ref DynVal ctx, DynVal v) { var self = (game.Script_EquipmentSlotHide)ctx.obj; self.time_sec = (Single)v.num; ctx.obj = self; }
		static void Script_EquipmentSlotsReset_New(ref DynVal v) { v.obj = new game.Script_EquipmentSlotsReset();}
		/// <summary>
		/// The getter returns the list reference itself, not a copy, so a script that changes the
		/// returned list changes the object's slots directly.
		/// </summary>
		static void Script_EquipmentSlotsReset_get_slots(DynVal ctx, ref DynVal v) { var self = (game.Script_EquipmentSlotsReset)ctx.obj; v.obj = self.slots; }
		/// <summary>
		/// The setter takes the list object from v.obj and stores that same reference. It casts
		/// straight to List&lt;EnumEquipmentSlot&gt;, so any other object in v.obj makes the cast
		/// throw. A null v.obj stores null.
		/// </summary>
		static void Script_EquipmentSlotsReset_set_slots(ref DynVal ctx, DynVal v) { var self = (game.Script_EquipmentSlotsReset)ctx.obj; self.slots = (List<EnumEquipmentSlot>)v.obj; ctx.obj = self; }
		static void Script_ActivateNearestObjects_New(ref DynVal v) { v.obj = new game.Script_ActivateNearestObjects();}
		static void Script_ActivateNearestObjects_get_root(DynVal ctx, ref DynVal v) { var self = (game.Script_ActivateNearestObjects)ctx.obj; v.Set(self.root); }
		static void Script_ActivateNearestObjects_set_root(ref DynVal ctx, DynVal v) { var self = (game.Script_ActivateNearestObjects)ctx.obj; self.root = v.str; ctx.obj = self; }
		/// <summary>
		/// As with slots, the getter hands out the live List&lt;string&gt;.
		/// </summary>
		static void Script_ActivateNearestObjects_get_objects(DynVal ctx, ref DynVal v) { var self = (game.Script_ActivateNearestObjects)ctx.obj; v.obj = self.objects; }
		/// <summary>
		/// Unlike slots, this setter does not assign v.obj. It first makes sure objects is non-null
		/// by keeping the existing list or creating an empty one. It then passes that list by ref
		/// to AddDynValArray_string, which fills it from v. Whatever the list held before the call
		/// is handed to that helper unchanged.
		/// </summary>
		static void Script_ActivateNearestObjects_set_objects(ref DynVal ctx, DynVal v) { var self = (game.Script_ActivateNearestObjects)ctx.obj; self.objects = self.objects != null ? self.objects : new List<string>(); AddDynValArray_string(ref self.objects, v); ctx.obj = self; }
		static void Script_ActivateNearestObjects_get_pos_var(DynVal ctx, ref DynVal v) { var self = (game.Script_ActivateNearestObjects)ctx.obj; v.Set((Object)self.pos_var); }
		/// <summary>
		/// pos_var is a reference taken from v.obj and cast to ConfVarName, not decoded from a
		/// number or string. The getter boxes it back out unchanged.
		/// </summary>
		static void Script_ActivateNearestObjects_set_pos_var(ref DynVal ctx, DynVal v) { var self = (game.Script_ActivateNearestObjects)ctx.obj; self.pos_var = (game.ConfVarName)v.obj; ctx.obj = self; }
		/// <summary>
		/// UInt32 converts to double exactly, because every value from 0 to 4294967295 fits in a
		/// double's 53-bit mantissa.
		/// </summary>
		static void Script_ActivateNearestObjects_get_active(DynVal ctx, ref DynVal v) { var self = (game.Script_ActivateNearestObjects)ctx.obj; v.Set((double)(UInt32)self.active); }
		/// <summary>
		/// Narrowing v.num to UInt32 drops the fraction, so 3.9 becomes 3. Only values from 0 up to
		/// 4294967295 fit the field.
		/// </summary>
		static void Script_ActivateNearestObjects_set_active(ref DynVal ctx, DynVal v) { var self = (game.Script_ActivateNearestObjects)ctx.obj; self.active = (UInt32)v.num; ctx.obj = self; }
		/// <summary>
		/// amount uses the same UInt32 conversion as active.
		/// </summary>
		static void Script_ActivateNearestObjects_get_amount(DynVal ctx, ref DynVal v) { var self = (game.Script_ActivateNearestObjects)ctx.obj; v.Set((double)(UInt32)self.amount); }
		static void Script_ActivateNearestObjects_set_amount(ref DynVal ctx, DynVal v) { var self = (game.Script_ActivateNearestObjects)ctx.obj; self.amount = (UInt32)v.num; ctx.obj = self; }
		static void Script_GameObjectSetTag_New(ref DynVal v) { v.obj = new game.Script_GameObjectSetTag();}
		static void Script_GameObjectSetTag_get_root(DynVal ctx, ref DynVal v) { var self = (game.Script_GameObjectSetTag)ctx.obj; v.Set(self.root); }
		static void Script_GameObjectSetTag_set_root(ref DynVal ctx, DynVal v) { var self = (game.Script_GameObjectSetTag)ctx.obj; self.root = v.str; ctx.obj = self; }
		static void Script_GameObjectSetTag_get_objects(DynVal ctx, ref DynVal v) { var self = (game.Script_GameObjectSetTag)ctx.obj; v.obj = self.objects; }
		/// <summary>
		/// This setter builds objects with the same ensure-list-then-AddDynValArray_string steps as
		/// ActivateNearestObjects.
		/// </summary>
		static void Script_GameObjectSetTag_set_objects(ref DynVal ctx, DynVal v) { var self = (game.Script_GameObjectSetTag)ctx.obj; self.objects = self.objects != null ? self.objects : new List<string>(); AddDynValArray_string(ref self.objects, v); ctx.obj = self; }
		static void Script_GameObjectSetTag_get_tag(DynVal ctx, ref DynVal v) { var self = (game.Script_GameObjectSetTag)ctx.obj; v.Set(self.tag); }
		/// <summary>
		/// tag is a string, so it moves through v.str like root and prefab.
		/// </summary>
		static void Script_GameObjectSetTag_set_tag(ref DynVal ctx, DynVal v) { var self = (game.Script_GameObjectSetTag)ctx.obj; self.tag = v.str; ctx.obj = self; }
		static void Script_CameraShake_New(ref DynVal v) { v.obj = new game.Script_CameraShake();}
		static void Script_CameraShake_get_intensity(DynVal ctx, ref DynVal v) { var self = (game.Script_CameraShake)ctx.obj; v.Set((double)(Single)self.intensity); }
		/// <summary>
		/// intensity and time are both float fields, using the widen/narrow pattern.
		/// </summary>
		static void Script_CameraShake_set_intensity(ref DynVal ctx, DynVal v) { var self = (game.Script_CameraShake)ctx.obj; self.intensity = (Single)v.num; ctx.obj = self; }
		static void Script_CameraShake_get_time(DynVal ctx, ref DynVal v) { var self = (game.Script_CameraShake)ctx.obj; v.Set((double)(Single)self.time); }
		static void Script_CameraShake_set_time(ref DynVal ctx, DynVal v) { var self = (game.Script_CameraShake)ctx.obj; self.time = (Single)v.num; ctx.obj = self; }
		static void Script_StatusEffectApply_New(ref DynVal v) { v.obj = new game.Script_StatusEffectApply();}
		static void Script_StatusEffectApply_get_effect(DynVal ctx, ref DynVal v) { var self = (game.Script_StatusEffectApply)ctx.obj; v.Set((Object)self.effect); }
		/// <summary>
		/// The effect field uses the enum convention: it is boxed as Object on read, and on write
		/// v.num is cast through int.
		/// </summary>
		static void Script_StatusEffectApply_set_effect(ref DynVal ctx, DynVal v) { var self = (game.Script_StatusEffectApply)ctx.obj; self.effect = (game.EnumStatusEffect)(int)v.num; ctx.obj = self; }
		/// <summary>
		/// Byte flags are read out as int, so a stored value of 1 reaches the script as the integer
		/// 1.
		/// </summary>
		static void Script_StatusEffectApply_get_silent(DynVal ctx, ref DynVal v) { var self = (game.Script_StatusEffectApply)ctx.obj; v.Set((int)self.silent); }
		/// <summary>
		/// Writing casts v.num to Byte, which drops the fraction, so 1.9 becomes 1. Only 0 to 255
		/// fit the field.
		/// </summary>
		static void Script_StatusEffectApply_set_silent(ref DynVal ctx, DynVal v) { var self = (game.Script_StatusEffectApply)ctx.obj; self.silent = (Byte)v.num; ctx.obj = self; }
		static void Script_StatusEffectApply_get_auto_stop(DynVal ctx, ref DynVal v) { var self = (game.Script_StatusEffectApply)ctx.obj; v.Set((int)self.auto_stop); }
		/// <summary>
		/// auto_stop uses the same Byte flag conversion as silent.
		/// </summary>
		static void Script_StatusEffectApply_set_auto_stop(ref DynVal ctx, DynVal v) { var self = (game.Script_StatusEffectApply)ctx.obj; self.auto_stop = (Byte)v.num; ctx.obj = self; }
		static void Script_StatusEffectApply_get_duration(DynVal ctx, ref DynVal v) { var self = (game.Script_StatusEffectApply)ctx.obj; v.Set((double)(Single)self.duration); }
		/// <summary>
		/// duration, power and immunity_time are float fields, narrowed from v.num on write.
		/// </summary>
		static void Script_StatusEffectApply_set_duration(ref DynVal ctx, DynVal v) { var self = (game.Script_StatusEffectApply)ctx.obj; self.duration = (Single)v.num; ctx.obj = self; }
		static void Script_StatusEffectApply_get_power(DynVal ctx, ref DynVal v) { var self = (game.Script_StatusEffectApply)ctx.obj; v.Set((double)(Single)self.power); }
		static void Script_StatusEffectApply_set_power(ref DynVal ctx, DynVal v) { var self = (game.Script_StatusEffectApply)ctx.obj; self.power = (Single)v.num; ctx.obj = self; }
		static void Script_StatusEffectApply_get_immunity_time(DynVal ctx, ref DynVal v) { var self = (game.Script_StatusEffectApply)ctx.obj; v.Set((double)(Single)self.immunity_time); }
		static void Script_StatusEffectApply_set_immunity_time(ref DynVal ctx, DynVal v) { var self = (game.Script_StatusEffectApply)ctx.obj; self.immunity_time = (Single)v.num; ctx.obj = self; }
		static void Script_StatusEffectApply_get_force_apply(DynVal ctx, ref DynVal v) { var self = (game.Script_StatusEffectApply)ctx.obj; v.Set((int)self.force_apply); }
		/// <summary>
		/// force_apply follows the Byte flag pattern of silent and auto_stop.
		/// </summary>
		static void Script_StatusEffectApply_set_force_apply(ref DynVal ctx, DynVal v) { var self = (game.Script_StatusEffectApply)ctx.obj; self.force_apply = (Byte)v.num; ctx.obj = self; }
		/// <summary>
		/// Only a constructor is bound for ConfIntervalValue; it places a new default instance in
		/// v.obj.
		/// </summary>
		static void ConfIntervalValue_New(ref DynVal v) { v.obj = new game.ConfIntervalValue();}
	}
}
