/*
 * Glue functions that let a script runtime create game configuration objects and read or write
 * their fields through the DynVal value container. Each exposed type gets a _New function that
 * puts a fresh instance into v.obj, then a get/set pair per field, both working on the instance
 * held in ctx.obj. Getters read the field and write it into the output DynVal. Setters read the
 * incoming DynVal, assign the field and store the instance back into ctx.obj. Strings and numbers
 * move through v.str, v.num and v.Set, ConfVarName and ConfAtlasItem through v.obj, and ConfTarget
 * and ConfColor through paired Encode_ and Decode_ helpers.
 */
using System.Runtime.CompilerServices;

namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// Setter for the target of Script_GetUnitBaseDamage; the incoming value is called v_ here
		/// because v is the local holding the cast instance. The target is decoded into tmp_target
		/// by Decode_ConfTarget, assigned afterwards, and the instance is then written back to
		/// ctx.obj.
		/// </summary>
		static void Script_GetUnitBaseDamage_set_target(ref DynVal ctx, DynVal v_) { var v = (game.Script_GetUnitBaseDamage)ctx.obj; game.ConfTarget tmp_target; Decode_ConfTarget(v_, out tmp_target); v.target = tmp_target; ctx.obj = v; }
		/// <summary>
		/// Only v.obj is assigned here. Every ConfAtlasItem accessor below casts ctx.obj to
		/// ConfAtlasItem, so ctx must carry an object made here or another ConfAtlasItem; any other
		/// type makes the cast throw InvalidCastException.
		/// </summary>
		static void ConfAtlasItem_New(ref DynVal v) { v.obj = new game.ConfAtlasItem(); }
		/// <summary>
		/// Getter pattern: the field is handed to v.Set, which takes whatever the setter below
		/// stores from v.str.
		/// </summary>
		static void ConfAtlasItem_get_atlas(DynVal ctx, ref DynVal v) { var p = (game.ConfAtlasItem)ctx.obj; v.Set(p.atlas); }
		/// <summary>
		/// Setter pattern: the cast gives the instance, the field is assigned, and the instance is
		/// stored back into ctx.obj. If ConfAtlasItem is a struct, the cast unboxes a copy and the
		/// change would be lost without that last store; for a class it puts back the same
		/// reference. A null ctx.obj ends in a NullReferenceException.
		/// </summary>
		static void ConfAtlasItem_set_atlas(ref DynVal ctx, DynVal v) { var status = (game.ConfAtlasItem)ctx.obj; status.atlas = v.str; ctx.obj = status; }
		static void ConfAtlasItem_get_sprite(DynVal ctx, ref DynVal v) { var p = (game.ConfAtlasItem)ctx.obj; v.Set(p.sprite); }
		/// <summary>
		/// The sprite string is stored exactly as v.str holds it; an empty or null string goes in
		/// without any check.
		/// </summary>
		static void ConfAtlasItem_set_sprite(ref DynVal ctx, DynVal v) { var status = (game.ConfAtlasItem)ctx.obj; status.sprite = v.str; ctx.obj = status; }
		/// <summary>
		/// Script_AddAbilityCounter has three fields: a name string, an icon held as a
		/// ConfAtlasItem object and a numeric val.
		/// </summary>
		static void Script_AddAbilityCounter_New(ref DynVal v) { v.obj = new game.Script_AddAbilityCounter(); }
		static void Script_AddAbilityCounter_get_name(DynVal ctx, ref DynVal v) { var p = (game.Script_AddAbilityCounter)ctx.obj; v.Set(p.name); }
		static void Script_AddAbilityCounter_set_name(ref DynVal ctx, DynVal v) { var status = (game.Script_AddAbilityCounter)ctx.obj; status.name = v.str; ctx.obj = status; }
		static void Script_AddAbilityCounter_get_icon(DynVal ctx, ref DynVal v) { var p = (game.Script_AddAbilityCounter)ctx.obj; v.Set(p.icon); }
		/// <summary>
		/// The icon is taken from v.obj by a cast, so the script has to pass an object from
		/// ConfAtlasItem_New or another ConfAtlasItem; any other type throws InvalidCastException.
		/// </summary>
		static void Script_AddAbilityCounter_set_icon(ref DynVal ctx, DynVal v) { var status = (game.Script_AddAbilityCounter)ctx.obj; status.icon = (game.ConfAtlasItem)v.obj; ctx.obj = status; }
		/// <summary>
		/// The uint val is widened to double before v.Set, so scripts see an ordinary number, and
		/// every uint fits exactly in a double.
		/// </summary>
		static void Script_AddAbilityCounter_get_val(DynVal ctx, ref DynVal v) { var p = (game.Script_AddAbilityCounter)ctx.obj; v.Set((double)p.val); }
		/// <summary>
		/// v.num is cast to uint, which drops any fraction toward zero, so 4.9 stores 4. Negative
		/// numbers or numbers above uint.MaxValue are outside the conversion's range; in an
		/// unchecked context C# leaves the result unspecified.
		/// </summary>
		static void Script_AddAbilityCounter_set_val(ref DynVal ctx, DynVal v) { var status = (game.Script_AddAbilityCounter)ctx.obj; status.val = (uint)v.num; ctx.obj = status; }
		/// <summary>
		/// Script_SetAbilityCounter carries a name and a uint val, converted the same way as for
		/// Script_AddAbilityCounter.
		/// </summary>
		static void Script_SetAbilityCounter_New(ref DynVal v) { v.obj = new game.Script_SetAbilityCounter(); }
		static void Script_SetAbilityCounter_get_name(DynVal ctx, ref DynVal v) { var p = (game.Script_SetAbilityCounter)ctx.obj; v.Set(p.name); }
		static void Script_SetAbilityCounter_set_name(ref DynVal ctx, DynVal v) { var status = (game.Script_SetAbilityCounter)ctx.obj; status.name = v.str; ctx.obj = status; }
		static void Script_SetAbilityCounter_get_val(DynVal ctx, ref DynVal v) { var p = (game.Script_SetAbilityCounter)ctx.obj; v.Set((double)p.val); }
		static void Script_SetAbilityCounter_set_val(ref DynVal ctx, DynVal v) { var status = (game.Script_SetAbilityCounter)ctx.obj; status.val = (uint)v.num; ctx.obj = status; }
		/// <summary>
		/// Script_RemoveAbilityCounter is bound with only a name field, so it gets one get/set
		/// pair.
		/// </summary>
		static void Script_RemoveAbilityCounter_New(ref DynVal v) { v.obj = new game.Script_RemoveAbilityCounter(); }
		static void Script_RemoveAbilityCounter_get_name(DynVal ctx, ref DynVal v) { var p = (game.Script_RemoveAbilityCounter)ctx.obj; v.Set(p.name); }
		static void Script_RemoveAbilityCounter_set_name(ref DynVal ctx, DynVal v) { var status = (game.Script_RemoveAbilityCounter)ctx.obj; status.name = v.str; ctx.obj = status; }
		static void Script_GetCharacterLevel_New(ref DynVal v) { v.obj = new game.Script_GetCharacterLevel(); }
		/// <summary>
		/// var holds a ConfVarName object; it is given to v.Set as is and read back from v.obj by
		/// cast, not built from strings or numbers.
		/// </summary>
		static void Script_GetCharacterLevel_get_var(DynVal ctx, ref DynVal v) { var p = (game.Script_GetCharacterLevel)ctx.obj; v.Set(p.var); }
		static void Script_GetCharacterLevel_set_var(ref DynVal ctx, DynVal v) { var status = (game.Script_GetCharacterLevel)ctx.obj; status.var = (game.ConfVarName)v.obj; ctx.obj = status; }
		/// <summary>
		/// The target is not placed in v directly; Encode_ConfTarget fills v through its out
		/// parameter, and the setter uses Decode_ConfTarget for the reverse. Together the two
		/// helpers decide how a target looks on the script side.
		/// </summary>
		static void Script_GetCharacterLevel_get_target(DynVal ctx, ref DynVal v) { var p = (game.Script_GetCharacterLevel)ctx.obj; Encode_ConfTarget(p.target, out v); }
		/// <summary>
		/// Decode_ConfTarget writes into the local tmp_target first; the field changes only after
		/// the call returns, and the instance is then stored back into ctx.obj.
		/// </summary>
		static void Script_GetCharacterLevel_set_target(ref DynVal ctx, DynVal v) { var status = (game.Script_GetCharacterLevel)ctx.obj; game.ConfTarget tmp_target; Decode_ConfTarget(v, out tmp_target); status.target = tmp_target; ctx.obj = status; }
		static void Script_GetCharacterAttackLevel_New(ref DynVal v) { v.obj = new game.Script_GetCharacterAttackLevel(); }
		static void Script_GetCharacterAttackLevel_get_var(DynVal ctx, ref DynVal v) { var p = (game.Script_GetCharacterAttackLevel)ctx.obj; v.Set(p.var); }
		static void Script_GetCharacterAttackLevel_set_var(ref DynVal ctx, DynVal v) { var status = (game.Script_GetCharacterAttackLevel)ctx.obj; status.var = (game.ConfVarName)v.obj; ctx.obj = status; }
		static void Script_GetCharacterAttackLevel_get_target(DynVal ctx, ref DynVal v) { var p = (game.Script_GetCharacterAttackLevel)ctx.obj; Encode_ConfTarget(p.target, out v); }
		static void Script_GetCharacterAttackLevel_set_target(ref DynVal ctx, DynVal v) { var status = (game.Script_GetCharacterAttackLevel)ctx.obj; game.ConfTarget tmp_target; Decode_ConfTarget(v, out tmp_target); status.target = tmp_target; ctx.obj = status; }
		static void Script_ForceArmor_New(ref DynVal v) { v.obj = new game.Script_ForceArmor(); }
		static void Script_ForceArmor_get_target(DynVal ctx, ref DynVal v) { var p = (game.Script_ForceArmor)ctx.obj; Encode_ConfTarget(p.target, out v); }
		static void Script_ForceArmor_set_target(ref DynVal ctx, DynVal v) { var status = (game.Script_ForceArmor)ctx.obj; game.ConfTarget tmp_target; Decode_ConfTarget(v, out tmp_target); status.target = tmp_target; ctx.obj = status; }
		/// <summary>
		/// value is a float widened to double for the script side, which loses nothing.
		/// </summary>
		static void Script_ForceArmor_get_value(DynVal ctx, ref DynVal v) { var p = (game.Script_ForceArmor)ctx.obj; v.Set((double)p.value); }
		/// <summary>
		/// Narrowing v.num to float can round: a number needing more than about seven significant
		/// digits, such as 0.123456789, reads back slightly different through the getter.
		/// </summary>
		static void Script_ForceArmor_set_value(ref DynVal ctx, DynVal v) { var status = (game.Script_ForceArmor)ctx.obj; status.value = (float)v.num; ctx.obj = status; }
		/// <summary>
		/// Script_GetTimeOnLevel exposes only its var field, handled as a ConfVarName object like
		/// the level bindings above.
		/// </summary>
		static void Script_GetTimeOnLevel_New(ref DynVal v) { v.obj = new game.Script_GetTimeOnLevel(); }
		static void Script_GetTimeOnLevel_get_var(DynVal ctx, ref DynVal v) { var p = (game.Script_GetTimeOnLevel)ctx.obj; v.Set(p.var); }
		static void Script_GetTimeOnLevel_set_var(ref DynVal ctx, DynVal v) { var status = (game.Script_GetTimeOnLevel)ctx.obj; status.var = (game.ConfVarName)v.obj; ctx.obj = status; }
		static void Script_SetCooldownMultiplier_New(ref DynVal v) { v.obj = new game.Script_SetCooldownMultiplier(); }
		static void Script_SetCooldownMultiplier_get_value(DynVal ctx, ref DynVal v) { var p = (game.Script_SetCooldownMultiplier)ctx.obj; v.Set((double)p.value); }
		/// <summary>
		/// The multiplier is narrowed to float with no range check; zero or a negative number is
		/// stored as given.
		/// </summary>
		static void Script_SetCooldownMultiplier_set_value(ref DynVal ctx, DynVal v) { var status = (game.Script_SetCooldownMultiplier)ctx.obj; status.value = (float)v.num; ctx.obj = status; }
		static void Script_SetCharacterTargetSelectionPrefab_New(ref DynVal v) { v.obj = new game.Script_SetCharacterTargetSelectionPrefab(); }
		static void Script_SetCharacterTargetSelectionPrefab_get_target(DynVal ctx, ref DynVal v) { var p = (game.Script_SetCharacterTargetSelectionPrefab)ctx.obj; Encode_ConfTarget(p.target, out v); }
		static void Script_SetCharacterTargetSelectionPrefab_set_target(ref DynVal ctx, DynVal v) { var status = (game.Script_SetCharacterTargetSelectionPrefab)ctx.obj; game.ConfTarget tmp_target; Decode_ConfTarget(v, out tmp_target); status.target = tmp_target; ctx.obj = status; }
		static void Script_SetCharacterTargetSelectionPrefab_get_prefab(DynVal ctx, ref DynVal v) { var p = (game.Script_SetCharacterTargetSelectionPrefab)ctx.obj; v.Set(p.prefab); }
		/// <summary>
		/// The prefab string is taken from v.str without a check, like the other string setters.
		/// </summary>
		static void Script_SetCharacterTargetSelectionPrefab_set_prefab(ref DynVal ctx, DynVal v) { var status = (game.Script_SetCharacterTargetSelectionPrefab)ctx.obj; status.prefab = v.str; ctx.obj = status; }
		static void Script_SetUnitHealthBarPrefab_New(ref DynVal v) { v.obj = new game.Script_SetUnitHealthBarPrefab(); }
		static void Script_SetUnitHealthBarPrefab_get_target(DynVal ctx, ref DynVal v) { var p = (game.Script_SetUnitHealthBarPrefab)ctx.obj; Encode_ConfTarget(p.target, out v); }
		static void Script_SetUnitHealthBarPrefab_set_target(ref DynVal ctx, DynVal v) { var status = (game.Script_SetUnitHealthBarPrefab)ctx.obj; game.ConfTarget tmp_target; Decode_ConfTarget(v, out tmp_target); status.target = tmp_target; ctx.obj = status; }
		static void Script_SetUnitHealthBarPrefab_get_prefab(DynVal ctx, ref DynVal v) { var p = (game.Script_SetUnitHealthBarPrefab)ctx.obj; v.Set(p.prefab); }
		static void Script_SetUnitHealthBarPrefab_set_prefab(ref DynVal ctx, DynVal v) { var status = (game.Script_SetUnitHealthBarPrefab)ctx.obj; status.prefab = v.str; ctx.obj = status; }
		static void Script_SetRandomSeed_New(ref DynVal v) { v.obj = new game.Script_SetRandomSeed(); }
		/// <summary>
		/// The int seed is given to v.Set without the explicit double cast used for the uint and
		/// float fields.
		/// </summary>
		static void Script_SetRandomSeed_get_value(DynVal ctx, ref DynVal v) { var p = (game.Script_SetRandomSeed)ctx.obj; v.Set(p.value); }
		/// <summary>
		/// The cast to int truncates toward zero, so -2.5 stores -2 and 7.9 stores 7.
		/// </summary>
		static void Script_SetRandomSeed_set_value(ref DynVal ctx, DynVal v) { var status = (game.Script_SetRandomSeed)ctx.obj; status.value = (int)v.num; ctx.obj = status; }
		static void Script_SetCharacterNickNameLabelColor_New(ref DynVal v) { v.obj = new game.Script_SetCharacterNickNameLabelColor(); }
		static void Script_SetCharacterNickNameLabelColor_get_target(DynVal ctx, ref DynVal v) { var p = (game.Script_SetCharacterNickNameLabelColor)ctx.obj; Encode_ConfTarget(p.target, out v); }
		static void Script_SetCharacterNickNameLabelColor_set_target(ref DynVal ctx, DynVal v) { var status = (game.Script_SetCharacterNickNameLabelColor)ctx.obj; game.ConfTarget tmp_target; Decode_ConfTarget(v, out tmp_target); status.target = tmp_target; ctx.obj = status; }
		/// <summary>
		/// The color goes through Encode_ConfColor and Decode_ConfColor, following the same
		/// out-parameter pattern as ConfTarget.
		/// </summary>
		static void Script_SetCharacterNickNameLabelColor_get_color(DynVal ctx, ref DynVal v) { var p = (game.Script_SetCharacterNickNameLabelColor)ctx.obj; Encode_ConfColor(p.color, out v); }
		/// <summary>
		/// The decoded color lands in tmp_color first and is assigned to the field only after
		/// decoding returns.
		/// </summary>
		static void Script_SetCharacterNickNameLabelColor_set_color(ref DynVal ctx, DynVal v) { var status = (game.Script_SetCharacterNickNameLabelColor)ctx.obj; game.ConfColor tmp_color; Decode_ConfColor(v, out tmp_color); status.color = tmp_color; ctx.obj = status; }
		static void Script_ShowCharacterNickNameLabel_New(ref DynVal v) { v.obj = new game.Script_ShowCharacterNickNameLabel(); }
		static void Script_ShowCharacterNickNameLabel_get_target(DynVal ctx, ref DynVal v) { var p = (game.Script_ShowCharacterNickNameLabel)ctx.obj; Encode_ConfTarget(p.target, out v); }
		static void Script_ShowCharacterNickNameLabel_set_target(ref DynVal ctx, DynVal v) { var status = (game.Script_ShowCharacterNickNameLabel)ctx.obj; game.ConfTarget tmp_target; Decode_ConfTarget(v, out tmp_target); status.target = tmp_target; ctx.obj = status; }
		/// <summary>
		/// show is a uint exposed as a double, so scripts read it as a number such as 0 or 1 rather
		/// than a boolean.
		/// </summary>
		static void Script_ShowCharacterNickNameLabel_get_show(DynVal ctx, ref DynVal v) { var p = (game.Script_ShowCharacterNickNameLabel)ctx.obj; v.Set((double)p.show); }
		/// <summary>
		/// A fractional input is truncated, so 0.5 stores 0 and 1.2 stores 1.
		/// </summary>
		static void Script_ShowCharacterNickNameLabel_set_show(ref DynVal ctx, DynVal v) { var status = (game.Script_ShowCharacterNickNameLabel)ctx.obj; status.show = (uint)v.num; ctx.obj = status; }
		static void Script_IsUnitUnderEnemyTarget_New(ref DynVal v) { v.obj = new game.Script_IsUnitUnderEnemyTarget(); }
		/// <summary>
		/// Script_IsUnitUnderEnemyTarget is bound with only its target, encoded and decoded like
		/// every other ConfTarget field.
		/// </summary>
		static void Script_IsUnitUnderEnemyTarget_get_target(DynVal ctx, ref DynVal v) { var p = (game.Script_IsUnitUnderEnemyTarget)ctx.obj; Encode_ConfTarget(p.target, out v); }
		static void Script_IsUnitUnderEnemyTarget_set_target(ref DynVal ctx, DynVal v) { var status = (game.Script_IsUnitUnderEnemyTarget)ctx.obj; game.ConfTarget tmp_target; Decode_ConfTarget(v, out tmp_target); status.target = tmp_target; ctx.obj = status; }
		static void Script_ShowArenaBattleScreen_New(ref DynVal v) { v.obj = new game.Script_ShowArenaBattleScreen(); }
		static void Script_ShowArenaBattleScreen_get_intro_duration(DynVal ctx, ref DynVal v) { var p = (game.Script_ShowArenaBattleScreen)ctx.obj; v.Set((double)p.intro_duration); }
		/// <summary>
		/// intro_duration is narrowed from v.num to float with no range check.
		/// </summary>
		static void Script_ShowArenaBattleScreen_set_intro_duration(ref DynVal ctx, DynVal v) { var status = (game.Script_ShowArenaBattleScreen)ctx.obj; status.intro_duration = (float)v.num; ctx.obj = status; }
		static void Script_ShowArenaBattleScreen_get_countdown_duration(DynVal ctx, ref DynVal v) { var p = (game.Script_ShowArenaBattleScreen)ctx.obj; v.Set((double)p.countdown_duration); }
		static void Script_ShowArenaBattleScreen_set_countdown_duration(ref DynVal ctx, DynVal v) { var status = (game.Script_ShowArenaBattleScreen)ctx.obj; status.countdown_duration = (float)v.num; ctx.obj = status; }
		/// <summary>
		/// countdown_steps is an int and reaches v.Set without a double cast.
		/// </summary>
		static void Script_ShowArenaBattleScreen_get_countdown_steps(DynVal ctx, ref DynVal v) { var p = (game.Script_ShowArenaBattleScreen)ctx.obj; v.Set(p.countdown_steps); }
		/// <summary>
		/// The cast to int truncates, so 3.6 steps stores 3.
		/// </summary>
		static void Script_ShowArenaBattleScreen_set_countdown_steps(ref DynVal ctx, DynVal v) { var status = (game.Script_ShowArenaBattleScreen)ctx.obj; status.countdown_steps = (int)v.num; ctx.obj = status; }
		static void Script_ArenaEndFight_New(ref DynVal v) { v.obj = new game.Script_ArenaEndFight(); }
		/// <summary>
		/// won is a byte widened to int, so scripts read a value from 0 to 255.
		/// </summary>
		static void Script_ArenaEndFight_get_won(DynVal ctx, ref DynVal v) { var p = (game.Script_ArenaEndFight)ctx.obj; v.Set((int)p.won); }
		/// <summary>
		/// Narrowing to byte drops the fraction, so 1.9 stores 1; numbers outside 0 to 255 fall
		/// outside the conversion's range.
		/// </summary>
		static void Script_ArenaEndFight_set_won(ref DynVal ctx, DynVal v) { var status = (game.Script_ArenaEndFight)ctx.obj; status.won = (byte)v.num; ctx.obj = status; }
		static void Script_CopyPartyGuard_New(ref DynVal v) { v.obj = new game.Script_CopyPartyGuard(); }
		/// <summary>
		/// Script_CopyPartyGuard holds two ConfTarget fields, from and to, each with its own encode
		/// and decode pair.
		/// </summary>
		static void Script_CopyPartyGuard_get_from(DynVal ctx, ref DynVal v) { var p = (game.Script_CopyPartyGuard)ctx.obj; Encode_ConfTarget(p.from, out v); }
		/// <summary>
		/// Each setter decodes into its own temporary, so setting from never touches to and the two
		/// can be set in either order.
		/// </summary>
		static void Script_CopyPartyGuard_set_from(ref DynVal ctx, DynVal v) { var status = (game.Script_CopyPartyGuard)ctx.obj; game.ConfTarget tmp_from; Decode_ConfTarget(v, out tmp_from); status.from = tmp_from; ctx.obj = status; }
		static void Script_CopyPartyGuard_get_to(DynVal ctx, ref DynVal v) { var p = (game.Script_CopyPartyGuard)ctx.obj; Encode_ConfTarget(p.to, out v); }
		static void Script_CopyPartyGuard_set_to(ref DynVal ctx, DynVal v) { var status = (game.Script_CopyPartyGuard)ctx.obj; game.ConfTarget tmp_to; Decode_ConfTarget(v, out tmp_to); status.to = tmp_to; ctx.obj = status; }
		/// <summary>
		/// Script_WaitUnitAttack is bound with only its target.
		/// </summary>
		static void Script_WaitUnitAttack_New(ref DynVal v) { v.obj = new game.Script_WaitUnitAttack(); }
		static void Script_WaitUnitAttack_get_target(DynVal ctx, ref DynVal v) { var p = (game.Script_WaitUnitAttack)ctx.obj; Encode_ConfTarget(p.target, out v); }
		static void Script_WaitUnitAttack_set_target(ref DynVal ctx, DynVal v) { var status = (game.Script_WaitUnitAttack)ctx.obj; game.ConfTarget tmp_target; Decode_ConfTarget(v, out tmp_target); status.target = tmp_target; ctx.obj = status; }
		/// <summary>
		/// Script_WaitUnitWeaponAttack has the same single target binding as Script_WaitUnitAttack.
		/// </summary>
		static void Script_WaitUnitWeaponAttack_New(ref DynVal v) { v.obj = new game.Script_WaitUnitWeaponAttack(); }
		static void Script_WaitUnitWeaponAttack_get_target(DynVal ctx, ref DynVal v) { var p = (game.Script_WaitUnitWeaponAttack)ctx.obj; Encode_ConfTarget(p.target, out v); }
		static void Script_WaitUnitWeaponAttack_set_target(ref DynVal ctx, DynVal v) { var status = (game.Script_WaitUnitWeaponAttack)ctx.obj; game.ConfTarget tmp_target; Decode_ConfTarget(v, out tmp_target); status.target = tmp_target; ctx.obj = status; }
		static void Script_GetQuiverParams_New(ref DynVal v) { v.obj = new game.Script_GetQuiverParams(); }
		/// <summary>
		/// stack_size, damage_bonus and restore_tick are all ConfVarName objects passed through
		/// v.obj and v.Set without conversion.
		/// </summary>
		static void Script_GetQuiverParams_get_stack_size(DynVal ctx, ref DynVal v) { var p = (game.Script_GetQuiverParams)ctx.obj; v.Set(p.stack_size); }
		static void Script_GetQuiverParams_set_stack_size(ref DynVal ctx, DynVal v) { var status = (game.Script_GetQuiverParams)ctx.obj; status.stack_size = (game.ConfVarName)v.obj; ctx.obj = status; }
		static void Script_GetQuiverParams_get_damage_bonus(DynVal ctx, ref DynVal v) { var p = (game.Script_GetQuiverParams)ctx.obj; v.Set(p.damage_bonus); }
		static void Script_GetQuiverParams_set_damage_bonus(ref DynVal ctx, DynVal v) { var status = (game.Script_GetQuiverParams)ctx.obj; status.damage_bonus = (game.ConfVarName)v.obj; ctx.obj = status; }
		static void Script_GetQuiverParams_get_restore_tick(DynVal ctx, ref DynVal v) { var p = (game.Script_GetQuiverParams)ctx.obj; v.Set(p.restore_tick); }
		static void Script_GetQuiverParams_set_restore_tick(ref DynVal ctx, DynVal v) { var status = (game.Script_GetQuiverParams)ctx.obj; status.restore_tick = (game.ConfVarName)v.obj; ctx.obj = status; }
		static void Script_GetFocusParams_New(ref DynVal v) { v.obj = new game.Script_GetFocusParams(); }
		/// <summary>
		/// Script_GetFocusParams has four ConfVarName fields; each setter changes only its own
		/// field, so any subset can be set in any order.
		/// </summary>
		static void Script_GetFocusParams_get_restore_tick(DynVal ctx, ref DynVal v) { var p = (game.Script_GetFocusParams)ctx.obj; v.Set(p.restore_tick); }
		static void Script_GetFocusParams_set_restore_tick(ref DynVal ctx, DynVal v) { var status = (game.Script_GetFocusParams)ctx.obj; status.restore_tick = (game.ConfVarName)v.obj; ctx.obj = status; }
		static void Script_GetFocusParams_get_restore_tick_percent(DynVal ctx, ref DynVal v) { var p = (game.Script_GetFocusParams)ctx.obj; v.Set(p.restore_tick_percent); }
		static void Script_GetFocusParams_set_restore_tick_percent(ref DynVal ctx, DynVal v) { var status = (game.Script_GetFocusParams)ctx.obj; status.restore_tick_percent = (game.ConfVarName)v.obj; ctx.obj = status; }
		static void Script_GetFocusParams_get_damage_absorption(DynVal ctx, ref DynVal v) { var p = (game.Script_GetFocusParams)ctx.obj; v.Set(p.damage_absorption); }
		static void Script_GetFocusParams_set_damage_absorption(ref DynVal ctx, DynVal v) { var status = (game.Script_GetFocusParams)ctx.obj; status.damage_absorption = (game.ConfVarName)v.obj; ctx.obj = status; }
		/// <summary>
		/// shield_max follows the same ConfVarName pattern as the three focus fields before it.
		/// </summary>
		static void Script_GetFocusParams_get_shield_max(DynVal ctx, ref DynVal v) { var p = (game.Script_GetFocusParams)ctx.obj; v.Set(p.shield_max); }
		static void Script_GetFocusParams_set_shield_max(ref DynVal ctx, DynVal v) { var status = (game.Script_GetFocusParams)ctx.obj; status.shield_max = (game.ConfVarName)v.obj; ctx.obj = status; }
		/// <summary>
		/// Script_GetUnitMagicShield combines a ConfVarName var with a ConfTarget target.
		/// </summary>
		static void Script_GetUnitMagicShield_New(ref DynVal v) { v.obj = new game.Script_GetUnitMagicShield(); }
		static void Script_GetUnitMagicShield_get_var(DynVal ctx, ref DynVal v) { var p = (game.Script_GetUnitMagicShield)ctx.obj; v.Set(p.var); }
		static void Script_GetUnitMagicShield_set_var(ref DynVal ctx, DynVal v) { var status = (game.Script_GetUnitMagicShield)ctx.obj; status.var = (game.ConfVarName)v.obj; ctx.obj = status; }
		static void Script_GetUnitMagicShield_get_target(DynVal ctx, ref DynVal v) { var p = (game.Script_GetUnitMagicShield)ctx.obj; Encode_ConfTarget(p.target, out v); }
		static void Script_GetUnitMagicShield_set_target(ref DynVal ctx, DynVal v) { var status = (game.Script_GetUnitMagicShield)ctx.obj; game.ConfTarget tmp_target; Decode_ConfTarget(v, out tmp_target); status.target = tmp_target; ctx.obj = status; }
		/// <summary>
		/// Puts a new Script_SetUnitMagicShield into v.obj, the same way as the other _New
		/// functions.
		/// </summary>
		static void Script_SetUnitMagicShield_New(ref DynVal v) { v.obj = new game.Script_SetUnitMagicShield(); }
	} // class BHL_DLL_AutoBindings
} // namespace bhl
