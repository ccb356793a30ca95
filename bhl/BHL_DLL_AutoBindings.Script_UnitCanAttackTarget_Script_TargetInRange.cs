/*
 * Connects bhl script values to the game's script and config objects. Each Init_ method puts a new
 * instance into a DynVal's obj. Each Get_/Set_ pair reads or writes one field of the object held
 * in ctx.obj. Getters fill v through v.Set, a direct reference, or an Encode_ helper for nested
 * config types; setters read v.num, v.str or v.obj, or call a Decode_ helper. Every setter follows
 * the same order: cast ctx.obj to the expected type, change the field, then store arg back into
 * ctx.obj, which keeps the change when the held type is a struct.
 */
using bhl;
using System.Collections.Generic;
using System.Linq;

namespace bhl
{
    public static partial class BHL_DLL_AutoBindings
    {
        /// <summary>
        /// Casts v.obj straight to ConfVarName, so v must already hold that type. ctx.obj must hold
        /// a Script_UpdateNavPathFromVar, or the cast throws InvalidCastException; every binding
        /// below has the same rule for its own type.
        /// </summary>
        static void Set_Script_UpdateNavPathFromVar_var(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_UpdateNavPathFromVar)ctx.obj;
            arg.var = (game.ConfVarName)v.obj;
            // For a class instance this stores the same reference ctx.obj already held, so nothing
            // changes; the step only matters for struct types such as ConfAttackSoundFX further
            // down.
            ctx.obj = arg;
        }
        static void Get_Script_UpdateNavPathFromVar_time_threshold(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_UpdateNavPathFromVar)ctx.obj;
            // Only reads from the held object; a getter never writes anything back into ctx.
            v.Set(arg.time_threshold); // property getter
        }
        static void Set_Script_UpdateNavPathFromVar_time_threshold(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_UpdateNavPathFromVar)ctx.obj;
            // v.num is cast to float before it is stored, so a value wider than float is rounded
            // to float precision here.
            arg.time_threshold = (float)v.num;
            ctx.obj = arg;
        }
        static void Init_game_Script_UnitCanAttackTarget(ref DynVal v)
        {
            // Creates an instance whose fields are not set by this code. Scripts then fill it one
            // field at a time through the setters below.
            v.obj = new game.Script_UnitCanAttackTarget();
        }

        static void Get_Script_UnitCanAttackTarget_radius(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_UnitCanAttackTarget)ctx.obj;
            v.Set(arg.radius); // property getter
        }
        static void Set_Script_UnitCanAttackTarget_radius(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_UnitCanAttackTarget)ctx.obj;
            // Each setter writes only its own field, so radius and radius_min can be set in any
            // order.
            arg.radius = (float)v.num;
            ctx.obj = arg;
        }
        static void Get_Script_UnitCanAttackTarget_radius_min(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_UnitCanAttackTarget)ctx.obj;
            v.Set(arg.radius_min); // property getter
        }
        static void Set_Script_UnitCanAttackTarget_radius_min(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_UnitCanAttackTarget)ctx.obj;
            // Nothing here compares radius_min with radius; each value is stored exactly as the
            // script passes it.
            arg.radius_min = (float)v.num;
            ctx.obj = arg;
        }
        static void Get_Script_UnitCanAttackTarget_check_sector(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_UnitCanAttackTarget)ctx.obj;
            v.Set(arg.check_sector); // property getter
        }
        static void Set_Script_UnitCanAttackTarget_check_sector(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_UnitCanAttackTarget)ctx.obj;
            // The uint cast keeps only the integer part of a non-negative number: 1.9 becomes 1.
            arg.check_sector = (uint)v.num;
            ctx.obj = arg;
        }
        static void Init_game_Script_TargetLocatedInHitArea(ref DynVal v)
        {
            // Same construction pattern as the other Init_ methods; the nested target and pos
            // fields are filled later through the Decode_ helpers.
            v.obj = new game.Script_TargetLocatedInHitArea();
        }

        static void Get_Script_TargetLocatedInHitArea_radius(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_TargetLocatedInHitArea)ctx.obj;
            v.Set(arg.radius); // property getter
        }
        static void Set_Script_TargetLocatedInHitArea_radius(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_TargetLocatedInHitArea)ctx.obj;
            arg.radius = (float)v.num;
            ctx.obj = arg;
        }
        static void Get_Script_TargetLocatedInHitArea_sector(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_TargetLocatedInHitArea)ctx.obj;
            v.Set(arg.sector); // property getter
        }
        static void Set_Script_TargetLocatedInHitArea_sector(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_TargetLocatedInHitArea)ctx.obj;
            // sector is stored like radius, as a float cast from v.num, with no range check on the
            // angle or size it holds.
            arg.sector = (float)v.num;
            ctx.obj = arg;
        }
        static void Get_Script_TargetLocatedInHitArea_target(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_TargetLocatedInHitArea)ctx.obj;
            // Nested ConfTarget values go through Encode_ConfTarget. Because v is passed as an out
            // parameter, the helper replaces whatever v held before.
            Encode_ConfTarget(arg.target, out v); // encode complex type
        }
        static void Set_Script_TargetLocatedInHitArea_target(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_TargetLocatedInHitArea)ctx.obj;
            // The out parameter makes Decode_ConfTarget assign arg.target as a whole, so the old
            // target is overwritten rather than merged with the new one.
            Decode_ConfTarget(v, out arg.target); // decode complex type
            ctx.obj = arg;
        }
        static void Get_Script_TargetLocatedInHitArea_pos(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_TargetLocatedInHitArea)ctx.obj;
            Encode_ConfPosition(arg.pos, out v); // encode complex type
        }
        static void Set_Script_TargetLocatedInHitArea_pos(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_TargetLocatedInHitArea)ctx.obj;
            // ConfPosition uses the same decode-then-write-back order as target; the two fields
            // are independent and can be set in either order.
            Decode_ConfPosition(v, out arg.pos); // decode complex type
            ctx.obj = arg;
        }
        static void Init_game_Script_UnitFindTarget(ref DynVal v)
        {
            v.obj = new game.Script_UnitFindTarget();
        }

        static void Get_Script_UnitFindTarget_find_other(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_UnitFindTarget)ctx.obj;
            // find_other is a byte and is widened to int before v.Set, so the script sees a whole
            // number from 0 to 255.
            v.Set((int)arg.find_other); // property getter
        }
        static void Set_Script_UnitFindTarget_find_other(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_UnitFindTarget)ctx.obj;
            // The byte cast drops any fraction: 1.0 and 1.6 both become 1. The result is not
            // checked against 0 to 255 here.
            arg.find_other = (byte)v.num;
            ctx.obj = arg;
        }
        static void Get_Script_UnitFindTarget_find_use_priority(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_UnitFindTarget)ctx.obj;
            v.Set((int)arg.find_use_priority); // property getter
        }
        static void Set_Script_UnitFindTarget_find_use_priority(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_UnitFindTarget)ctx.obj;
            // Same byte narrowing as find_other; the script sets and reads these two byte fields
            // separately.
            arg.find_use_priority = (byte)v.num;
            ctx.obj = arg;
        }
        static void Get_Script_UnitFindTarget_priority_attack_melee(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_UnitFindTarget)ctx.obj;
            v.Set(arg.priority_attack_melee); // property getter
        }
        static void Set_Script_UnitFindTarget_priority_attack_melee(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_UnitFindTarget)ctx.obj;
            // Like the other priority setters, this one truncates toward zero into a uint: 3.8
            // becomes 3.
            arg.priority_attack_melee = (uint)v.num;
            ctx.obj = arg;
        }
        static void Get_Script_UnitFindTarget_priority_attack_ranged(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_UnitFindTarget)ctx.obj;
            v.Set(arg.priority_attack_ranged); // property getter
        }
        static void Set_Script_UnitFindTarget_priority_attack_ranged(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_UnitFindTarget)ctx.obj;
            arg.priority_attack_ranged = (uint)v.num;
            ctx.obj = arg;
        }
        static void Get_Script_UnitFindTarget_priority_attack_magic(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_UnitFindTarget)ctx.obj;
            v.Set(arg.priority_attack_magic); // property getter
        }
        static void Set_Script_UnitFindTarget_priority_attack_magic(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_UnitFindTarget)ctx.obj;
            arg.priority_attack_magic = (uint)v.num;
            ctx.obj = arg;
        }
        static void Init_game_Script_UnitSetTarget(ref DynVal v)
        {
            v.obj = new game.Script_UnitSetTarget();
        }

        static void Get_Script_UnitSetTarget_target(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_UnitSetTarget)ctx.obj;
            Encode_ConfTarget(arg.target, out v); // encode complex type
        }
        static void Set_Script_UnitSetTarget_target(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_UnitSetTarget)ctx.obj;
            // Decodes the whole ConfTarget in place, the same way as every other target field in
            // this file.
            Decode_ConfTarget(v, out arg.target); // decode complex type
            ctx.obj = arg;
        }
        static void Init_game_Script_TargetIsMe(ref DynVal v)
        {
            v.obj = new game.Script_TargetIsMe();
        }

        static void Get_Script_TargetIsMe_target(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_TargetIsMe)ctx.obj;
            Encode_ConfTarget(arg.target, out v); // encode complex type
        }
        static void Set_Script_TargetIsMe_target(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_TargetIsMe)ctx.obj;
            Decode_ConfTarget(v, out arg.target); // decode complex type
            ctx.obj = arg;
        }
        static void Init_game_Script_CopyUnitTarget(ref DynVal v)
        {
            v.obj = new game.Script_CopyUnitTarget();
        }

        static void Get_Script_CopyUnitTarget_from(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_CopyUnitTarget)ctx.obj;
            // from and to are separate fields with separate encode and decode calls; reading one
            // never touches the other.
            Encode_ConfTarget(arg.from, out v); // encode complex type
        }
        static void Set_Script_CopyUnitTarget_from(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_CopyUnitTarget)ctx.obj;
            Decode_ConfTarget(v, out arg.from); // decode complex type
            ctx.obj = arg;
        }
        static void Get_Script_CopyUnitTarget_to(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_CopyUnitTarget)ctx.obj;
            Encode_ConfTarget(arg.to, out v); // encode complex type
        }
        static void Set_Script_CopyUnitTarget_to(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_CopyUnitTarget)ctx.obj;
            // Replaces only the destination target; from keeps whatever was decoded into it
            // earlier.
            Decode_ConfTarget(v, out arg.to); // decode complex type
            ctx.obj = arg;
        }
        static void Init_game_Script_IsInView(ref DynVal v)
        {
            v.obj = new game.Script_IsInView();
        }

        static void Get_Script_IsInView_target(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_IsInView)ctx.obj;
            Encode_ConfTarget(arg.target, out v); // encode complex type
        }
        static void Set_Script_IsInView_target(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_IsInView)ctx.obj;
            Decode_ConfTarget(v, out arg.target); // decode complex type
            ctx.obj = arg;
        }
        static void Get_Script_IsInView_partially(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_IsInView)ctx.obj;
            v.Set(arg.partially); // property getter
        }
        static void Set_Script_IsInView_partially(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_IsInView)ctx.obj;
            // partially is a uint, so the number is truncated: 0.5 becomes 0 and 1.0 becomes 1.
            arg.partially = (uint)v.num;
            ctx.obj = arg;
        }
        static void Get_Script_IsInView_size_coeff(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_IsInView)ctx.obj;
            v.Set(arg.size_coeff); // property getter
        }
        static void Set_Script_IsInView_size_coeff(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_IsInView)ctx.obj;
            // size_coeff takes v.num as a float with no bounds applied; a zero or negative number
            // is stored as given.
            arg.size_coeff = (float)v.num;
            ctx.obj = arg;
        }
        static void Init_game_Script_TargetIsValid(ref DynVal v)
        {
            v.obj = new game.Script_TargetIsValid();
        }

        static void Get_Script_TargetIsValid_target(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_TargetIsValid)ctx.obj;
            Encode_ConfTarget(arg.target, out v); // encode complex type
        }
        static void Set_Script_TargetIsValid_target(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_TargetIsValid)ctx.obj;
            Decode_ConfTarget(v, out arg.target); // decode complex type
            ctx.obj = arg;
        }
        static void Init_game_Script_IsBeingAttacked(ref DynVal v)
        {
            v.obj = new game.Script_IsBeingAttacked();
        }

        static void Get_Script_IsBeingAttacked_by_my_target(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_IsBeingAttacked)ctx.obj;
            // The byte is widened to int for v.Set, as with the other byte fields in this file.
            v.Set((int)arg.by_my_target); // property getter
        }
        static void Set_Script_IsBeingAttacked_by_my_target(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_IsBeingAttacked)ctx.obj;
            // The byte cast truncates the script number; 1.0 gives 1 and 0.0 gives 0.
            arg.by_my_target = (byte)v.num;
            ctx.obj = arg;
        }
        static void Init_game_ConfSoundEffect(ref DynVal v)
        {
            // ConfSoundEffect declares no fields, so this constructor is its only binding; there
            // are no getters or setters for it.
            v.obj = new game.ConfSoundEffect();
        }

        static void Init_game_ConfSound(ref DynVal v)
        {
            v.obj = new game.ConfSound();
        }

        static void Get_ConfSound_clip(DynVal ctx, ref DynVal v)
        {
            var arg = (game.ConfSound)ctx.obj;
            v.Set(arg.clip); // property getter
        }
        static void Set_ConfSound_clip(ref DynVal ctx, DynVal v)
        {
            var arg = (game.ConfSound)ctx.obj;
            // The string is taken from v.str as is; a null string is stored as null.
            arg.clip = v.str;
            ctx.obj = arg;
        }
        static void Get_ConfSound_chance(DynVal ctx, ref DynVal v)
        {
            var arg = (game.ConfSound)ctx.obj;
            v.Set(arg.chance); // property getter
        }
        static void Set_ConfSound_chance(ref DynVal ctx, DynVal v)
        {
            var arg = (game.ConfSound)ctx.obj;
            arg.chance = (float)v.num;
            ctx.obj = arg;
        }
        static void Get_ConfSound_loop(DynVal ctx, ref DynVal v)
        {
            var arg = (game.ConfSound)ctx.obj;
            v.Set(arg.loop); // property getter
        }
        static void Set_ConfSound_loop(ref DynVal ctx, DynVal v)
        {
            var arg = (game.ConfSound)ctx.obj;
            // loop is an int, so the fractional part is dropped toward zero: 2.9 becomes 2.
            arg.loop = (int)v.num;
            ctx.obj = arg;
        }
        static void Get_ConfSound_fx(DynVal ctx, ref DynVal v)
        {
            var arg = (game.ConfSound)ctx.obj;
            
        // Hands out the list reference itself, not a copy, so changes made through v.obj show up
        // in this ConfSound. A null fx gives a null v.obj.
        v.obj = arg.fx; // pointer
        }
        static void Set_ConfSound_fx(ref DynVal ctx, DynVal v)
        {
            var arg = (game.ConfSound)ctx.obj;
            
        // Stores the list that v.obj refers to, so the caller and this ConfSound share it. v.obj
        // must be a List<ConfSoundEffect> or null, or the cast throws.
        arg.fx = (System.Collections.Generic.List<game.ConfSoundEffect>)v.obj; // pointer property setter
            ctx.obj = arg;
        }
        static void Get_ConfSound_presets(DynVal ctx, ref DynVal v)
        {
            var arg = (game.ConfSound)ctx.obj;
            
        // Like fx, the presets list is exposed by reference rather than copied.
        v.obj = arg.presets; // pointer
        }
        static void Set_ConfSound_presets(ref DynVal ctx, DynVal v)
        {
            var arg = (game.ConfSound)ctx.obj;
            
        // Unlike fx, this setter keeps an existing presets list and creates one only when the
        // field is null.
        arg.presets = arg.presets != null ? arg.presets : new List<string>(); // pointer property setter
        // The list is passed by ref to AddDynValArray_string, which fills it from v.
        AddDynValArray_string(ref arg.presets, v);
            ctx.obj = arg;
        }
        static void Init_game_ConfAttackSoundFX(ref DynVal v)
        {
            // ConfAttackSoundFX is a struct, so v.obj receives a boxed copy whose fields are null
            // ConfSound references until they are set.
            v.obj = new game.ConfAttackSoundFX();
        }

        static void Get_ConfAttackSoundFX_attack(DynVal ctx, ref DynVal v)
        {
            var arg = (game.ConfAttackSoundFX)ctx.obj;
            
        // The field holds a ConfSound class reference, and that reference is what v.Set receives.
        v.Set(arg.attack); // pointer
        }
        static void Set_ConfAttackSoundFX_attack(ref DynVal ctx, DynVal v)
        {
            // ConfAttackSoundFX is a struct, so this cast unboxes a copy, and the assignment below
            // changes only that copy.
            var arg = (game.ConfAttackSoundFX)ctx.obj;
            
        // v.obj must hold a ConfSound or null; any other type makes the cast throw.
        arg.attack = (game.ConfSound)v.obj; // pointer property setter
            // Boxing the edited copy back into ctx.obj is what makes the change visible to the
            // caller; without it every ConfAttackSoundFX setter would lose its work. Each call
            // boxes a new object, so older references to the previous boxed value do not see the
            // change.
            ctx.obj = arg;
        }
        static void Get_ConfAttackSoundFX_attack_strong(DynVal ctx, ref DynVal v)
        {
            var arg = (game.ConfAttackSoundFX)ctx.obj;
            
        v.Set(arg.attack_strong); // pointer
        }
        static void Set_ConfAttackSoundFX_attack_strong(ref DynVal ctx, DynVal v)
        {
            var arg = (game.ConfAttackSoundFX)ctx.obj;
            
        // Same unbox, edit and re-box steps as attack.
        arg.attack_strong = (game.ConfSound)v.obj; // pointer property setter
            ctx.obj = arg;
        }
        static void Get_ConfAttackSoundFX_miss(DynVal ctx, ref DynVal v)
        {
            var arg = (game.ConfAttackSoundFX)ctx.obj;
            
        v.Set(arg.miss); // pointer
        }
        static void Set_ConfAttackSoundFX_miss(ref DynVal ctx, DynVal v)
        {
            var arg = (game.ConfAttackSoundFX)ctx.obj;
            
        // Same copy-edit-rebox steps; the caller must use the updated ctx.obj afterwards.
        arg.miss = (game.ConfSound)v.obj; // pointer property setter
            ctx.obj = arg;
        }
        static void Get_ConfAttackSoundFX_hit(DynVal ctx, ref DynVal v)
        {
            var arg = (game.ConfAttackSoundFX)ctx.obj;
            
        v.Set(arg.hit); // pointer
        }
        static void Set_ConfAttackSoundFX_hit(ref DynVal ctx, DynVal v)
        {
            var arg = (game.ConfAttackSoundFX)ctx.obj;
            
        // Same struct write-back rule as the other sound slots.
        arg.hit = (game.ConfSound)v.obj; // pointer property setter
            ctx.obj = arg;
        }
        static void Get_ConfAttackSoundFX_crit(DynVal ctx, ref DynVal v)
        {
            var arg = (game.ConfAttackSoundFX)ctx.obj;
            
        v.Set(arg.crit); // pointer
        }
        static void Set_ConfAttackSoundFX_crit(ref DynVal ctx, DynVal v)
        {
            var arg = (game.ConfAttackSoundFX)ctx.obj;
            
        // Same struct write-back rule as the other sound slots.
        arg.crit = (game.ConfSound)v.obj; // pointer property setter
            ctx.obj = arg;
        }
        static void Get_ConfAttackSoundFX_dodge(DynVal ctx, ref DynVal v)
        {
            var arg = (game.ConfAttackSoundFX)ctx.obj;
            
        v.Set(arg.dodge); // pointer
        }
        static void Set_ConfAttackSoundFX_dodge(ref DynVal ctx, DynVal v)
        {
            var arg = (game.ConfAttackSoundFX)ctx.obj;
            
        // Same struct write-back rule as the other sound slots.
        arg.dodge = (game.ConfSound)v.obj; // pointer property setter
            ctx.obj = arg;
        }
        static void Get_ConfAttackSoundFX_block(DynVal ctx, ref DynVal v)
        {
            var arg = (game.ConfAttackSoundFX)ctx.obj;
            
        v.Set(arg.block); // pointer
        }
        static void Set_ConfAttackSoundFX_block(ref DynVal ctx, DynVal v)
        {
            var arg = (game.ConfAttackSoundFX)ctx.obj;
            
        // Last of the seven sound slots; each one is set by its own setter with the same re-box
        // step.
        arg.block = (game.ConfSound)v.obj; // pointer property setter
            ctx.obj = arg;
        }
        static void Init_game_Script_UnitMeleeAttack(ref DynVal v)
        {
            v.obj = new game.Script_UnitMeleeAttack();
        }

        static void Get_Script_UnitMeleeAttack_sfx(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_UnitMeleeAttack)ctx.obj;
            v.Set(arg.sfx); // property getter
        }
        static void Set_Script_UnitMeleeAttack_sfx(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_UnitMeleeAttack)ctx.obj;
            // sfx is a struct field, so unboxing copies the value out of v.obj; later changes to
            // v's boxed value do not reach arg.sfx. A null v.obj makes this unbox throw
            // NullReferenceException.
            arg.sfx = (game.ConfAttackSoundFX)v.obj;
            ctx.obj = arg;
        }
        static void Get_Script_UnitMeleeAttack_knock_down(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_UnitMeleeAttack)ctx.obj;
            v.Set((int)arg.knock_down); // property getter
        }
        static void Set_Script_UnitMeleeAttack_knock_down(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_UnitMeleeAttack)ctx.obj;
            // knock_down is narrowed to a byte by truncation, like the other byte fields.
            arg.knock_down = (byte)v.num;
            ctx.obj = arg;
        }
        static void Get_Script_UnitMeleeAttack_prefab_hit(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_UnitMeleeAttack)ctx.obj;
            v.Set(arg.prefab_hit); // property getter
        }
        static void Set_Script_UnitMeleeAttack_prefab_hit(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_UnitMeleeAttack)ctx.obj;
            // prefab_hit is stored from v.str without any check or lookup.
            arg.prefab_hit = v.str;
            ctx.obj = arg;
        }
        static void Get_Script_UnitMeleeAttack_multiply_damage(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_UnitMeleeAttack)ctx.obj;
            v.Set(arg.multiply_damage); // property getter
        }
        static void Set_Script_UnitMeleeAttack_multiply_damage(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_UnitMeleeAttack)ctx.obj;
            // multiply_damage is stored as a float; the script number is not clamped.
            arg.multiply_damage = (float)v.num;
            ctx.obj = arg;
        }
        static void Get_Script_UnitMeleeAttack_fixed_damage(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_UnitMeleeAttack)ctx.obj;
            // fixed_damage is a nested ConfRange, so it goes through the Encode_ and Decode_
            // helpers instead of v.Set.
            Encode_ConfRange(arg.fixed_damage, out v); // encode complex type
        }
        static void Set_Script_UnitMeleeAttack_fixed_damage(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_UnitMeleeAttack)ctx.obj;
            // Decode_ConfRange overwrites the whole range through its out parameter.
            Decode_ConfRange(v, out arg.fixed_damage); // decode complex type
            ctx.obj = arg;
        }
        static void Init_game_Script_UnitSetState(ref DynVal v)
        {
            v.obj = new game.Script_UnitSetState();
        }

        static void Get_Script_UnitSetState_tag(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_UnitSetState)ctx.obj;
            v.Set(arg.tag); // property getter
        }
        static void Set_Script_UnitSetState_tag(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_UnitSetState)ctx.obj;
            // tag is truncated into a uint, the same as the other unsigned fields.
            arg.tag = (uint)v.num;
            ctx.obj = arg;
        }
        static void Get_Script_UnitSetState_state(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_UnitSetState)ctx.obj;
            v.Set(arg.state); // property getter
        }
        static void Set_Script_UnitSetState_state(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_UnitSetState)ctx.obj;
            // The number is first truncated to int and then cast to EnumScriptState. The enum cast
            // does not check that the value names a defined member: 2.7 becomes 2, whatever that
            // maps to.
            arg.state = (game.EnumScriptState)(int)v.num;
            ctx.obj = arg;
        }
        static void Init_game_ConfHealParams(ref DynVal v)
        {
            v.obj = new game.ConfHealParams();
        }

        static void Get_ConfHealParams_percentage(DynVal ctx, ref DynVal v)
        {
            var arg = (game.ConfHealParams)ctx.obj;
            v.Set(arg.percentage); // property getter
        }
        static void Set_ConfHealParams_percentage(ref DynVal ctx, DynVal v)
        {
            var arg = (game.ConfHealParams)ctx.obj;
            // percentage and amount are separate uint fields, each set by truncation. Nothing here
            // makes one exclude the other.
            arg.percentage = (uint)v.num;
            ctx.obj = arg;
        }
        static void Get_ConfHealParams_amount(DynVal ctx, ref DynVal v)
        {
            var arg = (game.ConfHealParams)ctx.obj;
            v.Set(arg.amount); // property getter
        }
        static void Set_ConfHealParams_amount(ref DynVal ctx, DynVal v)
        {
            var arg = (game.ConfHealParams)ctx.obj;
            arg.amount = (uint)v.num;
            ctx.obj = arg;
        }
        static void Get_ConfHealParams_seconds(DynVal ctx, ref DynVal v)
        {
            var arg = (game.ConfHealParams)ctx.obj;
            v.Set(arg.seconds); // property getter
        }
        static void Set_ConfHealParams_seconds(ref DynVal ctx, DynVal v)
        {
            var arg = (game.ConfHealParams)ctx.obj;
            // seconds is stored as a float; zero or negative values pass through unchanged.
            arg.seconds = (float)v.num;
            ctx.obj = arg;
        }
        static void Init_game_Script_UnitHeal(ref DynVal v)
        {
            v.obj = new game.Script_UnitHeal();
        }

        static void Get_Script_UnitHeal_health(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_UnitHeal)ctx.obj;
            v.Set(arg.health); // property getter
        }
        static void Set_Script_UnitHeal_health(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_UnitHeal)ctx.obj;
            // health is a class reference, so arg.health and v.obj share one ConfHealParams, and
            // later setter calls on that object also change this heal. A null v.obj stores null.
            arg.health = (game.ConfHealParams)v.obj;
            ctx.obj = arg;
        }
        static void Init_game_Script_TargetInRange(ref DynVal v)
        {
            v.obj = new game.Script_TargetInRange();
        }

        static void Get_Script_TargetInRange_unit_bounds_scale(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_TargetInRange)ctx.obj;
            v.Set(arg.unit_bounds_scale); // property getter
        }
        static void Set_Script_TargetInRange_unit_bounds_scale(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_TargetInRange)ctx.obj;
            // unit_bounds_scale is cast from v.num with no bounds check.
            arg.unit_bounds_scale = (float)v.num;
            ctx.obj = arg;
        }
        static void Get_Script_TargetInRange_range(DynVal ctx, ref DynVal v)
        {
            var arg = (game.Script_TargetInRange)ctx.obj;
            v.Set(arg.range); // property getter
        }
        static void Set_Script_TargetInRange_range(ref DynVal ctx, DynVal v)
        {
            var arg = (game.Script_TargetInRange)ctx.obj;
            // range is stored separately from unit_bounds_scale; this binding never combines the
            // two.
            arg.range = (float)v.num;
            ctx.obj = arg;
        }
    }
}
