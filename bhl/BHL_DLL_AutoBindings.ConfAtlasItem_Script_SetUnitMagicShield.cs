using System.Runtime.CompilerServices;

namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// Setters take ctx by ref and write the object back into ctx.obj, so a struct command
		/// unboxed from ctx.obj has its change kept; dropping that final store would lose the edit
		/// for value types.
		/// </summary>
		static void gjd(ref DynVal ctx, DynVal v_) { var v = (game.Script_GetUnitBaseDamage)ctx.obj; game.ConfTarget tmp_target; Decode_ConfTarget(v_, out tmp_target); v.target = tmp_target; ctx.obj = v; }
		/// <summary>
		/// Constructors share one shape: store a new default instance in v.obj, and field setters
		/// then fill it in one at a time.
		/// </summary>
		static void gje(ref DynVal v) { v.obj = new game.ConfAtlasItem(); }
		static void gjf(DynVal ctx, ref DynVal v) { var p = (game.ConfAtlasItem)ctx.obj; v.Set(p.atlas); }
		/// <summary>
		/// A string field takes v.str as it stands, so whatever the script value holds, empty or
		/// null, goes straight into the field.
		/// </summary>
		static void gjg(ref DynVal ctx, DynVal v) { var status = (game.ConfAtlasItem)ctx.obj; status.atlas = v.str; ctx.obj = status; }
		static void gjh(DynVal ctx, ref DynVal v) { var p = (game.ConfAtlasItem)ctx.obj; v.Set(p.sprite); }
		static void gji(ref DynVal ctx, DynVal v) { var status = (game.ConfAtlasItem)ctx.obj; status.sprite = v.str; ctx.obj = status; }
		static void gjj(ref DynVal v) { v.obj = new game.Script_AddAbilityCounter(); }
		static void gjk(DynVal ctx, ref DynVal v) { var p = (game.Script_AddAbilityCounter)ctx.obj; v.Set(p.name); }
		static void gjl(ref DynVal ctx, DynVal v) { var status = (game.Script_AddAbilityCounter)ctx.obj; status.name = v.str; ctx.obj = status; }
		static void gjm(DynVal ctx, ref DynVal v) { var p = (game.Script_AddAbilityCounter)ctx.obj; v.Set(p.icon); }
		/// <summary>
		/// The icon is cast straight from v.obj, so the script must pass a ConfAtlasItem object;
		/// any other object type throws InvalidCastException here.
		/// </summary>
		static void gjn(ref DynVal ctx, DynVal v) { var status = (game.Script_AddAbilityCounter)ctx.obj; status.icon = (game.ConfAtlasItem)v.obj; ctx.obj = status; }
		/// <summary>
		/// An unsigned counter value is widened to double because script numbers are doubles; every
		/// uint fits in a double exactly.
		/// </summary>
		static void gjo(DynVal ctx, ref DynVal v) { var p = (game.Script_AddAbilityCounter)ctx.obj; v.Set((double)p.val); }
		/// <summary>
		/// Casting the script double to uint drops any fraction, so 2.9 becomes 2; negative or
		/// too-large numbers give a value C# does not define unless the cast is checked.
		/// </summary>
		static void gjp(ref DynVal ctx, DynVal v) { var status = (game.Script_AddAbilityCounter)ctx.obj; status.val = (uint)v.num; ctx.obj = status; }
		static void gjq(ref DynVal v) { v.obj = new game.Script_SetAbilityCounter(); }
		static void gjr(DynVal ctx, ref DynVal v) { var p = (game.Script_SetAbilityCounter)ctx.obj; v.Set(p.name); }
		static void gjs(ref DynVal ctx, DynVal v) { var status = (game.Script_SetAbilityCounter)ctx.obj; status.name = v.str; ctx.obj = status; }
		static void gjt(DynVal ctx, ref DynVal v) { var p = (game.Script_SetAbilityCounter)ctx.obj; v.Set((double)p.val); }
		static void gju(ref DynVal ctx, DynVal v) { var status = (game.Script_SetAbilityCounter)ctx.obj; status.val = (uint)v.num; ctx.obj = status; }
		static void gjv(ref DynVal v) { v.obj = new game.Script_RemoveAbilityCounter(); }
		static void gjw(DynVal ctx, ref DynVal v) { var p = (game.Script_RemoveAbilityCounter)ctx.obj; v.Set(p.name); }
		static void gjx(ref DynVal ctx, DynVal v) { var status = (game.Script_RemoveAbilityCounter)ctx.obj; status.name = v.str; ctx.obj = status; }
		static void gjy(ref DynVal v) { v.obj = new game.Script_GetCharacterLevel(); }
		static void gjz(DynVal ctx, ref DynVal v) { var p = (game.Script_GetCharacterLevel)ctx.obj; v.Set(p.var); }
		/// <summary>
		/// The var field is a ConfVarName object handed across as is, not a string, so the script
		/// has to supply one made by its own constructor.
		/// </summary>
		static void gka(ref DynVal ctx, DynVal v) { var status = (game.Script_GetCharacterLevel)ctx.obj; status.var = (game.ConfVarName)v.obj; ctx.obj = status; }
		/// <summary>
		/// The getter writes the whole result through Encode_ConfTarget into the out value,
		/// replacing what v held before instead of calling v.Set.
		/// </summary>
		static void gkb(DynVal ctx, ref DynVal v) { var p = (game.Script_GetCharacterLevel)ctx.obj; Encode_ConfTarget(p.target, out v); }
		static void gkc(ref DynVal ctx, DynVal v) { var status = (game.Script_GetCharacterLevel)ctx.obj; game.ConfTarget tmp_target; Decode_ConfTarget(v, out tmp_target); status.target = tmp_target; ctx.obj = status; }
		static void gkd(ref DynVal v) { v.obj = new game.Script_GetCharacterAttackLevel(); }
		static void gke(DynVal ctx, ref DynVal v) { var p = (game.Script_GetCharacterAttackLevel)ctx.obj; v.Set(p.var); }
		static void gkf(ref DynVal ctx, DynVal v) { var status = (game.Script_GetCharacterAttackLevel)ctx.obj; status.var = (game.ConfVarName)v.obj; ctx.obj = status; }
		static void gkg(DynVal ctx, ref DynVal v) { var p = (game.Script_GetCharacterAttackLevel)ctx.obj; Encode_ConfTarget(p.target, out v); }
		static void gkh(ref DynVal ctx, DynVal v) { var status = (game.Script_GetCharacterAttackLevel)ctx.obj; game.ConfTarget tmp_target; Decode_ConfTarget(v, out tmp_target); status.target = tmp_target; ctx.obj = status; }
		static void gki(ref DynVal v) { v.obj = new game.Script_ForceArmor(); }
		static void gkj(DynVal ctx, ref DynVal v) { var p = (game.Script_ForceArmor)ctx.obj; Encode_ConfTarget(p.target, out v); }
		static void gkk(ref DynVal ctx, DynVal v) { var status = (game.Script_ForceArmor)ctx.obj; game.ConfTarget tmp_target; Decode_ConfTarget(v, out tmp_target); status.target = tmp_target; ctx.obj = status; }
		static void gkl(DynVal ctx, ref DynVal v) { var p = (game.Script_ForceArmor)ctx.obj; v.Set((double)p.value); }
		/// <summary>
		/// Narrowing double to float loses precision, so 0.1 comes back through the getter as about
		/// 0.100000001.
		/// </summary>
		static void gkm(ref DynVal ctx, DynVal v) { var status = (game.Script_ForceArmor)ctx.obj; status.value = (float)v.num; ctx.obj = status; }
		static void gkn(ref DynVal v) { v.obj = new game.Script_GetTimeOnLevel(); }
		static void gko(DynVal ctx, ref DynVal v) { var p = (game.Script_GetTimeOnLevel)ctx.obj; v.Set(p.var); }
		static void gkp(ref DynVal ctx, DynVal v) { var status = (game.Script_GetTimeOnLevel)ctx.obj; status.var = (game.ConfVarName)v.obj; ctx.obj = status; }
		static void gkq(ref DynVal v) { v.obj = new game.Script_SetCooldownMultiplier(); }
		static void gkr(DynVal ctx, ref DynVal v) { var p = (game.Script_SetCooldownMultiplier)ctx.obj; v.Set((double)p.value); }
		static void gks(ref DynVal ctx, DynVal v) { var status = (game.Script_SetCooldownMultiplier)ctx.obj; status.value = (float)v.num; ctx.obj = status; }
		static void gkt(ref DynVal v) { v.obj = new game.Script_SetCharacterTargetSelectionPrefab(); }
		static void gku(DynVal ctx, ref DynVal v) { var p = (game.Script_SetCharacterTargetSelectionPrefab)ctx.obj; Encode_ConfTarget(p.target, out v); }
		static void gkv(ref DynVal ctx, DynVal v) { var status = (game.Script_SetCharacterTargetSelectionPrefab)ctx.obj; game.ConfTarget tmp_target; Decode_ConfTarget(v, out tmp_target); status.target = tmp_target; ctx.obj = status; }
		static void gkw(DynVal ctx, ref DynVal v) { var p = (game.Script_SetCharacterTargetSelectionPrefab)ctx.obj; v.Set(p.prefab); }
		static void gkx(ref DynVal ctx, DynVal v) { var status = (game.Script_SetCharacterTargetSelectionPrefab)ctx.obj; status.prefab = v.str; ctx.obj = status; }
		static void gky(ref DynVal v) { v.obj = new game.Script_SetUnitHealthBarPrefab(); }
		static void gkz(DynVal ctx, ref DynVal v) { var p = (game.Script_SetUnitHealthBarPrefab)ctx.obj; Encode_ConfTarget(p.target, out v); }
		static void gla(ref DynVal ctx, DynVal v) { var status = (game.Script_SetUnitHealthBarPrefab)ctx.obj; game.ConfTarget tmp_target; Decode_ConfTarget(v, out tmp_target); status.target = tmp_target; ctx.obj = status; }
		static void glb(DynVal ctx, ref DynVal v) { var p = (game.Script_SetUnitHealthBarPrefab)ctx.obj; v.Set(p.prefab); }
		static void glc(ref DynVal ctx, DynVal v) { var status = (game.Script_SetUnitHealthBarPrefab)ctx.obj; status.prefab = v.str; ctx.obj = status; }
		static void gld(ref DynVal v) { v.obj = new game.Script_SetRandomSeed(); }
		/// <summary>
		/// This int is passed to Set with no explicit cast to double, unlike the uint and float
		/// fields near it, so the int overload of Set, or an implicit widening, carries it.
		/// </summary>
		static void gle(DynVal ctx, ref DynVal v) { var p = (game.Script_SetRandomSeed)ctx.obj; v.Set(p.value); }
		/// <summary>
		/// Casting to int drops the fraction, so a seed of 7.8 becomes 7; numbers outside the int
		/// range give a value C# does not define.
		/// </summary>
		static void glf(ref DynVal ctx, DynVal v) { var status = (game.Script_SetRandomSeed)ctx.obj; status.value = (int)v.num; ctx.obj = status; }
		static void glg(ref DynVal v) { v.obj = new game.Script_SetCharacterNickNameLabelColor(); }
		static void glh(DynVal ctx, ref DynVal v) { var p = (game.Script_SetCharacterNickNameLabelColor)ctx.obj; Encode_ConfTarget(p.target, out v); }
		static void gli(ref DynVal ctx, DynVal v) { var status = (game.Script_SetCharacterNickNameLabelColor)ctx.obj; game.ConfTarget tmp_target; Decode_ConfTarget(v, out tmp_target); status.target = tmp_target; ctx.obj = status; }
		/// <summary>
		/// A colour is encoded and decoded as a whole through the ConfColor helpers, like targets,
		/// not as separate channel fields.
		/// </summary>
		static void glj(DynVal ctx, ref DynVal v) { var p = (game.Script_SetCharacterNickNameLabelColor)ctx.obj; Encode_ConfColor(p.color, out v); }
		static void glk(ref DynVal ctx, DynVal v) { var status = (game.Script_SetCharacterNickNameLabelColor)ctx.obj; game.ConfColor tmp_color; Decode_ConfColor(v, out tmp_color); status.color = tmp_color; ctx.obj = status; }
		static void gll(ref DynVal v) { v.obj = new game.Script_ShowCharacterNickNameLabel(); }
		static void glm(DynVal ctx, ref DynVal v) { var p = (game.Script_ShowCharacterNickNameLabel)ctx.obj; Encode_ConfTarget(p.target, out v); }
		static void gln(ref DynVal ctx, DynVal v) { var status = (game.Script_ShowCharacterNickNameLabel)ctx.obj; game.ConfTarget tmp_target; Decode_ConfTarget(v, out tmp_target); status.target = tmp_target; ctx.obj = status; }
		static void glo(DynVal ctx, ref DynVal v) { var p = (game.Script_ShowCharacterNickNameLabel)ctx.obj; v.Set((double)p.show); }
		/// <summary>
		/// The show flag is kept as a uint, so the script passes a number rather than a boolean;
		/// only the integer part is stored.
		/// </summary>
		static void glp(ref DynVal ctx, DynVal v) { var status = (game.Script_ShowCharacterNickNameLabel)ctx.obj; status.show = (uint)v.num; ctx.obj = status; }
		static void glq(ref DynVal v) { v.obj = new game.Script_IsUnitUnderEnemyTarget(); }
		static void glr(DynVal ctx, ref DynVal v) { var p = (game.Script_IsUnitUnderEnemyTarget)ctx.obj; Encode_ConfTarget(p.target, out v); }
		static void gls(ref DynVal ctx, DynVal v) { var status = (game.Script_IsUnitUnderEnemyTarget)ctx.obj; game.ConfTarget tmp_target; Decode_ConfTarget(v, out tmp_target); status.target = tmp_target; ctx.obj = status; }
		static void glt(ref DynVal v) { v.obj = new game.Script_ShowArenaBattleScreen(); }
		static void glu(DynVal ctx, ref DynVal v) { var p = (game.Script_ShowArenaBattleScreen)ctx.obj; v.Set((double)p.intro_duration); }
		static void glv(ref DynVal ctx, DynVal v) { var status = (game.Script_ShowArenaBattleScreen)ctx.obj; status.intro_duration = (float)v.num; ctx.obj = status; }
		static void glw(DynVal ctx, ref DynVal v) { var p = (game.Script_ShowArenaBattleScreen)ctx.obj; v.Set((double)p.countdown_duration); }
		static void glx(ref DynVal ctx, DynVal v) { var status = (game.Script_ShowArenaBattleScreen)ctx.obj; status.countdown_duration = (float)v.num; ctx.obj = status; }
		/// <summary>
		/// countdown_steps is an int passed without a cast, while the two durations beside it are
		/// floats widened to double.
		/// </summary>
		static void gly(DynVal ctx, ref DynVal v) { var p = (game.Script_ShowArenaBattleScreen)ctx.obj; v.Set(p.countdown_steps); }
		static void glz(ref DynVal ctx, DynVal v) { var status = (game.Script_ShowArenaBattleScreen)ctx.obj; status.countdown_steps = (int)v.num; ctx.obj = status; }
		static void gma(ref DynVal v) { v.obj = new game.Script_ArenaEndFight(); }
		/// <summary>
		/// The byte flag won is widened to int before Set, so the script sees a plain number such
		/// as 0 or 1.
		/// </summary>
		static void gmb(DynVal ctx, ref DynVal v) { var p = (game.Script_ArenaEndFight)ctx.obj; v.Set((int)p.won); }
		/// <summary>
		/// Casting to byte keeps only the integer part; for example 1.0 stores 1. Values outside
		/// 0..255 are not clamped before the cast.
		/// </summary>
		static void gmc(ref DynVal ctx, DynVal v) { var status = (game.Script_ArenaEndFight)ctx.obj; status.won = (byte)v.num; ctx.obj = status; }
		static void gmd(ref DynVal v) { v.obj = new game.Script_CopyPartyGuard(); }
		/// <summary>
		/// CopyPartyGuard holds two separate ConfTarget fields, from and to, and each one is
		/// encoded and decoded by itself, so setting one leaves the other unchanged.
		/// </summary>
		static void gme(DynVal ctx, ref DynVal v) { var p = (game.Script_CopyPartyGuard)ctx.obj; Encode_ConfTarget(p.from, out v); }
		static void gmf(ref DynVal ctx, DynVal v) { var status = (game.Script_CopyPartyGuard)ctx.obj; game.ConfTarget tmp_from; Decode_ConfTarget(v, out tmp_from); status.from = tmp_from; ctx.obj = status; }
		static void gmg(DynVal ctx, ref DynVal v) { var p = (game.Script_CopyPartyGuard)ctx.obj; Encode_ConfTarget(p.to, out v); }
		static void gmh(ref DynVal ctx, DynVal v) { var status = (game.Script_CopyPartyGuard)ctx.obj; game.ConfTarget tmp_to; Decode_ConfTarget(v, out tmp_to); status.to = tmp_to; ctx.obj = status; }
		static void gmi(ref DynVal v) { v.obj = new game.Script_WaitUnitAttack(); }
		static void gmj(DynVal ctx, ref DynVal v) { var p = (game.Script_WaitUnitAttack)ctx.obj; Encode_ConfTarget(p.target, out v); }
		static void gmk(ref DynVal ctx, DynVal v) { var status = (game.Script_WaitUnitAttack)ctx.obj; game.ConfTarget tmp_target; Decode_ConfTarget(v, out tmp_target); status.target = tmp_target; ctx.obj = status; }
		static void gml(ref DynVal v) { v.obj = new game.Script_WaitUnitWeaponAttack(); }
		static void gmm(DynVal ctx, ref DynVal v) { var p = (game.Script_WaitUnitWeaponAttack)ctx.obj; Encode_ConfTarget(p.target, out v); }
		static void gmn(ref DynVal ctx, DynVal v) { var status = (game.Script_WaitUnitWeaponAttack)ctx.obj; game.ConfTarget tmp_target; Decode_ConfTarget(v, out tmp_target); status.target = tmp_target; ctx.obj = status; }
		static void gmo(ref DynVal v) { v.obj = new game.Script_GetQuiverParams(); }
		/// <summary>
		/// The quiver fields are ConfVarName objects rather than numbers, so these accessors pass
		/// the object through and never read a value.
		/// </summary>
		static void gmp(DynVal ctx, ref DynVal v) { var p = (game.Script_GetQuiverParams)ctx.obj; v.Set(p.stack_size); }
		static void gmq(ref DynVal ctx, DynVal v) { var status = (game.Script_GetQuiverParams)ctx.obj; status.stack_size = (game.ConfVarName)v.obj; ctx.obj = status; }
		static void gmr(DynVal ctx, ref DynVal v) { var p = (game.Script_GetQuiverParams)ctx.obj; v.Set(p.damage_bonus); }
		static void gms(ref DynVal ctx, DynVal v) { var status = (game.Script_GetQuiverParams)ctx.obj; status.damage_bonus = (game.ConfVarName)v.obj; ctx.obj = status; }
		static void gmt(DynVal ctx, ref DynVal v) { var p = (game.Script_GetQuiverParams)ctx.obj; v.Set(p.restore_tick); }
		static void gmu(ref DynVal ctx, DynVal v) { var status = (game.Script_GetQuiverParams)ctx.obj; status.restore_tick = (game.ConfVarName)v.obj; ctx.obj = status; }
		static void gmv(ref DynVal v) { v.obj = new game.Script_GetFocusParams(); }
		/// <summary>
		/// The focus accessors follow the same pass-through rule: each ConfVarName field is set on
		/// its own and cast from v.obj.
		/// </summary>
		static void gmw(DynVal ctx, ref DynVal v) { var p = (game.Script_GetFocusParams)ctx.obj; v.Set(p.restore_tick); }
		static void gmx(ref DynVal ctx, DynVal v) { var status = (game.Script_GetFocusParams)ctx.obj; status.restore_tick = (game.ConfVarName)v.obj; ctx.obj = status; }
		static void gmy(DynVal ctx, ref DynVal v) { var p = (game.Script_GetFocusParams)ctx.obj; v.Set(p.restore_tick_percent); }
		static void gmz(ref DynVal ctx, DynVal v) { var status = (game.Script_GetFocusParams)ctx.obj; status.restore_tick_percent = (game.ConfVarName)v.obj; ctx.obj = status; }
		static void gna(DynVal ctx, ref DynVal v) { var p = (game.Script_GetFocusParams)ctx.obj; v.Set(p.damage_absorption); }
		static void gnb(ref DynVal ctx, DynVal v) { var status = (game.Script_GetFocusParams)ctx.obj; status.damage_absorption = (game.ConfVarName)v.obj; ctx.obj = status; }
		static void gnc(DynVal ctx, ref DynVal v) { var p = (game.Script_GetFocusParams)ctx.obj; v.Set(p.shield_max); }
		static void gnd(ref DynVal ctx, DynVal v) { var status = (game.Script_GetFocusParams)ctx.obj; status.shield_max = (game.ConfVarName)v.obj; ctx.obj = status; }
		static void gne(ref DynVal v) { v.obj = new game.Script_GetUnitMagicShield(); }
		static void gnf(DynVal ctx, ref DynVal v) { var p = (game.Script_GetUnitMagicShield)ctx.obj; v.Set(p.var); }
		static void gng(ref DynVal ctx, DynVal v) { var status = (game.Script_GetUnitMagicShield)ctx.obj; status.var = (game.ConfVarName)v.obj; ctx.obj = status; }
		static void gnh(DynVal ctx, ref DynVal v) { var p = (game.Script_GetUnitMagicShield)ctx.obj; Encode_ConfTarget(p.target, out v); }
		static void gni(ref DynVal ctx, DynVal v) { var status = (game.Script_GetUnitMagicShield)ctx.obj; game.ConfTarget tmp_target; Decode_ConfTarget(v, out tmp_target); status.target = tmp_target; ctx.obj = status; }
		/// <summary>
		/// Only the constructor of this command type is shown here; it creates a new default
		/// instance in v.obj.
		/// </summary>
		static void gnj(ref DynVal v) { v.obj = new game.Script_SetUnitMagicShield(); }
	} // class BHL_DLL_AutoBindings
} // namespace bhl
