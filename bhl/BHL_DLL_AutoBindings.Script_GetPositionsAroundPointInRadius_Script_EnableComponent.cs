namespace bhl {

  public static partial class BHL_DLL_AutoBindings {
    /// <summary>
    /// Setters unbox ctx.obj into a local, change it and store it back, so the write also takes
    /// effect when the record type is a struct. Dropping the "ctx.obj = o" store would lose the
    /// change for value types, since the cast yields a copy.
    /// </summary>
    static void evm(ref DynVal ctx, DynVal v) { game.Script_GetAliveUnitInArea o = (game.Script_GetAliveUnitInArea)ctx.obj; game.ConfPosition val; Decode_ConfPosition(v, out val); o.pos = val; ctx.obj = o; }
    /// <summary>
    /// Each record has a constructor that puts a new default instance into v.obj. The getter and
    /// setter pairs that follow cast ctx.obj to that record type, so they must only be called on
    /// values made by the matching constructor.
    /// </summary>
    static void evn(ref DynVal v) { v.obj = new game.Script_GetPositionsAroundPointInRadius(); }
    /// <summary>
    /// ConfVarName fields are handed over boxed as plain objects, and the setters cast v.obj
    /// straight back. A script value of another type fails the cast.
    /// </summary>
    static void evo(DynVal ctx, ref DynVal v) { game.Script_GetPositionsAroundPointInRadius o = (game.Script_GetPositionsAroundPointInRadius)ctx.obj; v.Set((object)o.@var); }
    static void evp(ref DynVal ctx, DynVal v) { game.Script_GetPositionsAroundPointInRadius o = (game.Script_GetPositionsAroundPointInRadius)ctx.obj; o.@var = (game.ConfVarName)v.obj; ctx.obj = o; }
    static void evq(DynVal ctx, ref DynVal v) { game.Script_GetPositionsAroundPointInRadius o = (game.Script_GetPositionsAroundPointInRadius)ctx.obj; v.Set(o.count); }
    /// <summary>
    /// count is truncated toward zero by the int cast, so 4.9 is stored as 4.
    /// </summary>
    static void evr(ref DynVal ctx, DynVal v) { game.Script_GetPositionsAroundPointInRadius o = (game.Script_GetPositionsAroundPointInRadius)ctx.obj; o.count = (int)v.num; ctx.obj = o; }
    static void evs(DynVal ctx, ref DynVal v) { game.Script_GetPositionsAroundPointInRadius o = (game.Script_GetPositionsAroundPointInRadius)ctx.obj; v.Set((float)o.radius); }
    static void evu(ref DynVal ctx, DynVal v) { game.Script_GetPositionsAroundPointInRadius o = (game.Script_GetPositionsAroundPointInRadius)ctx.obj; o.radius = (float)v.num; ctx.obj = o; }
    /// <summary>
    /// Positions cross the script boundary through Encode_ConfPosition and Decode_ConfPosition
    /// instead of being stored as the raw object. The getter therefore returns a fresh encoding,
    /// and the setter replaces pos as a whole.
    /// </summary>
    static void evv(DynVal ctx, ref DynVal v) { game.Script_GetPositionsAroundPointInRadius o = (game.Script_GetPositionsAroundPointInRadius)ctx.obj; Encode_ConfPosition(o.pos, out v); }
    static void evw(ref DynVal ctx, DynVal v) { game.Script_GetPositionsAroundPointInRadius o = (game.Script_GetPositionsAroundPointInRadius)ctx.obj; game.ConfPosition val; Decode_ConfPosition(v, out val); o.pos = val; ctx.obj = o; }
    static void evx(ref DynVal v) { v.obj = new game.Script_GetTargetsForMagicMissile(); }
    static void evy(DynVal ctx, ref DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; v.Set((object)o.matcher); }
    static void evz(ref DynVal ctx, DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; o.matcher = (game.ConfMatcher)v.obj; ctx.obj = o; }
    static void ewa(DynVal ctx, ref DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; v.Set((object)o.@var); }
    static void ewb(ref DynVal ctx, DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; o.@var = (game.ConfVarName)v.obj; ctx.obj = o; }
    static void ewc(DynVal ctx, ref DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; v.Set(o.max); }
    /// <summary>
    /// max and unique_targets are uint. The setter truncates the script number and casts it
    /// unchecked, so a value such as 3.7 is stored as 3.
    /// </summary>
    static void ewd(ref DynVal ctx, DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; o.max = (uint)v.num; ctx.obj = o; }
    static void ewe(DynVal ctx, ref DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; v.Set(o.unique_targets); }
    static void ewf(ref DynVal ctx, DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; o.unique_targets = (uint)v.num; ctx.obj = o; }
    /// <summary>
    /// The exclude list is shared by reference with the script, the same as the modifier and
    /// bytecode lists.
    /// </summary>
    static void ewg(DynVal ctx, ref DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; v.obj = o.exclude; }
    static void ewh(ref DynVal ctx, DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; o.exclude = (System.Collections.Generic.List<game.ConfVarName>)v.obj; ctx.obj = o; }
    static void ewi(DynVal ctx, ref DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; v.Set((float)o.radius); }
    static void ewj(ref DynVal ctx, DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; o.radius = (float)v.num; ctx.obj = o; }
    /// <summary>
    /// Targets pass through Encode_ConfTarget and Decode_ConfTarget. Reading a target, changing it
    /// in script and writing it back is the only way the record sees the change.
    /// </summary>
    static void ewk(DynVal ctx, ref DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; Encode_ConfTarget(o.target, out v); }
    static void ewl(ref DynVal ctx, DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; game.ConfTarget val; Decode_ConfTarget(v, out val); o.target = val; ctx.obj = o; }
    static void ewm(DynVal ctx, ref DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; Encode_ConfPosition(o.pos, out v); }
    static void ewn(ref DynVal ctx, DynVal v) { game.Script_GetTargetsForMagicMissile o = (game.Script_GetTargetsForMagicMissile)ctx.obj; game.ConfPosition val; Decode_ConfPosition(v, out val); o.pos = val; ctx.obj = o; }
    static void ewo(ref DynVal v) { v.obj = new game.Script_ChargeRuneStone(); }
    static void ewp(DynVal ctx, ref DynVal v) { game.Script_ChargeRuneStone o = (game.Script_ChargeRuneStone)ctx.obj; Encode_ConfTarget(o.target, out v); }
    static void ewq(ref DynVal ctx, DynVal v) { game.Script_ChargeRuneStone o = (game.Script_ChargeRuneStone)ctx.obj; game.ConfTarget val; Decode_ConfTarget(v, out val); o.target = val; ctx.obj = o; }
    static void ewr(ref DynVal v) { v.obj = new game.Script_GetRuneStoneReadyForCharging(); }
    static void ews(DynVal ctx, ref DynVal v) { game.Script_GetRuneStoneReadyForCharging o = (game.Script_GetRuneStoneReadyForCharging)ctx.obj; v.Set((object)o.@var); }
    static void ewt(ref DynVal ctx, DynVal v) { game.Script_GetRuneStoneReadyForCharging o = (game.Script_GetRuneStoneReadyForCharging)ctx.obj; o.@var = (game.ConfVarName)v.obj; ctx.obj = o; }
    static void ewu(ref DynVal v) { v.obj = new game.Script_GetMostDamagedUnit(); }
    static void ewv(DynVal ctx, ref DynVal v) { game.Script_GetMostDamagedUnit o = (game.Script_GetMostDamagedUnit)ctx.obj; v.Set((object)o.matcher); }
    static void eww(ref DynVal ctx, DynVal v) { game.Script_GetMostDamagedUnit o = (game.Script_GetMostDamagedUnit)ctx.obj; o.matcher = (game.ConfMatcher)v.obj; ctx.obj = o; }
    static void ewx(DynVal ctx, ref DynVal v) { game.Script_GetMostDamagedUnit o = (game.Script_GetMostDamagedUnit)ctx.obj; v.Set((object)o.@var); }
    static void ewy(ref DynVal ctx, DynVal v) { game.Script_GetMostDamagedUnit o = (game.Script_GetMostDamagedUnit)ctx.obj; o.@var = (game.ConfVarName)v.obj; ctx.obj = o; }
    /// <summary>
    /// ConfModifier is not kept as a boxed object: the constructor encodes a fresh default modifier
    /// into v. The accessors below decode it on every access.
    /// </summary>
    static void ewz(ref DynVal v) { Encode_ConfModifier(new game.ConfModifier(), out v); }
    static void exa(DynVal ctx, ref DynVal v) { game.ConfModifier o; Decode_ConfModifier(ctx, out o); v.Set((object)o.type); }
    /// <summary>
    /// Each modifier setter decodes, changes one field and re-encodes into ctx, so the script value
    /// is replaced as a whole. Two setters applied to the same source value keep only the changes
    /// made to the value passed in. The enum is reached through int, so a fractional number is
    /// truncated toward zero before the cast, and 2.9 becomes member 2.
    /// </summary>
    static void exb(ref DynVal ctx, DynVal v) { game.ConfModifier o; Decode_ConfModifier(ctx, out o); o.type = (game.EnumModifier)(int)v.num; Encode_ConfModifier(o, out ctx); }
    static void exc(DynVal ctx, ref DynVal v) { game.ConfModifier o; Decode_ConfModifier(ctx, out o); v.Set((float)o.value); }
    static void exd(ref DynVal ctx, DynVal v) { game.ConfModifier o; Decode_ConfModifier(ctx, out o); o.value = (float)v.num; Encode_ConfModifier(o, out ctx); }
    static void exe(DynVal ctx, ref DynVal v) { game.ConfModifier o; Decode_ConfModifier(ctx, out o); v.Set((float)o.ttl_sec); }
    static void exf(ref DynVal ctx, DynVal v) { game.ConfModifier o; Decode_ConfModifier(ctx, out o); o.ttl_sec = (float)v.num; Encode_ConfModifier(o, out ctx); }
    /// <summary>
    /// persistent is a byte flag exposed as int. The setter narrows v.num with a byte cast, so
    /// scripts should pass 0 or 1.
    /// </summary>
    static void exg(DynVal ctx, ref DynVal v) { game.ConfModifier o; Decode_ConfModifier(ctx, out o); v.Set((int)o.persistent); }
    static void exh(ref DynVal ctx, DynVal v) { game.ConfModifier o; Decode_ConfModifier(ctx, out o); o.persistent = (byte)v.num; Encode_ConfModifier(o, out ctx); }
    static void exi(ref DynVal v) { v.obj = new game.Script_ModifiersApplyTemp(); }
    static void exj(DynVal ctx, ref DynVal v) { game.Script_ModifiersApplyTemp o = (game.Script_ModifiersApplyTemp)ctx.obj; v.obj = o.modifiers; }
    static void exk(ref DynVal ctx, DynVal v) { game.Script_ModifiersApplyTemp o = (game.Script_ModifiersApplyTemp)ctx.obj; o.modifiers = (System.Collections.Generic.List<game.ConfModifier>)v.obj; ctx.obj = o; }
    static void exl(ref DynVal v) { v.obj = new game.Script_ModifiersApply(); }
    static void exm(DynVal ctx, ref DynVal v) { game.Script_ModifiersApply o = (game.Script_ModifiersApply)ctx.obj; v.obj = o.modifiers; }
    static void exn(ref DynVal ctx, DynVal v) { game.Script_ModifiersApply o = (game.Script_ModifiersApply)ctx.obj; o.modifiers = (System.Collections.Generic.List<game.ConfModifier>)v.obj; ctx.obj = o; }
    static void exo(DynVal ctx, ref DynVal v) { game.Script_ModifiersApply o = (game.Script_ModifiersApply)ctx.obj; v.Set((int)o.enable); }
    static void exp(ref DynVal ctx, DynVal v) { game.Script_ModifiersApply o = (game.Script_ModifiersApply)ctx.obj; o.enable = (byte)v.num; ctx.obj = o; }
    static void exq(ref DynVal v) { v.obj = new game.Script_ModifiersUnApply(); }
    static void exr(DynVal ctx, ref DynVal v) { game.Script_ModifiersUnApply o = (game.Script_ModifiersUnApply)ctx.obj; v.obj = o.modifiers; }
    static void exs(ref DynVal ctx, DynVal v) { game.Script_ModifiersUnApply o = (game.Script_ModifiersUnApply)ctx.obj; o.modifiers = (System.Collections.Generic.List<game.ConfModifier>)v.obj; ctx.obj = o; }
    static void ext(ref DynVal v) { v.obj = new game.Script_CheckCollision(); }
    static void exu(DynVal ctx, ref DynVal v) { game.Script_CheckCollision o = (game.Script_CheckCollision)ctx.obj; v.Set(o.collider_path); }
    /// <summary>
    /// String fields read v.str directly, so whatever string the script value carries is stored
    /// unchanged.
    /// </summary>
    static void exv(ref DynVal ctx, DynVal v) { game.Script_CheckCollision o = (game.Script_CheckCollision)ctx.obj; o.collider_path = v.str; ctx.obj = o; }
    static void exw(DynVal ctx, ref DynVal v) { game.Script_CheckCollision o = (game.Script_CheckCollision)ctx.obj; Encode_ConfTarget(o.target, out v); }
    static void exx(ref DynVal ctx, DynVal v) { game.Script_CheckCollision o = (game.Script_CheckCollision)ctx.obj; game.ConfTarget val; Decode_ConfTarget(v, out val); o.target = val; ctx.obj = o; }
    static void exy(DynVal ctx, ref DynVal v) { game.Script_CheckCollision o = (game.Script_CheckCollision)ctx.obj; v.Set((object)o.pos_var); }
    static void exz(ref DynVal ctx, DynVal v) { game.Script_CheckCollision o = (game.Script_CheckCollision)ctx.obj; o.pos_var = (game.ConfVarName)v.obj; ctx.obj = o; }
    static void eya(ref DynVal v) { v.obj = new game.Script_ShowBoss(); }
    static void eyb(DynVal ctx, ref DynVal v) { game.Script_ShowBoss o = (game.Script_ShowBoss)ctx.obj; v.Set((int)o.show_title); }
    /// <summary>
    /// show_title is a byte flag. The setter casts the script number to byte.
    /// </summary>
    static void eyc(ref DynVal ctx, DynVal v) { game.Script_ShowBoss o = (game.Script_ShowBoss)ctx.obj; o.show_title = (byte)v.num; ctx.obj = o; }
    static void eyd(ref DynVal v) { v.obj = new game.Script_SetVar(); }
    static void eye(DynVal ctx, ref DynVal v) { game.Script_SetVar o = (game.Script_SetVar)ctx.obj; Encode_ConfTarget(o.target, out v); }
    static void eyf(ref DynVal ctx, DynVal v) { game.Script_SetVar o = (game.Script_SetVar)ctx.obj; game.ConfTarget val; Decode_ConfTarget(v, out val); o.target = val; ctx.obj = o; }
    static void eyg(DynVal ctx, ref DynVal v) { game.Script_SetVar o = (game.Script_SetVar)ctx.obj; v.Set((object)o.name); }
    static void eyh(ref DynVal ctx, DynVal v) { game.Script_SetVar o = (game.Script_SetVar)ctx.obj; o.name = (game.ConfVarName)v.obj; ctx.obj = o; }
    static void eyi(DynVal ctx, ref DynVal v) { game.Script_SetVar o = (game.Script_SetVar)ctx.obj; v.Set((float)o.value); }
    static void eyj(ref DynVal ctx, DynVal v) { game.Script_SetVar o = (game.Script_SetVar)ctx.obj; o.value = (float)v.num; ctx.obj = o; }
    static void eyk(DynVal ctx, ref DynVal v) { game.Script_SetVar o = (game.Script_SetVar)ctx.obj; v.Set(o.str); }
    static void eyl(ref DynVal ctx, DynVal v) { game.Script_SetVar o = (game.Script_SetVar)ctx.obj; o.str = v.str; ctx.obj = o; }
    static void eym(ref DynVal v) { v.obj = new game.Script_CheckVar(); }
    static void eyn(DynVal ctx, ref DynVal v) { game.Script_CheckVar o = (game.Script_CheckVar)ctx.obj; v.Set((object)o.name); }
    static void eyo(ref DynVal ctx, DynVal v) { game.Script_CheckVar o = (game.Script_CheckVar)ctx.obj; o.name = (game.ConfVarName)v.obj; ctx.obj = o; }
    static void eyp(DynVal ctx, ref DynVal v) { game.Script_CheckVar o = (game.Script_CheckVar)ctx.obj; v.Set((float)o.value); }
    static void eyq(ref DynVal ctx, DynVal v) { game.Script_CheckVar o = (game.Script_CheckVar)ctx.obj; o.value = (float)v.num; ctx.obj = o; }
    static void eyr(DynVal ctx, ref DynVal v) { game.Script_CheckVar o = (game.Script_CheckVar)ctx.obj; v.Set((object)o.op); }
    /// <summary>
    /// The comparison operator arrives as a script number. It is truncated to int and cast to
    /// EnumCompareOp with no range check, so an undefined number is stored as is.
    /// </summary>
    static void eys(ref DynVal ctx, DynVal v) { game.Script_CheckVar o = (game.Script_CheckVar)ctx.obj; o.op = (game.EnumCompareOp)(int)v.num; ctx.obj = o; }
    static void eyt(ref DynVal v) { v.obj = new game.ConfEvalOpcode(); }
    static void eyu(DynVal ctx, ref DynVal v) { game.ConfEvalOpcode o = (game.ConfEvalOpcode)ctx.obj; v.Set((object)o.op); }
    /// <summary>
    /// The opcode is set the same way as other enums: truncated to int, then cast to EnumEvalOpcode
    /// with no check that the value names a member.
    /// </summary>
    static void eyv(ref DynVal ctx, DynVal v) { game.ConfEvalOpcode o = (game.ConfEvalOpcode)ctx.obj; o.op = (game.EnumEvalOpcode)(int)v.num; ctx.obj = o; }
    static void eyw(DynVal ctx, ref DynVal v) { game.ConfEvalOpcode o = (game.ConfEvalOpcode)ctx.obj; v.Set((float)o.argf); }
    static void eyx(ref DynVal ctx, DynVal v) { game.ConfEvalOpcode o = (game.ConfEvalOpcode)ctx.obj; o.argf = (float)v.num; ctx.obj = o; }
    static void eyy(DynVal ctx, ref DynVal v) { game.ConfEvalOpcode o = (game.ConfEvalOpcode)ctx.obj; v.Set(o.arg); }
    static void eyz(ref DynVal ctx, DynVal v) { game.ConfEvalOpcode o = (game.ConfEvalOpcode)ctx.obj; o.arg = v.str; ctx.obj = o; }
    static void eza(ref DynVal v) { v.obj = new game.Script_Eval(); }
    /// <summary>
    /// The list getters hand the script the same List instance the record holds, not a copy.
    /// Changes made in script to the returned list are seen by the record.
    /// </summary>
    static void ezb(DynVal ctx, ref DynVal v) { game.Script_Eval o = (game.Script_Eval)ctx.obj; v.obj = o.bytecode; }
    /// <summary>
    /// The setter stores the script's list object by reference. Any later change to that list in
    /// script also changes this record's bytecode.
    /// </summary>
    static void ezc(ref DynVal ctx, DynVal v) { game.Script_Eval o = (game.Script_Eval)ctx.obj; o.bytecode = (System.Collections.Generic.List<game.ConfEvalOpcode>)v.obj; ctx.obj = o; }
    static void ezd(DynVal ctx, ref DynVal v) { game.Script_Eval o = (game.Script_Eval)ctx.obj; v.Set(o.expression); }
    static void eze(ref DynVal ctx, DynVal v) { game.Script_Eval o = (game.Script_Eval)ctx.obj; o.expression = v.str; ctx.obj = o; }
    static void ezf(ref DynVal v) { v.obj = new game.Script_EnableChild(); }
    static void ezg(DynVal ctx, ref DynVal v) { game.Script_EnableChild o = (game.Script_EnableChild)ctx.obj; Encode_ConfTarget(o.target, out v); }
    static void ezh(ref DynVal ctx, DynVal v) { game.Script_EnableChild o = (game.Script_EnableChild)ctx.obj; game.ConfTarget val; Decode_ConfTarget(v, out val); o.target = val; ctx.obj = o; }
    static void ezi(DynVal ctx, ref DynVal v) { game.Script_EnableChild o = (game.Script_EnableChild)ctx.obj; v.Set(o.path); }
    static void ezj(ref DynVal ctx, DynVal v) { game.Script_EnableChild o = (game.Script_EnableChild)ctx.obj; o.path = v.str; ctx.obj = o; }
    /// <summary>
    /// enable and recurse are uint, read back as double. Writing a negative number through the uint
    /// cast does not give a usable flag, so keep these to 0 or 1.
    /// </summary>
    static void ezk(DynVal ctx, ref DynVal v) { game.Script_EnableChild o = (game.Script_EnableChild)ctx.obj; v.Set((double)o.enable); }
    static void ezl(ref DynVal ctx, DynVal v) { game.Script_EnableChild o = (game.Script_EnableChild)ctx.obj; o.enable = (uint)v.num; ctx.obj = o; }
    static void ezm(DynVal ctx, ref DynVal v) { game.Script_EnableChild o = (game.Script_EnableChild)ctx.obj; v.Set((double)o.recurse); }
    static void ezn(ref DynVal ctx, DynVal v) { game.Script_EnableChild o = (game.Script_EnableChild)ctx.obj; o.recurse = (uint)v.num; ctx.obj = o; }
    static void ezo(ref DynVal v) { v.obj = new game.Script_EnableComponent(); }
    static void ezp(DynVal ctx, ref DynVal v) { game.Script_EnableComponent o = (game.Script_EnableComponent)ctx.obj; Encode_ConfTarget(o.target, out v); }
    static void ezq(ref DynVal ctx, DynVal v) { game.Script_EnableComponent o = (game.Script_EnableComponent)ctx.obj; game.ConfTarget val; Decode_ConfTarget(v, out val); o.target = val; ctx.obj = o; }
    static void ezr(DynVal ctx, ref DynVal v) { game.Script_EnableComponent o = (game.Script_EnableComponent)ctx.obj; v.Set(o.path); }
    static void ezs(ref DynVal ctx, DynVal v) { game.Script_EnableComponent o = (game.Script_EnableComponent)ctx.obj; o.path = v.str; ctx.obj = o; }
    static void ezt(DynVal ctx, ref DynVal v) { game.Script_EnableComponent o = (game.Script_EnableComponent)ctx.obj; v.Set(o.name); }
    static void ezu(ref DynVal ctx, DynVal v) { game.Script_EnableComponent o = (game.Script_EnableComponent)ctx.obj; o.name = v.str; ctx.obj = o; }
  }
}
