namespace bhl {
    public static partial class BHL_DLL_AutoBindings {
        /// <summary>
        /// Each setter unboxes ctx.obj into a local, edits the local, then boxes it back into
        /// ctx.obj; if the Script_* types are value types, dropping the final "ctx.obj = obj" would
        /// lose the edit, so every setter here keeps that last assignment.
        /// </summary>
        static void dmk(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; Decode_ConfRange(v, out obj.damage); ctx.obj = obj; }
        /// <summary>
        /// Numbers cross into the script as double; the float is widened on read and narrowed back
        /// with (float) on write, so a script value can lose precision on a read-after-write round
        /// trip.
        /// </summary>
        static void dml(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; v.Set((double)(float)obj.multiply_damage); }
        static void dmm(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; obj.multiply_damage = (float)v.num; ctx.obj = obj; }
        /// <summary>
        /// Positions are not handed out as the raw struct; Encode_ConfPosition builds the
        /// script-side value and Decode_ConfPosition in the matching setter turns it back, so both
        /// must agree on the layout.
        /// </summary>
        static void dmn(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; Encode_ConfPosition(obj.pos, out v); }
        static void dmo(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; Decode_ConfPosition(v, out obj.pos); ctx.obj = obj; }
        static void dmp(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; v.Set((double)(float)obj.radius); }
        static void dmq(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; obj.radius = (float)v.num; ctx.obj = obj; }
        static void dmr(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; v.Set((double)(float)obj.width); }
        static void dms(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; obj.width = (float)v.num; ctx.obj = obj; }
        static void dmt(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; v.Set((double)(float)obj.sector); }
        static void dmu(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; obj.sector = (float)v.num; ctx.obj = obj; }
        static void dmv(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; v.Set(obj.prefab_hit); }
        /// <summary>
        /// The string is taken as-is from v.str, with no check for null or empty.
        /// </summary>
        static void dmw(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; obj.prefab_hit = (string)v.str; ctx.obj = obj; }
        static void dmx(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; v.Set((int)obj.knock_down); }
        /// <summary>
        /// Byte fields are flags or small counts; the cast keeps only the low 8 bits of the integer
        /// part, so 256 stored from a script reads back as 0 and fractions are truncated.
        /// </summary>
        static void dmy(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; obj.knock_down = (byte)v.num; ctx.obj = obj; }
        /// <summary>
        /// Returns the script function object held by inject_script.fct, not a copy of the whole
        /// wrapper; no matching setter sits next to this getter.
        /// </summary>
        static void dmz(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; v.obj = obj.inject_script.fct.obj; }

