/*
 * Connects the bhl script runtime to the fields of game config and script-command types through
 * static accessors that all work on DynVal values. Each type has an init_gm constructor that puts
 * a fresh default instance into v.obj. A var_ctx getter casts ctx.obj back to its type, reads one
 * field and writes it into v. A var_set setter converts v.num, v.str or v.obj to the field's type,
 * stores it, and writes the changed instance back into ctx.obj. A getter or setter needs ctx.obj
 * to already hold an instance of the expected type, such as one made by the matching init_gm; a
 * wrong type makes the cast throw InvalidCastException.
 */
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using System.Collections.Generic;
namespace bhl
{
	public static partial class BHL_DLL_AutoBindings
	{
		/// <summary>
		/// Getter: ctx comes in by value because it is only read, and v comes in by ref so the
		/// result reaches the caller. The explicit float cast turns the stored ObscuredFloat into a
		/// plain float before it is handed to v.Set.
		/// </summary>
		static void var_ctx_game_Script_GlobalHpTweakTemp_value(DynVal ctx, ref DynVal v)
		{
			game.Script_GlobalHpTweakTemp self = (game.Script_GlobalHpTweakTemp)ctx.obj;
			v.Set((float)self.value);
		}
		/// <summary>
		/// Setters take ctx by ref. If the type is a struct, the cast out of ctx.obj unboxes a
		/// private copy, and only the final reassignment makes the change visible to the caller.
		/// For a class, that reassignment stores the same reference again and changes nothing.
		/// </summary>
		static void var_set_game_Script_GlobalHpTweakTemp_value(ref DynVal ctx, DynVal v)
		{
			game.Script_GlobalHpTweakTemp self = (game.Script_GlobalHpTweakTemp)ctx.obj;
			// The script number is turned into an ObscuredFloat, so the field keeps its anti-cheat
			// wrapper rather than a raw float.
			self.value = (ObscuredFloat)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		static void var_ctx_game_Script_GlobalHpTweakTemp_persistent(DynVal ctx, ref DynVal v)
		{
			game.Script_GlobalHpTweakTemp self = (game.Script_GlobalHpTweakTemp)ctx.obj;
			// persistent is a byte and is widened to int for the script side, so a stored 1 reads
			// back as 1.
			v.Set((int)self.persistent);
		}
		static void var_set_game_Script_GlobalHpTweakTemp_persistent(ref DynVal ctx, DynVal v)
		{
			game.Script_GlobalHpTweakTemp self = (game.Script_GlobalHpTweakTemp)ctx.obj;
			// Narrowing cast to byte. If num is a floating value, the fraction is dropped, so 1.0
			// stores 1 and 0.9 stores 0.
			self.persistent = (byte)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		/// <summary>
		/// The new object has every field at its default. If the type is a struct, v.obj holds a
		/// boxed copy that the setters below replace on each write.
		/// </summary>
		static void init_gm_game_ConfUnitFlags(ref DynVal v)
		{
			v.obj = new game.ConfUnitFlags();
		}
		/// <summary>
		/// Each ConfUnitFlags field is an int, so every getter in this group passes a plain int to
		/// v.Set, for example 0 or 1.
		/// </summary>
		static void var_ctx_game_ConfUnitFlags_is_invincible(DynVal ctx, ref DynVal v)
		{
			game.ConfUnitFlags self = (game.ConfUnitFlags)ctx.obj;
			v.Set((int)self.is_invincible);
		}
		static void var_set_game_ConfUnitFlags_is_invincible(ref DynVal ctx, DynVal v)
		{
			game.ConfUnitFlags self = (game.ConfUnitFlags)ctx.obj;
			// (int) truncates a floating num toward zero, so a script value of 1.0 becomes 1 and
			// 0.5 becomes 0. Every flag setter below converts the same way.
			self.is_invincible = (int)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		static void var_ctx_game_ConfUnitFlags_is_mobile(DynVal ctx, ref DynVal v)
		{
			game.ConfUnitFlags self = (game.ConfUnitFlags)ctx.obj;
			v.Set((int)self.is_mobile);
		}
		static void var_set_game_ConfUnitFlags_is_mobile(ref DynVal ctx, DynVal v)
		{
			game.ConfUnitFlags self = (game.ConfUnitFlags)ctx.obj;
			self.is_mobile = (int)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		/// <summary>
		/// Same read pattern as the other flags. Only the field name changes.
		/// </summary>
		static void var_ctx_game_ConfUnitFlags_ignore_obstacles(DynVal ctx, ref DynVal v)
		{
			game.ConfUnitFlags self = (game.ConfUnitFlags)ctx.obj;
			v.Set((int)self.ignore_obstacles);
		}
		static void var_set_game_ConfUnitFlags_ignore_obstacles(ref DynVal ctx, DynVal v)
		{
			game.ConfUnitFlags self = (game.ConfUnitFlags)ctx.obj;
			self.ignore_obstacles = (int)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		static void var_ctx_game_ConfUnitFlags_can_be_interrupted(DynVal ctx, ref DynVal v)
		{
			game.ConfUnitFlags self = (game.ConfUnitFlags)ctx.obj;
			v.Set((int)self.can_be_interrupted);
		}
		static void var_set_game_ConfUnitFlags_can_be_interrupted(ref DynVal ctx, DynVal v)
		{
			game.ConfUnitFlags self = (game.ConfUnitFlags)ctx.obj;
			self.can_be_interrupted = (int)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		/// <summary>
		/// The getter and setter pair follows the same cast, read or assign, and write-back steps
		/// as the flags above.
		/// </summary>
		static void var_ctx_game_ConfUnitFlags_is_responsive(DynVal ctx, ref DynVal v)
		{
			game.ConfUnitFlags self = (game.ConfUnitFlags)ctx.obj;
			v.Set((int)self.is_responsive);
		}
		static void var_set_game_ConfUnitFlags_is_responsive(ref DynVal ctx, DynVal v)
		{
			game.ConfUnitFlags self = (game.ConfUnitFlags)ctx.obj;
			self.is_responsive = (int)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		static void var_ctx_game_ConfUnitFlags_hide_health_bar(DynVal ctx, ref DynVal v)
		{
			game.ConfUnitFlags self = (game.ConfUnitFlags)ctx.obj;
			v.Set((int)self.hide_health_bar);
		}
		static void var_set_game_ConfUnitFlags_hide_health_bar(ref DynVal ctx, DynVal v)
		{
			game.ConfUnitFlags self = (game.ConfUnitFlags)ctx.obj;
			self.hide_health_bar = (int)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		/// <summary>
		/// Read path for can_use_abilities. The value goes out as an int with no other mapping.
		/// </summary>
		static void var_ctx_game_ConfUnitFlags_can_use_abilities(DynVal ctx, ref DynVal v)
		{
			game.ConfUnitFlags self = (game.ConfUnitFlags)ctx.obj;
			v.Set((int)self.can_use_abilities);
		}
		static void var_set_game_ConfUnitFlags_can_use_abilities(ref DynVal ctx, DynVal v)
		{
			game.ConfUnitFlags self = (game.ConfUnitFlags)ctx.obj;
			self.can_use_abilities = (int)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		static void var_ctx_game_ConfUnitFlags_allow_disabling_stat_effects(DynVal ctx, ref DynVal v)
		{
			game.ConfUnitFlags self = (game.ConfUnitFlags)ctx.obj;
			v.Set((int)self.allow_disabling_stat_effects);
		}
		static void var_set_game_ConfUnitFlags_allow_disabling_stat_effects(ref DynVal ctx, DynVal v)
		{
			game.ConfUnitFlags self = (game.ConfUnitFlags)ctx.obj;
			self.allow_disabling_stat_effects = (int)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		/// <summary>
		/// Getter for can_be_bumped. The int is handed over as stored.
		/// </summary>
		static void var_ctx_game_ConfUnitFlags_can_be_bumped(DynVal ctx, ref DynVal v)
		{
			game.ConfUnitFlags self = (game.ConfUnitFlags)ctx.obj;
			v.Set((int)self.can_be_bumped);
		}
		static void var_set_game_ConfUnitFlags_can_be_bumped(ref DynVal ctx, DynVal v)
		{
			game.ConfUnitFlags self = (game.ConfUnitFlags)ctx.obj;
			self.can_be_bumped = (int)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		static void var_ctx_game_ConfUnitFlags_allow_modifiers_stat_effects(DynVal ctx, ref DynVal v)
		{
			game.ConfUnitFlags self = (game.ConfUnitFlags)ctx.obj;
			v.Set((int)self.allow_modifiers_stat_effects);
		}
		static void var_set_game_ConfUnitFlags_allow_modifiers_stat_effects(ref DynVal ctx, DynVal v)
		{
			game.ConfUnitFlags self = (game.ConfUnitFlags)ctx.obj;
			self.allow_modifiers_stat_effects = (int)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		/// <summary>
		/// This is the last flag accessor in the ConfUnitFlags group.
		/// </summary>
		static void var_ctx_game_ConfUnitFlags_allow_dot_stat_effects(DynVal ctx, ref DynVal v)
		{
			game.ConfUnitFlags self = (game.ConfUnitFlags)ctx.obj;
			v.Set((int)self.allow_dot_stat_effects);
		}
		static void var_set_game_ConfUnitFlags_allow_dot_stat_effects(ref DynVal ctx, DynVal v)
		{
			game.ConfUnitFlags self = (game.ConfUnitFlags)ctx.obj;
			self.allow_dot_stat_effects = (int)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		/// <summary>
		/// Default command object whose flags field is filled afterwards through the setter below.
		/// </summary>
		static void init_gm_game_Script_ChangeFlags(ref DynVal v)
		{
			v.obj = new game.Script_ChangeFlags();
		}
		static void var_ctx_game_Script_ChangeFlags_flags(DynVal ctx, ref DynVal v)
		{
			game.Script_ChangeFlags self = (game.Script_ChangeFlags)ctx.obj;
			// The nested ConfUnitFlags is passed to v.Set as an object. Scripts then use it as ctx
			// for the ConfUnitFlags accessors above.
			v.Set((object)self.flags);
		}
		static void var_set_game_Script_ChangeFlags_flags(ref DynVal ctx, DynVal v)
		{
			game.Script_ChangeFlags self = (game.Script_ChangeFlags)ctx.obj;
			// v.obj must hold a ConfUnitFlags. Any other type throws InvalidCastException. If
			// ConfUnitFlags is a struct, a null v.obj throws NullReferenceException and a non-null
			// one is copied in, so later edits to the script's object do not reach this field.
			self.flags = (game.ConfUnitFlags)v.obj;
			ctx.obj = self;	// value-type, need write back
		}
		static void init_gm_game_Script_ChangeFlagsTemp(ref DynVal v)
		{
			v.obj = new game.Script_ChangeFlagsTemp();
		}
		static void var_ctx_game_Script_ChangeFlagsTemp_flags(DynVal ctx, ref DynVal v)
		{
			game.Script_ChangeFlagsTemp self = (game.Script_ChangeFlagsTemp)ctx.obj;
			// Same shape as Script_ChangeFlags. Only the owning type differs.
			v.Set((object)self.flags);
		}
		static void var_set_game_Script_ChangeFlagsTemp_flags(ref DynVal ctx, DynVal v)
		{
			game.Script_ChangeFlagsTemp self = (game.Script_ChangeFlagsTemp)ctx.obj;
			// Takes a ConfUnitFlags from v.obj under the same cast rules as the other flags
			// setters.
			self.flags = (game.ConfUnitFlags)v.obj;
			ctx.obj = self;	// value-type, need write back
		}
		static void init_gm_game_Script_ChangeFlagsGuard(ref DynVal v)
		{
			v.obj = new game.Script_ChangeFlagsGuard();
		}
		static void var_ctx_game_Script_ChangeFlagsGuard_flags(DynVal ctx, ref DynVal v)
		{
			game.Script_ChangeFlagsGuard self = (game.Script_ChangeFlagsGuard)ctx.obj;
			// Hands out the guard's flags as an object for the ConfUnitFlags accessors.
			v.Set((object)self.flags);
		}
		static void var_set_game_Script_ChangeFlagsGuard_flags(ref DynVal ctx, DynVal v)
		{
			game.Script_ChangeFlagsGuard self = (game.Script_ChangeFlagsGuard)ctx.obj;
			// Same assignment and write-back as the other flags setters in this file.
			self.flags = (game.ConfUnitFlags)v.obj;
			ctx.obj = self;	// value-type, need write back
		}
		static void init_gm_game_Script_CheckFlags(ref DynVal v)
		{
			v.obj = new game.Script_CheckFlags();
		}
		static void var_ctx_game_Script_CheckFlags_flags(DynVal ctx, ref DynVal v)
		{
			game.Script_CheckFlags self = (game.Script_CheckFlags)ctx.obj;
			// CheckFlags exposes the same ConfUnitFlags field as the change commands, through
			// identical getter and setter code.
			v.Set((object)self.flags);
		}
		static void var_set_game_Script_CheckFlags_flags(ref DynVal ctx, DynVal v)
		{
			game.Script_CheckFlags self = (game.Script_CheckFlags)ctx.obj;
			self.flags = (game.ConfUnitFlags)v.obj;
			ctx.obj = self;	// value-type, need write back
		}
		/// <summary>
		/// The guard starts with value and persistent at their defaults until a script sets them.
		/// </summary>
		static void init_gm_game_Script_APSTweakGuard(ref DynVal v)
		{
			v.obj = new game.Script_APSTweakGuard();
		}
		static void var_ctx_game_Script_APSTweakGuard_value(DynVal ctx, ref DynVal v)
		{
			game.Script_APSTweakGuard self = (game.Script_APSTweakGuard)ctx.obj;
			// Converted from ObscuredFloat to float the same way as the HP tweak value above.
			v.Set((float)self.value);
		}
		static void var_set_game_Script_APSTweakGuard_value(ref DynVal ctx, DynVal v)
		{
			game.Script_APSTweakGuard self = (game.Script_APSTweakGuard)ctx.obj;
			// Stores the value in ObscuredFloat form again.
			self.value = (ObscuredFloat)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		static void var_ctx_game_Script_APSTweakGuard_persistent(DynVal ctx, ref DynVal v)
		{
			game.Script_APSTweakGuard self = (game.Script_APSTweakGuard)ctx.obj;
			v.Set((int)self.persistent);
		}
		static void var_set_game_Script_APSTweakGuard_persistent(ref DynVal ctx, DynVal v)
		{
			game.Script_APSTweakGuard self = (game.Script_APSTweakGuard)ctx.obj;
			// Same byte narrowing as the other persistent setter, so a floating 2.0 stores 2.
			self.persistent = (byte)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		static void init_gm_game_Script_APSTemp(ref DynVal v)
		{
			v.obj = new game.Script_APSTemp();
		}
		static void var_ctx_game_Script_APSTemp_action(DynVal ctx, ref DynVal v)
		{
			game.Script_APSTemp self = (game.Script_APSTemp)ctx.obj;
			// action is a string and goes to v.Set as it is, with no cast.
			v.Set(self.action);
		}
		static void var_set_game_Script_APSTemp_action(ref DynVal ctx, DynVal v)
		{
			game.Script_APSTemp self = (game.Script_APSTemp)ctx.obj;
			// Takes the string slot of v. No other conversion is applied.
			self.action = v.str;
			ctx.obj = self;	// value-type, need write back
		}
		static void var_ctx_game_Script_APSTemp_aps(DynVal ctx, ref DynVal v)
		{
			game.Script_APSTemp self = (game.Script_APSTemp)ctx.obj;
			v.Set((float)self.aps);
		}
		static void var_set_game_Script_APSTemp_aps(ref DynVal ctx, DynVal v)
		{
			game.Script_APSTemp self = (game.Script_APSTemp)ctx.obj;
			// aps is kept as ObscuredFloat, like the other float fields in this file.
			self.aps = (ObscuredFloat)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		static void init_gm_game_ConfWeaponBaseDamage(ref DynVal v)
		{
			v.obj = new game.ConfWeaponBaseDamage();
		}
		static void var_ctx_game_ConfWeaponBaseDamage_min(DynVal ctx, ref DynVal v)
		{
			game.ConfWeaponBaseDamage self = (game.ConfWeaponBaseDamage)ctx.obj;
			// Writes the list reference straight into v.obj without copying it. A script that
			// changes that list changes the field of the instance it was read from.
			v.obj = self.min;
		}
		static void var_set_game_ConfWeaponBaseDamage_min(ref DynVal ctx, DynVal v)
		{
			game.ConfWeaponBaseDamage self = (game.ConfWeaponBaseDamage)ctx.obj;
			// Creates an empty list only when the field is null, so the helper always gets a list
			// and an existing one is reused.
			self.min = self.min != null ? self.min : new List<UInt32>();
			// The list goes by ref, so the helper can replace the field's list as well as change
			// it. The write-back that follows then stores that result.
			AddDynValArray_uint(ref self.min, v);
			ctx.obj = self;	// value-type, need write back
		}
		static void var_ctx_game_ConfWeaponBaseDamage_max(DynVal ctx, ref DynVal v)
		{
			game.ConfWeaponBaseDamage self = (game.ConfWeaponBaseDamage)ctx.obj;
			v.obj = self.max;
		}
		static void var_set_game_ConfWeaponBaseDamage_max(ref DynVal ctx, DynVal v)
		{
			game.ConfWeaponBaseDamage self = (game.ConfWeaponBaseDamage)ctx.obj;
			// Mirrors min: the list is created only if it is null and then passed by ref to the
			// same helper.
			self.max = self.max != null ? self.max : new List<UInt32>();
			AddDynValArray_uint(ref self.max, v);
			ctx.obj = self;	// value-type, need write back
		}
		static void init_gm_game_ProtoWeapon(ref DynVal v)
		{
			v.obj = new game.ProtoWeapon();
		}
		static void var_ctx_game_ProtoWeapon_base_damage(DynVal ctx, ref DynVal v)
		{
			game.ProtoWeapon self = (game.ProtoWeapon)ctx.obj;
			// The nested ConfWeaponBaseDamage goes out as an object for the min and max accessors
			// above.
			v.Set((object)self.base_damage);
		}
		static void var_set_game_ProtoWeapon_base_damage(ref DynVal ctx, DynVal v)
		{
			game.ProtoWeapon self = (game.ProtoWeapon)ctx.obj;
			// Needs a ConfWeaponBaseDamage in v.obj. Any other type throws InvalidCastException.
			self.base_damage = (game.ConfWeaponBaseDamage)v.obj;
			ctx.obj = self;	// value-type, need write back
		}
		static void var_ctx_game_ProtoWeapon_prefab_hit(DynVal ctx, ref DynVal v)
		{
			game.ProtoWeapon self = (game.ProtoWeapon)ctx.obj;
			// prefab_hit is a string and is passed out as it is.
			v.Set(self.prefab_hit);
		}
		static void var_set_game_ProtoWeapon_prefab_hit(ref DynVal ctx, DynVal v)
		{
			game.ProtoWeapon self = (game.ProtoWeapon)ctx.obj;
			self.prefab_hit = v.str;
			ctx.obj = self;	// value-type, need write back
		}
		static void var_ctx_game_ProtoWeapon_sfx(DynVal ctx, ref DynVal v)
		{
			game.ProtoWeapon self = (game.ProtoWeapon)ctx.obj;
			v.Set((object)self.sfx);
		}
		static void var_set_game_ProtoWeapon_sfx(ref DynVal ctx, DynVal v)
		{
			game.ProtoWeapon self = (game.ProtoWeapon)ctx.obj;
			// sfx is taken from v.obj as a ConfAttackSoundFX, under the same cast rules as the
			// other object fields.
			self.sfx = (game.ConfAttackSoundFX)v.obj;
			ctx.obj = self;	// value-type, need write back
		}
		static void var_ctx_game_ProtoWeapon_aps(DynVal ctx, ref DynVal v)
		{
			game.ProtoWeapon self = (game.ProtoWeapon)ctx.obj;
			v.Set((float)self.aps);
		}
		static void var_set_game_ProtoWeapon_aps(ref DynVal ctx, DynVal v)
		{
			game.ProtoWeapon self = (game.ProtoWeapon)ctx.obj;
			self.aps = (ObscuredFloat)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		static void var_ctx_game_ProtoWeapon_animation_weapon(DynVal ctx, ref DynVal v)
		{
			game.ProtoWeapon self = (game.ProtoWeapon)ctx.obj;
			// Read out as uint.
			v.Set((uint)self.animation_weapon);
		}
		static void var_set_game_ProtoWeapon_animation_weapon(ref DynVal ctx, DynVal v)
		{
			game.ProtoWeapon self = (game.ProtoWeapon)ctx.obj;
			// UInt32 conversion. A floating 3.0 stores 3.
			self.animation_weapon = (UInt32)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		static void var_ctx_game_ProtoWeapon_attack_radius(DynVal ctx, ref DynVal v)
		{
			game.ProtoWeapon self = (game.ProtoWeapon)ctx.obj;
			v.Set((float)self.attack_radius);
		}
		static void var_set_game_ProtoWeapon_attack_radius(ref DynVal ctx, DynVal v)
		{
			game.ProtoWeapon self = (game.ProtoWeapon)ctx.obj;
			// Radius is stored as ObscuredFloat.
			self.attack_radius = (ObscuredFloat)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		static void var_ctx_game_ProtoWeapon_attack_radius_min(DynVal ctx, ref DynVal v)
		{
			game.ProtoWeapon self = (game.ProtoWeapon)ctx.obj;
			v.Set((float)self.attack_radius_min);
		}
		static void var_set_game_ProtoWeapon_attack_radius_min(ref DynVal ctx, DynVal v)
		{
			game.ProtoWeapon self = (game.ProtoWeapon)ctx.obj;
			// attack_radius_min uses the same conversion as attack_radius.
			self.attack_radius_min = (ObscuredFloat)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		static void var_ctx_game_ProtoWeapon_attack_script(DynVal ctx, ref DynVal v)
		{
			game.ProtoWeapon self = (game.ProtoWeapon)ctx.obj;
			// Returns the object inside attack_script.fct rather than the field itself. This field
			// has only this getter.
			v.obj = self.attack_script.fct.obj;
		}
		static void var_ctx_game_ProtoWeapon_attack_element(DynVal ctx, ref DynVal v)
		{
			game.ProtoWeapon self = (game.ProtoWeapon)ctx.obj;
			// The enum value is boxed as an object for v.Set.
			v.Set((object)self.attack_element);
		}
		static void var_set_game_ProtoWeapon_attack_element(ref DynVal ctx, DynVal v)
		{
			game.ProtoWeapon self = (game.ProtoWeapon)ctx.obj;
			// The number goes to int first and that int becomes the enum value, so 2.0 gives the
			// member with value 2. The int is taken as it stands.
			self.attack_element = (game.EnumAttackElement)(int)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		static void var_ctx_game_ProtoWeapon_attack_sector(DynVal ctx, ref DynVal v)
		{
			game.ProtoWeapon self = (game.ProtoWeapon)ctx.obj;
			v.Set((float)self.attack_sector);
		}
		static void var_set_game_ProtoWeapon_attack_sector(ref DynVal ctx, DynVal v)
		{
			game.ProtoWeapon self = (game.ProtoWeapon)ctx.obj;
			// attack_sector is stored as ObscuredFloat like the radius fields.
			self.attack_sector = (ObscuredFloat)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		static void init_gm_game_Script_SetDefaultWeaponTemp(ref DynVal v)
		{
			// This command holds one ProtoWeapon, which scripts fill through the setter below.
			v.obj = new game.Script_SetDefaultWeaponTemp();
		}
		static void var_ctx_game_Script_SetDefaultWeaponTemp_weapon(DynVal ctx, ref DynVal v)
		{
			game.Script_SetDefaultWeaponTemp self = (game.Script_SetDefaultWeaponTemp)ctx.obj;
			// Hands out the weapon as an object, so the ProtoWeapon accessors above can take it as
			// ctx.
			v.Set((object)self.weapon);
		}
		static void var_set_game_Script_SetDefaultWeaponTemp_weapon(ref DynVal ctx, DynVal v)
		{
			game.Script_SetDefaultWeaponTemp self = (game.Script_SetDefaultWeaponTemp)ctx.obj;
			// Needs a ProtoWeapon in v.obj. Any other type throws InvalidCastException.
			self.weapon = (game.ProtoWeapon)v.obj;
			ctx.obj = self;	// value-type, need write back
		}
		static void init_gm_game_Script_SetAttackRadiusTemp(ref DynVal v)
		{
			v.obj = new game.Script_SetAttackRadiusTemp();
		}
		static void var_ctx_game_Script_SetAttackRadiusTemp_radius(DynVal ctx, ref DynVal v)
		{
			game.Script_SetAttackRadiusTemp self = (game.Script_SetAttackRadiusTemp)ctx.obj;
			v.Set((float)self.radius);
		}
		static void var_set_game_Script_SetAttackRadiusTemp_radius(ref DynVal ctx, DynVal v)
		{
			game.Script_SetAttackRadiusTemp self = (game.Script_SetAttackRadiusTemp)ctx.obj;
			// The radius is converted to ObscuredFloat before it is stored.
			self.radius = (ObscuredFloat)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		static void init_gm_game_Script_SetCustomAttackTemp(ref DynVal v)
		{
			v.obj = new game.Script_SetCustomAttackTemp();
		}
		static void var_ctx_game_Script_SetCustomAttackTemp_script(DynVal ctx, ref DynVal v)
		{
			game.Script_SetCustomAttackTemp self = (game.Script_SetCustomAttackTemp)ctx.obj;
			// Like attack_script, this gives the object inside script.fct and has no matching
			// setter.
			v.obj = self.script.fct.obj;
		}
		static void init_gm_game_Script_CustomAttackGuard(ref DynVal v)
		{
			v.obj = new game.Script_CustomAttackGuard();
		}
		static void var_ctx_game_Script_CustomAttackGuard_script(DynVal ctx, ref DynVal v)
		{
			game.Script_CustomAttackGuard self = (game.Script_CustomAttackGuard)ctx.obj;
			// Same read-only access to the inner function object as SetCustomAttackTemp.
			v.obj = self.script.fct.obj;
		}
		static void init_gm_game_Script_ActivateArena(ref DynVal v)
		{
			v.obj = new game.Script_ActivateArena();
		}
		static void var_ctx_game_Script_ActivateArena_id(DynVal ctx, ref DynVal v)
		{
			game.Script_ActivateArena self = (game.Script_ActivateArena)ctx.obj;
			// This id is a string. The id on ConfLootGeneratorItem is numeric.
			v.Set(self.id);
		}
		static void var_set_game_Script_ActivateArena_id(ref DynVal ctx, DynVal v)
		{
			game.Script_ActivateArena self = (game.Script_ActivateArena)ctx.obj;
			self.id = v.str;
			ctx.obj = self;	// value-type, need write back
		}
		static void var_ctx_game_Script_ActivateArena_idle_mode(DynVal ctx, ref DynVal v)
		{
			game.Script_ActivateArena self = (game.Script_ActivateArena)ctx.obj;
			// idle_mode is a byte and is widened to int on read.
			v.Set((int)self.idle_mode);
		}
		static void var_set_game_Script_ActivateArena_idle_mode(ref DynVal ctx, DynVal v)
		{
			game.Script_ActivateArena self = (game.Script_ActivateArena)ctx.obj;
			// Narrowed to byte with the same truncation as the persistent setters.
			self.idle_mode = (byte)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		static void init_gm_game_Script_ActivateAdditionalArena(ref DynVal v)
		{
			v.obj = new game.Script_ActivateAdditionalArena();
		}
		static void var_ctx_game_Script_ActivateAdditionalArena_id(DynVal ctx, ref DynVal v)
		{
			game.Script_ActivateAdditionalArena self = (game.Script_ActivateAdditionalArena)ctx.obj;
			// String id, read the same way as on ActivateArena.
			v.Set(self.id);
		}
		static void var_set_game_Script_ActivateAdditionalArena_id(ref DynVal ctx, DynVal v)
		{
			game.Script_ActivateAdditionalArena self = (game.Script_ActivateAdditionalArena)ctx.obj;
			self.id = v.str;
			ctx.obj = self;	// value-type, need write back
		}
		static void init_gm_game_Script_ActivatePath(ref DynVal v)
		{
			v.obj = new game.Script_ActivatePath();
		}
		static void var_ctx_game_Script_ActivatePath_id(DynVal ctx, ref DynVal v)
		{
			game.Script_ActivatePath self = (game.Script_ActivatePath)ctx.obj;
			// String id getter for ActivatePath.
			v.Set(self.id);
		}
		static void var_set_game_Script_ActivatePath_id(ref DynVal ctx, DynVal v)
		{
			game.Script_ActivatePath self = (game.Script_ActivatePath)ctx.obj;
			self.id = v.str;
			ctx.obj = self;	// value-type, need write back
		}
		static void init_gm_game_Script_FlyPath(ref DynVal v)
		{
			v.obj = new game.Script_FlyPath();
		}
		static void var_ctx_game_Script_FlyPath_id(DynVal ctx, ref DynVal v)
		{
			game.Script_FlyPath self = (game.Script_FlyPath)ctx.obj;
			// FlyPath also names its target with a string id.
			v.Set(self.id);
		}
		static void var_set_game_Script_FlyPath_id(ref DynVal ctx, DynVal v)
		{
			game.Script_FlyPath self = (game.Script_FlyPath)ctx.obj;
			self.id = v.str;
			ctx.obj = self;	// value-type, need write back
		}
		static void var_ctx_game_Script_FlyPath_time(DynVal ctx, ref DynVal v)
		{
			game.Script_FlyPath self = (game.Script_FlyPath)ctx.obj;
			// time is read from ObscuredFloat as a plain float.
			v.Set((float)self.time);
		}
		static void var_set_game_Script_FlyPath_time(ref DynVal ctx, DynVal v)
		{
			game.Script_FlyPath self = (game.Script_FlyPath)ctx.obj;
			// The new time is stored back as ObscuredFloat.
			self.time = (ObscuredFloat)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		static void var_ctx_game_Script_FlyPath_invert(DynVal ctx, ref DynVal v)
		{
			game.Script_FlyPath self = (game.Script_FlyPath)ctx.obj;
			// invert is a UInt32 and is read out as uint.
			v.Set((uint)self.invert);
		}
		static void var_set_game_Script_FlyPath_invert(ref DynVal ctx, DynVal v)
		{
			game.Script_FlyPath self = (game.Script_FlyPath)ctx.obj;
			// A floating 1.0 becomes 1 after the UInt32 cast.
			self.invert = (UInt32)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		static void init_gm_game_Script_SetCameraTrackingMode(ref DynVal v)
		{
			v.obj = new game.Script_SetCameraTrackingMode();
		}
		static void var_ctx_game_Script_SetCameraTrackingMode_mode(DynVal ctx, ref DynVal v)
		{
			game.Script_SetCameraTrackingMode self = (game.Script_SetCameraTrackingMode)ctx.obj;
			// The camera mode enum is boxed for v.Set.
			v.Set((object)self.mode);
		}
		static void var_set_game_Script_SetCameraTrackingMode_mode(ref DynVal ctx, DynVal v)
		{
			game.Script_SetCameraTrackingMode self = (game.Script_SetCameraTrackingMode)ctx.obj;
			// Converted through int to EnumCameraTrackingMode, the same way as attack_element.
			self.mode = (game.EnumCameraTrackingMode)(int)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		static void init_gm_game_Script_WaitPlayerFollowsPath(ref DynVal v)
		{
			v.obj = new game.Script_WaitPlayerFollowsPath();
		}
		static void var_ctx_game_Script_WaitPlayerFollowsPath_hint_cam_on_first_run(DynVal ctx, ref DynVal v)
		{
			game.Script_WaitPlayerFollowsPath self = (game.Script_WaitPlayerFollowsPath)ctx.obj;
			// The flag is kept as UInt32, not int, and is read out as uint.
			v.Set((uint)self.hint_cam_on_first_run);
		}
		static void var_set_game_Script_WaitPlayerFollowsPath_hint_cam_on_first_run(ref DynVal ctx, DynVal v)
		{
			game.Script_WaitPlayerFollowsPath self = (game.Script_WaitPlayerFollowsPath)ctx.obj;
			// Same UInt32 narrowing as the other uint setters.
			self.hint_cam_on_first_run = (UInt32)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		static void init_gm_game_ConfLootGeneratorItem(ref DynVal v)
		{
			v.obj = new game.ConfLootGeneratorItem();
		}
		static void var_ctx_game_ConfLootGeneratorItem_p(DynVal ctx, ref DynVal v)
		{
			game.ConfLootGeneratorItem self = (game.ConfLootGeneratorItem)ctx.obj;
			// p is a UInt32 and is exposed as uint.
			v.Set((uint)self.p);
		}
		static void var_set_game_ConfLootGeneratorItem_p(ref DynVal ctx, DynVal v)
		{
			game.ConfLootGeneratorItem self = (game.ConfLootGeneratorItem)ctx.obj;
			// A floating 10.0 would store 10.
			self.p = (UInt32)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		static void var_ctx_game_ConfLootGeneratorItem_id(DynVal ctx, ref DynVal v)
		{
			game.ConfLootGeneratorItem self = (game.ConfLootGeneratorItem)ctx.obj;
			// Numeric id, unlike the string ids on the arena and path commands.
			v.Set((uint)self.id);
		}
		static void var_set_game_ConfLootGeneratorItem_id(ref DynVal ctx, DynVal v)
		{
			game.ConfLootGeneratorItem self = (game.ConfLootGeneratorItem)ctx.obj;
			self.id = (UInt32)v.num;
			ctx.obj = self;	// value-type, need write back
		}
		static void var_ctx_game_ConfLootGeneratorItem_reward(DynVal ctx, ref DynVal v)
		{
			game.ConfLootGeneratorItem self = (game.ConfLootGeneratorItem)ctx.obj;
			// reward is an object field, boxed out for the ConfReward accessors.
			v.Set((object)self.reward);
		}
		static void var_set_game_ConfLootGeneratorItem_reward(ref DynVal ctx, DynVal v)
		{
			game.ConfLootGeneratorItem self = (game.ConfLootGeneratorItem)ctx.obj;
			// Needs a ConfReward in v.obj. Any other type throws InvalidCastException.
			self.reward = (game.ConfReward)v.obj;
			ctx.obj = self;	// value-type, need write back
		}
		static void init_gm_game_ConfLootGeneratorSection(ref DynVal v)
		{
			// Puts a default ConfLootGeneratorSection into v.obj. This file gives no field
			// accessors for it.
			v.obj = new game.ConfLootGeneratorSection();
		}
	} // BHL_DLL_AutoBindings
} // namespace bhl
