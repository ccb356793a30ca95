/*
 * Adapts fields of game configuration objects to the script runtime's DynVal values, with one
 * static getter and setter per field and an AddNew per object type that stores a fresh instance in
 * v.obj. Getters take the owner as ctx and write the field into v; setters take ctx by ref, write
 * v into the field, then store the owner back into ctx. Object-backed owners live in ctx.obj,
 * while ConfVec3 values are unpacked with Decode_ConfVec3 and repacked with Encode_ConfVec3 on
 * each set. Numbers cross the boundary as double in v.num and are narrowed to the field's float,
 * int, uint, byte or enum type on set.
 */
using bhl;

namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// The owner here is an encoded ConfVec3, not an object in ctx.obj: it is decoded into a
		/// local, y is changed there, and the result is encoded back into the caller's ctx through
		/// the ref parameter.
		/// </summary>
		static void ConfVec3_Set_y(ref DynVal ctx, DynVal v) {
			game.ConfVec3 __ctx;
			Decode_ConfVec3(ctx, out __ctx);
			// The (float) cast narrows the double, so 1.1 is stored as the nearest float, about
			// 1.10000002384.
			__ctx.y = (float)v.num;
			Encode_ConfVec3(__ctx, out ctx);
		}
		/// <summary>
		/// ctx is only decoded to read z; it is not passed by ref, so the caller's owner is never
		/// written here.
		/// </summary>
		static void ConfVec3_Get_z(DynVal ctx, ref DynVal v) {
			game.ConfVec3 __ctx;
			Decode_ConfVec3(ctx, out __ctx);
			// Widening a float to double is exact, so a stored z of 0.5f reaches the script as
			// exactly 0.5.
			v.Set((double)(float)__ctx.z);
		}
		static void ConfVec3_Set_z(ref DynVal ctx, DynVal v) {
			game.ConfVec3 __ctx;
			Decode_ConfVec3(ctx, out __ctx);
			__ctx.z = (float)v.num;
			Encode_ConfVec3(__ctx, out ctx);
		}
		/// <summary>
		/// Only v.obj is replaced, by a default-constructed ConfMemVar; the ConfMemVar_ accessors
		/// below cast ctx.obj back to game.ConfMemVar, so they need an owner of this type, such as
		/// one made here.
		/// </summary>
		static void ConfMemVar_AddNew(ref DynVal v) {
			v.obj = new game.ConfMemVar();
		}
		static void ConfMemVar_Get_name(DynVal ctx, ref DynVal v) {
			// A ctx.obj of another type makes this cast throw InvalidCastException, so the
			// accessor fails before anything is read.
			game.ConfMemVar __ctx = (game.ConfMemVar)ctx.obj;
			// The name goes through the object overload of Set, so the script receives the
			// ConfVarName itself rather than a number or a string.
			v.Set((object)__ctx.name);
		}
		static void ConfMemVar_Set_name(ref DynVal ctx, DynVal v) {
			game.ConfMemVar __ctx = (game.ConfMemVar)ctx.obj;
			// A v.obj that is not a ConfVarName throws InvalidCastException here, before the owner
			// is changed.
			__ctx.name = (game.ConfVarName)v.obj;
			// Storing __ctx back into ctx.obj matters if ConfMemVar is a value type, because the
			// cast above would then have unboxed a copy; for a class it reassigns the same
			// reference. The same write-back ends every setter below.
			ctx.obj = __ctx;
		}
		static void ConfMemVar_Get_pos(DynVal ctx, ref DynVal v) {
			game.ConfMemVar __ctx = (game.ConfMemVar)ctx.obj;
			// pos is a ConfVec3, so instead of v.Set it is encoded straight into v, and because v
			// is passed as an out argument its previous content is fully replaced.
			Encode_ConfVec3(__ctx.pos, out v);
		}
		static void ConfMemVar_Set_pos(ref DynVal ctx, DynVal v) {
			game.ConfMemVar __ctx = (game.ConfMemVar)ctx.obj;
			game.ConfVec3 ___value;
			// The incoming v is decoded as a ConfVec3, so it must hold the encoded form that
			// Encode_ConfVec3 produces.
			Decode_ConfVec3(v, out ___value);
			__ctx.pos = ___value;
			ctx.obj = __ctx;
		}
		static void ConfMemVar_Get_value(DynVal ctx, ref DynVal v) {
			game.ConfMemVar __ctx = (game.ConfMemVar)ctx.obj;
			// A value set as 0.1 comes back as about 0.100000001490116, because the setter stored
			// it as a float.
			v.Set((double)(float)__ctx.value);
		}
		static void ConfMemVar_Set_value(ref DynVal ctx, DynVal v) {
			game.ConfMemVar __ctx = (game.ConfMemVar)ctx.obj;
			// Narrowing to float keeps about seven significant digits, so 123456789 is stored as
			// 123456792.
			__ctx.value = (float)v.num;
			ctx.obj = __ctx;
		}
		static void ConfMemVar_Get_str(DynVal ctx, ref DynVal v) {
			game.ConfMemVar __ctx = (game.ConfMemVar)ctx.obj;
			v.Set(__ctx.str);
		}
		static void ConfMemVar_Set_str(ref DynVal ctx, DynVal v) {
			game.ConfMemVar __ctx = (game.ConfMemVar)ctx.obj;
			// The field takes exactly the reference held in v.str, with no check, so a null there
			// is stored as null.
			__ctx.str = v.str;
			ctx.obj = __ctx;
		}
		/// <summary>
		/// Creates the owner that every Script_Spawn_ accessor below casts ctx.obj to; its fields
		/// are then filled one setter at a time.
		/// </summary>
		static void Script_Spawn_AddNew(ref DynVal v) {
			v.obj = new game.Script_Spawn();
		}
		static void Script_Spawn_Get_path(DynVal ctx, ref DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			v.Set(__ctx.path);
		}
		static void Script_Spawn_Set_path(ref DynVal ctx, DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			__ctx.path = v.str;
			ctx.obj = __ctx;
		}
		static void Script_Spawn_Get_zone(DynVal ctx, ref DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			// The enum is boxed through the object overload, while Script_Spawn_Set_zone reads
			// only v.num, so a script writing zone back has to supply its numeric value.
			v.Set((object)__ctx.zone);
		}
		static void Script_Spawn_Set_zone(ref DynVal ctx, DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			// Casting a double to an enum goes through its underlying integer type and truncates,
			// so 2.9 becomes the member with value 2; nothing checks that the result is a defined
			// member.
			__ctx.zone = (game.EnumSpawnZone)v.num;
			ctx.obj = __ctx;
		}
		static void Script_Spawn_Get_pos(DynVal ctx, ref DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			// pos here is a ConfPosition, encoded into v as ConfVec3 is above, and
			// Script_Spawn_Set_pos expects v in the form Encode_ConfPosition writes.
			Encode_ConfPosition(__ctx.pos, out v);
		}
		static void Script_Spawn_Set_pos(ref DynVal ctx, DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			game.ConfPosition ___value;
			Decode_ConfPosition(v, out ___value);
			__ctx.pos = ___value;
			ctx.obj = __ctx;
		}
		static void Script_Spawn_Get_rot(DynVal ctx, ref DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			// rot is encoded as a ConfRotation, and Script_Spawn_Set_rot decodes it with the
			// matching Decode_ConfRotation.
			Encode_ConfRotation(__ctx.rot, out v);
		}
		static void Script_Spawn_Set_rot(ref DynVal ctx, DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			game.ConfRotation ___value;
			Decode_ConfRotation(v, out ___value);
			__ctx.rot = ___value;
			ctx.obj = __ctx;
		}
		static void Script_Spawn_Get_party(DynVal ctx, ref DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			v.Set((object)__ctx.party);
		}
		static void Script_Spawn_Set_party(ref DynVal ctx, DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			__ctx.party = (game.EnumParty)v.num;
			ctx.obj = __ctx;
		}
		static void Script_Spawn_Get_tag(DynVal ctx, ref DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			// Every uint up to 4294967295 fits exactly in a double, so tag survives the trip to
			// the script and back through the setter unchanged.
			v.Set((double)__ctx.tag);
		}
		static void Script_Spawn_Set_tag(ref DynVal ctx, DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			// The double-to-uint cast truncates toward zero, so 7.8 becomes 7; in the default
			// unchecked context a negative, NaN or too-large number gives an unspecified value.
			__ctx.tag = (uint)v.num;
			ctx.obj = __ctx;
		}
		static void Script_Spawn_Get_proto_id(DynVal ctx, ref DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			v.Set((double)__ctx.proto_id);
		}
		static void Script_Spawn_Set_proto_id(ref DynVal ctx, DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			__ctx.proto_id = (uint)v.num;
			ctx.obj = __ctx;
		}
		static void Script_Spawn_Get_proto_str(DynVal ctx, ref DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			v.Set(__ctx.proto_str);
		}
		static void Script_Spawn_Set_proto_str(ref DynVal ctx, DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			__ctx.proto_str = v.str;
			ctx.obj = __ctx;
		}
		static void Script_Spawn_Get_is_boss(DynVal ctx, ref DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			// is_boss is a uint exposed as a plain number rather than a bool, so the script sees 0
			// or whatever nonzero value was stored.
			v.Set((double)__ctx.is_boss);
		}
		static void Script_Spawn_Set_is_boss(ref DynVal ctx, DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			__ctx.is_boss = (uint)v.num;
			ctx.obj = __ctx;
		}
		static void Script_Spawn_Get_level(DynVal ctx, ref DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			v.Set((double)__ctx.level);
		}
		static void Script_Spawn_Set_level(ref DynVal ctx, DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			__ctx.level = (uint)v.num;
			ctx.obj = __ctx;
		}
		static void Script_Spawn_Get_hp(DynVal ctx, ref DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			v.Set(__ctx.hp);
		}
		static void Script_Spawn_Set_hp(ref DynVal ctx, DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			// (int) truncates toward zero, so -3.9 becomes -3; unlike the uint fields, hp can hold
			// negative values.
			__ctx.hp = (int)v.num;
			ctx.obj = __ctx;
		}
		static void Script_Spawn_Get_aps(DynVal ctx, ref DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			// aps is widened from float, so a rate set as 1.3 reads back as about 1.29999995.
			v.Set((double)(float)__ctx.aps);
		}
		static void Script_Spawn_Set_aps(ref DynVal ctx, DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			__ctx.aps = (float)v.num;
			ctx.obj = __ctx;
		}
		static void Script_Spawn_Get_base_damage(DynVal ctx, ref DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			Encode_ConfRange(__ctx.base_damage, out v);
		}
		static void Script_Spawn_Set_base_damage(ref DynVal ctx, DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			game.ConfRange ___value;
			// The whole ConfRange is decoded from v and replaces base_damage at once.
			Decode_ConfRange(v, out ___value);
			__ctx.base_damage = ___value;
			ctx.obj = __ctx;
		}
		static void Script_Spawn_Get_empty_loot(DynVal ctx, ref DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			v.Set((double)__ctx.empty_loot);
		}
		static void Script_Spawn_Set_empty_loot(ref DynVal ctx, DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			__ctx.empty_loot = (uint)v.num;
			ctx.obj = __ctx;
		}
		static void Script_Spawn_Get_loot(DynVal ctx, ref DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			// The loot list is handed out by reference in v.obj, not copied, so adding or removing
			// rewards through it changes this Script_Spawn directly.
			v.obj = __ctx.loot;
		}
		static void Script_Spawn_Set_loot(ref DynVal ctx, DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			// The owner keeps the caller's list instance, so both share it afterwards; a null
			// v.obj passes the cast and is stored as null.
			__ctx.loot = (System.Collections.Generic.List<game.ConfReward>)v.obj;
			ctx.obj = __ctx;
		}
		static void Script_Spawn_Get_gold_loot(DynVal ctx, ref DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			v.obj = __ctx.gold_loot;
		}
		static void Script_Spawn_Set_gold_loot(ref DynVal ctx, DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			__ctx.gold_loot = (System.Collections.Generic.List<game.ConfReward>)v.obj;
			ctx.obj = __ctx;
		}
		static void Script_Spawn_Get_state(DynVal ctx, ref DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			v.Set((object)__ctx.state);
		}
		static void Script_Spawn_Set_state(ref DynVal ctx, DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			__ctx.state = (game.EnumScriptState)v.num;
			ctx.obj = __ctx;
		}
		static void Script_Spawn_Get_vars(DynVal ctx, ref DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			// vars holds ConfMemVar items, the objects built and edited by the ConfMemVar_
			// accessors above; as with loot, the list is shared, not copied.
			v.obj = __ctx.vars;
		}
		static void Script_Spawn_Set_vars(ref DynVal ctx, DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			__ctx.vars = (System.Collections.Generic.List<game.ConfMemVar>)v.obj;
			ctx.obj = __ctx;
		}
		static void Script_Spawn_Get_rand_delay(DynVal ctx, ref DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			v.Set((double)(float)__ctx.rand_delay);
		}
		static void Script_Spawn_Set_rand_delay(ref DynVal ctx, DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			__ctx.rand_delay = (float)v.num;
			ctx.obj = __ctx;
		}
		static void Script_Spawn_Get_nickname(DynVal ctx, ref DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			v.Set(__ctx.nickname);
		}
		static void Script_Spawn_Set_nickname(ref DynVal ctx, DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			__ctx.nickname = v.str;
			ctx.obj = __ctx;
		}
		static void Script_Spawn_Get_randomize_spawn_pos(DynVal ctx, ref DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			v.Set((double)__ctx.randomize_spawn_pos);
		}
		static void Script_Spawn_Set_randomize_spawn_pos(ref DynVal ctx, DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			__ctx.randomize_spawn_pos = (uint)v.num;
			ctx.obj = __ctx;
		}
		static void Script_Spawn_Get_tweak_pvp(DynVal ctx, ref DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			v.Set((double)__ctx.tweak_pvp);
		}
		static void Script_Spawn_Set_tweak_pvp(ref DynVal ctx, DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			__ctx.tweak_pvp = (uint)v.num;
			ctx.obj = __ctx;
		}
		static void Script_Spawn_Get_pvp_arena_index(DynVal ctx, ref DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			v.Set(__ctx.pvp_arena_index);
		}
		static void Script_Spawn_Set_pvp_arena_index(ref DynVal ctx, DynVal v) {
			game.Script_Spawn __ctx = (game.Script_Spawn)ctx.obj;
			// (int) truncates toward zero, so 2.6 selects index 2; nothing checks the result
			// against any arena count.
			__ctx.pvp_arena_index = (int)v.num;
			ctx.obj = __ctx;
		}
		static void Script_ForceThink_AddNew(ref DynVal v) {
			v.obj = new game.Script_ForceThink();
		}
		static void Script_ForceThink_Get_target(DynVal ctx, ref DynVal v) {
			game.Script_ForceThink __ctx = (game.Script_ForceThink)ctx.obj;
			// target is a ConfTarget, so it travels in encoded form, and
			// Script_ForceThink_Set_target decodes it with Decode_ConfTarget.
			Encode_ConfTarget(__ctx.target, out v);
		}
		static void Script_ForceThink_Set_target(ref DynVal ctx, DynVal v) {
			game.Script_ForceThink __ctx = (game.Script_ForceThink)ctx.obj;
			game.ConfTarget ___value;
			Decode_ConfTarget(v, out ___value);
			__ctx.target = ___value;
			ctx.obj = __ctx;
		}
		static void Script_ApplyGUS_AddNew(ref DynVal v) {
			v.obj = new game.Script_ApplyGUS();
		}
		static void Script_ApplyGUS_Get_path(DynVal ctx, ref DynVal v) {
			game.Script_ApplyGUS __ctx = (game.Script_ApplyGUS)ctx.obj;
			v.Set(__ctx.path);
		}
		static void Script_ApplyGUS_Set_path(ref DynVal ctx, DynVal v) {
			game.Script_ApplyGUS __ctx = (game.Script_ApplyGUS)ctx.obj;
			__ctx.path = v.str;
			ctx.obj = __ctx;
		}
		static void Script_ApplyGUS_Get_invert(DynVal ctx, ref DynVal v) {
			game.Script_ApplyGUS __ctx = (game.Script_ApplyGUS)ctx.obj;
			v.Set((double)__ctx.invert);
		}
		static void Script_ApplyGUS_Set_invert(ref DynVal ctx, DynVal v) {
			game.Script_ApplyGUS __ctx = (game.Script_ApplyGUS)ctx.obj;
			// invert is a numeric flag, so 1.0 stores 1 and 0.4 truncates to 0.
			__ctx.invert = (uint)v.num;
			ctx.obj = __ctx;
		}
		static void Script_PickRandomSpawnZone_AddNew(ref DynVal v) {
			v.obj = new game.Script_PickRandomSpawnZone();
		}
		static void Script_PickRandomSpawnZone_Get_var(DynVal ctx, ref DynVal v) {
			game.Script_PickRandomSpawnZone __ctx = (game.Script_PickRandomSpawnZone)ctx.obj;
			// var is a ConfVarName object, not a string, even when as_string is set.
			v.Set((object)__ctx.var);
		}
		static void Script_PickRandomSpawnZone_Set_var(ref DynVal ctx, DynVal v) {
			game.Script_PickRandomSpawnZone __ctx = (game.Script_PickRandomSpawnZone)ctx.obj;
			// A v.obj that is not a ConfVarName throws InvalidCastException here, before the owner
			// is changed.
			__ctx.var = (game.ConfVarName)v.obj;
			ctx.obj = __ctx;
		}
		static void Script_PickRandomSpawnZone_Get_as_string(DynVal ctx, ref DynVal v) {
			game.Script_PickRandomSpawnZone __ctx = (game.Script_PickRandomSpawnZone)ctx.obj;
			// as_string is a uint flag exposed as a number, not a bool.
			v.Set((double)__ctx.as_string);
		}
		static void Script_PickRandomSpawnZone_Set_as_string(ref DynVal ctx, DynVal v) {
			game.Script_PickRandomSpawnZone __ctx = (game.Script_PickRandomSpawnZone)ctx.obj;
			__ctx.as_string = (uint)v.num;
			ctx.obj = __ctx;
		}
		static void Script_PickRandomSpawnZone_Get_on_screen(DynVal ctx, ref DynVal v) {
			game.Script_PickRandomSpawnZone __ctx = (game.Script_PickRandomSpawnZone)ctx.obj;
			v.Set((double)__ctx.on_screen);
		}
		static void Script_PickRandomSpawnZone_Set_on_screen(ref DynVal ctx, DynVal v) {
			game.Script_PickRandomSpawnZone __ctx = (game.Script_PickRandomSpawnZone)ctx.obj;
			__ctx.on_screen = (uint)v.num;
			ctx.obj = __ctx;
		}
		static void Script_WaitForUnitsGone_AddNew(ref DynVal v) {
			v.obj = new game.Script_WaitForUnitsGone();
		}
		static void Script_WaitForUnitsGone_Get_tag(DynVal ctx, ref DynVal v) {
			game.Script_WaitForUnitsGone __ctx = (game.Script_WaitForUnitsGone)ctx.obj;
			v.Set((double)__ctx.tag);
		}
		static void Script_WaitForUnitsGone_Set_tag(ref DynVal ctx, DynVal v) {
			game.Script_WaitForUnitsGone __ctx = (game.Script_WaitForUnitsGone)ctx.obj;
			__ctx.tag = (uint)v.num;
			ctx.obj = __ctx;
		}
		static void Script_WaitForUnitsGone_Get_is_boss(DynVal ctx, ref DynVal v) {
			game.Script_WaitForUnitsGone __ctx = (game.Script_WaitForUnitsGone)ctx.obj;
			// is_boss is a byte here and goes out through an int cast, whereas Script_Spawn stores
			// is_boss as a uint and hands it out as a double.
			v.Set((int)__ctx.is_boss);
		}
		static void Script_WaitForUnitsGone_Set_is_boss(ref DynVal ctx, DynVal v) {
			game.Script_WaitForUnitsGone __ctx = (game.Script_WaitForUnitsGone)ctx.obj;
			// (byte) truncates toward zero, so 1.0 stores 1; values outside 0 to 255, such as 256
			// or -1, give an unspecified value in an unchecked context.
			__ctx.is_boss = (byte)v.num;
			ctx.obj = __ctx;
		}
		static void Script_WaitForUnitsGone_Get_count(DynVal ctx, ref DynVal v) {
			game.Script_WaitForUnitsGone __ctx = (game.Script_WaitForUnitsGone)ctx.obj;
			v.Set((double)__ctx.count);
		}
		static void Script_WaitForUnitsGone_Set_count(ref DynVal ctx, DynVal v) {
			game.Script_WaitForUnitsGone __ctx = (game.Script_WaitForUnitsGone)ctx.obj;
			__ctx.count = (uint)v.num;
			ctx.obj = __ctx;
		}
		static void Script_WaitForUnitsAlive_AddNew(ref DynVal v) {
			v.obj = new game.Script_WaitForUnitsAlive();
		}
		static void Script_WaitForUnitsAlive_Get_tag(DynVal ctx, ref DynVal v) {
			game.Script_WaitForUnitsAlive __ctx = (game.Script_WaitForUnitsAlive)ctx.obj;
			v.Set((double)__ctx.tag);
		}
		static void Script_WaitForUnitsAlive_Set_tag(ref DynVal ctx, DynVal v) {
			game.Script_WaitForUnitsAlive __ctx = (game.Script_WaitForUnitsAlive)ctx.obj;
			__ctx.tag = (uint)v.num;
			ctx.obj = __ctx;
		}
		static void Script_WaitForUnitsAlive_Get_count(DynVal ctx, ref DynVal v) {
			game.Script_WaitForUnitsAlive __ctx = (game.Script_WaitForUnitsAlive)ctx.obj;
			v.Set((double)__ctx.count);
		}
		static void Script_WaitForUnitsAlive_Set_count(ref DynVal ctx, DynVal v) {
			game.Script_WaitForUnitsAlive __ctx = (game.Script_WaitForUnitsAlive)ctx.obj;
			__ctx.count = (uint)v.num;
			ctx.obj = __ctx;
		}
		static void Script_WaitForUnitsAlive_Get_count_disabled(DynVal ctx, ref DynVal v) {
			game.Script_WaitForUnitsAlive __ctx = (game.Script_WaitForUnitsAlive)ctx.obj;
			// count_disabled follows the same double-to-uint round trip as count, so 3.9 is stored
			// as 3.
			v.Set((double)__ctx.count_disabled);
		}
		static void Script_WaitForUnitsAlive_Set_count_disabled(ref DynVal ctx, DynVal v) {
			game.Script_WaitForUnitsAlive __ctx = (game.Script_WaitForUnitsAlive)ctx.obj;
			__ctx.count_disabled = (uint)v.num;
			ctx.obj = __ctx;
		}
		static void Script_WaitForUnitGone_AddNew(ref DynVal v) {
			v.obj = new game.Script_WaitForUnitGone();
		}
		static void Script_WaitForUnitGone_Get_unit_id(DynVal ctx, ref DynVal v) {
			game.Script_WaitForUnitGone __ctx = (game.Script_WaitForUnitGone)ctx.obj;
			// unit_id is boxed as a ConfVarName object, not a numeric id, so the script receives
			// the name value.
			v.Set((object)__ctx.unit_id);
		}
		static void Script_WaitForUnitGone_Set_unit_id(ref DynVal ctx, DynVal v) {
			game.Script_WaitForUnitGone __ctx = (game.Script_WaitForUnitGone)ctx.obj;
			__ctx.unit_id = (game.ConfVarName)v.obj;
			ctx.obj = __ctx;
		}
		static void Script_UnitCorrespondsByFilter_AddNew(ref DynVal v) {
			v.obj = new game.Script_UnitCorrespondsByFilter();
		}
		static void Script_UnitCorrespondsByFilter_Get_matcher(DynVal ctx, ref DynVal v) {
			game.Script_UnitCorrespondsByFilter __ctx = (game.Script_UnitCorrespondsByFilter)ctx.obj;
			// matcher goes out through the object overload, and the setter requires v.obj to be a
			// game.ConfMatcher.
			v.Set((object)__ctx.matcher);
		}
		static void Script_UnitCorrespondsByFilter_Set_matcher(ref DynVal ctx, DynVal v) {
			game.Script_UnitCorrespondsByFilter __ctx = (game.Script_UnitCorrespondsByFilter)ctx.obj;
			__ctx.matcher = (game.ConfMatcher)v.obj;
			ctx.obj = __ctx;
		}
		static void Script_GetUnitsArray_AddNew(ref DynVal v) {
			v.obj = new game.Script_GetUnitsArray();
		}
		static void Script_GetUnitsArray_Get_matcher(DynVal ctx, ref DynVal v) {
			game.Script_GetUnitsArray __ctx = (game.Script_GetUnitsArray)ctx.obj;
			v.Set((object)__ctx.matcher);
		}
		static void Script_GetUnitsArray_Set_matcher(ref DynVal ctx, DynVal v) {
			game.Script_GetUnitsArray __ctx = (game.Script_GetUnitsArray)ctx.obj;
			__ctx.matcher = (game.ConfMatcher)v.obj;
			ctx.obj = __ctx;
		}
		static void Script_GetUnitsArray_Get_var(DynVal ctx, ref DynVal v) {
			game.Script_GetUnitsArray __ctx = (game.Script_GetUnitsArray)ctx.obj;
			v.Set((object)__ctx.var);
		}
		static void Script_GetUnitsArray_Set_var(ref DynVal ctx, DynVal v) {
			game.Script_GetUnitsArray __ctx = (game.Script_GetUnitsArray)ctx.obj;
			__ctx.var = (game.ConfVarName)v.obj;
			ctx.obj = __ctx;
		}
		static void Script_CompareUnitsAmount_AddNew(ref DynVal v) {
			v.obj = new game.Script_CompareUnitsAmount();
		}
		static void Script_CompareUnitsAmount_Get_matcher(DynVal ctx, ref DynVal v) {
			game.Script_CompareUnitsAmount __ctx = (game.Script_CompareUnitsAmount)ctx.obj;
			v.Set((object)__ctx.matcher);
		}
		static void Script_CompareUnitsAmount_Set_matcher(ref DynVal ctx, DynVal v) {
			game.Script_CompareUnitsAmount __ctx = (game.Script_CompareUnitsAmount)ctx.obj;
			__ctx.matcher = (game.ConfMatcher)v.obj;
			ctx.obj = __ctx;
		}
		static void Script_CompareUnitsAmount_Get_pos(DynVal ctx, ref DynVal v) {
			game.Script_CompareUnitsAmount __ctx = (game.Script_CompareUnitsAmount)ctx.obj;
			// pos is a ConfPosition, encoded into v the same way as Script_Spawn's pos.
			Encode_ConfPosition(__ctx.pos, out v);
		}
		static void Script_CompareUnitsAmount_Set_pos(ref DynVal ctx, DynVal v) {
			game.Script_CompareUnitsAmount __ctx = (game.Script_CompareUnitsAmount)ctx.obj;
			game.ConfPosition ___value;
			Decode_ConfPosition(v, out ___value);
			__ctx.pos = ___value;
			ctx.obj = __ctx;
		}
		static void Script_CompareUnitsAmount_Get_radius(DynVal ctx, ref DynVal v) {
			game.Script_CompareUnitsAmount __ctx = (game.Script_CompareUnitsAmount)ctx.obj;
			// radius is stored as a float, so a value set as 2.2 reads back as about 2.20000005.
			v.Set((double)(float)__ctx.radius);
		}
		static void Script_CompareUnitsAmount_Set_radius(ref DynVal ctx, DynVal v) {
			game.Script_CompareUnitsAmount __ctx = (game.Script_CompareUnitsAmount)ctx.obj;
			__ctx.radius = (float)v.num;
			ctx.obj = __ctx;
		}
		static void Script_CompareUnitsAmount_Get_sector(DynVal ctx, ref DynVal v) {
			game.Script_CompareUnitsAmount __ctx = (game.Script_CompareUnitsAmount)ctx.obj;
			// sector takes the same float round trip as radius, so it loses precision beyond about
			// seven significant digits.
			v.Set((double)(float)__ctx.sector);
		}
		static void Script_CompareUnitsAmount_Set_sector(ref DynVal ctx, DynVal v) {
			game.Script_CompareUnitsAmount __ctx = (game.Script_CompareUnitsAmount)ctx.obj;
			__ctx.sector = (float)v.num;
			ctx.obj = __ctx;
		}
		static void Script_CompareUnitsAmount_Get_denied_status_effects(DynVal ctx, ref DynVal v) {
			game.Script_CompareUnitsAmount __ctx = (game.Script_CompareUnitsAmount)ctx.obj;
			// The status-effect list is handed out by reference, so edits made through v.obj
			// change this owner's list.
			v.obj = __ctx.denied_status_effects;
		}
		static void Script_CompareUnitsAmount_Set_denied_status_effects(ref DynVal ctx, DynVal v) {
			game.Script_CompareUnitsAmount __ctx = (game.Script_CompareUnitsAmount)ctx.obj;
			// The list must be a List<game.EnumStatusEffect> exactly; a list of another element
			// type, such as List<double>, fails this cast with InvalidCastException.
			__ctx.denied_status_effects = (System.Collections.Generic.List<game.EnumStatusEffect>)v.obj;
			ctx.obj = __ctx;
		}
		static void Script_CompareUnitsAmount_Get_only_can_be_target(DynVal ctx, ref DynVal v) {
			game.Script_CompareUnitsAmount __ctx = (game.Script_CompareUnitsAmount)ctx.obj;
			v.Set((double)__ctx.only_can_be_target);
		}
		static void Script_CompareUnitsAmount_Set_only_can_be_target(ref DynVal ctx, DynVal v) {
			game.Script_CompareUnitsAmount __ctx = (game.Script_CompareUnitsAmount)ctx.obj;
			// The double-to-uint cast truncates, so 1.0 stores 1 and 0.9 stores 0.
			__ctx.only_can_be_target = (uint)v.num;
			ctx.obj = __ctx;
		}
		static void Script_CompareUnitsAmount_Get_count(DynVal ctx, ref DynVal v) {
			game.Script_CompareUnitsAmount __ctx = (game.Script_CompareUnitsAmount)ctx.obj;
			// count reaches the script as a double in v, the same numeric form used for the count
			// fields of the wait scripts above.
			v.Set((double)__ctx.count);
		}
	}
}
