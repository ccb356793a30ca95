using game;
using CodeStage.AntiCheat.ObscuredTypes;

namespace bhl {
  public static partial class BHL_DLL_AutoBindings {
      /// <summary>
      /// Setters take ctx by ref and store the object back into ctx.obj after the change, so edits
      /// persist even if the script type is a struct that the cast unboxes into a copy; removing
      /// the write-back would silently drop the change in that case.
      /// </summary>
      static void fvy(ref DynVal ctx, DynVal v) { Script_POI_Find a = (Script_POI_Find)ctx.obj; a.path = v.str; ctx.obj = a; }
      static void fvz(DynVal ctx, ref DynVal v) { Script_POI_Find a = (Script_POI_Find)ctx.obj; v.Set(a.var); }
      /// <summary>
      /// ConfVarName fields are read from v.obj by a direct cast, so the script side must pass the
      /// boxed ConfVarName itself, not a string; a null obj yields the type's default only if
      /// ConfVarName is a class, otherwise the unboxing cast throws.
      /// </summary>
      static void fwa(ref DynVal ctx, DynVal v) { Script_POI_Find a = (Script_POI_Find)ctx.obj; a.var = (ConfVarName)v.obj; ctx.obj = a; }
      /// <summary>
      /// Constructors only place a fresh default instance in v.obj; every field keeps its default
      /// until the matching setter runs.
      /// </summary>
      static void fwb(ref DynVal v){ v.obj = new Script_POI_GetGoPos(); }
      static void fwc(DynVal ctx, ref DynVal v) { Script_POI_GetGoPos a = (Script_POI_GetGoPos)ctx.obj; v.Set(a.poi); }
      static void fwd(ref DynVal ctx, DynVal v) { Script_POI_GetGoPos a = (Script_POI_GetGoPos)ctx.obj; a.poi = (ConfVarName)v.obj; ctx.obj = a; }
      static void fwe(DynVal ctx, ref DynVal v) { Script_POI_GetGoPos a = (Script_POI_GetGoPos)ctx.obj; v.Set(a.var); }
      static void fwf(ref DynVal ctx, DynVal v) { Script_POI_GetGoPos a = (Script_POI_GetGoPos)ctx.obj; a.var = (ConfVarName)v.obj; ctx.obj = a; }
      static void fwg(ref DynVal v){ v.obj = new Script_POI_GetGoRot(); }
      static void fwh(DynVal ctx, ref DynVal v) { Script_POI_GetGoRot a = (Script_POI_GetGoRot)ctx.obj; v.Set(a.poi); }
      static void fwi(ref DynVal ctx, DynVal v) { Script_POI_GetGoRot a = (Script_POI_GetGoRot)ctx.obj; a.poi = (ConfVarName)v.obj; ctx.obj = a; }
      static void fwj(DynVal ctx, ref DynVal v) { Script_POI_GetGoRot a = (Script_POI_GetGoRot)ctx.obj; v.Set(a.var); }
      static void fwk(ref DynVal ctx, DynVal v) { Script_POI_GetGoRot a = (Script_POI_GetGoRot)ctx.obj; a.var = (ConfVarName)v.obj; ctx.obj = a; }
      static void fwl(ref DynVal v){ v.obj = new Script_POI_SetOccupation(); }
      static void fwm(DynVal ctx, ref DynVal v) { Script_POI_SetOccupation a = (Script_POI_SetOccupation)ctx.obj; v.Set(a.poi); }
      static void fwn(ref DynVal ctx, DynVal v) { Script_POI_SetOccupation a = (Script_POI_SetOccupation)ctx.obj; a.poi = (ConfVarName)v.obj; ctx.obj = a; }
      /// <summary>
      /// The byte flag is widened to int for the script side; on the way back the setter truncates
      /// v.num to byte, so 1.9 becomes 1, and a value outside 0 to 255 does not map onto its
      /// numeric value.
      /// </summary>
      static void fwo(DynVal ctx, ref DynVal v) { Script_POI_SetOccupation a = (Script_POI_SetOccupation)ctx.obj; v.Set((int)a.set); }
      /// <summary>
      /// The double to byte conversion truncates toward zero, so any fraction is dropped before the
      /// value is stored.
      /// </summary>
      static void fwp(ref DynVal ctx, DynVal v) { Script_POI_SetOccupation a = (Script_POI_SetOccupation)ctx.obj; a.set = (byte)v.num; ctx.obj = a; }
      static void fwq(ref DynVal v){ v.obj = new Script_POI_ArrangeMeetPoint(); }
      static void fwr(DynVal ctx, ref DynVal v) { Script_POI_ArrangeMeetPoint a = (Script_POI_ArrangeMeetPoint)ctx.obj; v.Set(a.poi); }
      static void fws(ref DynVal ctx, DynVal v) { Script_POI_ArrangeMeetPoint a = (Script_POI_ArrangeMeetPoint)ctx.obj; a.poi = (ConfVarName)v.obj; ctx.obj = a; }
      static void fwt(DynVal ctx, ref DynVal v) { Script_POI_ArrangeMeetPoint a = (Script_POI_ArrangeMeetPoint)ctx.obj; v.Set(a.path); }
      static void fwu(ref DynVal ctx, DynVal v) { Script_POI_ArrangeMeetPoint a = (Script_POI_ArrangeMeetPoint)ctx.obj; a.path = v.str; ctx.obj = a; }
      static void fwv(DynVal ctx, ref DynVal v) { Script_POI_ArrangeMeetPoint a = (Script_POI_ArrangeMeetPoint)ctx.obj; v.Set(a.var_poi2); }
      static void fww(ref DynVal ctx, DynVal v) { Script_POI_ArrangeMeetPoint a = (Script_POI_ArrangeMeetPoint)ctx.obj; a.var_poi2 = (ConfVarName)v.obj; ctx.obj = a; }
      static void fwx(ref DynVal v){ v.obj = new Script_MsgSend(); }
      static void fwy(DynVal ctx, ref DynVal v) { Script_MsgSend a = (Script_MsgSend)ctx.obj; v.Set(a.msg); }
      static void fwz(ref DynVal ctx, DynVal v) { Script_MsgSend a = (Script_MsgSend)ctx.obj; a.msg = v.str; ctx.obj = a; }
      /// <summary>
      /// Composite ConfTarget values go through Encode_ConfTarget and Decode_ConfTarget rather than
      /// v.Set, so the script representation is whatever those helpers define; the getter
      /// overwrites v entirely through the out parameter.
      /// </summary>
      static void fxa(DynVal ctx, ref DynVal v) { Script_MsgSend a = (Script_MsgSend)ctx.obj; Encode_ConfTarget(a.target, out v); }
      /// <summary>
      /// Decoding goes into a local first and is then assigned to the field, because a field of a
      /// possibly unboxed copy cannot be passed as an out argument while keeping the write-back
      /// pattern uniform.
      /// </summary>
      static void fxb(ref DynVal ctx, DynVal v) { Script_MsgSend a = (Script_MsgSend)ctx.obj; ConfTarget vt; Decode_ConfTarget(v, out vt); a.target = vt; ctx.obj = a; }
      static void fxc(DynVal ctx, ref DynVal v) { Script_MsgSend a = (Script_MsgSend)ctx.obj; v.Set(a.var_payload); }
      static void fxd(ref DynVal ctx, DynVal v) { Script_MsgSend a = (Script_MsgSend)ctx.obj; a.var_payload = (ConfVarName)v.obj; ctx.obj = a; }
      static void fxe(ref DynVal v){ v.obj = new Script_MsgBroadcast(); }
      static void fxf(DynVal ctx, ref DynVal v) { Script_MsgBroadcast a = (Script_MsgBroadcast)ctx.obj; v.Set(a.msg); }
      static void fxg(ref DynVal ctx, DynVal v) { Script_MsgBroadcast a = (Script_MsgBroadcast)ctx.obj; a.msg = v.str; ctx.obj = a; }
      /// <summary>
      /// ttl is exposed to scripts as float and read back by narrowing the double, so precision
      /// beyond float is lost on a round trip.
      /// </summary>
      static void fxh(DynVal ctx, ref DynVal v) { Script_MsgBroadcast a = (Script_MsgBroadcast)ctx.obj; v.Set((float)a.ttl); }
      static void fxi(ref DynVal ctx, DynVal v) { Script_MsgBroadcast a = (Script_MsgBroadcast)ctx.obj; a.ttl = (float)v.num; ctx.obj = a; }
      static void fxj(DynVal ctx, ref DynVal v) { Script_MsgBroadcast a = (Script_MsgBroadcast)ctx.obj; v.Set(a.var_payload); }
      static void fxk(ref DynVal ctx, DynVal v) { Script_MsgBroadcast a = (Script_MsgBroadcast)ctx.obj; a.var_payload = (ConfVarName)v.obj; ctx.obj = a; }
      static void fxl(ref DynVal v){ v.obj = new Script_MsgPeek(); }
      static void fxm(DynVal ctx, ref DynVal v) { Script_MsgPeek a = (Script_MsgPeek)ctx.obj; v.Set(a.msg); }
      static void fxn(ref DynVal ctx, DynVal v) { Script_MsgPeek a = (Script_MsgPeek)ctx.obj; a.msg = v.str; ctx.obj = a; }
      static void fxo(DynVal ctx, ref DynVal v) { Script_MsgPeek a = (Script_MsgPeek)ctx.obj; v.Set(a.var_payload); }
      static void fxp(ref DynVal ctx, DynVal v) { Script_MsgPeek a = (Script_MsgPeek)ctx.obj; a.var_payload = (ConfVarName)v.obj; ctx.obj = a; }
      static void fxq(DynVal ctx, ref DynVal v) { Script_MsgPeek a = (Script_MsgPeek)ctx.obj; v.Set(a.var_sender); }
      static void fxr(ref DynVal ctx, DynVal v) { Script_MsgPeek a = (Script_MsgPeek)ctx.obj; a.var_sender = (ConfVarName)v.obj; ctx.obj = a; }
      static void fxs(ref DynVal v){ v.obj = new Script_MsgWait(); }
      static void fxt(DynVal ctx, ref DynVal v) { Script_MsgWait a = (Script_MsgWait)ctx.obj; v.Set(a.msg); }
      static void fxu(ref DynVal ctx, DynVal v) { Script_MsgWait a = (Script_MsgWait)ctx.obj; a.msg = v.str; ctx.obj = a; }
      static void fxv(DynVal ctx, ref DynVal v) { Script_MsgWait a = (Script_MsgWait)ctx.obj; v.Set(a.var_payload); }
      static void fxw(ref DynVal ctx, DynVal v) { Script_MsgWait a = (Script_MsgWait)ctx.obj; a.var_payload = (ConfVarName)v.obj; ctx.obj = a; }
      static void fxx(DynVal ctx, ref DynVal v) { Script_MsgWait a = (Script_MsgWait)ctx.obj; v.Set(a.var_sender); }
      static void fxy(ref DynVal ctx, DynVal v) { Script_MsgWait a = (Script_MsgWait)ctx.obj; a.var_sender = (ConfVarName)v.obj; ctx.obj = a; }
      static void fxz(DynVal ctx, ref DynVal v) { Script_MsgWait a = (Script_MsgWait)ctx.obj; v.Set((float)a.ttl); }
      static void fya(ref DynVal ctx, DynVal v) { Script_MsgWait a = (Script_MsgWait)ctx.obj; a.ttl = (float)v.num; ctx.obj = a; }
      /// <summary>
      /// discard_rest follows the same byte flag convention as the other byte fields: int out,
      /// truncated byte in.
      /// </summary>
      static void fyb(DynVal ctx, ref DynVal v) { Script_MsgWait a = (Script_MsgWait)ctx.obj; v.Set((int)a.discard_rest); }
      static void fyc(ref DynVal ctx, DynVal v) { Script_MsgWait a = (Script_MsgWait)ctx.obj; a.discard_rest = (byte)v.num; ctx.obj = a; }
      static void fyd(ref DynVal v){ v.obj = new Script_FindLootIcon(); }
      static void fye(DynVal ctx, ref DynVal v) { Script_FindLootIcon a = (Script_FindLootIcon)ctx.obj; v.Set(a.type); }
      static void fyf(ref DynVal ctx, DynVal v) { Script_FindLootIcon a = (Script_FindLootIcon)ctx.obj; a.type = v.str; ctx.obj = a; }
      /// <summary>
      /// proto_id is a uint widened to double for the script side; every uint fits exactly in a
      /// double, so reading never loses precision.
      /// </summary>
      static void fyg(DynVal ctx, ref DynVal v) { Script_FindLootIcon a = (Script_FindLootIcon)ctx.obj; v.Set((double)a.proto_id); }
      /// <summary>
      /// Writing back truncates toward zero, so 12.7 becomes 12; negative or overflowing numbers
      /// cast to uint do not give a meaningful id.
      /// </summary>
      static void fyh(ref DynVal ctx, DynVal v) { Script_FindLootIcon a = (Script_FindLootIcon)ctx.obj; a.proto_id = (uint)v.num; ctx.obj = a; }
      static void fyi(DynVal ctx, ref DynVal v) { Script_FindLootIcon a = (Script_FindLootIcon)ctx.obj; v.Set(a.at_parent); }
      static void fyj(ref DynVal ctx, DynVal v) { Script_FindLootIcon a = (Script_FindLootIcon)ctx.obj; a.at_parent = v.str; ctx.obj = a; }
      static void fyk(ref DynVal v){ v.obj = new Script_FocusCamera(); }
      static void fyl(DynVal ctx, ref DynVal v) { Script_FocusCamera a = (Script_FocusCamera)ctx.obj; Encode_ConfTarget(a.target, out v); }
      static void fym(ref DynVal ctx, DynVal v) { Script_FocusCamera a = (Script_FocusCamera)ctx.obj; ConfTarget vt; Decode_ConfTarget(v, out vt); a.target = vt; ctx.obj = a; }
      static void fyn(ref DynVal v){ v.obj = new Script_ShowHintAccent(); }
      static void fyo(DynVal ctx, ref DynVal v) { Script_ShowHintAccent a = (Script_ShowHintAccent)ctx.obj; v.Set(a.hud_path); }
      static void fyp(ref DynVal ctx, DynVal v) { Script_ShowHintAccent a = (Script_ShowHintAccent)ctx.obj; a.hud_path = v.str; ctx.obj = a; }
      /// <summary>
      /// The offset vector crosses the boundary through Encode_ConfVec3 and Decode_ConfVec3, so its
      /// layout on the script side is set by those helpers, not by this method.
      /// </summary>
      static void fyq(DynVal ctx, ref DynVal v) { Script_ShowHintAccent a = (Script_ShowHintAccent)ctx.obj; Encode_ConfVec3(a.offset, out v); }
      static void fyr(ref DynVal ctx, DynVal v) { Script_ShowHintAccent a = (Script_ShowHintAccent)ctx.obj; ConfVec3 vt; Decode_ConfVec3(v, out vt); a.offset = vt; ctx.obj = a; }
      static void fys(DynVal ctx, ref DynVal v) { Script_ShowHintAccent a = (Script_ShowHintAccent)ctx.obj; v.Set((float)a.mask_size); }
      static void fyt(ref DynVal ctx, DynVal v) { Script_ShowHintAccent a = (Script_ShowHintAccent)ctx.obj; a.mask_size = (float)v.num; ctx.obj = a; }
      static void fyu(DynVal ctx, ref DynVal v) { Script_ShowHintAccent a = (Script_ShowHintAccent)ctx.obj; v.Set((float)a.show_time); }
      static void fyv(ref DynVal ctx, DynVal v) { Script_ShowHintAccent a = (Script_ShowHintAccent)ctx.obj; a.show_time = (float)v.num; ctx.obj = a; }
      static void fyw(DynVal ctx, ref DynVal v) { Script_ShowHintAccent a = (Script_ShowHintAccent)ctx.obj; v.Set((float)a.timescale); }
      static void fyx(ref DynVal ctx, DynVal v) { Script_ShowHintAccent a = (Script_ShowHintAccent)ctx.obj; a.timescale = (float)v.num; ctx.obj = a; }
      static void fyy(ref DynVal v){ v.obj = new Script_AchievementUnlock(); }
      static void fyz(DynVal ctx, ref DynVal v) { Script_AchievementUnlock a = (Script_AchievementUnlock)ctx.obj; v.Set(a.achievement); }
      static void fza(ref DynVal ctx, DynVal v) { Script_AchievementUnlock a = (Script_AchievementUnlock)ctx.obj; a.achievement = v.str; ctx.obj = a; }
      static void fzb(ref DynVal v){ v.obj = new Script_CapPosition(); }
      static void fzc(DynVal ctx, ref DynVal v) { Script_CapPosition a = (Script_CapPosition)ctx.obj; v.Set(a.var); }
      static void fzd(ref DynVal ctx, DynVal v) { Script_CapPosition a = (Script_CapPosition)ctx.obj; a.var = (ConfVarName)v.obj; ctx.obj = a; }
      /// <summary>
      /// check_camera_bounds is a byte flag exposed as int; nonzero values pass through unchanged
      /// within 0 to 255.
      /// </summary>
      static void fze(DynVal ctx, ref DynVal v) { Script_CapPosition a = (Script_CapPosition)ctx.obj; v.Set((int)a.check_camera_bounds); }
      static void fzf(ref DynVal ctx, DynVal v) { Script_CapPosition a = (Script_CapPosition)ctx.obj; a.check_camera_bounds = (byte)v.num; ctx.obj = a; }
      static void fzg(ref DynVal v){ v.obj = new Script_GetEnemyUnitsBestLineAttackPos(); }
      static void fzh(DynVal ctx, ref DynVal v) { Script_GetEnemyUnitsBestLineAttackPos a = (Script_GetEnemyUnitsBestLineAttackPos)ctx.obj; v.Set(a.var); }
      static void fzi(ref DynVal ctx, DynVal v) { Script_GetEnemyUnitsBestLineAttackPos a = (Script_GetEnemyUnitsBestLineAttackPos)ctx.obj; a.var = (ConfVarName)v.obj; ctx.obj = a; }
      static void fzj(DynVal ctx, ref DynVal v) { Script_GetEnemyUnitsBestLineAttackPos a = (Script_GetEnemyUnitsBestLineAttackPos)ctx.obj; v.Set((float)a.radius); }
      static void fzk(ref DynVal ctx, DynVal v) { Script_GetEnemyUnitsBestLineAttackPos a = (Script_GetEnemyUnitsBestLineAttackPos)ctx.obj; a.radius = (float)v.num; ctx.obj = a; }
      static void fzl(ref DynVal v){ v.obj = new Script_GetEnemyUnitsBestAwayPos(); }
      static void fzm(DynVal ctx, ref DynVal v) { Script_GetEnemyUnitsBestAwayPos a = (Script_GetEnemyUnitsBestAwayPos)ctx.obj; v.Set(a.var); }
      static void fzn(ref DynVal ctx, DynVal v) { Script_GetEnemyUnitsBestAwayPos a = (Script_GetEnemyUnitsBestAwayPos)ctx.obj; a.var = (ConfVarName)v.obj; ctx.obj = a; }
      static void fzo(ref DynVal v){ v.obj = new Script_AddUnitAbility(); }
      static void fzp(DynVal ctx, ref DynVal v) { Script_AddUnitAbility a = (Script_AddUnitAbility)ctx.obj; v.Set((double)a.proto_id); }
      static void fzq(ref DynVal ctx, DynVal v) { Script_AddUnitAbility a = (Script_AddUnitAbility)ctx.obj; a.proto_id = (uint)v.num; ctx.obj = a; }
      /// <summary>
      /// index is an int and is set from v.Set without a cast, while the setter truncates the
      /// number, so 2.5 becomes 2.
      /// </summary>
      static void fzr(DynVal ctx, ref DynVal v) { Script_AddUnitAbility a = (Script_AddUnitAbility)ctx.obj; v.Set(a.index); }
      static void fzs(ref DynVal ctx, DynVal v) { Script_AddUnitAbility a = (Script_AddUnitAbility)ctx.obj; a.index = (int)v.num; ctx.obj = a; }
      static void fzt(DynVal ctx, ref DynVal v) { Script_AddUnitAbility a = (Script_AddUnitAbility)ctx.obj; Encode_ConfTarget(a.target, out v); }
      static void fzu(ref DynVal ctx, DynVal v) { Script_AddUnitAbility a = (Script_AddUnitAbility)ctx.obj; ConfTarget vt; Decode_ConfTarget(v, out vt); a.target = vt; ctx.obj = a; }
      /// <summary>
      /// level is a uint handled like proto_id: exact when read as double, truncated toward zero
      /// when written.
      /// </summary>
      static void fzv(DynVal ctx, ref DynVal v) { Script_AddUnitAbility a = (Script_AddUnitAbility)ctx.obj; v.Set((double)a.level); }
      static void fzw(ref DynVal ctx, DynVal v) { Script_AddUnitAbility a = (Script_AddUnitAbility)ctx.obj; a.level = (uint)v.num; ctx.obj = a; }
      static void fzx(ref DynVal v){ v.obj = new Script_CopyCharacterEquipment(); }
      static void fzy(DynVal ctx, ref DynVal v) { Script_CopyCharacterEquipment a = (Script_CopyCharacterEquipment)ctx.obj; Encode_ConfTarget(a.target, out v); }
      static void fzz(ref DynVal ctx, DynVal v) { Script_CopyCharacterEquipment a = (Script_CopyCharacterEquipment)ctx.obj; ConfTarget vt; Decode_ConfTarget(v, out vt); a.target = vt; ctx.obj = a; }
      static void gaa(ref DynVal v){ v.obj = new Script_EquipUnitItem(); }
      static void gab(DynVal ctx, ref DynVal v) { Script_EquipUnitItem a = (Script_EquipUnitItem)ctx.obj; v.Set((double)a.proto_id); }
      static void gac(ref DynVal ctx, DynVal v) { Script_EquipUnitItem a = (Script_EquipUnitItem)ctx.obj; a.proto_id = (uint)v.num; ctx.obj = a; }
      static void gad(DynVal ctx, ref DynVal v) { Script_EquipUnitItem a = (Script_EquipUnitItem)ctx.obj; Encode_ConfTarget(a.target, out v); }
      static void gae(ref DynVal ctx, DynVal v) { Script_EquipUnitItem a = (Script_EquipUnitItem)ctx.obj; ConfTarget vt; Decode_ConfTarget(v, out vt); a.target = vt; ctx.obj = a; }
      static void gaf(DynVal ctx, ref DynVal v) { Script_EquipUnitItem a = (Script_EquipUnitItem)ctx.obj; v.Set((double)a.level); }
      static void gag(ref DynVal ctx, DynVal v) { Script_EquipUnitItem a = (Script_EquipUnitItem)ctx.obj; a.level = (uint)v.num; ctx.obj = a; }
      /// <summary>
      /// Only the constructor is bound for Script_CalcCoopChestUnitsLevel, so scripts can create
      /// the node but no fields are readable or writable through these bindings.
      /// </summary>
      static void gah(ref DynVal v){ v.obj = new Script_CalcCoopChestUnitsLevel(); }
  }

}
