using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace bhl {
	static public partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// Getter for ConfMatcher.ignore: hands the script the live list itself, not a copy, so
		/// script-side changes to it reach the matcher directly.
		/// </summary>
		static void did(DynVal ctx, ref DynVal v) {
			game.ConfMatcher cast = (game.ConfMatcher)ctx.obj;
			v.obj = cast.ignore;
		}
		static void die(ref DynVal ctx, DynVal v) {
			game.ConfMatcher cast = (game.ConfMatcher)ctx.obj;
			// A null ignore list is replaced by a fresh empty list before appending, because
			// AddDynValArray_string writes through the ref and needs a list to add to.
			cast.ignore = cast.ignore != null ? cast.ignore : new System.Collections.Generic.List<string>();
			// The script array is appended to whatever ignore already holds, so assigning twice
			// adds both sets rather than replacing the first.
			AddDynValArray_string(ref cast.ignore, v);
			// Every setter writes the object back into ctx.obj, so the change is seen through the
			// context even if the target type is a value type that the cast copied.
			ctx.obj = cast;
		}
		static void dif(DynVal ctx, ref DynVal v) {
			game.ConfMatcher cast = (game.ConfMatcher)ctx.obj;
			// Unsigned and float fields are widened to double because script numbers are carried
			// in DynVal.num as double.
			v.Set((double)cast.affect_boss);
		}
		static void dig(ref DynVal ctx, DynVal v) {
			game.ConfMatcher cast = (game.ConfMatcher)ctx.obj;
			// The double from the script is truncated by the cast, so 2.9 becomes 2; negative or
			// out-of-range values give an unspecified uint in unchecked code rather than an error.
			cast.affect_boss = (uint)v.num;
			ctx.obj = cast;
		}
		static void dih(DynVal ctx, ref DynVal v) {
			game.ConfMatcher cast = (game.ConfMatcher)ctx.obj;
			v.Set((double)cast.only_can_be_target);
		}
		static void dii(ref DynVal ctx, DynVal v) {
			game.ConfMatcher cast = (game.ConfMatcher)ctx.obj;
			cast.only_can_be_target = (uint)v.num;
			ctx.obj = cast;
		}
		static void dij(DynVal ctx, ref DynVal v) {
			game.ConfMatcher cast = (game.ConfMatcher)ctx.obj;
			v.Set(cast.collider_tag);
		}
		static void dik(ref DynVal ctx, DynVal v) {
			game.ConfMatcher cast = (game.ConfMatcher)ctx.obj;
			cast.collider_tag = v.str;
			ctx.obj = cast;
		}
		/// <summary>
		/// Constructor for Script_DamageWave: the new object goes into v.obj with every field at
		/// its default, so matcher, sfx, prefabs and ranges stay unset until a script assigns them.
		/// </summary>
		static void dil(ref DynVal v) {
			v.obj = new game.Script_DamageWave();
		}
		static void dim(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set(cast.matcher);
		}
		static void din(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			// The matcher is taken from v.obj by reference; scripts that share one ConfMatcher
			// between effects see each other's edits to it.
			cast.matcher = (game.ConfMatcher)v.obj;
			ctx.obj = cast;
		}
		static void dio(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set(cast.hit_type);
		}
		static void dip(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			// Enum fields are read back as the raw number, so any double that fits the enum's
			// underlying type is accepted even if it names no defined member.
			cast.hit_type = (game.EnumHit)v.num;
			ctx.obj = cast;
		}
		static void diq(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			// ConfRange has no scalar form and goes through Encode_ConfRange into a script-side
			// value; the setter below decodes into a temporary and then assigns it, so a partial
			// decode never reaches cast.damage.
			Encode_ConfRange(cast.damage, out v);
		}
		static void dis(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			game.ConfRange tmp;
			Decode_ConfRange(v, out tmp);
			cast.damage = tmp;
			ctx.obj = cast;
		}
		static void dit(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set((double)cast.multiply_damage);
		}
		static void diu(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			cast.multiply_damage = (float)v.num;
			ctx.obj = cast;
		}
		static void div(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			// origin and target are both ConfPosition and share one encode/decode pair, so a
			// format change there affects both, and the splash hit's pos as well.
			Encode_ConfPosition(cast.origin, out v);
		}
		static void diw(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			game.ConfPosition tmp;
			Decode_ConfPosition(v, out tmp);
			cast.origin = tmp;
			ctx.obj = cast;
		}
		static void dix(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			Encode_ConfPosition(cast.target, out v);
		}
		static void diy(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			game.ConfPosition tmp;
			Decode_ConfPosition(v, out tmp);
			cast.target = tmp;
			ctx.obj = cast;
		}
		static void diz(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set((double)cast.sector);
		}
		static void dja(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			cast.sector = (float)v.num;
			ctx.obj = cast;
		}
		static void djb(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set((double)cast.min_radius);
		}
		static void djc(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			cast.min_radius = (float)v.num;
			ctx.obj = cast;
		}
		static void djd(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set((double)cast.min_sector);
		}
		static void dje(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			cast.min_sector = (float)v.num;
			ctx.obj = cast;
		}
		static void djf(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set((double)cast.move_speed);
		}
		static void djg(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			cast.move_speed = (float)v.num;
			ctx.obj = cast;
		}
		static void djh(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set((double)cast.stay_time);
		}
		static void dji(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			cast.stay_time = (float)v.num;
			ctx.obj = cast;
		}
		static void djj(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set((double)cast.rays);
		}
		static void djk(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			// rays is a uint; a script value of 0 stores zero rays, and fractions are dropped by
			// the cast.
			cast.rays = (uint)v.num;
			ctx.obj = cast;
		}
		static void djl(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set((double)cast.front_width);
		}
		static void djm(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			cast.front_width = (float)v.num;
			ctx.obj = cast;
		}
		static void djn(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			// Byte fields such as rays_manual, silent and make_attack are widened to int for the
			// script. Setting them casts the double to byte, so a value like 256 does not keep its
			// number.
			v.Set((int)cast.rays_manual);
		}
		static void djo(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			// Only the low eight bits remain after the byte cast in unchecked code; 1 and 0 are
			// the values that survive cleanly when the field is used as a flag.
			cast.rays_manual = (byte)v.num;
			ctx.obj = cast;
		}
		static void djp(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set((double)cast.rays_ttl);
		}
		static void djq(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			cast.rays_ttl = (float)v.num;
			ctx.obj = cast;
		}
		static void djr(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set((double)cast.rays_sector_offset);
		}
		static void djs(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			cast.rays_sector_offset = (float)v.num;
			ctx.obj = cast;
		}
		static void djt(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set((int)cast.silent);
		}
		static void dju(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			cast.silent = (byte)v.num;
			ctx.obj = cast;
		}
		static void djv(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			// knock_down is a uint on Script_DamageWave but a byte on Script_KeepSplashHit, so the
			// same script value can wrap differently on the two types.
			v.Set((double)cast.knock_down);
		}
		static void djw(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			cast.knock_down = (uint)v.num;
			ctx.obj = cast;
		}
		static void djx(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set(cast.sfx);
		}
		static void djy(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			// The sound config is stored by reference from v.obj; a null or a different object
			// type there gives null or an InvalidCastException, not a default sound.
			cast.sfx = (game.ConfAttackSoundFX)v.obj;
			ctx.obj = cast;
		}
		static void djz(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set(cast.prefab_ray);
		}
		static void dka(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			cast.prefab_ray = v.str;
			ctx.obj = cast;
		}
		static void dkb(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set(cast.prefab_hit);
		}
		static void dkc(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			cast.prefab_hit = v.str;
			ctx.obj = cast;
		}
		static void dkd(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			// Read-only binding: only the function object behind hit_script is exposed, and there
			// is no matching setter. If hit_script or its fct is null, this throws.
			v.obj = cast.hit_script.fct.obj;
		}
		static void dkf(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			v.Set((int)cast.make_attack);
		}
		static void dkg(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			cast.make_attack = (byte)v.num;
			ctx.obj = cast;
		}
		static void dkh(DynVal ctx, ref DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			// crit_chance is passed to Set as the enum value itself, unlike the numeric fields
			// above, which are cast to double first.
			v.Set(cast.crit_chance);
		}
		static void dki(ref DynVal ctx, DynVal v) {
			game.Script_DamageWave cast = (game.Script_DamageWave)ctx.obj;
			cast.crit_chance = (game.EnumCritChance)v.num;
			ctx.obj = cast;
		}
		/// <summary>
		/// Constructor for Script_CheckCooldown, whose only bound field is cooldown, in seconds or
		/// whatever unit the game reads it in.
		/// </summary>
		static void dkj(ref DynVal v) {
			v.obj = new game.Script_CheckCooldown();
		}
		static void dkk(DynVal ctx, ref DynVal v) {
			game.Script_CheckCooldown cast = (game.Script_CheckCooldown)ctx.obj;
			v.Set((double)cast.cooldown);
		}
		static void dkl(ref DynVal ctx, DynVal v) {
			game.Script_CheckCooldown cast = (game.Script_CheckCooldown)ctx.obj;
			cast.cooldown = (float)v.num;
			ctx.obj = cast;
		}
		/// <summary>
		/// Constructor for Script_FireCircleCheck; cooldown, chance and min_distance are bound as
		/// floats.
		/// </summary>
		static void dkm(ref DynVal v) {
			v.obj = new game.Script_FireCircleCheck();
		}
		static void dkn(DynVal ctx, ref DynVal v) {
			game.Script_FireCircleCheck cast = (game.Script_FireCircleCheck)ctx.obj;
			v.Set((double)cast.cooldown);
		}
		static void dko(ref DynVal ctx, DynVal v) {
			game.Script_FireCircleCheck cast = (game.Script_FireCircleCheck)ctx.obj;
			cast.cooldown = (float)v.num;
			ctx.obj = cast;
		}
		static void dkp(DynVal ctx, ref DynVal v) {
			game.Script_FireCircleCheck cast = (game.Script_FireCircleCheck)ctx.obj;
			v.Set((double)cast.chance);
		}
		static void dkq(ref DynVal ctx, DynVal v) {
			game.Script_FireCircleCheck cast = (game.Script_FireCircleCheck)ctx.obj;
			// chance is stored as given with no clamping; any range check on the probability
			// happens where the check runs.
			cast.chance = (float)v.num;
			ctx.obj = cast;
		}
		static void dkr(DynVal ctx, ref DynVal v) {
			game.Script_FireCircleCheck cast = (game.Script_FireCircleCheck)ctx.obj;
			v.Set((double)cast.min_distance);
		}
		static void dks(ref DynVal ctx, DynVal v) {
			game.Script_FireCircleCheck cast = (game.Script_FireCircleCheck)ctx.obj;
			cast.min_distance = (float)v.num;
			ctx.obj = cast;
		}
		/// <summary>
		/// Constructor for Script_KeepSplashHit; it shares matcher, hit_type, damage, sfx and
		/// crit_chance handling with the other hit types.
		/// </summary>
		static void dkt(ref DynVal v) {
			v.obj = new game.Script_KeepSplashHit();
		}
		static void dku(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			v.Set(cast.matcher);
		}
		static void dkv(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			cast.matcher = (game.ConfMatcher)v.obj;
			ctx.obj = cast;
		}
		static void dkw(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			v.Set(cast.hit_type);
		}
		static void dkx(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			cast.hit_type = (game.EnumHit)v.num;
			ctx.obj = cast;
		}
		static void dky(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			v.Set((double)cast.use_attack);
		}
		static void dkz(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			cast.use_attack = (uint)v.num;
			ctx.obj = cast;
		}
		static void dla(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			Encode_ConfRange(cast.damage, out v);
		}
		static void dlb(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			game.ConfRange tmp;
			Decode_ConfRange(v, out tmp);
			cast.damage = tmp;
			ctx.obj = cast;
		}
		static void dlc(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			v.Set((double)cast.multiply_damage);
		}
		static void dld(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			cast.multiply_damage = (float)v.num;
			ctx.obj = cast;
		}
		static void dle(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			Encode_ConfPosition(cast.pos, out v);
		}
		static void dlf(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			game.ConfPosition tmp;
			Decode_ConfPosition(v, out tmp);
			cast.pos = tmp;
			ctx.obj = cast;
		}
		static void dlg(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			v.Set((double)cast.radius);
		}
		static void dlh(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			cast.radius = (float)v.num;
			ctx.obj = cast;
		}
		static void dli(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			v.Set((double)cast.width);
		}
		static void dlj(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			cast.width = (float)v.num;
			ctx.obj = cast;
		}
		static void dlk(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			v.Set((double)cast.sector);
		}
		static void dll(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			cast.sector = (float)v.num;
			ctx.obj = cast;
		}
		static void dlm(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			v.Set(cast.prefab_hit);
		}
		static void dln(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			cast.prefab_hit = v.str;
			ctx.obj = cast;
		}
		static void dlo(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			v.Set((int)cast.knock_down);
		}
		static void dlp(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			cast.knock_down = (byte)v.num;
			ctx.obj = cast;
		}
		static void dlq(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			// Like hit_script, inject_script is read-only here and needs a non-null fct to avoid a
			// NullReferenceException.
			v.obj = cast.inject_script.fct.obj;
		}
		static void dls(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			v.Set((int)cast.inject_force);
		}
		static void dlt(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			cast.inject_force = (byte)v.num;
			ctx.obj = cast;
		}
		static void dlu(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			v.Set((int)cast.silent);
		}
		static void dlv(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			cast.silent = (byte)v.num;
			ctx.obj = cast;
		}
		static void dlw(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			v.Set(cast.sfx);
		}
		static void dlx(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			cast.sfx = (game.ConfAttackSoundFX)v.obj;
			ctx.obj = cast;
		}
		static void dly(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			// hits_counter_var is a ConfVarName object passed by reference, so the script and the
			// splash hit share one instance.
			v.Set(cast.hits_counter_var);
		}
		static void dlz(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			cast.hits_counter_var = (game.ConfVarName)v.obj;
			ctx.obj = cast;
		}
		static void dma(DynVal ctx, ref DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			v.Set(cast.crit_chance);
		}
		static void dmb(ref DynVal ctx, DynVal v) {
			game.Script_KeepSplashHit cast = (game.Script_KeepSplashHit)ctx.obj;
			cast.crit_chance = (game.EnumCritChance)v.num;
			ctx.obj = cast;
		}
		/// <summary>
		/// Constructor for Script_SplashHit; its bindings follow the same pattern as
		/// Script_KeepSplashHit.
		/// </summary>
		static void dmc(ref DynVal v) {
			v.obj = new game.Script_SplashHit();
		}
		static void dmd(DynVal ctx, ref DynVal v) {
			game.Script_SplashHit cast = (game.Script_SplashHit)ctx.obj;
			v.Set(cast.matcher);
		}
		static void dme(ref DynVal ctx, DynVal v) {
			game.Script_SplashHit cast = (game.Script_SplashHit)ctx.obj;
			cast.matcher = (game.ConfMatcher)v.obj;
			ctx.obj = cast;
		}
		static void dmf(DynVal ctx, ref DynVal v) {
			game.Script_SplashHit cast = (game.Script_SplashHit)ctx.obj;
			v.Set(cast.hit_type);
		}
		static void dmg(ref DynVal ctx, DynVal v) {
			game.Script_SplashHit cast = (game.Script_SplashHit)ctx.obj;
			cast.hit_type = (game.EnumHit)v.num;
			ctx.obj = cast;
		}
		static void dmh(DynVal ctx, ref DynVal v) {
			game.Script_SplashHit cast = (game.Script_SplashHit)ctx.obj;
			v.Set((double)cast.use_attack);
		}
		static void dmi(ref DynVal ctx, DynVal v) {
			game.Script_SplashHit cast = (game.Script_SplashHit)ctx.obj;
			cast.use_attack = (uint)v.num;
			ctx.obj = cast;
		}
		static void dmj(DynVal ctx, ref DynVal v) {
			game.Script_SplashHit cast = (game.Script_SplashHit)ctx.obj;
			// Damage range for Script_SplashHit, encoded the same way as for the other two hit
			// types.
			Encode_ConfRange(cast.damage, out v);
		}
	} // partial class
} // namespace
