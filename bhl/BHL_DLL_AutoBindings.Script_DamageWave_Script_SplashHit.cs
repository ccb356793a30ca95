/*
 * Exposes six game config types to the bhl script runtime as plain static accessor functions:
 * ConfMatcher and the Script_DamageWave, Script_CheckCooldown, Script_FireCircleCheck,
 * Script_KeepSplashHit and Script_SplashHit configs. Each _New function puts a fresh instance into
 * v.obj. Each getter reads the object out of ctx.obj and writes one field into v. Each setter
 * casts ctx.obj, converts the script value (v.num, v.str or v.obj) to the field's type, assigns it
 * and stores the object back into ctx.obj. Ranges and positions are not copied directly; they pass
 * through the Encode_/Decode_ ConfRange and ConfPosition helpers.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace bhl {
	static public partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// v.obj receives the List&lt;string&gt; reference itself, not a copy, so a script that
		/// changes the returned list changes the matcher's ignore list directly.
		/// </summary>
		static void ConfMatcher_get_ignore(DynVal ctx, ref DynVal v) {
			game.ConfMatcher cast = (game.ConfMatcher)ctx.obj;
			v.obj = cast.ignore;
		}
		/// <summary>
		/// The only setter here that feeds a value into a collection through a helper instead of
		/// assigning it, because the script supplies an array-shaped DynVal rather than a single
		/// value.
		/// </summary>
		static void ConfMatcher_set_ignore(ref DynVal ctx, DynVal v) {
			game.ConfMatcher cast = (game.ConfMatcher)ctx.obj;
			// A null list is replaced by an empty one so the helper always gets a list to work on;
			// an existing list is reused, and this line does not clear it.
			cast.ignore = cast.ignore != null ? cast.ignore : new System.Collections.Generic.List<string>();
			AddDynValArray_string(ref cast.ignore, v);
			// Every setter ends by storing cast back into ctx.obj, and ctx is passed by ref for
			// this reason. If the type is a struct, unboxing ctx.obj produced a copy, and without
			// this write-back the change would be lost.
			ctx.obj = cast;
		}
		static void ConfMatcher_get_affect_boss(DynVal ctx, ref DynVal v) {
			game.ConfMatcher cast = (game.ConfMatcher)ctx.obj;
			// uint widens to double exactly, because every uint value fits in a double's 53-bit
			// mantissa; 4000000000 reads back as 4000000000.0.
			v.Set((double)cast.affect_boss);
		}
		static void ConfMatcher_set_affect_boss(ref DynVal ctx, DynVal v) {
			game.ConfMatcher cast = (game.ConfMatcher)ctx.obj;
			// Script numbers are doubles, so the explicit cast drops the fraction toward zero: 1.9
			// becomes 1. Callers are expected to pass whole, non-negative numbers.
			cast.affect_boss = (uint)v.num;
			ctx.obj = cast;
		}
		static void ConfMatcher_get_only_can_be_target(DynVal ctx, ref DynVal v) {
			game.ConfMatcher cast = (game.ConfMatcher)ctx.obj;
			v.Set((double)cast.only_can_be_target);
		}
		static void ConfMatcher_set_only_can_be_target(ref DynVal ctx, DynVal v) {
			game.ConfMatcher cast = (game.ConfMatcher)ctx.obj;
			cast.only_can_be_target = (uint)v.num;
			ctx.obj = cast;
		}
		static void ConfMatcher_get_collider_tag(DynVal ctx, ref DynVal v) {
			game.ConfMatcher cast = (game.ConfMatcher)ctx.obj;
			// The string reference is handed over as is, with no trimming or null substitution.
			v.Set(cast.collider_tag);
		}
		static void ConfMatcher_set_collider_tag(ref DynVal ctx, DynVal v) {
			game.ConfMatcher cast = (game.ConfMatcher)ctx.obj;
			// v.str is assigned unchanged, so whatever the script passed, including null, becomes
			// the tag.
			cast.collider_tag = v.str;
			ctx.obj = cast;
		}
		/// <summary>
		/// Constructors take no arguments from the script; every field starts at whatever the
		/// type's own initializers give it, and scripts then fill it in through the setters below.
		/// </summary>
		static void Script_DamageWave_New(ref DynVal v) {
			v.obj = new game.Script_DamageWave();
		}
		static void Script_DamageWave_get_matcher(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			// The nested ConfMatcher goes into v as an object and is not encoded field by field
			// the way damage and origin are.
			v.Set(cast.matcher);
		}
		static void Script_DamageWave_set_matcher(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			// The cast throws if v.obj holds an object of another type, so scripts must pass a
			// value built by ConfMatcher_New or read from another matcher.
			cast.matcher = (game.ConfMatcher)v.obj;
			ctx.obj = cast;
		}
		static void Script_DamageWave_get_hit_type(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set(cast.hit_type);
		}
		static void Script_DamageWave_set_hit_type(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			// The double goes through an explicit enum cast, so 2.0 becomes the EnumHit with
			// underlying value 2. C# does not check that the number names a defined member, and
			// any fraction is dropped.
			cast.hit_type = (game.EnumHit)v.num;
			ctx.obj = cast;
		}
		static void Script_DamageWave_get_damage(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			// Encode_ConfRange fills v through an out parameter, so everything v held before the
			// call is replaced by the encoded range.
			Encode_ConfRange(cast.damage, out v);
		}
		static void Script_DamageWave_set_damage(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			game.ConfRange tmp;
			// Decoding targets a local, so cast.damage is assigned only after Decode_ConfRange has
			// returned.
			Decode_ConfRange(v, out tmp);
			cast.damage = tmp;
			ctx.obj = cast;
		}
		static void Script_DamageWave_get_multiply_damage(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			// Float widens to double exactly, but fractions that floats cannot represent show up
			// with their float error: a stored 0.1f reads back as about 0.100000001490116.
			v.Set((double)cast.multiply_damage);
		}
		static void Script_DamageWave_set_multiply_damage(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			// Narrowing to float rounds to the nearest float, so a script writing 0.1 and reading
			// it back gets the value from the multiply_damage getter, not exactly 0.1.
			cast.multiply_damage = (float)v.num;
			ctx.obj = cast;
		}
		static void Script_DamageWave_get_origin(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			// origin and target use the same ConfPosition encoding, so both round-trip through
			// scripts in the same shape.
			Encode_ConfPosition(cast.origin, out v);
		}
		static void Script_DamageWave_set_origin(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			game.ConfPosition tmp;
			Decode_ConfPosition(v, out tmp);
			cast.origin = tmp;
			ctx.obj = cast;
		}
		static void Script_DamageWave_get_target(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			Encode_ConfPosition(cast.target, out v);
		}
		static void Script_DamageWave_set_target(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			game.ConfPosition tmp;
			// As with origin, the position is decoded into a local before it replaces the current
			// target.
			Decode_ConfPosition(v, out tmp);
			cast.target = tmp;
			ctx.obj = cast;
		}
		static void Script_DamageWave_get_sector(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set((double)cast.sector);
		}
		static void Script_DamageWave_set_sector(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			// sector and min_sector are both stored as float; any precision beyond float is lost
			// on assignment.
			cast.sector = (float)v.num;
			ctx.obj = cast;
		}
		static void Script_DamageWave_get_min_radius(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set((double)cast.min_radius);
		}
		static void Script_DamageWave_set_min_radius(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			cast.min_radius = (float)v.num;
			ctx.obj = cast;
		}
		static void Script_DamageWave_get_min_sector(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set((double)cast.min_sector);
		}
		static void Script_DamageWave_set_min_sector(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			cast.min_sector = (float)v.num;
			ctx.obj = cast;
		}
		static void Script_DamageWave_get_move_speed(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set((double)cast.move_speed);
		}
		static void Script_DamageWave_set_move_speed(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			cast.move_speed = (float)v.num;
			ctx.obj = cast;
		}
		static void Script_DamageWave_get_stay_time(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set((double)cast.stay_time);
		}
		static void Script_DamageWave_set_stay_time(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			cast.stay_time = (float)v.num;
			ctx.obj = cast;
		}
		static void Script_DamageWave_get_rays(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			// rays is a uint count, exposed to scripts as a double.
			v.Set((double)cast.rays);
		}
		static void Script_DamageWave_set_rays(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			// A fractional ray count is truncated, so 3.5 rays become 3.
			cast.rays = (uint)v.num;
			ctx.obj = cast;
		}
		static void Script_DamageWave_get_front_width(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set((double)cast.front_width);
		}
		static void Script_DamageWave_set_front_width(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			cast.front_width = (float)v.num;
			ctx.obj = cast;
		}
		static void Script_DamageWave_get_rays_manual(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			// rays_manual is a byte, so the getter uses the int overload of Set rather than
			// double; the value read back lies in 0 to 255.
			v.Set((int)cast.rays_manual);
		}
		static void Script_DamageWave_set_rays_manual(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			// Byte fields expect 0 to 255 from the script; the cast drops any fraction, so 1.0
			// sets the flag and 0.0 clears it.
			cast.rays_manual = (byte)v.num;
			ctx.obj = cast;
		}
		static void Script_DamageWave_get_rays_ttl(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set((double)cast.rays_ttl);
		}
		static void Script_DamageWave_set_rays_ttl(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			cast.rays_ttl = (float)v.num;
			ctx.obj = cast;
		}
		static void Script_DamageWave_get_rays_sector_offset(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set((double)cast.rays_sector_offset);
		}
		static void Script_DamageWave_set_rays_sector_offset(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			cast.rays_sector_offset = (float)v.num;
			ctx.obj = cast;
		}
		static void Script_DamageWave_get_silent(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			// silent is stored as a byte, and scripts see it as an int.
			v.Set((int)cast.silent);
		}
		static void Script_DamageWave_set_silent(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			cast.silent = (byte)v.num;
			ctx.obj = cast;
		}
		static void Script_DamageWave_get_knock_down(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			// In DamageWave knock_down is a uint and crosses as a double, whereas in KeepSplashHit
			// it is a byte and crosses as an int.
			v.Set((double)cast.knock_down);
		}
		static void Script_DamageWave_set_knock_down(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			cast.knock_down = (uint)v.num;
			ctx.obj = cast;
		}
		static void Script_DamageWave_get_sfx(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set(cast.sfx);
		}
		static void Script_DamageWave_set_sfx(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			// sfx is passed as an object reference; a DynVal holding another type makes this cast
			// throw.
			cast.sfx = (game.ConfAttackSoundFX)v.obj;
			ctx.obj = cast;
		}
		static void Script_DamageWave_get_prefab_ray(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set(cast.prefab_ray);
		}
		static void Script_DamageWave_set_prefab_ray(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			cast.prefab_ray = v.str;
			ctx.obj = cast;
		}
		static void Script_DamageWave_get_prefab_hit(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set(cast.prefab_hit);
		}
		static void Script_DamageWave_set_prefab_hit(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			cast.prefab_hit = v.str;
			ctx.obj = cast;
		}
		static void Script_DamageWave_get_hit_script(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			// Only a getter is bound for hit_script. It returns the inner fct.obj value, not the
			// hit_script wrapper, so scripts can read the function but cannot replace it through
			// this table.
			v.obj = cast.hit_script.fct.obj;
		}
		static void Script_DamageWave_get_make_attack(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set((int)cast.make_attack);
		}
		static void Script_DamageWave_set_make_attack(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			cast.make_attack = (byte)v.num;
			ctx.obj = cast;
		}
		static void Script_DamageWave_get_crit_chance(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			// crit_chance is handed to Set as the enum itself, while the setter reads it back from
			// v.num, so the two directions depend on Set storing the enum's number.
			v.Set(cast.crit_chance);
		}
		static void Script_DamageWave_set_crit_chance(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			// Like hit_type, crit_chance is converted by enum cast from the double without
			// checking it names a defined member.
			cast.crit_chance = (game.EnumCritChance)v.num;
			ctx.obj = cast;
		}
		/// <summary>
		/// CheckCooldown exposes a single float, cooldown, so its constructor and two accessors
		/// make up its whole binding.
		/// </summary>
		static void Script_CheckCooldown_New(ref DynVal v) {
			v.obj = new game.Script_CheckCooldown();
		}
		static void Script_CheckCooldown_get_cooldown(DynVal ctx, ref DynVal v) {
			game.Script_CheckCooldown cast = (game.Script_CheckCooldown)ctx.obj;
			v.Set((double)cast.cooldown);
		}
		static void Script_CheckCooldown_set_cooldown(ref DynVal ctx, DynVal v) {
			game.Script_CheckCooldown cast = (game.Script_CheckCooldown)ctx.obj;
			// A cooldown of 2.25 stores exactly, but values like 0.3 keep only float precision.
			cast.cooldown = (float)v.num;
			ctx.obj = cast;
		}
		/// <summary>
		/// FireCircleCheck carries cooldown, chance and min_distance, all floats with the same
		/// double-to-float conversion.
		/// </summary>
		static void Script_FireCircleCheck_New(ref DynVal v) {
			v.obj = new game.Script_FireCircleCheck();
		}
		static void Script_FireCircleCheck_get_cooldown(DynVal ctx, ref DynVal v) {
			game.Script_FireCircleCheck cast = (game.Script_FireCircleCheck)ctx.obj;
			v.Set((double)cast.cooldown);
		}
		static void Script_FireCircleCheck_set_cooldown(ref DynVal ctx, DynVal v) {
			game.Script_FireCircleCheck cast = (game.Script_FireCircleCheck)ctx.obj;
			cast.cooldown = (float)v.num;
			ctx.obj = cast;
		}
		static void Script_FireCircleCheck_get_chance(DynVal ctx, ref DynVal v) {
			game.Script_FireCircleCheck cast = (game.Script_FireCircleCheck)ctx.obj;
			v.Set((double)cast.chance);
		}
		static void Script_FireCircleCheck_set_chance(ref DynVal ctx, DynVal v) {
			game.Script_FireCircleCheck cast = (game.Script_FireCircleCheck)ctx.obj;
			// chance is stored as a plain float; this setter neither clamps nor checks it.
			cast.chance = (float)v.num;
			ctx.obj = cast;
		}
		static void Script_FireCircleCheck_get_min_distance(DynVal ctx, ref DynVal v) {
			game.Script_FireCircleCheck cast = (game.Script_FireCircleCheck)ctx.obj;
			v.Set((double)cast.min_distance);
		}
		static void Script_FireCircleCheck_set_min_distance(ref DynVal ctx, DynVal v) {
			game.Script_FireCircleCheck cast = (game.Script_FireCircleCheck)ctx.obj;
			cast.min_distance = (float)v.num;
			ctx.obj = cast;
		}
		/// <summary>
		/// KeepSplashHit shares matcher, hit_type, damage, multiply_damage, silent, sfx and
		/// crit_chance handling with DamageWave, but positions itself with a single pos plus
		/// radius, width and sector.
		/// </summary>
		static void Script_KeepSplashHit_New(ref DynVal v) {
			v.obj = new game.Script_KeepSplashHit();
		}
		static void Script_KeepSplashHit_get_matcher(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			v.Set(cast.matcher);
		}
		static void Script_KeepSplashHit_set_matcher(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			cast.matcher = (game.ConfMatcher)v.obj;
			ctx.obj = cast;
		}
		static void Script_KeepSplashHit_get_hit_type(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			v.Set(cast.hit_type);
		}
		static void Script_KeepSplashHit_set_hit_type(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			cast.hit_type = (game.EnumHit)v.num;
			ctx.obj = cast;
		}
		static void Script_KeepSplashHit_get_use_attack(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			v.Set((double)cast.use_attack);
		}
		static void Script_KeepSplashHit_set_use_attack(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			// use_attack is a uint like affect_boss, so fractions are dropped: 2.7 becomes 2.
			cast.use_attack = (uint)v.num;
			ctx.obj = cast;
		}
		static void Script_KeepSplashHit_get_damage(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			Encode_ConfRange(cast.damage, out v);
		}
		static void Script_KeepSplashHit_set_damage(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			game.ConfRange tmp;
			Decode_ConfRange(v, out tmp);
			cast.damage = tmp;
			ctx.obj = cast;
		}
		static void Script_KeepSplashHit_get_multiply_damage(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			v.Set((double)cast.multiply_damage);
		}
		static void Script_KeepSplashHit_set_multiply_damage(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			cast.multiply_damage = (float)v.num;
			ctx.obj = cast;
		}
		static void Script_KeepSplashHit_get_pos(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			// pos uses the same ConfPosition encoding as DamageWave's origin and target.
			Encode_ConfPosition(cast.pos, out v);
		}
		static void Script_KeepSplashHit_set_pos(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			game.ConfPosition tmp;
			// pos is decoded into a local and assigned only after decoding returns, matching the
			// other position setters.
			Decode_ConfPosition(v, out tmp);
			cast.pos = tmp;
			ctx.obj = cast;
		}
		static void Script_KeepSplashHit_get_radius(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			v.Set((double)cast.radius);
		}
		static void Script_KeepSplashHit_set_radius(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			cast.radius = (float)v.num;
			ctx.obj = cast;
		}
		static void Script_KeepSplashHit_get_width(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			v.Set((double)cast.width);
		}
		static void Script_KeepSplashHit_set_width(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			cast.width = (float)v.num;
			ctx.obj = cast;
		}
		static void Script_KeepSplashHit_get_sector(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			v.Set((double)cast.sector);
		}
		static void Script_KeepSplashHit_set_sector(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			cast.sector = (float)v.num;
			ctx.obj = cast;
		}
		static void Script_KeepSplashHit_get_prefab_hit(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			v.Set(cast.prefab_hit);
		}
		static void Script_KeepSplashHit_set_prefab_hit(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			cast.prefab_hit = v.str;
			ctx.obj = cast;
		}
		static void Script_KeepSplashHit_get_knock_down(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			// This knock_down is a byte, read back as an int, unlike DamageWave's uint knock_down.
			v.Set((int)cast.knock_down);
		}
		static void Script_KeepSplashHit_set_knock_down(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			cast.knock_down = (byte)v.num;
			ctx.obj = cast;
		}
		static void Script_KeepSplashHit_get_inject_script(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			// inject_script, like hit_script, has only a getter, which returns the inner fct.obj
			// value.
			v.obj = cast.inject_script.fct.obj;
		}
		static void Script_KeepSplashHit_get_inject_force(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			v.Set((int)cast.inject_force);
		}
		static void Script_KeepSplashHit_set_inject_force(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			// inject_force is a byte flag; scripts pass 0 or 1, and fractions are dropped.
			cast.inject_force = (byte)v.num;
			ctx.obj = cast;
		}
		static void Script_KeepSplashHit_get_silent(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			v.Set((int)cast.silent);
		}
		static void Script_KeepSplashHit_set_silent(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			cast.silent = (byte)v.num;
			ctx.obj = cast;
		}
		static void Script_KeepSplashHit_get_sfx(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			v.Set(cast.sfx);
		}
		static void Script_KeepSplashHit_set_sfx(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			cast.sfx = (game.ConfAttackSoundFX)v.obj;
			ctx.obj = cast;
		}
		static void Script_KeepSplashHit_get_hits_counter_var(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			// hits_counter_var is handed over as a ConfVarName object, not as its text.
			v.Set(cast.hits_counter_var);
		}
		static void Script_KeepSplashHit_set_hits_counter_var(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			// The cast requires a ConfVarName object in v.obj; a string or number from the script
			// makes it throw.
			cast.hits_counter_var = (game.ConfVarName)v.obj;
			ctx.obj = cast;
		}
		static void Script_KeepSplashHit_get_crit_chance(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			v.Set(cast.crit_chance);
		}
		static void Script_KeepSplashHit_set_crit_chance(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			cast.crit_chance = (game.EnumCritChance)v.num;
			ctx.obj = cast;
		}
		/// <summary>
		/// SplashHit starts with the same bindings as KeepSplashHit: matcher, hit_type, use_attack
		/// and damage work the same way.
		/// </summary>
		static void Script_SplashHit_New(ref DynVal v) {
			v.obj = new game.Script_SplashHit();
		}
		static void Script_SplashHit_get_matcher(DynVal ctx, ref DynVal v) {
			game.Script_SplashHit cast = (game.Script_SplashHit)ctx.obj;
			v.Set(cast.matcher);
		}
		static void Script_SplashHit_set_matcher(ref DynVal ctx, DynVal v) {
			game.Script_SplashHit cast = (game.Script_SplashHit)ctx.obj;
			cast.matcher = (game.ConfMatcher)v.obj;
			ctx.obj = cast;
		}
		static void Script_SplashHit_get_hit_type(DynVal ctx, ref DynVal v) {
			game.Script_SplashHit cast = (game.Script_SplashHit)ctx.obj;
			v.Set(cast.hit_type);
		}
		static void Script_SplashHit_set_hit_type(ref DynVal ctx, DynVal v) {
			game.Script_SplashHit cast = (game.Script_SplashHit)ctx.obj;
			cast.hit_type = (game.EnumHit)v.num;
			ctx.obj = cast;
		}
		static void Script_SplashHit_get_use_attack(DynVal ctx, ref DynVal v) {
			game.Script_SplashHit cast = (game.Script_SplashHit)ctx.obj;
			v.Set((double)cast.use_attack);
		}
		static void Script_SplashHit_set_use_attack(ref DynVal ctx, DynVal v) {
			game.Script_SplashHit cast = (game.Script_SplashHit)ctx.obj;
			cast.use_attack = (uint)v.num;
			ctx.obj = cast;
		}
		static void Script_SplashHit_get_damage(DynVal ctx, ref DynVal v) {
			game.Script_SplashHit cast = (game.Script_SplashHit)ctx.obj;
			// The damage range is encoded into v the same way as for DamageWave and KeepSplashHit,
			// so scripts see one shape for every ConfRange.
			Encode_ConfRange(cast.damage, out v);
		}
	} // partial class
} // namespace