        static void dnb(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; v.Set((int)obj.inject_force); }
        static void dnc(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; obj.inject_force = (byte)v.num; ctx.obj = obj; }
        static void dnd(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; v.Set((int)obj.silent); }
        static void dne(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; obj.silent = (byte)v.num; ctx.obj = obj; }
        /// <summary>
        /// Reference-typed settings are passed through as objects; the setter casts v.obj directly,
        /// so a script value of the wrong type fails with an invalid cast at assignment time.
        /// </summary>
        static void dnf(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; v.Set((object)obj.sfx); }
        static void dng(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; obj.sfx = (game.ConfAttackSoundFX)v.obj; ctx.obj = obj; }
        static void dnh(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; v.Set((object)obj.hits_counter_var); }
        static void dni(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; obj.hits_counter_var = (game.ConfVarName)v.obj; ctx.obj = obj; }
        static void dnj(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; v.Set((object)obj.crit_chance); }
        /// <summary>
        /// The enum travels as a number; the double is cut to int and cast without a range check,
        /// so an out-of-range number is stored as an undeclared enum value.
        /// </summary>
        static void dnk(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashHit)ctx.obj; obj.crit_chance = (game.EnumCritChance)(int)v.num; ctx.obj = obj; }
        /// <summary>
        /// Constructor binding: each Script_* type has one parameterless factory like this one that
        /// the script calls to get a fresh instance with default fields.
        /// </summary>
        static void dnl(ref DynVal v) { v.obj = new game.Script_SplashInject(); }
        static void dnm(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashInject)ctx.obj; v.Set((object)obj.matcher); }
        static void dnn(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashInject)ctx.obj; obj.matcher = (game.ConfMatcher)v.obj; ctx.obj = obj; }
        static void dno(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashInject)ctx.obj; Encode_ConfPosition(obj.pos, out v); }
        static void dnp(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashInject)ctx.obj; Decode_ConfPosition(v, out obj.pos); ctx.obj = obj; }
        static void dnq(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashInject)ctx.obj; v.Set((double)(float)obj.radius); }
        static void dnr(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashInject)ctx.obj; obj.radius = (float)v.num; ctx.obj = obj; }
        /// <summary>
        /// Same accessor shape as the splash hit: only the function object inside inject_script is
        /// exposed.
        /// </summary>
        static void dns(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashInject)ctx.obj; v.obj = obj.inject_script.fct.obj; }

        static void dnu(DynVal ctx, ref DynVal v) { var obj = (game.Script_SplashInject)ctx.obj; v.Set((int)obj.check_mass); }
        static void dnv(ref DynVal ctx, DynVal v) { var obj = (game.Script_SplashInject)ctx.obj; obj.check_mass = (byte)v.num; ctx.obj = obj; }
        static void dnw(ref DynVal v) { v.obj = new game.Script_ScriptArea(); }
        static void dnx(DynVal ctx, ref DynVal v) { var obj = (game.Script_ScriptArea)ctx.obj; v.Set((object)obj.matcher); }
        static void dny(ref DynVal ctx, DynVal v) { var obj = (game.Script_ScriptArea)ctx.obj; obj.matcher = (game.ConfMatcher)v.obj; ctx.obj = obj; }
        static void dnz(DynVal ctx, ref DynVal v) { var obj = (game.Script_ScriptArea)ctx.obj; Encode_ConfPosition(obj.pos, out v); }
        static void doa(ref DynVal ctx, DynVal v) { var obj = (game.Script_ScriptArea)ctx.obj; Decode_ConfPosition(v, out obj.pos); ctx.obj = obj; }
        static void dob(DynVal ctx, ref DynVal v) { var obj = (game.Script_ScriptArea)ctx.obj; v.Set((double)(float)obj.radius); }
        static void doc(ref DynVal ctx, DynVal v) { var obj = (game.Script_ScriptArea)ctx.obj; obj.radius = (float)v.num; ctx.obj = obj; }
        static void dod(DynVal ctx, ref DynVal v) { var obj = (game.Script_ScriptArea)ctx.obj; v.obj = obj.inject_script.fct.obj; }

        static void dof(DynVal ctx, ref DynVal v) { var obj = (game.Script_ScriptArea)ctx.obj; v.Set((double)(float)obj.ttl); }
        static void dog(ref DynVal ctx, DynVal v) { var obj = (game.Script_ScriptArea)ctx.obj; obj.ttl = (float)v.num; ctx.obj = obj; }
        /// <summary>
        /// uint fields act as boolean-like switches; reading widens to double, and a negative
        /// script number cast to uint on write does not give a meaningful value, so scripts are
        /// expected to pass 0 or 1.
        /// </summary>
        static void doh(DynVal ctx, ref DynVal v) { var obj = (game.Script_ScriptArea)ctx.obj; v.Set((double)obj.stop_on_leave); }
        static void doi(ref DynVal ctx, DynVal v) { var obj = (game.Script_ScriptArea)ctx.obj; obj.stop_on_leave = (uint)v.num; ctx.obj = obj; }
        static void doj(DynVal ctx, ref DynVal v) { var obj = (game.Script_ScriptArea)ctx.obj; v.Set((double)obj.stop_on_deinit); }
        static void dok(ref DynVal ctx, DynVal v) { var obj = (game.Script_ScriptArea)ctx.obj; obj.stop_on_deinit = (uint)v.num; ctx.obj = obj; }
        static void dol(ref DynVal v) { v.obj = new game.Script_StartScript(); }
        /// <summary>
        /// Targets go through Encode_ConfTarget and Decode_ConfTarget, the same way positions use
        /// their own encode/decode pair.
        /// </summary>
        static void dom(DynVal ctx, ref DynVal v) { var obj = (game.Script_StartScript)ctx.obj; Encode_ConfTarget(obj.target, out v); }
        static void don(ref DynVal ctx, DynVal v) { var obj = (game.Script_StartScript)ctx.obj; Decode_ConfTarget(v, out obj.target); ctx.obj = obj; }
        static void doo(DynVal ctx, ref DynVal v) { var obj = (game.Script_StartScript)ctx.obj; v.obj = obj.script.fct.obj; }

        /// <summary>
        /// The id field links a started script to the stop, is-running and override bindings below,
        /// which read and write an id of the same int type.
        /// </summary>
        static void doq(DynVal ctx, ref DynVal v) { var obj = (game.Script_StartScript)ctx.obj; v.Set(obj.id); }
        /// <summary>
        /// The double is truncated toward zero by the int cast, so 2.9 becomes 2; values beyond the
        /// int range do not wrap predictably.
        /// </summary>
        static void dor(ref DynVal ctx, DynVal v) { var obj = (game.Script_StartScript)ctx.obj; obj.id = (int)v.num; ctx.obj = obj; }
        static void dos(DynVal ctx, ref DynVal v) { var obj = (game.Script_StartScript)ctx.obj; v.Set((double)obj.force_update); }
        static void dot(ref DynVal ctx, DynVal v) { var obj = (game.Script_StartScript)ctx.obj; obj.force_update = (uint)v.num; ctx.obj = obj; }
        static void dou(ref DynVal v) { v.obj = new game.Script_ScriptIsRunning(); }
        static void dov(DynVal ctx, ref DynVal v) { var obj = (game.Script_ScriptIsRunning)ctx.obj; Encode_ConfTarget(obj.target, out v); }
        static void dow(ref DynVal ctx, DynVal v) { var obj = (game.Script_ScriptIsRunning)ctx.obj; Decode_ConfTarget(v, out obj.target); ctx.obj = obj; }
        static void dox(DynVal ctx, ref DynVal v) { var obj = (game.Script_ScriptIsRunning)ctx.obj; v.Set(obj.id); }
        static void doy(ref DynVal ctx, DynVal v) { var obj = (game.Script_ScriptIsRunning)ctx.obj; obj.id = (int)v.num; ctx.obj = obj; }
        static void doz(ref DynVal v) { v.obj = new game.Script_StopScript(); }
        static void dpa(DynVal ctx, ref DynVal v) { var obj = (game.Script_StopScript)ctx.obj; Encode_ConfTarget(obj.target, out v); }
        static void dpb(ref DynVal ctx, DynVal v) { var obj = (game.Script_StopScript)ctx.obj; Decode_ConfTarget(v, out obj.target); ctx.obj = obj; }
        static void dpc(DynVal ctx, ref DynVal v) { var obj = (game.Script_StopScript)ctx.obj; v.Set(obj.id); }
        static void dpd(ref DynVal ctx, DynVal v) { var obj = (game.Script_StopScript)ctx.obj; obj.id = (int)v.num; ctx.obj = obj; }
        /// <summary>
        /// Stopping in all units needs only the script id and no target, unlike Script_StopScript
        /// above.
        /// </summary>
        static void dpe(ref DynVal v) { v.obj = new game.Script_StopScriptInAllUnits(); }
        static void dpf(DynVal ctx, ref DynVal v) { var obj = (game.Script_StopScriptInAllUnits)ctx.obj; v.Set(obj.id); }
        static void dpg(ref DynVal ctx, DynVal v) { var obj = (game.Script_StopScriptInAllUnits)ctx.obj; obj.id = (int)v.num; ctx.obj = obj; }
        static void dph(ref DynVal v) { v.obj = new game.Script_GetAliveUnitByScript(); }
        static void dpi(DynVal ctx, ref DynVal v) { var obj = (game.Script_GetAliveUnitByScript)ctx.obj; v.Set((object)obj.matcher); }
        static void dpj(ref DynVal ctx, DynVal v) { var obj = (game.Script_GetAliveUnitByScript)ctx.obj; obj.matcher = (game.ConfMatcher)v.obj; ctx.obj = obj; }
        /// <summary>
        /// script_id here matches the id stored by Script_StartScript when finding a unit that runs
        /// that script.
        /// </summary>
        static void dpk(DynVal ctx, ref DynVal v) { var obj = (game.Script_GetAliveUnitByScript)ctx.obj; v.Set(obj.script_id); }
        static void dpl(ref DynVal ctx, DynVal v) { var obj = (game.Script_GetAliveUnitByScript)ctx.obj; obj.script_id = (int)v.num; ctx.obj = obj; }
        /// <summary>
        /// Nonzero means only units whose script is currently running count.
        /// </summary>
        static void dpm(DynVal ctx, ref DynVal v) { var obj = (game.Script_GetAliveUnitByScript)ctx.obj; v.Set((double)obj.script_must_be_running); }
        static void dpn(ref DynVal ctx, DynVal v) { var obj = (game.Script_GetAliveUnitByScript)ctx.obj; obj.script_must_be_running = (uint)v.num; ctx.obj = obj; }
        static void dpo(DynVal ctx, ref DynVal v) { var obj = (game.Script_GetAliveUnitByScript)ctx.obj; v.Set((object)obj.@var); }
        static void dpp(ref DynVal ctx, DynVal v) { var obj = (game.Script_GetAliveUnitByScript)ctx.obj; obj.@var = (game.ConfVarName)v.obj; ctx.obj = obj; }
        static void dpq(DynVal ctx, ref DynVal v) { var obj = (game.Script_GetAliveUnitByScript)ctx.obj; v.Set((double)(float)obj.radius); }
        static void dpr(ref DynVal ctx, DynVal v) { var obj = (game.Script_GetAliveUnitByScript)ctx.obj; obj.radius = (float)v.num; ctx.obj = obj; }
        static void dps(ref DynVal v) { v.obj = new game.Script_Override(); }
        static void dpt(DynVal ctx, ref DynVal v) { var obj = (game.Script_Override)ctx.obj; Encode_ConfTarget(obj.target, out v); }
        static void dpu(ref DynVal ctx, DynVal v) { var obj = (game.Script_Override)ctx.obj; Decode_ConfTarget(v, out obj.target); ctx.obj = obj; }
        static void dpv(DynVal ctx, ref DynVal v) { var obj = (game.Script_Override)ctx.obj; v.obj = obj.script.fct.obj; }

        static void dpx(DynVal ctx, ref DynVal v) { var obj = (game.Script_Override)ctx.obj; v.Set((double)obj.force_update); }
        static void dpy(ref DynVal ctx, DynVal v) { var obj = (game.Script_Override)ctx.obj; obj.force_update = (uint)v.num; ctx.obj = obj; }
        /// <summary>
        /// OverrideFinish carries only a target, so it is paired with a preceding Script_Override
        /// on the same target.
        /// </summary>
        static void dpz(ref DynVal v) { v.obj = new game.Script_OverrideFinish(); }
        static void dqa(DynVal ctx, ref DynVal v) { var obj = (game.Script_OverrideFinish)ctx.obj; Encode_ConfTarget(obj.target, out v); }
        static void dqb(ref DynVal ctx, DynVal v) { var obj = (game.Script_OverrideFinish)ctx.obj; Decode_ConfTarget(v, out obj.target); ctx.obj = obj; }
        static void dqc(ref DynVal v) { v.obj = new game.Script_CheckEnoughDamagedUnits(); }
        static void dqd(DynVal ctx, ref DynVal v) { var obj = (game.Script_CheckEnoughDamagedUnits)ctx.obj; v.Set((object)obj.matcher); }
        static void dqe(ref DynVal ctx, DynVal v) { var obj = (game.Script_CheckEnoughDamagedUnits)ctx.obj; obj.matcher = (game.ConfMatcher)v.obj; ctx.obj = obj; }
        static void dqf(DynVal ctx, ref DynVal v) { var obj = (game.Script_CheckEnoughDamagedUnits)ctx.obj; v.Set(obj.amount); }
        static void dqg(ref DynVal ctx, DynVal v) { var obj = (game.Script_CheckEnoughDamagedUnits)ctx.obj; obj.amount = (int)v.num; ctx.obj = obj; }
        /// <summary>
        /// hp_percent is stored as given, with no clamping to any range.
        /// </summary>
        static void dqh(DynVal ctx, ref DynVal v) { var obj = (game.Script_CheckEnoughDamagedUnits)ctx.obj; v.Set((double)(float)obj.hp_percent); }
        static void dqi(ref DynVal ctx, DynVal v) { var obj = (game.Script_CheckEnoughDamagedUnits)ctx.obj; obj.hp_percent = (float)v.num; ctx.obj = obj; }
        static void dqj(ref DynVal v) { v.obj = new game.Script_GetAveragedDamagedUnitsPos(); }
        static void dqk(DynVal ctx, ref DynVal v) { var obj = (game.Script_GetAveragedDamagedUnitsPos)ctx.obj; v.Set((object)obj.matcher); }
        static void dql(ref DynVal ctx, DynVal v) { var obj = (game.Script_GetAveragedDamagedUnitsPos)ctx.obj; obj.matcher = (game.ConfMatcher)v.obj; ctx.obj = obj; }
        static void dqm(DynVal ctx, ref DynVal v) { var obj = (game.Script_GetAveragedDamagedUnitsPos)ctx.obj; v.Set((double)(float)obj.hp_percent); }
        static void dqn(ref DynVal ctx, DynVal v) { var obj = (game.Script_GetAveragedDamagedUnitsPos)ctx.obj; obj.hp_percent = (float)v.num; ctx.obj = obj; }
        static void dqo(DynVal ctx, ref DynVal v) { var obj = (game.Script_GetAveragedDamagedUnitsPos)ctx.obj; v.Set((object)obj.@var); }
        static void dqp(ref DynVal ctx, DynVal v) { var obj = (game.Script_GetAveragedDamagedUnitsPos)ctx.obj; obj.@var = (game.ConfVarName)v.obj; ctx.obj = obj; }
        static void dqq(ref DynVal v) { v.obj = new game.Script_GetEnemyUnitsAttackAveragePos(); }
        static void dqr(DynVal ctx, ref DynVal v) { var obj = (game.Script_GetEnemyUnitsAttackAveragePos)ctx.obj; v.Set((object)obj.@var); }
        static void dqs(ref DynVal ctx, DynVal v) { var obj = (game.Script_GetEnemyUnitsAttackAveragePos)ctx.obj; obj.@var = (game.ConfVarName)v.obj; ctx.obj = obj; }
        static void dqt(DynVal ctx, ref DynVal v) { var obj = (game.Script_GetEnemyUnitsAttackAveragePos)ctx.obj; v.Set((double)(float)obj.radius); }
        static void dqu(ref DynVal ctx, DynVal v) { var obj = (game.Script_GetEnemyUnitsAttackAveragePos)ctx.obj; obj.radius = (float)v.num; ctx.obj = obj; }
        /// <summary>
        /// GetSpawnZonePos has only a constructor binding here, so scripts can create it but set no
        /// fields through these accessors.
        /// </summary>
        static void dqv(ref DynVal v) { v.obj = new game.Script_GetSpawnZonePos(); }
    }
}
