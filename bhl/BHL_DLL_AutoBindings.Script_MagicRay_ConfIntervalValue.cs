using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using game;
using Object = System.Object;

namespace bhl {

	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// Getter pattern used throughout: the script sees every numeric field as a double, so a
		/// Single is widened here and narrowed back by the matching setter; values outside float
		/// range or precision come back altered.
		/// </summary>
		static void fej(DynVal ctx, ref DynVal v) { var self = (game.Script_LightningRayToPos)ctx.obj; v.Set((double)(Single)self.dist_tiling_multiplier); }
		/// <summary>
		/// Setter pattern used throughout: the config is taken out of ctx, changed and stored back
		/// into ctx.obj, so the change reaches the caller's slot even when the config type is
		/// copied on assignment. Dropping the store-back would lose the write in that case.
		/// </summary>
		static void fek(ref DynVal ctx, DynVal v) { var self = (game.Script_LightningRayToPos)ctx.obj; self.dist_tiling_multiplier = (Single)v.num; ctx.obj = self; }
		/// <summary>
		/// Constructor binding: the script's new value starts with the type's default field values.
		/// </summary>
		static void fel(ref DynVal v) { v.obj = new game.Script_MagicRay();}
		static void fem(DynVal ctx, ref DynVal v) { var self = (game.Script_MagicRay)ctx.obj; v.Set(self.prefab); }
		static void fen(ref DynVal ctx, DynVal v) { var self = (game.Script_MagicRay)ctx.obj; self.prefab = v.str; ctx.obj = self; }
		/// <summary>
		/// ConfTarget is passed to the script through Encode_ConfTarget instead of as a plain
		/// object, so the script sees the encoded shape rather than the C# value.
		/// </summary>
		static void feo(DynVal ctx, ref DynVal v) { var self = (game.Script_MagicRay)ctx.obj; Encode_ConfTarget(self.from, out v); }
		/// <summary>
		/// The decoded value goes into a local first because an out argument cannot be a field of
		/// self; it is then assigned and self is stored back.
		/// </summary>
		static void fep(ref DynVal ctx, DynVal v) { var self = (game.Script_MagicRay)ctx.obj; game.ConfTarget _out; Decode_ConfTarget(v, out _out); self.from = _out; ctx.obj = self; }
		static void feq(DynVal ctx, ref DynVal v) { var self = (game.Script_MagicRay)ctx.obj; Encode_ConfTarget(self.dest, out v); }
		static void fer(ref DynVal ctx, DynVal v) { var self = (game.Script_MagicRay)ctx.obj; game.ConfTarget _out; Decode_ConfTarget(v, out _out); self.dest = _out; ctx.obj = self; }
		static void fes(ref DynVal v) { v.obj = new game.Script_ChainLightning();}
		static void fet(DynVal ctx, ref DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; v.Set(self.prefab); }
		static void feu(ref DynVal ctx, DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; self.prefab = v.str; ctx.obj = self; }
		/// <summary>
		/// Enums go out boxed as objects but come back in as numbers cast through int, so a script
		/// number with a fraction is truncated and any int is accepted even if it names no member.
		/// </summary>
		static void fev(DynVal ctx, ref DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; v.Set((Object)self.hit_type); }
		static void few(ref DynVal ctx, DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; self.hit_type = (game.EnumHit)(int)v.num; ctx.obj = self; }
		static void fex(DynVal ctx, ref DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; Encode_ConfTarget(self.from, out v); }
		static void fey(ref DynVal ctx, DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; game.ConfTarget _out; Decode_ConfTarget(v, out _out); self.from = _out; ctx.obj = self; }
		static void fez(DynVal ctx, ref DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; Encode_ConfTarget(self.target, out v); }
		static void ffa(ref DynVal ctx, DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; game.ConfTarget _out; Decode_ConfTarget(v, out _out); self.target = _out; ctx.obj = self; }
		static void ffb(DynVal ctx, ref DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; v.Set((double)(Single)self.ttl); }
		static void ffc(ref DynVal ctx, DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; self.ttl = (Single)v.num; ctx.obj = self; }
		static void ffd(DynVal ctx, ref DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; v.Set((double)(Single)self.chain_radius); }
		static void ffe(ref DynVal ctx, DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; self.chain_radius = (Single)v.num; ctx.obj = self; }
		/// <summary>
		/// ConfRange travels through Encode_ConfRange and Decode_ConfRange in the same way
		/// ConfTarget does.
		/// </summary>
		static void fff(DynVal ctx, ref DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; Encode_ConfRange(self.damage_primary, out v); }
		static void ffg(ref DynVal ctx, DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; game.ConfRange _out; Decode_ConfRange(v, out _out); self.damage_primary = _out; ctx.obj = self; }
		static void ffh(DynVal ctx, ref DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; Encode_ConfRange(self.damage_secondary, out v); }
		static void ffi(ref DynVal ctx, DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; game.ConfRange _out; Decode_ConfRange(v, out _out); self.damage_secondary = _out; ctx.obj = self; }
		/// <summary>
		/// Read only: the script receives the function object held by inject_script, and no setter
		/// for it is bound here.
		/// </summary>
		static void ffj(DynVal ctx, ref DynVal v) { var self = (game.Script_ChainLightning)ctx.obj; v.obj = self.inject_script.fct.obj; }
		static void ffl(ref DynVal v) { v.obj = new game.Script_SerialChainLightning();}
		static void ffm(DynVal ctx, ref DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; v.Set(self.prefab); }
		static void ffn(ref DynVal ctx, DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; self.prefab = v.str; ctx.obj = self; }
		static void ffo(DynVal ctx, ref DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; v.Set((Object)self.hit_type); }
		static void ffp(ref DynVal ctx, DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; self.hit_type = (game.EnumHit)(int)v.num; ctx.obj = self; }
		static void ffq(DynVal ctx, ref DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; Encode_ConfTarget(self.from, out v); }
		static void ffr(ref DynVal ctx, DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; game.ConfTarget _out; Decode_ConfTarget(v, out _out); self.from = _out; ctx.obj = self; }
		static void ffs(DynVal ctx, ref DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; Encode_ConfTarget(self.target, out v); }
		static void fft(ref DynVal ctx, DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; game.ConfTarget _out; Decode_ConfTarget(v, out _out); self.target = _out; ctx.obj = self; }
		static void ffu(DynVal ctx, ref DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; v.Set((double)(Single)self.chain_delay); }
		static void ffv(ref DynVal ctx, DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; self.chain_delay = (Single)v.num; ctx.obj = self; }
		static void ffw(DynVal ctx, ref DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; v.Set((double)(Single)self.chain_radius); }
		static void ffx(ref DynVal ctx, DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; self.chain_radius = (Single)v.num; ctx.obj = self; }
		/// <summary>
		/// chain_elements_count is a Single, not an integer, so a fractional count from the script
		/// is kept as written.
		/// </summary>
		static void ffy(DynVal ctx, ref DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; v.Set((double)(Single)self.chain_elements_count); }
		static void ffz(ref DynVal ctx, DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; self.chain_elements_count = (Single)v.num; ctx.obj = self; }
		static void fga(DynVal ctx, ref DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; Encode_ConfRange(self.fixed_damage, out v); }
		static void fgb(ref DynVal ctx, DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; game.ConfRange _out; Decode_ConfRange(v, out _out); self.fixed_damage = _out; ctx.obj = self; }
		static void fgc(DynVal ctx, ref DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; Encode_ConfRange(self.fixed_damage_secondary, out v); }
		static void fgd(ref DynVal ctx, DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; game.ConfRange _out; Decode_ConfRange(v, out _out); self.fixed_damage_secondary = _out; ctx.obj = self; }
		static void fge(DynVal ctx, ref DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; v.Set((double)(Single)self.primary_damage); }
		static void fgf(ref DynVal ctx, DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; self.primary_damage = (Single)v.num; ctx.obj = self; }
		static void fgg(DynVal ctx, ref DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; v.Set((double)(Single)self.secondary_damage); }
		static void fgh(ref DynVal ctx, DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; self.secondary_damage = (Single)v.num; ctx.obj = self; }
		/// <summary>
		/// Read only, like the inject_script getter of ChainLightning.
		/// </summary>
		static void fgi(DynVal ctx, ref DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; v.obj = self.inject_script.fct.obj; }
		static void fgk(DynVal ctx, ref DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; v.Set((double)(Single)self.dist_tiling_multiplier); }
		static void fgl(ref DynVal ctx, DynVal v) { var self = (game.Script_SerialChainLightning)ctx.obj; self.dist_tiling_multiplier = (Single)v.num; ctx.obj = self; }
		static void fgm(ref DynVal v) { v.obj = new game.Script_EquipmentSlotSet();}
		static void fgn(DynVal ctx, ref DynVal v) { var self = (game.Script_EquipmentSlotSet)ctx.obj; v.Set((Object)self.slot); }
		static void fgo(ref DynVal ctx, DynVal v) { var self = (game.Script_EquipmentSlotSet)ctx.obj; self.slot = (game.EnumEquipmentSlot)(int)v.num; ctx.obj = self; }
		static void fgp(DynVal ctx, ref DynVal v) { var self = (game.Script_EquipmentSlotSet)ctx.obj; v.Set(self.prefab); }
		static void fgq(ref DynVal ctx, DynVal v) { var self = (game.Script_EquipmentSlotSet)ctx.obj; self.prefab = v.str; ctx.obj = self; }
		static void fgr(DynVal ctx, ref DynVal v) { var self = (game.Script_EquipmentSlotSet)ctx.obj; v.Set((Object)self.look_at_slot); }
		static void fgs(ref DynVal ctx, DynVal v) { var self = (game.Script_EquipmentSlotSet)ctx.obj; self.look_at_slot = (game.EnumEquipmentSlot)(int)v.num; ctx.obj = self; }
		static void fgt(ref DynVal v) { v.obj = new game.Script_EquipmentSlotHide();}
		static void fgu(DynVal ctx, ref DynVal v) { var self = (game.Script_EquipmentSlotHide)ctx.obj; v.Set((Object)self.slot); }
		static void fgv(ref DynVal ctx, DynVal v) { var self = (game.Script_EquipmentSlotHide)ctx.obj; self.slot = (game.EnumEquipmentSlot)(int)v.num; ctx.obj = self; }
		static void fgw(DynVal ctx, ref DynVal v) { var self = (game.Script_EquipmentSlotHide)ctx.obj; v.Set((double)(Single)self.time_sec); }
		static void fgx(ref DynVal ctx, DynVal v) { var self = (game.Script_EquipmentSlotHide)ctx.obj; self.time_sec = (Single)v.num; ctx.obj = self; }
		static void fgy(ref DynVal v) { v.obj = new game.Script_EquipmentSlotsReset();}
		/// <summary>
		/// The list object itself is handed out, so script changes to it act on the config's own
		/// list.
		/// </summary>
		static void fgz(DynVal ctx, ref DynVal v) { var self = (game.Script_EquipmentSlotsReset)ctx.obj; v.obj = self.slots; }
		/// <summary>
		/// The setter replaces the list with the script's object and requires it to be a List of
		/// EnumEquipmentSlot; any other object makes the cast throw.
		/// </summary>
		static void fha(ref DynVal ctx, DynVal v) { var self = (game.Script_EquipmentSlotsReset)ctx.obj; self.slots = (List<EnumEquipmentSlot>)v.obj; ctx.obj = self; }
		static void fhb(ref DynVal v) { v.obj = new game.Script_ActivateNearestObjects();}
		static void fhc(DynVal ctx, ref DynVal v) { var self = (game.Script_ActivateNearestObjects)ctx.obj; v.Set(self.root); }
		static void fhd(ref DynVal ctx, DynVal v) { var self = (game.Script_ActivateNearestObjects)ctx.obj; self.root = v.str; ctx.obj = self; }
		/// <summary>
		/// Returns the config's own list, which may be null if it was never set.
		/// </summary>
		static void fhe(DynVal ctx, ref DynVal v) { var self = (game.Script_ActivateNearestObjects)ctx.obj; v.obj = self.objects; }
		/// <summary>
		/// This setter appends rather than replaces: a null list is created first, then the script
		/// array's strings are added to what is already there, so two writes give the items of
		/// both.
		/// </summary>
		static void fhf(ref DynVal ctx, DynVal v) { var self = (game.Script_ActivateNearestObjects)ctx.obj; self.objects = self.objects != null ? self.objects : new List<string>(); AddDynValArray_string(ref self.objects, v); ctx.obj = self; }
		static void fhg(DynVal ctx, ref DynVal v) { var self = (game.Script_ActivateNearestObjects)ctx.obj; v.Set((Object)self.pos_var); }
		/// <summary>
		/// pos_var must arrive as a ConfVarName object; a mismatched object makes the cast throw.
		/// </summary>
		static void fhh(ref DynVal ctx, DynVal v) { var self = (game.Script_ActivateNearestObjects)ctx.obj; self.pos_var = (game.ConfVarName)v.obj; ctx.obj = self; }
		static void fhi(DynVal ctx, ref DynVal v) { var self = (game.Script_ActivateNearestObjects)ctx.obj; v.Set((double)(UInt32)self.active); }
		/// <summary>
		/// The double is cast straight to UInt32, so a fraction is dropped; a negative or too-large
		/// number does not give a defined result.
		/// </summary>
		static void fhj(ref DynVal ctx, DynVal v) { var self = (game.Script_ActivateNearestObjects)ctx.obj; self.active = (UInt32)v.num; ctx.obj = self; }
		static void fhk(DynVal ctx, ref DynVal v) { var self = (game.Script_ActivateNearestObjects)ctx.obj; v.Set((double)(UInt32)self.amount); }
		static void fhl(ref DynVal ctx, DynVal v) { var self = (game.Script_ActivateNearestObjects)ctx.obj; self.amount = (UInt32)v.num; ctx.obj = self; }
		static void fhm(ref DynVal v) { v.obj = new game.Script_GameObjectSetTag();}
		static void fhn(DynVal ctx, ref DynVal v) { var self = (game.Script_GameObjectSetTag)ctx.obj; v.Set(self.root); }
		static void fho(ref DynVal ctx, DynVal v) { var self = (game.Script_GameObjectSetTag)ctx.obj; self.root = v.str; ctx.obj = self; }
		static void fhp(DynVal ctx, ref DynVal v) { var self = (game.Script_GameObjectSetTag)ctx.obj; v.obj = self.objects; }
		/// <summary>
		/// Appends like the ActivateNearestObjects objects setter; earlier entries stay.
		/// </summary>
		static void fhq(ref DynVal ctx, DynVal v) { var self = (game.Script_GameObjectSetTag)ctx.obj; self.objects = self.objects != null ? self.objects : new List<string>(); AddDynValArray_string(ref self.objects, v); ctx.obj = self; }
		static void fhr(DynVal ctx, ref DynVal v) { var self = (game.Script_GameObjectSetTag)ctx.obj; v.Set(self.tag); }
		static void fhs(ref DynVal ctx, DynVal v) { var self = (game.Script_GameObjectSetTag)ctx.obj; self.tag = v.str; ctx.obj = self; }
		static void fht(ref DynVal v) { v.obj = new game.Script_CameraShake();}
		static void fhu(DynVal ctx, ref DynVal v) { var self = (game.Script_CameraShake)ctx.obj; v.Set((double)(Single)self.intensity); }
		static void fhv(ref DynVal ctx, DynVal v) { var self = (game.Script_CameraShake)ctx.obj; self.intensity = (Single)v.num; ctx.obj = self; }
		static void fhw(DynVal ctx, ref DynVal v) { var self = (game.Script_CameraShake)ctx.obj; v.Set((double)(Single)self.time); }
		static void fhx(ref DynVal ctx, DynVal v) { var self = (game.Script_CameraShake)ctx.obj; self.time = (Single)v.num; ctx.obj = self; }
		static void fhy(ref DynVal v) { v.obj = new game.Script_StatusEffectApply();}
		static void fhz(DynVal ctx, ref DynVal v) { var self = (game.Script_StatusEffectApply)ctx.obj; v.Set((Object)self.effect); }
		static void fia(ref DynVal ctx, DynVal v) { var self = (game.Script_StatusEffectApply)ctx.obj; self.effect = (game.EnumStatusEffect)(int)v.num; ctx.obj = self; }
		/// <summary>
		/// Byte flags are read as int, so the script sees 0 to 255 rather than a boolean.
		/// </summary>
		static void fib(DynVal ctx, ref DynVal v) { var self = (game.Script_StatusEffectApply)ctx.obj; v.Set((int)self.silent); }
		/// <summary>
		/// Casting to Byte keeps only the low bits of an in-range integer: for example 256 becomes
		/// 0 and 257 becomes 1, so a flag written as 256 reads back as off.
		/// </summary>
		static void fic(ref DynVal ctx, DynVal v) { var self = (game.Script_StatusEffectApply)ctx.obj; self.silent = (Byte)v.num; ctx.obj = self; }
		static void fid(DynVal ctx, ref DynVal v) { var self = (game.Script_StatusEffectApply)ctx.obj; v.Set((int)self.auto_stop); }
		static void fie(ref DynVal ctx, DynVal v) { var self = (game.Script_StatusEffectApply)ctx.obj; self.auto_stop = (Byte)v.num; ctx.obj = self; }
		static void fif(DynVal ctx, ref DynVal v) { var self = (game.Script_StatusEffectApply)ctx.obj; v.Set((double)(Single)self.duration); }
		static void fig(ref DynVal ctx, DynVal v) { var self = (game.Script_StatusEffectApply)ctx.obj; self.duration = (Single)v.num; ctx.obj = self; }
		static void fih(DynVal ctx, ref DynVal v) { var self = (game.Script_StatusEffectApply)ctx.obj; v.Set((double)(Single)self.power); }
		static void fii(ref DynVal ctx, DynVal v) { var self = (game.Script_StatusEffectApply)ctx.obj; self.power = (Single)v.num; ctx.obj = self; }
		static void fij(DynVal ctx, ref DynVal v) { var self = (game.Script_StatusEffectApply)ctx.obj; v.Set((double)(Single)self.immunity_time); }
		static void fik(ref DynVal ctx, DynVal v) { var self = (game.Script_StatusEffectApply)ctx.obj; self.immunity_time = (Single)v.num; ctx.obj = self; }
		/// <summary>
		/// Same Byte flag handling as silent and auto_stop.
		/// </summary>
		static void fil(DynVal ctx, ref DynVal v) { var self = (game.Script_StatusEffectApply)ctx.obj; v.Set((int)self.force_apply); }
		static void fim(ref DynVal ctx, DynVal v) { var self = (game.Script_StatusEffectApply)ctx.obj; self.force_apply = (Byte)v.num; ctx.obj = self; }
		/// <summary>
		/// Constructor binding for ConfIntervalValue; its fields are bound by other members of this
		/// partial class.
		/// </summary>
		static void fin(ref DynVal v) { v.obj = new game.ConfIntervalValue();}
	}
}
