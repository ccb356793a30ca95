/*
 * Adapts script-step objects to a dynamic value type, so a script runtime can create them and read
 * or write their fields through one function per field. Each _New function puts a fresh instance
 * into a DynVal's obj slot. Each getter reads the object from ctx.obj and writes one field into v.
 * Each setter reads v, changes the field on the object taken from ctx, and stores that object back
 * into ctx.obj. Plain fields pass through DynVal as num, str or obj, while ConfTarget and ConfVec3
 * values go through paired Encode_ and Decode_ helpers.
 */
using game;
using CodeStage.AntiCheat.ObscuredTypes;

namespace bhl {
  public static partial class BHL_DLL_AutoBindings {
      /// <summary>
      /// The path string is taken straight from v.str with no conversion. The closing ctx.obj = a
      /// stores the edited value back. This matters if the script type is a value type: casting out
      /// of ctx.obj then gives a copy, and the change would otherwise be lost.
      /// </summary>
      static void Script_POI_Find_set_path(ref DynVal ctx, DynVal v) { Script_POI_Find a = (Script_POI_Find)ctx.obj; a.path = v.str; ctx.obj = a; }
      /// <summary>
      /// Getters take ctx by value because they only read it. v is passed by ref so Set can fill
      /// the caller's DynVal in place.
      /// </summary>
      static void Script_POI_Find_get_var(DynVal ctx, ref DynVal v) { Script_POI_Find a = (Script_POI_Find)ctx.obj; v.Set(a.var); }
      /// <summary>
      /// The ConfVarName is cast out of v.obj, so v.obj must already hold a ConfVarName. An object
      /// of another type makes the cast throw InvalidCastException before the field is assigned,
      /// which leaves the object in ctx unchanged.
      /// </summary>
      static void Script_POI_Find_set_var(ref DynVal ctx, DynVal v) { Script_POI_Find a = (Script_POI_Find)ctx.obj; a.var = (ConfVarName)v.obj; ctx.obj = a; }
      /// <summary>
      /// Only v.obj is filled, with a default-constructed instance. This is the kind of value the
      /// accessors below expect in ctx, since each of them casts ctx.obj to its script type.
      /// </summary>
      static void Script_POI_GetGoPos_New(ref DynVal v){ v.obj = new Script_POI_GetGoPos(); }
      static void Script_POI_GetGoPos_get_poi(DynVal ctx, ref DynVal v) { Script_POI_GetGoPos a = (Script_POI_GetGoPos)ctx.obj; v.Set(a.poi); }
      /// <summary>
      /// Same pattern as the other ConfVarName setters: a cast from v.obj, an assignment, then a
      /// write-back into ctx.obj.
      /// </summary>
      static void Script_POI_GetGoPos_set_poi(ref DynVal ctx, DynVal v) { Script_POI_GetGoPos a = (Script_POI_GetGoPos)ctx.obj; a.poi = (ConfVarName)v.obj; ctx.obj = a; }
      static void Script_POI_GetGoPos_get_var(DynVal ctx, ref DynVal v) { Script_POI_GetGoPos a = (Script_POI_GetGoPos)ctx.obj; v.Set(a.var); }
      static void Script_POI_GetGoPos_set_var(ref DynVal ctx, DynVal v) { Script_POI_GetGoPos a = (Script_POI_GetGoPos)ctx.obj; a.var = (ConfVarName)v.obj; ctx.obj = a; }
      static void Script_POI_GetGoRot_New(ref DynVal v){ v.obj = new Script_POI_GetGoRot(); }
      static void Script_POI_GetGoRot_get_poi(DynVal ctx, ref DynVal v) { Script_POI_GetGoRot a = (Script_POI_GetGoRot)ctx.obj; v.Set(a.poi); }
      static void Script_POI_GetGoRot_set_poi(ref DynVal ctx, DynVal v) { Script_POI_GetGoRot a = (Script_POI_GetGoRot)ctx.obj; a.poi = (ConfVarName)v.obj; ctx.obj = a; }
      static void Script_POI_GetGoRot_get_var(DynVal ctx, ref DynVal v) { Script_POI_GetGoRot a = (Script_POI_GetGoRot)ctx.obj; v.Set(a.var); }
      static void Script_POI_GetGoRot_set_var(ref DynVal ctx, DynVal v) { Script_POI_GetGoRot a = (Script_POI_GetGoRot)ctx.obj; a.var = (ConfVarName)v.obj; ctx.obj = a; }
      static void Script_POI_SetOccupation_New(ref DynVal v){ v.obj = new Script_POI_SetOccupation(); }
      static void Script_POI_SetOccupation_get_poi(DynVal ctx, ref DynVal v) { Script_POI_SetOccupation a = (Script_POI_SetOccupation)ctx.obj; v.Set(a.poi); }
      static void Script_POI_SetOccupation_set_poi(ref DynVal ctx, DynVal v) { Script_POI_SetOccupation a = (Script_POI_SetOccupation)ctx.obj; a.poi = (ConfVarName)v.obj; ctx.obj = a; }
      /// <summary>
      /// The byte field is widened to int before Set, so scripts see a whole number from 0 to 255.
      /// </summary>
      static void Script_POI_SetOccupation_get_set(DynVal ctx, ref DynVal v) { Script_POI_SetOccupation a = (Script_POI_SetOccupation)ctx.obj; v.Set((int)a.set); }
      /// <summary>
      /// The byte cast drops the fraction toward zero, so 1.9 stores 1. The conversion is only
      /// defined for values that fit 0..255 after truncation; outside that range an unchecked
      /// conversion has no fixed result.
      /// </summary>
      static void Script_POI_SetOccupation_set_set(ref DynVal ctx, DynVal v) { Script_POI_SetOccupation a = (Script_POI_SetOccupation)ctx.obj; a.set = (byte)v.num; ctx.obj = a; }
      static void Script_POI_ArrangeMeetPoint_New(ref DynVal v){ v.obj = new Script_POI_ArrangeMeetPoint(); }
      static void Script_POI_ArrangeMeetPoint_get_poi(DynVal ctx, ref DynVal v) { Script_POI_ArrangeMeetPoint a = (Script_POI_ArrangeMeetPoint)ctx.obj; v.Set(a.poi); }
      static void Script_POI_ArrangeMeetPoint_set_poi(ref DynVal ctx, DynVal v) { Script_POI_ArrangeMeetPoint a = (Script_POI_ArrangeMeetPoint)ctx.obj; a.poi = (ConfVarName)v.obj; ctx.obj = a; }
      static void Script_POI_ArrangeMeetPoint_get_path(DynVal ctx, ref DynVal v) { Script_POI_ArrangeMeetPoint a = (Script_POI_ArrangeMeetPoint)ctx.obj; v.Set(a.path); }
      /// <summary>
      /// Like the other string fields, path is copied from v.str as-is, with no trimming or
      /// validation.
      /// </summary>
      static void Script_POI_ArrangeMeetPoint_set_path(ref DynVal ctx, DynVal v) { Script_POI_ArrangeMeetPoint a = (Script_POI_ArrangeMeetPoint)ctx.obj; a.path = v.str; ctx.obj = a; }
      static void Script_POI_ArrangeMeetPoint_get_var_poi2(DynVal ctx, ref DynVal v) { Script_POI_ArrangeMeetPoint a = (Script_POI_ArrangeMeetPoint)ctx.obj; v.Set(a.var_poi2); }
      /// <summary>
      /// var_poi2 is another ConfVarName slot, set from v.obj by cast, with the same type
      /// requirement as the other variable-name setters.
      /// </summary>
      static void Script_POI_ArrangeMeetPoint_set_var_poi2(ref DynVal ctx, DynVal v) { Script_POI_ArrangeMeetPoint a = (Script_POI_ArrangeMeetPoint)ctx.obj; a.var_poi2 = (ConfVarName)v.obj; ctx.obj = a; }
      static void Script_MsgSend_New(ref DynVal v){ v.obj = new Script_MsgSend(); }
      static void Script_MsgSend_get_msg(DynVal ctx, ref DynVal v) { Script_MsgSend a = (Script_MsgSend)ctx.obj; v.Set(a.msg); }
      static void Script_MsgSend_set_msg(ref DynVal ctx, DynVal v) { Script_MsgSend a = (Script_MsgSend)ctx.obj; a.msg = v.str; ctx.obj = a; }
      /// <summary>
      /// Encode_ConfTarget produces a whole DynVal through its out parameter, so v is replaced
      /// outright instead of being filled by Set as the scalar getters do.
      /// </summary>
      static void Script_MsgSend_get_target(DynVal ctx, ref DynVal v) { Script_MsgSend a = (Script_MsgSend)ctx.obj; Encode_ConfTarget(a.target, out v); }
      /// <summary>
      /// Decode_ConfTarget fills the local vt first. The field assignment and the write-back come
      /// only afterwards, so if decoding throws, neither a.target nor ctx is changed.
      /// </summary>
      static void Script_MsgSend_set_target(ref DynVal ctx, DynVal v) { Script_MsgSend a = (Script_MsgSend)ctx.obj; ConfTarget vt; Decode_ConfTarget(v, out vt); a.target = vt; ctx.obj = a; }
      static void Script_MsgSend_get_var_payload(DynVal ctx, ref DynVal v) { Script_MsgSend a = (Script_MsgSend)ctx.obj; v.Set(a.var_payload); }
      static void Script_MsgSend_set_var_payload(ref DynVal ctx, DynVal v) { Script_MsgSend a = (Script_MsgSend)ctx.obj; a.var_payload = (ConfVarName)v.obj; ctx.obj = a; }
      static void Script_MsgBroadcast_New(ref DynVal v){ v.obj = new Script_MsgBroadcast(); }
      static void Script_MsgBroadcast_get_msg(DynVal ctx, ref DynVal v) { Script_MsgBroadcast a = (Script_MsgBroadcast)ctx.obj; v.Set(a.msg); }
      static void Script_MsgBroadcast_set_msg(ref DynVal ctx, DynVal v) { Script_MsgBroadcast a = (Script_MsgBroadcast)ctx.obj; a.msg = v.str; ctx.obj = a; }
      /// <summary>
      /// The explicit float cast makes the argument a float before Set is chosen, matching the
      /// float conversion in the setter below.
      /// </summary>
      static void Script_MsgBroadcast_get_ttl(DynVal ctx, ref DynVal v) { Script_MsgBroadcast a = (Script_MsgBroadcast)ctx.obj; v.Set((float)a.ttl); }
      /// <summary>
      /// (float)v.num narrows the script's double to single precision, so a value rounds to the
      /// nearest float; 0.1 is stored as about 0.100000001.
      /// </summary>
      static void Script_MsgBroadcast_set_ttl(ref DynVal ctx, DynVal v) { Script_MsgBroadcast a = (Script_MsgBroadcast)ctx.obj; a.ttl = (float)v.num; ctx.obj = a; }
      static void Script_MsgBroadcast_get_var_payload(DynVal ctx, ref DynVal v) { Script_MsgBroadcast a = (Script_MsgBroadcast)ctx.obj; v.Set(a.var_payload); }
      static void Script_MsgBroadcast_set_var_payload(ref DynVal ctx, DynVal v) { Script_MsgBroadcast a = (Script_MsgBroadcast)ctx.obj; a.var_payload = (ConfVarName)v.obj; ctx.obj = a; }
      static void Script_MsgPeek_New(ref DynVal v){ v.obj = new Script_MsgPeek(); }
      static void Script_MsgPeek_get_msg(DynVal ctx, ref DynVal v) { Script_MsgPeek a = (Script_MsgPeek)ctx.obj; v.Set(a.msg); }
      static void Script_MsgPeek_set_msg(ref DynVal ctx, DynVal v) { Script_MsgPeek a = (Script_MsgPeek)ctx.obj; a.msg = v.str; ctx.obj = a; }
      static void Script_MsgPeek_get_var_payload(DynVal ctx, ref DynVal v) { Script_MsgPeek a = (Script_MsgPeek)ctx.obj; v.Set(a.var_payload); }
      static void Script_MsgPeek_set_var_payload(ref DynVal ctx, DynVal v) { Script_MsgPeek a = (Script_MsgPeek)ctx.obj; a.var_payload = (ConfVarName)v.obj; ctx.obj = a; }
      static void Script_MsgPeek_get_var_sender(DynVal ctx, ref DynVal v) { Script_MsgPeek a = (Script_MsgPeek)ctx.obj; v.Set(a.var_sender); }
      /// <summary>
      /// The sender variable name follows the same ConfVarName cast rule as var_payload.
      /// </summary>
      static void Script_MsgPeek_set_var_sender(ref DynVal ctx, DynVal v) { Script_MsgPeek a = (Script_MsgPeek)ctx.obj; a.var_sender = (ConfVarName)v.obj; ctx.obj = a; }
      static void Script_MsgWait_New(ref DynVal v){ v.obj = new Script_MsgWait(); }
      static void Script_MsgWait_get_msg(DynVal ctx, ref DynVal v) { Script_MsgWait a = (Script_MsgWait)ctx.obj; v.Set(a.msg); }
      static void Script_MsgWait_set_msg(ref DynVal ctx, DynVal v) { Script_MsgWait a = (Script_MsgWait)ctx.obj; a.msg = v.str; ctx.obj = a; }
      static void Script_MsgWait_get_var_payload(DynVal ctx, ref DynVal v) { Script_MsgWait a = (Script_MsgWait)ctx.obj; v.Set(a.var_payload); }
      static void Script_MsgWait_set_var_payload(ref DynVal ctx, DynVal v) { Script_MsgWait a = (Script_MsgWait)ctx.obj; a.var_payload = (ConfVarName)v.obj; ctx.obj = a; }
      static void Script_MsgWait_get_var_sender(DynVal ctx, ref DynVal v) { Script_MsgWait a = (Script_MsgWait)ctx.obj; v.Set(a.var_sender); }
      static void Script_MsgWait_set_var_sender(ref DynVal ctx, DynVal v) { Script_MsgWait a = (Script_MsgWait)ctx.obj; a.var_sender = (ConfVarName)v.obj; ctx.obj = a; }
      static void Script_MsgWait_get_ttl(DynVal ctx, ref DynVal v) { Script_MsgWait a = (Script_MsgWait)ctx.obj; v.Set((float)a.ttl); }
      /// <summary>
      /// Same double-to-float narrowing as the broadcast ttl setter: precision beyond float is lost
      /// on the way in.
      /// </summary>
      static void Script_MsgWait_set_ttl(ref DynVal ctx, DynVal v) { Script_MsgWait a = (Script_MsgWait)ctx.obj; a.ttl = (float)v.num; ctx.obj = a; }
      /// <summary>
      /// discard_rest is a byte exposed as int, read the same way as the other byte fields.
      /// </summary>
      static void Script_MsgWait_get_discard_rest(DynVal ctx, ref DynVal v) { Script_MsgWait a = (Script_MsgWait)ctx.obj; v.Set((int)a.discard_rest); }
      /// <summary>
      /// Truncates and narrows to byte like the other byte setters, so 1.0 stores 1 and 0.4 stores
      /// 0.
      /// </summary>
      static void Script_MsgWait_set_discard_rest(ref DynVal ctx, DynVal v) { Script_MsgWait a = (Script_MsgWait)ctx.obj; a.discard_rest = (byte)v.num; ctx.obj = a; }
      static void Script_FindLootIcon_New(ref DynVal v){ v.obj = new Script_FindLootIcon(); }
      static void Script_FindLootIcon_get_type(DynVal ctx, ref DynVal v) { Script_FindLootIcon a = (Script_FindLootIcon)ctx.obj; v.Set(a.type); }
      static void Script_FindLootIcon_set_type(ref DynVal ctx, DynVal v) { Script_FindLootIcon a = (Script_FindLootIcon)ctx.obj; a.type = v.str; ctx.obj = a; }
      /// <summary>
      /// proto_id is a uint and reaches scripts as a double. Every uint value fits a double
      /// exactly, so the getter loses nothing.
      /// </summary>
      static void Script_FindLootIcon_get_proto_id(DynVal ctx, ref DynVal v) { Script_FindLootIcon a = (Script_FindLootIcon)ctx.obj; v.Set((double)a.proto_id); }
      /// <summary>
      /// (uint)v.num drops any fraction, so 42.7 becomes 42. Only values from 0 to 4294967295 after
      /// truncation have a defined result in an unchecked conversion.
      /// </summary>
      static void Script_FindLootIcon_set_proto_id(ref DynVal ctx, DynVal v) { Script_FindLootIcon a = (Script_FindLootIcon)ctx.obj; a.proto_id = (uint)v.num; ctx.obj = a; }
      static void Script_FindLootIcon_get_at_parent(DynVal ctx, ref DynVal v) { Script_FindLootIcon a = (Script_FindLootIcon)ctx.obj; v.Set(a.at_parent); }
      /// <summary>
      /// at_parent is a string taken from v.str unchanged.
      /// </summary>
      static void Script_FindLootIcon_set_at_parent(ref DynVal ctx, DynVal v) { Script_FindLootIcon a = (Script_FindLootIcon)ctx.obj; a.at_parent = v.str; ctx.obj = a; }
      static void Script_FocusCamera_New(ref DynVal v){ v.obj = new Script_FocusCamera(); }
      static void Script_FocusCamera_get_target(DynVal ctx, ref DynVal v) { Script_FocusCamera a = (Script_FocusCamera)ctx.obj; Encode_ConfTarget(a.target, out v); }
      /// <summary>
      /// Decoding goes through a local first, as in the other ConfTarget setters, and the object is
      /// written back to ctx only after the assignment succeeds.
      /// </summary>
      static void Script_FocusCamera_set_target(ref DynVal ctx, DynVal v) { Script_FocusCamera a = (Script_FocusCamera)ctx.obj; ConfTarget vt; Decode_ConfTarget(v, out vt); a.target = vt; ctx.obj = a; }
      static void Script_ShowHintAccent_New(ref DynVal v){ v.obj = new Script_ShowHintAccent(); }
      static void Script_ShowHintAccent_get_hud_path(DynVal ctx, ref DynVal v) { Script_ShowHintAccent a = (Script_ShowHintAccent)ctx.obj; v.Set(a.hud_path); }
      static void Script_ShowHintAccent_set_hud_path(ref DynVal ctx, DynVal v) { Script_ShowHintAccent a = (Script_ShowHintAccent)ctx.obj; a.hud_path = v.str; ctx.obj = a; }
      /// <summary>
      /// The ConfVec3 offset uses its own Encode/Decode pair, so the vector is carried as one
      /// composite DynVal rather than as separate numeric fields.
      /// </summary>
      static void Script_ShowHintAccent_get_offset(DynVal ctx, ref DynVal v) { Script_ShowHintAccent a = (Script_ShowHintAccent)ctx.obj; Encode_ConfVec3(a.offset, out v); }
      /// <summary>
      /// Decode_ConfVec3 fills the local vt, which is then assigned to offset before the
      /// write-back, the same order used for targets.
      /// </summary>
      static void Script_ShowHintAccent_set_offset(ref DynVal ctx, DynVal v) { Script_ShowHintAccent a = (Script_ShowHintAccent)ctx.obj; ConfVec3 vt; Decode_ConfVec3(v, out vt); a.offset = vt; ctx.obj = a; }
      static void Script_ShowHintAccent_get_mask_size(DynVal ctx, ref DynVal v) { Script_ShowHintAccent a = (Script_ShowHintAccent)ctx.obj; v.Set((float)a.mask_size); }
      /// <summary>
      /// mask_size, show_time and timescale all follow the same float narrowing, so each stored
      /// value is the script's double rounded to float precision.
      /// </summary>
      static void Script_ShowHintAccent_set_mask_size(ref DynVal ctx, DynVal v) { Script_ShowHintAccent a = (Script_ShowHintAccent)ctx.obj; a.mask_size = (float)v.num; ctx.obj = a; }
      static void Script_ShowHintAccent_get_show_time(DynVal ctx, ref DynVal v) { Script_ShowHintAccent a = (Script_ShowHintAccent)ctx.obj; v.Set((float)a.show_time); }
      static void Script_ShowHintAccent_set_show_time(ref DynVal ctx, DynVal v) { Script_ShowHintAccent a = (Script_ShowHintAccent)ctx.obj; a.show_time = (float)v.num; ctx.obj = a; }
      static void Script_ShowHintAccent_get_timescale(DynVal ctx, ref DynVal v) { Script_ShowHintAccent a = (Script_ShowHintAccent)ctx.obj; v.Set((float)a.timescale); }
      static void Script_ShowHintAccent_set_timescale(ref DynVal ctx, DynVal v) { Script_ShowHintAccent a = (Script_ShowHintAccent)ctx.obj; a.timescale = (float)v.num; ctx.obj = a; }
      static void Script_AchievementUnlock_New(ref DynVal v){ v.obj = new Script_AchievementUnlock(); }
      static void Script_AchievementUnlock_get_achievement(DynVal ctx, ref DynVal v) { Script_AchievementUnlock a = (Script_AchievementUnlock)ctx.obj; v.Set(a.achievement); }
      static void Script_AchievementUnlock_set_achievement(ref DynVal ctx, DynVal v) { Script_AchievementUnlock a = (Script_AchievementUnlock)ctx.obj; a.achievement = v.str; ctx.obj = a; }
      static void Script_CapPosition_New(ref DynVal v){ v.obj = new Script_CapPosition(); }
      static void Script_CapPosition_get_var(DynVal ctx, ref DynVal v) { Script_CapPosition a = (Script_CapPosition)ctx.obj; v.Set(a.var); }
      static void Script_CapPosition_set_var(ref DynVal ctx, DynVal v) { Script_CapPosition a = (Script_CapPosition)ctx.obj; a.var = (ConfVarName)v.obj; ctx.obj = a; }
      /// <summary>
      /// check_camera_bounds is a byte, widened to int so scripts read it as a number.
      /// </summary>
      static void Script_CapPosition_get_check_camera_bounds(DynVal ctx, ref DynVal v) { Script_CapPosition a = (Script_CapPosition)ctx.obj; v.Set((int)a.check_camera_bounds); }
      /// <summary>
      /// The same truncating byte conversion as the other byte setters: 1 stores 1, and 0.9 stores
      /// 0.
      /// </summary>
      static void Script_CapPosition_set_check_camera_bounds(ref DynVal ctx, DynVal v) { Script_CapPosition a = (Script_CapPosition)ctx.obj; a.check_camera_bounds = (byte)v.num; ctx.obj = a; }
      static void Script_GetEnemyUnitsBestLineAttackPos_New(ref DynVal v){ v.obj = new Script_GetEnemyUnitsBestLineAttackPos(); }
      static void Script_GetEnemyUnitsBestLineAttackPos_get_var(DynVal ctx, ref DynVal v) { Script_GetEnemyUnitsBestLineAttackPos a = (Script_GetEnemyUnitsBestLineAttackPos)ctx.obj; v.Set(a.var); }
      static void Script_GetEnemyUnitsBestLineAttackPos_set_var(ref DynVal ctx, DynVal v) { Script_GetEnemyUnitsBestLineAttackPos a = (Script_GetEnemyUnitsBestLineAttackPos)ctx.obj; a.var = (ConfVarName)v.obj; ctx.obj = a; }
      static void Script_GetEnemyUnitsBestLineAttackPos_get_radius(DynVal ctx, ref DynVal v) { Script_GetEnemyUnitsBestLineAttackPos a = (Script_GetEnemyUnitsBestLineAttackPos)ctx.obj; v.Set((float)a.radius); }
      /// <summary>
      /// radius is narrowed from double to float on the way in, the same as the other float
      /// setters.
      /// </summary>
      static void Script_GetEnemyUnitsBestLineAttackPos_set_radius(ref DynVal ctx, DynVal v) { Script_GetEnemyUnitsBestLineAttackPos a = (Script_GetEnemyUnitsBestLineAttackPos)ctx.obj; a.radius = (float)v.num; ctx.obj = a; }
      static void Script_GetEnemyUnitsBestAwayPos_New(ref DynVal v){ v.obj = new Script_GetEnemyUnitsBestAwayPos(); }
      static void Script_GetEnemyUnitsBestAwayPos_get_var(DynVal ctx, ref DynVal v) { Script_GetEnemyUnitsBestAwayPos a = (Script_GetEnemyUnitsBestAwayPos)ctx.obj; v.Set(a.var); }
      static void Script_GetEnemyUnitsBestAwayPos_set_var(ref DynVal ctx, DynVal v) { Script_GetEnemyUnitsBestAwayPos a = (Script_GetEnemyUnitsBestAwayPos)ctx.obj; a.var = (ConfVarName)v.obj; ctx.obj = a; }
      static void Script_AddUnitAbility_New(ref DynVal v){ v.obj = new Script_AddUnitAbility(); }
      static void Script_AddUnitAbility_get_proto_id(DynVal ctx, ref DynVal v) { Script_AddUnitAbility a = (Script_AddUnitAbility)ctx.obj; v.Set((double)a.proto_id); }
      static void Script_AddUnitAbility_set_proto_id(ref DynVal ctx, DynVal v) { Script_AddUnitAbility a = (Script_AddUnitAbility)ctx.obj; a.proto_id = (uint)v.num; ctx.obj = a; }
      /// <summary>
      /// index is already an int, so it is handed to Set with no cast, unlike the uint fields
      /// beside it that are widened to double.
      /// </summary>
      static void Script_AddUnitAbility_get_index(DynVal ctx, ref DynVal v) { Script_AddUnitAbility a = (Script_AddUnitAbility)ctx.obj; v.Set(a.index); }
      /// <summary>
      /// (int)v.num truncates toward zero, so 3.8 stores 3 and -2.5 stores -2. Doubles beyond the
      /// int range have no defined result in an unchecked conversion.
      /// </summary>
      static void Script_AddUnitAbility_set_index(ref DynVal ctx, DynVal v) { Script_AddUnitAbility a = (Script_AddUnitAbility)ctx.obj; a.index = (int)v.num; ctx.obj = a; }
      static void Script_AddUnitAbility_get_target(DynVal ctx, ref DynVal v) { Script_AddUnitAbility a = (Script_AddUnitAbility)ctx.obj; Encode_ConfTarget(a.target, out v); }
      static void Script_AddUnitAbility_set_target(ref DynVal ctx, DynVal v) { Script_AddUnitAbility a = (Script_AddUnitAbility)ctx.obj; ConfTarget vt; Decode_ConfTarget(v, out vt); a.target = vt; ctx.obj = a; }
      /// <summary>
      /// level is a uint exposed as double, exact for every uint value, the same as proto_id.
      /// </summary>
      static void Script_AddUnitAbility_get_level(DynVal ctx, ref DynVal v) { Script_AddUnitAbility a = (Script_AddUnitAbility)ctx.obj; v.Set((double)a.level); }
      /// <summary>
      /// Setting level truncates the fraction and expects the result to fit a uint, as in the
      /// proto_id setter.
      /// </summary>
      static void Script_AddUnitAbility_set_level(ref DynVal ctx, DynVal v) { Script_AddUnitAbility a = (Script_AddUnitAbility)ctx.obj; a.level = (uint)v.num; ctx.obj = a; }
      static void Script_CopyCharacterEquipment_New(ref DynVal v){ v.obj = new Script_CopyCharacterEquipment(); }
      static void Script_CopyCharacterEquipment_get_target(DynVal ctx, ref DynVal v) { Script_CopyCharacterEquipment a = (Script_CopyCharacterEquipment)ctx.obj; Encode_ConfTarget(a.target, out v); }
      /// <summary>
      /// The target goes through Decode_ConfTarget into a local before it is assigned and written
      /// back.
      /// </summary>
      static void Script_CopyCharacterEquipment_set_target(ref DynVal ctx, DynVal v) { Script_CopyCharacterEquipment a = (Script_CopyCharacterEquipment)ctx.obj; ConfTarget vt; Decode_ConfTarget(v, out vt); a.target = vt; ctx.obj = a; }
      static void Script_EquipUnitItem_New(ref DynVal v){ v.obj = new Script_EquipUnitItem(); }
      static void Script_EquipUnitItem_get_proto_id(DynVal ctx, ref DynVal v) { Script_EquipUnitItem a = (Script_EquipUnitItem)ctx.obj; v.Set((double)a.proto_id); }
      static void Script_EquipUnitItem_set_proto_id(ref DynVal ctx, DynVal v) { Script_EquipUnitItem a = (Script_EquipUnitItem)ctx.obj; a.proto_id = (uint)v.num; ctx.obj = a; }
      static void Script_EquipUnitItem_get_target(DynVal ctx, ref DynVal v) { Script_EquipUnitItem a = (Script_EquipUnitItem)ctx.obj; Encode_ConfTarget(a.target, out v); }
      /// <summary>
      /// The same decode-then-assign order as every ConfTarget setter here, so a failed decode
      /// leaves the stored object untouched.
      /// </summary>
      static void Script_EquipUnitItem_set_target(ref DynVal ctx, DynVal v) { Script_EquipUnitItem a = (Script_EquipUnitItem)ctx.obj; ConfTarget vt; Decode_ConfTarget(v, out vt); a.target = vt; ctx.obj = a; }
      static void Script_EquipUnitItem_get_level(DynVal ctx, ref DynVal v) { Script_EquipUnitItem a = (Script_EquipUnitItem)ctx.obj; v.Set((double)a.level); }
      /// <summary>
      /// The level setter has the same uint rules as proto_id: 5.9 stores 5.
      /// </summary>
      static void Script_EquipUnitItem_set_level(ref DynVal ctx, DynVal v) { Script_EquipUnitItem a = (Script_EquipUnitItem)ctx.obj; a.level = (uint)v.num; ctx.obj = a; }
      /// <summary>
      /// Puts a default-constructed instance in v.obj, with every field at the value its
      /// constructor gives it.
      /// </summary>
      static void Script_CalcCoopChestUnitsLevel_New(ref DynVal v){ v.obj = new Script_CalcCoopChestUnitsLevel(); }
  }

}
