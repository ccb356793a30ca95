/*
 * Lets the scripting runtime create and edit game script configuration objects by exposing each
 * field as a pair of static accessors working on DynVal values. Each getter casts ctx.obj to its
 * concrete type, reads one field and writes it into v. Each setter casts ctx.obj, overwrites one
 * field from v and stores the object back into ctx.obj. The New methods place a default instance
 * in v.obj for these accessors to act on. Numbers travel as doubles, so float, byte, uint and int
 * fields are widened on read and narrowed on write, while positions, ranges and targets go through
 * the shared Encode_ and Decode_ helpers.
 */
namespace bhl {
    public static partial class BHL_DLL_AutoBindings {
        /// <summary>
        /// If Script_SplashHit is a value type, the cast out of ctx.obj unboxes a copy, so the
        /// closing ctx.obj = obj is what makes the new damage visible to later calls. For a
        /// reference type it just stores the same object again. Every setter below follows this
        /// cast, change and store order. Decode_ConfRange writes obj.damage through out, so the old
        /// value is replaced, not merged.
        /// </summary>
        static void Script_SplashHit_set_damage(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; Decode_ConfRange(v, out obj.damage); ctx.obj = obj; }
        /// <summary>
        /// The float is widened to double because DynVal holds numbers in num as double. Widening
        /// is exact, so a stored 1.5f reads back as 1.5.
        /// </summary>
        static void Script_SplashHit_get_multiply_damage(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; v.Set((double)(float)obj.multiply_damage); }
        /// <summary>
        /// Narrowing to float can lose precision. A script value of 0.1 is stored as the nearest
        /// float, so the getter above returns about 0.100000001490116.
        /// </summary>
        static void Script_SplashHit_set_multiply_damage(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; obj.multiply_damage = (float)v.num; ctx.obj = obj; }
        /// <summary>
        /// A position is not a single number, so Encode_ConfPosition fills the whole of v through
        /// out and replaces whatever v held.
        /// </summary>
        static void Script_SplashHit_get_pos(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; Encode_ConfPosition(obj.pos, out v); }
        /// <summary>
        /// Decode_ConfPosition writes straight into obj.pos through out, so the field is fully
        /// overwritten by what it produces from v.
        /// </summary>
        static void Script_SplashHit_set_pos(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; Decode_ConfPosition(v, out obj.pos); ctx.obj = obj; }
        static void Script_SplashHit_get_radius(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; v.Set((double)(float)obj.radius); }
        static void Script_SplashHit_set_radius(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; obj.radius = (float)v.num; ctx.obj = obj; }
        static void Script_SplashHit_get_width(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; v.Set((double)(float)obj.width); }
        static void Script_SplashHit_set_width(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; obj.width = (float)v.num; ctx.obj = obj; }
        static void Script_SplashHit_get_sector(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; v.Set((double)(float)obj.sector); }
        static void Script_SplashHit_set_sector(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; obj.sector = (float)v.num; ctx.obj = obj; }
        static void Script_SplashHit_get_prefab_hit(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; v.Set(obj.prefab_hit); }
        /// <summary>
        /// Only v.str is read. A value carried in v.num or v.obj is ignored, and the field takes
        /// whatever str holds at that moment.
        /// </summary>
        static void Script_SplashHit_set_prefab_hit(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; obj.prefab_hit = (string)v.str; ctx.obj = obj; }
        /// <summary>
        /// The byte field is handed to scripts as int, so they see whole numbers from 0 to 255.
        /// </summary>
        static void Script_SplashHit_get_knock_down(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; v.Set((int)obj.knock_down); }
        /// <summary>
        /// Casting double to byte truncates toward zero, so 1.9 becomes 1 and 0.5 becomes 0. Values
        /// outside 0 to 255 give no defined result in an unchecked context. inject_force, silent
        /// and check_mass are converted the same way.
        /// </summary>
        static void Script_SplashHit_set_knock_down(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; obj.knock_down = (byte)v.num; ctx.obj = obj; }
        /// <summary>
        /// Only the object held at inject_script.fct.obj is copied into v.obj, with no call to Set,
        /// so the other slots of v keep what they held before the call.
        /// </summary>
        static void Script_SplashHit_get_inject_script(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; v.obj = obj.inject_script.fct.obj; }

