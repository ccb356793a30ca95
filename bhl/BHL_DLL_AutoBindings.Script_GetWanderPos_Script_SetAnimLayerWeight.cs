/*
 * Lets the bhl script runtime create and edit several game script-command objects by reading and
 * writing their fields through DynVal slots. Each constructor binding puts a new instance into
 * v.obj. From then on the command lives in a DynVal, and the getters and setters cast that
 * DynVal's obj back to the concrete type. Getters copy one field into the output DynVal, widening
 * small numbers first or encoding position, target and range records with the shared Encode_
 * helpers. Setters convert the incoming value to the field's type, or decode it with a Decode_
 * helper, then store the object back into ctx.obj, which is why ctx is passed by ref.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;

namespace bhl
{
	public static partial class BHL_DLL_AutoBindings
	{
		/// <summary>
		/// Reads the zone enum of a spawn-zone command. ctx.obj must hold a
		/// game.Script_GetSpawnZonePos: any other type makes the cast throw InvalidCastException,
		/// and a null obj ends in a NullReferenceException.
		/// </summary>
		static void game_Script_GetSpawnZonePos_get_zone(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_GetSpawnZonePos)ctx.obj;
			v.Set(lhs.zone);
		}

		/// <summary>
		/// Every set_ binding in this file follows this shape: cast ctx.obj, assign one field, then
		/// write the object back into ctx.obj through the ref parameter.
		/// </summary>
		static void game_Script_GetSpawnZonePos_set_zone(ref DynVal ctx, DynVal v)
		{
			// The number is cast straight to the enum, and C# enum casts do not check for defined
			// members. A value with no named member is still stored as is.
			var lhs = (game.Script_GetSpawnZonePos)ctx.obj;
			(lhs).zone = (game.EnumSpawnZone)v.num;
			// If the command type is a struct, the cast above unboxes a copy, and without this
			// line the change would be lost. If it is a class, the same reference is stored again
			// and nothing changes.
			ctx.obj = lhs;
		}

		static void game_Script_GetSpawnZonePos_get_var(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_GetSpawnZonePos)ctx.obj;
			v.Set(lhs.var);
		}

		static void game_Script_GetSpawnZonePos_set_var(ref DynVal ctx, DynVal v)
		{
			// The var field is taken from the obj slot with a reference-type cast. Passing a
			// different object type in v.obj throws InvalidCastException before anything is
			// assigned.
			var lhs = (game.Script_GetSpawnZonePos)ctx.obj;
			(lhs).var = (game.ConfVarName)v.obj;
			ctx.obj = lhs;
		}

		/// <summary>
		/// Only v.obj is written here. The other slots of v keep whatever they held before, and
		/// later field access goes through the get_/set_ bindings that cast this obj.
		/// </summary>
		static void game_Script_GetWanderPos_ctor(ref DynVal v)
		{
			v.obj = new game.Script_GetWanderPos();
		}

		static void game_Script_GetWanderPos_get_center(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_GetWanderPos)ctx.obj;
			// The position record cannot go through a single Set call, so Encode_ConfPosition
			// builds the whole DynVal through its out parameter. The setter below reverses this
			// with Decode_ConfPosition.
			Encode_ConfPosition(lhs.center, out v);
		}

		static void game_Script_GetWanderPos_set_center(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_GetWanderPos)ctx.obj;
			// The decode goes into a local first, and only then is the local assigned to the
			// field. The field therefore changes only after Decode_ConfPosition has returned.
			game.ConfPosition tmp;
			Decode_ConfPosition(v, out tmp);
			(lhs).center = tmp;
			ctx.obj = lhs;
		}

		static void game_Script_GetWanderPos_get_radius(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_GetWanderPos)ctx.obj;
			v.Set(lhs.radius);
		}

		static void game_Script_GetWanderPos_set_radius(ref DynVal ctx, DynVal v)
		{
			// The radius is narrowed with an explicit float cast, so any precision finer than a
			// float holds is dropped on the way in.
			var lhs = (game.Script_GetWanderPos)ctx.obj;
			(lhs).radius = (System.Single)v.num;
			ctx.obj = lhs;
		}

		static void game_Script_GetWanderPos_get_var(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_GetWanderPos)ctx.obj;
			v.Set(lhs.var);
		}

		static void game_Script_GetWanderPos_set_var(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_GetWanderPos)ctx.obj;
			(lhs).var = (game.ConfVarName)v.obj;
			ctx.obj = lhs;
		}

		/// <summary>
		/// The averaged-units command pairs a matcher object with a position, a radius, an output
		/// var and a byte flag. Each of these uses the same cast, assign and write-back bindings as
		/// the commands above.
		/// </summary>
		static void game_Script_GetAveragedUnitsPos_ctor(ref DynVal v)
		{
			v.obj = new game.Script_GetAveragedUnitsPos();
		}

		static void game_Script_GetAveragedUnitsPos_get_matcher(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_GetAveragedUnitsPos)ctx.obj;
			v.Set(lhs.matcher);
		}

		static void game_Script_GetAveragedUnitsPos_set_matcher(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_GetAveragedUnitsPos)ctx.obj;
			(lhs).matcher = (game.ConfMatcher)v.obj;
			ctx.obj = lhs;
		}

		static void game_Script_GetAveragedUnitsPos_get_var(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_GetAveragedUnitsPos)ctx.obj;
			v.Set(lhs.var);
		}

		static void game_Script_GetAveragedUnitsPos_set_var(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_GetAveragedUnitsPos)ctx.obj;
			(lhs).var = (game.ConfVarName)v.obj;
			ctx.obj = lhs;
		}

		static void game_Script_GetAveragedUnitsPos_get_pos(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_GetAveragedUnitsPos)ctx.obj;
			Encode_ConfPosition(lhs.pos, out v);
		}

		static void game_Script_GetAveragedUnitsPos_set_pos(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_GetAveragedUnitsPos)ctx.obj;
			game.ConfPosition tmp;
			Decode_ConfPosition(v, out tmp);
			(lhs).pos = tmp;
			ctx.obj = lhs;
		}

		static void game_Script_GetAveragedUnitsPos_get_radius(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_GetAveragedUnitsPos)ctx.obj;
			v.Set(lhs.radius);
		}

		static void game_Script_GetAveragedUnitsPos_set_radius(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_GetAveragedUnitsPos)ctx.obj;
			(lhs).radius = (System.Single)v.num;
			ctx.obj = lhs;
		}

		static void game_Script_GetAveragedUnitsPos_get_only_in_screen_targets(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_GetAveragedUnitsPos)ctx.obj;
			// The byte flag is widened to int before Set. A stored 1 therefore reads back as 1,
			// and the matching setter narrows the number with a byte cast. Only whole values from
			// 0 to 255 survive that round trip unchanged.
			v.Set((int)lhs.only_in_screen_targets);
		}

		static void game_Script_GetAveragedUnitsPos_set_only_in_screen_targets(ref DynVal ctx, DynVal v)
		{
			// The number is cast to byte here, the same way damage_units, auto_lookat and
			// knock_down are set below.
			var lhs = (game.Script_GetAveragedUnitsPos)ctx.obj;
			(lhs).only_in_screen_targets = (System.Byte)v.num;
			ctx.obj = lhs;
		}

		/// <summary>
		/// The weapon-cast command carries a projectile id, a sound-effect config, an equipment
		/// slot and a bone name. These travel through the num, obj, num and str slots respectively.
		/// </summary>
		static void game_Script_ProjectileWeaponCast_ctor(ref DynVal v)
		{
			v.obj = new game.Script_ProjectileWeaponCast();
		}

		static void game_Script_ProjectileWeaponCast_get_projectile(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_ProjectileWeaponCast)ctx.obj;
			// The UInt32 id is widened to double before Set. Every uint fits exactly in a double,
			// so an id such as 4000000000 reads back unchanged.
			v.Set((double)lhs.projectile);
		}

		static void game_Script_ProjectileWeaponCast_set_projectile(ref DynVal ctx, DynVal v)
		{
			// The number is cast back to UInt32. It round-trips unchanged only when it is a whole
			// number from 0 to 4294967295.
			var lhs = (game.Script_ProjectileWeaponCast)ctx.obj;
			(lhs).projectile = (System.UInt32)v.num;
			ctx.obj = lhs;
		}

		static void game_Script_ProjectileWeaponCast_get_sfx(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_ProjectileWeaponCast)ctx.obj;
			v.Set(lhs.sfx);
		}

		static void game_Script_ProjectileWeaponCast_set_sfx(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_ProjectileWeaponCast)ctx.obj;
			(lhs).sfx = (game.ConfAttackSoundFX)v.obj;
			ctx.obj = lhs;
		}

		static void game_Script_ProjectileWeaponCast_get_from_slot(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_ProjectileWeaponCast)ctx.obj;
			v.Set(lhs.from_slot);
		}

		static void game_Script_ProjectileWeaponCast_set_from_slot(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_ProjectileWeaponCast)ctx.obj;
			(lhs).from_slot = (game.EnumEquipmentSlot)v.num;
			ctx.obj = lhs;
		}

		static void game_Script_ProjectileWeaponCast_get_from_bone(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_ProjectileWeaponCast)ctx.obj;
			v.Set(lhs.from_bone);
		}

		static void game_Script_ProjectileWeaponCast_set_from_bone(ref DynVal ctx, DynVal v)
		{
			// Strings travel in the str slot rather than obj, and the value is assigned as given,
			// including null.
			var lhs = (game.Script_ProjectileWeaponCast)ctx.obj;
			(lhs).from_bone = v.str;
			ctx.obj = lhs;
		}

		/// <summary>
		/// ProjectileFire has the largest field set in this file. Its positions, target and fixed
		/// damage go through the Encode_/Decode_ helpers, its ids and counts through uint casts,
		/// and its flags through byte casts.
		/// </summary>
		static void game_Script_ProjectileFire_ctor(ref DynVal v)
		{
			v.obj = new game.Script_ProjectileFire();
		}

		static void game_Script_ProjectileFire_get_projectile(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			v.Set((double)lhs.projectile);
		}

		static void game_Script_ProjectileFire_set_projectile(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			(lhs).projectile = (System.UInt32)v.num;
			ctx.obj = lhs;
		}

		static void game_Script_ProjectileFire_get_prefab(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			v.Set(lhs.prefab);
		}

		static void game_Script_ProjectileFire_set_prefab(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			(lhs).prefab = v.str;
			ctx.obj = lhs;
		}

		static void game_Script_ProjectileFire_get_prefab_hit(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			v.Set(lhs.prefab_hit);
		}

		static void game_Script_ProjectileFire_set_prefab_hit(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			(lhs).prefab_hit = v.str;
			ctx.obj = lhs;
		}

		static void game_Script_ProjectileFire_get_target(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			// The target is a composite record, so Encode_ConfTarget fills v whole. set_target
			// decodes with Decode_ConfTarget into a local before assigning.
			Encode_ConfTarget(lhs.target, out v);
		}

		static void game_Script_ProjectileFire_set_target(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			game.ConfTarget tmp;
			Decode_ConfTarget(v, out tmp);
			(lhs).target = tmp;
			ctx.obj = lhs;
		}

		static void game_Script_ProjectileFire_get_party(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			v.Set(lhs.party);
		}

		static void game_Script_ProjectileFire_set_party(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			(lhs).party = (game.EnumParty)v.num;
			ctx.obj = lhs;
		}

		static void game_Script_ProjectileFire_get_pos(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			Encode_ConfPosition(lhs.pos, out v);
		}

		static void game_Script_ProjectileFire_set_pos(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			game.ConfPosition tmp;
			Decode_ConfPosition(v, out tmp);
			(lhs).pos = tmp;
			ctx.obj = lhs;
		}

		static void game_Script_ProjectileFire_get_damage_units(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			// damage_units is a byte widened to int for Set. The setter expects a whole value from
			// 0 to 255 to store it as given.
			v.Set((int)lhs.damage_units);
		}

		static void game_Script_ProjectileFire_set_damage_units(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			(lhs).damage_units = (System.Byte)v.num;
			ctx.obj = lhs;
		}

		static void game_Script_ProjectileFire_get_collide_mode(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			// The enum is passed to Set directly, while its setter reads the num slot and casts
			// the number back to EnumProjectileCollideMode.
			v.Set(lhs.collide_mode);
		}

		static void game_Script_ProjectileFire_set_collide_mode(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			(lhs).collide_mode = (game.EnumProjectileCollideMode)v.num;
			ctx.obj = lhs;
		}

		static void game_Script_ProjectileFire_get_auto_lookat(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			v.Set((int)lhs.auto_lookat);
		}

		static void game_Script_ProjectileFire_set_auto_lookat(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			(lhs).auto_lookat = (System.Byte)v.num;
			ctx.obj = lhs;
		}

		static void game_Script_ProjectileFire_get_knock_down(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			v.Set((int)lhs.knock_down);
		}

		static void game_Script_ProjectileFire_set_knock_down(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			(lhs).knock_down = (System.Byte)v.num;
			ctx.obj = lhs;
		}

		static void game_Script_ProjectileFire_get_from_slot(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			v.Set(lhs.from_slot);
		}

		static void game_Script_ProjectileFire_set_from_slot(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			(lhs).from_slot = (game.EnumEquipmentSlot)v.num;
			ctx.obj = lhs;
		}

		static void game_Script_ProjectileFire_get_from_bone(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			v.Set(lhs.from_bone);
		}

		static void game_Script_ProjectileFire_set_from_bone(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			(lhs).from_bone = v.str;
			ctx.obj = lhs;
		}

		static void game_Script_ProjectileFire_get_from_pos(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			// from_pos is a second position record, separate from pos. Both are encoded and
			// decoded the same way, so a script can set the launch point and the aim point
			// independently.
			Encode_ConfPosition(lhs.from_pos, out v);
		}

		static void game_Script_ProjectileFire_set_from_pos(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			game.ConfPosition tmp;
			Decode_ConfPosition(v, out tmp);
			(lhs).from_pos = tmp;
			ctx.obj = lhs;
		}

		static void game_Script_ProjectileFire_get_sfx(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			v.Set(lhs.sfx);
		}

		static void game_Script_ProjectileFire_set_sfx(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			(lhs).sfx = (game.ConfAttackSoundFX)v.obj;
			ctx.obj = lhs;
		}

		static void game_Script_ProjectileFire_get_speed(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			v.Set(lhs.speed);
		}

		static void game_Script_ProjectileFire_set_speed(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			(lhs).speed = (System.Single)v.num;
			ctx.obj = lhs;
		}

		/// <summary>
		/// This binding has no get_ prefix. It reads through hit_script into its fct member and
		/// hands that member's obj to the caller.
		/// </summary>
		static void game_Script_ProjectileFire_hit_script(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			// v.obj is assigned directly instead of calling Set, so only the obj slot of v changes
			// and the other slots keep their previous contents.
			v.obj = lhs.hit_script.fct.obj;
		}

		static void game_Script_ProjectileFire_get_multiply_damage(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			v.Set(lhs.multiply_damage);
		}

		static void game_Script_ProjectileFire_set_multiply_damage(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			(lhs).multiply_damage = (System.Single)v.num;
			ctx.obj = lhs;
		}

		static void game_Script_ProjectileFire_get_fixed_damage(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			// fixed_damage is a range record, so it is encoded whole by Encode_ConfRange. The
			// setter decodes it with Decode_ConfRange into a local before assigning.
			Encode_ConfRange(lhs.fixed_damage, out v);
		}

		static void game_Script_ProjectileFire_set_fixed_damage(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			game.ConfRange tmp;
			Decode_ConfRange(v, out tmp);
			(lhs).fixed_damage = tmp;
			ctx.obj = lhs;
		}

		static void game_Script_ProjectileFire_get_anim_trigger(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			v.Set(lhs.anim_trigger);
		}

		static void game_Script_ProjectileFire_set_anim_trigger(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			(lhs).anim_trigger = v.str;
			ctx.obj = lhs;
		}

		static void game_Script_ProjectileFire_get_pierce(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			// pierce is a UInt32 count widened to double, the same way as the projectile and
			// weapon ids. The setter casts the number back to UInt32.
			v.Set((double)lhs.pierce);
		}

		static void game_Script_ProjectileFire_set_pierce(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			(lhs).pierce = (System.UInt32)v.num;
			ctx.obj = lhs;
		}

		static void game_Script_ProjectileFire_get_weapon(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			v.Set((double)lhs.weapon);
		}

		static void game_Script_ProjectileFire_set_weapon(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			(lhs).weapon = (System.UInt32)v.num;
			ctx.obj = lhs;
		}

		static void game_Script_ProjectileFire_get_crit_chance(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			v.Set(lhs.crit_chance);
		}

		static void game_Script_ProjectileFire_set_crit_chance(ref DynVal ctx, DynVal v)
		{
			// The crit-chance enum is taken from the num slot with an unchecked enum cast, like
			// every enum setter here.
			var lhs = (game.Script_ProjectileFire)ctx.obj;
			(lhs).crit_chance = (game.EnumCritChance)v.num;
			ctx.obj = lhs;
		}

		/// <summary>
		/// The enable field is a UInt32, not a bool. Scripts read it as a number widened to double
		/// and write it back through a UInt32 cast, so 0 and 1 round-trip as plain numbers.
		/// </summary>
		static void game_Script_EnableAmbientSound_ctor(ref DynVal v)
		{
			v.obj = new game.Script_EnableAmbientSound();
		}

		static void game_Script_EnableAmbientSound_get_enable(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_EnableAmbientSound)ctx.obj;
			v.Set((double)lhs.enable);
		}

		static void game_Script_EnableAmbientSound_set_enable(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_EnableAmbientSound)ctx.obj;
			(lhs).enable = (System.UInt32)v.num;
			ctx.obj = lhs;
		}

		/// <summary>
		/// A sound-play command combines a clip-source enum, a position record, a sound config
		/// object and a UInt32 loop value. Each uses the binding style of its kind shown above.
		/// </summary>
		static void game_Script_SoundPlay_ctor(ref DynVal v)
		{
			v.obj = new game.Script_SoundPlay();
		}

		static void game_Script_SoundPlay_get_source(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_SoundPlay)ctx.obj;
			v.Set(lhs.source);
		}

		static void game_Script_SoundPlay_set_source(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_SoundPlay)ctx.obj;
			(lhs).source = (game.EnumClipSource)v.num;
			ctx.obj = lhs;
		}

		static void game_Script_SoundPlay_get_pos(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_SoundPlay)ctx.obj;
			Encode_ConfPosition(lhs.pos, out v);
		}

		static void game_Script_SoundPlay_set_pos(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_SoundPlay)ctx.obj;
			game.ConfPosition tmp;
			// The decode into the local finishes before pos is replaced, as in the other position
			// setters.
			Decode_ConfPosition(v, out tmp);
			(lhs).pos = tmp;
			ctx.obj = lhs;
		}

		static void game_Script_SoundPlay_get_sound(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_SoundPlay)ctx.obj;
			v.Set(lhs.sound);
		}

		static void game_Script_SoundPlay_set_sound(ref DynVal ctx, DynVal v)
		{
			// The sound config comes from the obj slot, and a different object type there throws
			// InvalidCastException before the field changes.
			var lhs = (game.Script_SoundPlay)ctx.obj;
			(lhs).sound = (game.ConfSound)v.obj;
			ctx.obj = lhs;
		}

		static void game_Script_SoundPlay_get_loop(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_SoundPlay)ctx.obj;
			v.Set((double)lhs.loop);
		}

		static void game_Script_SoundPlay_set_loop(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_SoundPlay)ctx.obj;
			(lhs).loop = (System.UInt32)v.num;
			ctx.obj = lhs;
		}

		/// <summary>
		/// The stop command needs only the clip source and the sound config, which use the same
		/// enum and object bindings as the play command.
		/// </summary>
		static void game_Script_SoundStop_ctor(ref DynVal v)
		{
			v.obj = new game.Script_SoundStop();
		}

		static void game_Script_SoundStop_get_source(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_SoundStop)ctx.obj;
			v.Set(lhs.source);
		}

		static void game_Script_SoundStop_set_source(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_SoundStop)ctx.obj;
			(lhs).source = (game.EnumClipSource)v.num;
			ctx.obj = lhs;
		}

		static void game_Script_SoundStop_get_sound(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_SoundStop)ctx.obj;
			v.Set(lhs.sound);
		}

		static void game_Script_SoundStop_set_sound(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_SoundStop)ctx.obj;
			(lhs).sound = (game.ConfSound)v.obj;
			ctx.obj = lhs;
		}

		/// <summary>
		/// The music clip is named by a string taken from the str slot, so this command has a
		/// single string field and no numeric conversion.
		/// </summary>
		static void game_Script_MusicPlay_ctor(ref DynVal v)
		{
			v.obj = new game.Script_MusicPlay();
		}

		static void game_Script_MusicPlay_get_clip(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_MusicPlay)ctx.obj;
			v.Set(lhs.clip);
		}

		static void game_Script_MusicPlay_set_clip(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_MusicPlay)ctx.obj;
			(lhs).clip = v.str;
			ctx.obj = lhs;
		}

		/// <summary>
		/// PlayAnim takes its action and trigger from str and its mode as an enum from num. Each
		/// setter writes the object back into ctx.obj after the assignment.
		/// </summary>
		static void game_Script_PlayAnim_ctor(ref DynVal v)
		{
			v.obj = new game.Script_PlayAnim();
		}

		static void game_Script_PlayAnim_get_action(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_PlayAnim)ctx.obj;
			v.Set(lhs.action);
		}

		static void game_Script_PlayAnim_set_action(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_PlayAnim)ctx.obj;
			(lhs).action = v.str;
			ctx.obj = lhs;
		}

		static void game_Script_PlayAnim_get_mode(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_PlayAnim)ctx.obj;
			v.Set(lhs.mode);
		}

		static void game_Script_PlayAnim_set_mode(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_PlayAnim)ctx.obj;
			(lhs).mode = (game.EnumAnimMode)v.num;
			ctx.obj = lhs;
		}

		static void game_Script_PlayAnim_get_trigger(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_PlayAnim)ctx.obj;
			v.Set(lhs.trigger);
		}

		static void game_Script_PlayAnim_set_trigger(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_PlayAnim)ctx.obj;
			(lhs).trigger = v.str;
			ctx.obj = lhs;
		}

		static void game_Script_CancelAnim_ctor(ref DynVal v)
		{
			v.obj = new game.Script_CancelAnim();
		}

		/// <summary>
		/// The wait value is a UInt32 widened to double for scripts. The setter accepts only whole
		/// numbers from 0 to 4294967295 unchanged.
		/// </summary>
		static void game_Script_CancelAnim_get_wait(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_CancelAnim)ctx.obj;
			v.Set((double)lhs.wait);
		}

		static void game_Script_CancelAnim_set_wait(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_CancelAnim)ctx.obj;
			(lhs).wait = (System.UInt32)v.num;
			ctx.obj = lhs;
		}

		/// <summary>
		/// The layer-weight command names an animation layer by string, holds a float weight and a
		/// time value. The weight is narrowed to float on the way in.
		/// </summary>
		static void game_Script_SetAnimLayerWeight_ctor(ref DynVal v)
		{
			v.obj = new game.Script_SetAnimLayerWeight();
		}

		static void game_Script_SetAnimLayerWeight_get_layer(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_SetAnimLayerWeight)ctx.obj;
			v.Set(lhs.layer);
		}

		static void game_Script_SetAnimLayerWeight_set_layer(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_SetAnimLayerWeight)ctx.obj;
			(lhs).layer = v.str;
			ctx.obj = lhs;
		}

		static void game_Script_SetAnimLayerWeight_get_weight(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_SetAnimLayerWeight)ctx.obj;
			v.Set(lhs.weight);
		}

		static void game_Script_SetAnimLayerWeight_set_weight(ref DynVal ctx, DynVal v)
		{
			var lhs = (game.Script_SetAnimLayerWeight)ctx.obj;
			(lhs).weight = (System.Single)v.num;
			ctx.obj = lhs;
		}

		static void game_Script_SetAnimLayerWeight_get_time(DynVal ctx, ref DynVal v)
		{
			var lhs = (game.Script_SetAnimLayerWeight)ctx.obj;
			// time is passed to Set without a cast, so the overload of Set is chosen by the
			// field's own type.
			v.Set(lhs.time);
		}
	}
}