        static void Script_SplashHit_get_inject_force(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; v.Set((int)obj.inject_force); }
        static void Script_SplashHit_set_inject_force(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; obj.inject_force = (byte)v.num; ctx.obj = obj; }
        static void Script_SplashHit_get_silent(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; v.Set((int)obj.silent); }
        static void Script_SplashHit_set_silent(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; obj.silent = (byte)v.num; ctx.obj = obj; }
        /// <summary>
        /// sfx is handed over whole through the object slot. It gets no encoding step like the one
        /// used for pos.
        /// </summary>
        static void Script_SplashHit_get_sfx(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; v.Set((object)obj.sfx); }
        /// <summary>
        /// The cast from v.obj throws InvalidCastException if the script passes an object of
        /// another type. If ConfAttackSoundFX is a value type, a null v.obj makes the unboxing
        /// throw.
        /// </summary>
        static void Script_SplashHit_set_sfx(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; obj.sfx = (game.ConfAttackSoundFX)v.obj; ctx.obj = obj; }
        static void Script_SplashHit_get_hits_counter_var(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; v.Set((object)obj.hits_counter_var); }
        static void Script_SplashHit_set_hits_counter_var(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; obj.hits_counter_var = (game.ConfVarName)v.obj; ctx.obj = obj; }
        /// <summary>
        /// The enum is boxed into the object slot here, while the setter below reads a number.
        /// </summary>
        static void Script_SplashHit_get_crit_chance(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; v.Set((object)obj.crit_chance); }
        /// <summary>
        /// The number is truncated to int before the enum cast, so 2.7 selects value 2. C# does not
        /// check that the result is a declared member, so any int is stored.
        /// </summary>
        static void Script_SplashHit_set_crit_chance(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; obj.crit_chance = (game.EnumCritChance)(int)v.num; ctx.obj = obj; }
        /// <summary>
        /// Each New method puts a default-constructed instance into v.obj. The accessors for that
        /// type expect ctx.obj to hold exactly that type, and their cast throws on any other.
        /// </summary>
        static void Script_SplashInject_New(ref DynVal v) { v.obj = new game.Script_SplashInject(); }
        static void Script_SplashInject_get_matcher(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashInject)ctx.obj; v.Set((object)obj.matcher); }
        /// <summary>
        /// matcher moves through v.obj as a whole object, in both directions, in this type and in
        /// the three other types that bind a matcher.
        /// </summary>
        static void Script_SplashInject_set_matcher(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashInject)ctx.obj; obj.matcher = (game.ConfMatcher)v.obj; ctx.obj = obj; }
        static void Script_SplashInject_get_pos(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashInject)ctx.obj; Encode_ConfPosition(obj.pos, out v); }
        static void Script_SplashInject_set_pos(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashInject)ctx.obj; Decode_ConfPosition(v, out obj.pos); ctx.obj = obj; }
        static void Script_SplashInject_get_radius(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashInject)ctx.obj; v.Set((double)(float)obj.radius); }
        static void Script_SplashInject_set_radius(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashInject)ctx.obj; obj.radius = (float)v.num; ctx.obj = obj; }
        /// <summary>
        /// Like the Script_SplashHit version, this writes only v.obj. A null reference along
        /// inject_script.fct throws NullReferenceException.
        /// </summary>
        static void Script_SplashInject_get_inject_script(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashInject)ctx.obj; v.obj = obj.inject_script.fct.obj; }

        static void Script_SplashInject_get_check_mass(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashInject)ctx.obj; v.Set((int)obj.check_mass); }
        static void Script_SplashInject_set_check_mass(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashInject)ctx.obj; obj.check_mass = (byte)v.num; ctx.obj = obj; }
        /// <summary>
        /// Script_ScriptArea shares the matcher, pos, radius and inject_script pattern of
        /// Script_SplashInject and adds ttl and two uint settings.
        /// </summary>
        static void Script_ScriptArea_New(ref DynVal v) { v.obj = new game.Script_ScriptArea(); }
        static void Script_ScriptArea_get_matcher(DynVal ctx, ref DynVal v) { var obj = (game.Script_ScriptArea)ctx.obj; v.Set((object)obj.matcher); }
        static void Script_ScriptArea_set_matcher(ref DynVal ctx, DynVal v) { var obj = (game.Script_ScriptArea)ctx.obj; obj.matcher = (game.ConfMatcher)v.obj; ctx.obj = obj; }
        static void Script_ScriptArea_get_pos(DynVal ctx, ref DynVal v) { var obj = (game.Script_ScriptArea)ctx.obj; Encode_ConfPosition(obj.pos, out v); }
        static void Script_ScriptArea_set_pos(ref DynVal ctx, DynVal v) { var obj = (game.Script_ScriptArea)ctx.obj; Decode_ConfPosition(v, out obj.pos); ctx.obj = obj; }
        static void Script_ScriptArea_get_radius(DynVal ctx, ref DynVal v) { var obj = (game.Script_ScriptArea)ctx.obj; v.Set((double)(float)obj.radius); }
        static void Script_ScriptArea_set_radius(ref DynVal ctx, DynVal v) { var obj = (game.Script_ScriptArea)ctx.obj; obj.radius = (float)v.num; ctx.obj = obj; }
        static void Script_ScriptArea_get_inject_script(DynVal ctx, ref DynVal v) { var obj = (game.Script_ScriptArea)ctx.obj; v.obj = obj.inject_script.fct.obj; }

        /// <summary>
        /// ttl is a float, widened on read and narrowed on write like radius.
        /// </summary>
        static void Script_ScriptArea_get_ttl(DynVal ctx, ref DynVal v) { var obj = (game.Script_ScriptArea)ctx.obj; v.Set((double)(float)obj.ttl); }
        static void Script_ScriptArea_set_ttl(ref DynVal ctx, DynVal v) { var obj = (game.Script_ScriptArea)ctx.obj; obj.ttl = (float)v.num; ctx.obj = obj; }
        /// <summary>
        /// Widening uint to double is exact for every uint value.
        /// </summary>
        static void Script_ScriptArea_get_stop_on_leave(DynVal ctx, ref DynVal v) { var obj = (game.Script_ScriptArea)ctx.obj; v.Set((double)obj.stop_on_leave); }
        /// <summary>
        /// 3.8 is stored as 3. A negative or too large double gives no defined result in an
        /// unchecked context. stop_on_deinit, force_update and script_must_be_running take their
        /// values the same way.
        /// </summary>
        static void Script_ScriptArea_set_stop_on_leave(ref DynVal ctx, DynVal v) { var obj = (game.Script_ScriptArea)ctx.obj; obj.stop_on_leave = (uint)v.num; ctx.obj = obj; }
        static void Script_ScriptArea_get_stop_on_deinit(DynVal ctx, ref DynVal v) { var obj = (game.Script_ScriptArea)ctx.obj; v.Set((double)obj.stop_on_deinit); }
        static void Script_ScriptArea_set_stop_on_deinit(ref DynVal ctx, DynVal v) { var obj = (game.Script_ScriptArea)ctx.obj; obj.stop_on_deinit = (uint)v.num; ctx.obj = obj; }
        /// <summary>
        /// Script_StartScript pairs a target and a script with an id. The same id is the key the
        /// ScriptIsRunning and Stop types below take through their own id fields.
        /// </summary>
        static void Script_StartScript_New(ref DynVal v) { v.obj = new game.Script_StartScript(); }
        /// <summary>
        /// A target, like a position, is built as a whole DynVal by Encode_ConfTarget rather than
        /// through Set.
        /// </summary>
        static void Script_StartScript_get_target(DynVal ctx, ref DynVal v) { var obj = (game.Script_StartScript)ctx.obj; Encode_ConfTarget(obj.target, out v); }
        static void Script_StartScript_set_target(ref DynVal ctx, DynVal v) { var obj = (game.Script_StartScript)ctx.obj; Decode_ConfTarget(v, out obj.target); ctx.obj = obj; }
        /// <summary>
        /// Same pattern as inject_script: only v.obj receives script.fct.obj.
        /// </summary>
        static void Script_StartScript_get_script(DynVal ctx, ref DynVal v) { var obj = (game.Script_StartScript)ctx.obj; v.obj = obj.script.fct.obj; }

        /// <summary>
        /// id is an int and goes to Set without a cast, so a script reads it back as the exact
        /// stored whole number.
        /// </summary>
        static void Script_StartScript_get_id(DynVal ctx, ref DynVal v) { var obj = (game.Script_StartScript)ctx.obj; v.Set(obj.id); }
        /// <summary>
        /// (int)v.num truncates toward zero, so 4.9 becomes id 4. StartScript, ScriptIsRunning,
        /// StopScript and StopScriptInAllUnits all take id this way, so a fractional id turns into
        /// the same whole number in each.
        /// </summary>
        static void Script_StartScript_set_id(ref DynVal ctx, DynVal v) { var obj = (game.Script_StartScript)ctx.obj; obj.id = (int)v.num; ctx.obj = obj; }
        static void Script_StartScript_get_force_update(DynVal ctx, ref DynVal v) { var obj = (game.Script_StartScript)ctx.obj; v.Set((double)obj.force_update); }
        static void Script_StartScript_set_force_update(ref DynVal ctx, DynVal v) { var obj = (game.Script_StartScript)ctx.obj; obj.force_update = (uint)v.num; ctx.obj = obj; }
        /// <summary>
        /// Script_ScriptIsRunning binds a target and an id, using the same helpers and conversions
        /// as StartScript.
        /// </summary>
        static void Script_ScriptIsRunning_New(ref DynVal v) { v.obj = new game.Script_ScriptIsRunning(); }
        static void Script_ScriptIsRunning_get_target(DynVal ctx, ref DynVal v) { var obj = (game.Script_ScriptIsRunning)ctx.obj; Encode_ConfTarget(obj.target, out v); }
        static void Script_ScriptIsRunning_set_target(ref DynVal ctx, DynVal v) { var obj = (game.Script_ScriptIsRunning)ctx.obj; Decode_ConfTarget(v, out obj.target); ctx.obj = obj; }
        static void Script_ScriptIsRunning_get_id(DynVal ctx, ref DynVal v) { var obj = (game.Script_ScriptIsRunning)ctx.obj; v.Set(obj.id); }
        static void Script_ScriptIsRunning_set_id(ref DynVal ctx, DynVal v) { var obj = (game.Script_ScriptIsRunning)ctx.obj; obj.id = (int)v.num; ctx.obj = obj; }
        /// <summary>
        /// Script_StopScript binds the same target and id pair as ScriptIsRunning.
        /// </summary>
        static void Script_StopScript_New(ref DynVal v) { v.obj = new game.Script_StopScript(); }
        static void Script_StopScript_get_target(DynVal ctx, ref DynVal v) { var obj = (game.Script_StopScript)ctx.obj; Encode_ConfTarget(obj.target, out v); }
        static void Script_StopScript_set_target(ref DynVal ctx, DynVal v) { var obj = (game.Script_StopScript)ctx.obj; Decode_ConfTarget(v, out obj.target); ctx.obj = obj; }
        static void Script_StopScript_get_id(DynVal ctx, ref DynVal v) { var obj = (game.Script_StopScript)ctx.obj; v.Set(obj.id); }
        static void Script_StopScript_set_id(ref DynVal ctx, DynVal v) { var obj = (game.Script_StopScript)ctx.obj; obj.id = (int)v.num; ctx.obj = obj; }
        /// <summary>
        /// For this type only id is bound in this file, and it gets no target.
        /// </summary>
        static void Script_StopScriptInAllUnits_New(ref DynVal v) { v.obj = new game.Script_StopScriptInAllUnits(); }
        static void Script_StopScriptInAllUnits_get_id(DynVal ctx, ref DynVal v) { var obj = (game.Script_StopScriptInAllUnits)ctx.obj; v.Set(obj.id); }
        static void Script_StopScriptInAllUnits_set_id(ref DynVal ctx, DynVal v) { var obj = (game.Script_StopScriptInAllUnits)ctx.obj; obj.id = (int)v.num; ctx.obj = obj; }
        /// <summary>
        /// Script_GetAliveUnitByScript combines a matcher, a script id, a uint setting, a variable
        /// name and a radius.
        /// </summary>
        static void Script_GetAliveUnitByScript_New(ref DynVal v) { v.obj = new game.Script_GetAliveUnitByScript(); }
        static void Script_GetAliveUnitByScript_get_matcher(DynVal ctx, ref DynVal v) { var obj = (game.Script_GetAliveUnitByScript)ctx.obj; v.Set((object)obj.matcher); }
        static void Script_GetAliveUnitByScript_set_matcher(ref DynVal ctx, DynVal v) { var obj = (game.Script_GetAliveUnitByScript)ctx.obj; obj.matcher = (game.ConfMatcher)v.obj; ctx.obj = obj; }
        /// <summary>
        /// script_id is a plain int, read and written like id above.
        /// </summary>
        static void Script_GetAliveUnitByScript_get_script_id(DynVal ctx, ref DynVal v) { var obj = (game.Script_GetAliveUnitByScript)ctx.obj; v.Set(obj.script_id); }
        static void Script_GetAliveUnitByScript_set_script_id(ref DynVal ctx, DynVal v) { var obj = (game.Script_GetAliveUnitByScript)ctx.obj; obj.script_id = (int)v.num; ctx.obj = obj; }
        static void Script_GetAliveUnitByScript_get_script_must_be_running(DynVal ctx, ref DynVal v) { var obj = (game.Script_GetAliveUnitByScript)ctx.obj; v.Set((double)obj.script_must_be_running); }
        static void Script_GetAliveUnitByScript_set_script_must_be_running(ref DynVal ctx, DynVal v) { var obj = (game.Script_GetAliveUnitByScript)ctx.obj; obj.script_must_be_running = (uint)v.num; ctx.obj = obj; }
        static void Script_GetAliveUnitByScript_get_var(DynVal ctx, ref DynVal v) { var obj = (game.Script_GetAliveUnitByScript)ctx.obj; v.Set((object)obj.@var); }
        /// <summary>
        /// The cast from v.obj to ConfVarName throws InvalidCastException on an object of any other
        /// type.
        /// </summary>
        static void Script_GetAliveUnitByScript_set_var(ref DynVal ctx, DynVal v) { var obj = (game.Script_GetAliveUnitByScript)ctx.obj; obj.@var = (game.ConfVarName)v.obj; ctx.obj = obj; }
        static void Script_GetAliveUnitByScript_get_radius(DynVal ctx, ref DynVal v) { var obj = (game.Script_GetAliveUnitByScript)ctx.obj; v.Set((double)(float)obj.radius); }
        static void Script_GetAliveUnitByScript_set_radius(ref DynVal ctx, DynVal v) { var obj = (game.Script_GetAliveUnitByScript)ctx.obj; obj.radius = (float)v.num; ctx.obj = obj; }
        /// <summary>
        /// Script_Override binds a target, a script and force_update, the same shapes StartScript
        /// uses apart from id.
        /// </summary>
        static void Script_Override_New(ref DynVal v) { v.obj = new game.Script_Override(); }
        static void Script_Override_get_target(DynVal ctx, ref DynVal v) { var obj = (game.Script_Override)ctx.obj; Encode_ConfTarget(obj.target, out v); }
        static void Script_Override_set_target(ref DynVal ctx, DynVal v) { var obj = (game.Script_Override)ctx.obj; Decode_ConfTarget(v, out obj.target); ctx.obj = obj; }
        /// <summary>
        /// Only v.obj receives script.fct.obj, and the rest of v is left as it was.
        /// </summary>
        static void Script_Override_get_script(DynVal ctx, ref DynVal v) { var obj = (game.Script_Override)ctx.obj; v.obj = obj.script.fct.obj; }

        static void Script_Override_get_force_update(DynVal ctx, ref DynVal v) { var obj = (game.Script_Override)ctx.obj; v.Set((double)obj.force_update); }
        static void Script_Override_set_force_update(ref DynVal ctx, DynVal v) { var obj = (game.Script_Override)ctx.obj; obj.force_update = (uint)v.num; ctx.obj = obj; }
        /// <summary>
        /// Script_OverrideFinish binds only target, through the same encode and decode helpers.
        /// </summary>
        static void Script_OverrideFinish_New(ref DynVal v) { v.obj = new game.Script_OverrideFinish(); }
        static void Script_OverrideFinish_get_target(DynVal ctx, ref DynVal v) { var obj = (game.Script_OverrideFinish)ctx.obj; Encode_ConfTarget(obj.target, out v); }
        static void Script_OverrideFinish_set_target(ref DynVal ctx, DynVal v) { var obj = (game.Script_OverrideFinish)ctx.obj; Decode_ConfTarget(v, out obj.target); ctx.obj = obj; }
        static void Script_CheckEnoughDamagedUnits_New(ref DynVal v) { v.obj = new game.Script_CheckEnoughDamagedUnits(); }
        static void Script_CheckEnoughDamagedUnits_get_matcher(DynVal ctx, ref DynVal v) { var obj = (game.Script_CheckEnoughDamagedUnits)ctx.obj; v.Set((object)obj.matcher); }
        static void Script_CheckEnoughDamagedUnits_set_matcher(ref DynVal ctx, DynVal v) { var obj = (game.Script_CheckEnoughDamagedUnits)ctx.obj; obj.matcher = (game.ConfMatcher)v.obj; ctx.obj = obj; }
        /// <summary>
        /// amount is an int. The setter below truncates, so a script passing 2.5 stores 2.
        /// </summary>
        static void Script_CheckEnoughDamagedUnits_get_amount(DynVal ctx, ref DynVal v) { var obj = (game.Script_CheckEnoughDamagedUnits)ctx.obj; v.Set(obj.amount); }
        static void Script_CheckEnoughDamagedUnits_set_amount(ref DynVal ctx, DynVal v) { var obj = (game.Script_CheckEnoughDamagedUnits)ctx.obj; obj.amount = (int)v.num; ctx.obj = obj; }
        /// <summary>
        /// hp_percent is stored as a float, so it carries the same rounding on write as radius.
        /// </summary>
        static void Script_CheckEnoughDamagedUnits_get_hp_percent(DynVal ctx, ref DynVal v) { var obj = (game.Script_CheckEnoughDamagedUnits)ctx.obj; v.Set((double)(float)obj.hp_percent); }
        static void Script_CheckEnoughDamagedUnits_set_hp_percent(ref DynVal ctx, DynVal v) { var obj = (game.Script_CheckEnoughDamagedUnits)ctx.obj; obj.hp_percent = (float)v.num; ctx.obj = obj; }
        /// <summary>
        /// Script_GetAveragedDamagedUnitsPos binds a matcher, hp_percent and a variable name, each
        /// converted as described for the earlier types.
        /// </summary>
        static void Script_GetAveragedDamagedUnitsPos_New(ref DynVal v) { v.obj = new game.Script_GetAveragedDamagedUnitsPos(); }
        static void Script_GetAveragedDamagedUnitsPos_get_matcher(DynVal ctx, ref DynVal v) { var obj = (game.Script_GetAveragedDamagedUnitsPos)ctx.obj; v.Set((object)obj.matcher); }
        static void Script_GetAveragedDamagedUnitsPos_set_matcher(ref DynVal ctx, DynVal v) { var obj = (game.Script_GetAveragedDamagedUnitsPos)ctx.obj; obj.matcher = (game.ConfMatcher)v.obj; ctx.obj = obj; }
        static void Script_GetAveragedDamagedUnitsPos_get_hp_percent(DynVal ctx, ref DynVal v) { var obj = (game.Script_GetAveragedDamagedUnitsPos)ctx.obj; v.Set((double)(float)obj.hp_percent); }
        static void Script_GetAveragedDamagedUnitsPos_set_hp_percent(ref DynVal ctx, DynVal v) { var obj = (game.Script_GetAveragedDamagedUnitsPos)ctx.obj; obj.hp_percent = (float)v.num; ctx.obj = obj; }
        static void Script_GetAveragedDamagedUnitsPos_get_var(DynVal ctx, ref DynVal v) { var obj = (game.Script_GetAveragedDamagedUnitsPos)ctx.obj; v.Set((object)obj.@var); }
        static void Script_GetAveragedDamagedUnitsPos_set_var(ref DynVal ctx, DynVal v) { var obj = (game.Script_GetAveragedDamagedUnitsPos)ctx.obj; obj.@var = (game.ConfVarName)v.obj; ctx.obj = obj; }
        /// <summary>
        /// Script_GetEnemyUnitsAttackAveragePos binds a variable name and a float radius.
        /// </summary>
        static void Script_GetEnemyUnitsAttackAveragePos_New(ref DynVal v) { v.obj = new game.Script_GetEnemyUnitsAttackAveragePos(); }
        static void Script_GetEnemyUnitsAttackAveragePos_get_var(DynVal ctx, ref DynVal v) { var obj = (game.Script_GetEnemyUnitsAttackAveragePos)ctx.obj; v.Set((object)obj.@var); }
        static void Script_GetEnemyUnitsAttackAveragePos_set_var(ref DynVal ctx, DynVal v) { var obj = (game.Script_GetEnemyUnitsAttackAveragePos)ctx.obj; obj.@var = (game.ConfVarName)v.obj; ctx.obj = obj; }
        /// <summary>
        /// The radius is widened to double for the script and narrowed back to float by the setter
        /// below.
        /// </summary>
        static void Script_GetEnemyUnitsAttackAveragePos_get_radius(DynVal ctx, ref DynVal v) { var obj = (game.Script_GetEnemyUnitsAttackAveragePos)ctx.obj; v.Set((double)(float)obj.radius); }
        static void Script_GetEnemyUnitsAttackAveragePos_set_radius(ref DynVal ctx, DynVal v) { var obj = (game.Script_GetEnemyUnitsAttackAveragePos)ctx.obj; obj.radius = (float)v.num; ctx.obj = obj; }
        /// <summary>
        /// Only the constructor of Script_GetSpawnZonePos is bound in this file, so an instance
        /// made here starts with the type's default field values.
        /// </summary>
        static void Script_GetSpawnZonePos_New(ref DynVal v) { v.obj = new game.Script_GetSpawnZonePos(); }
    }
}
