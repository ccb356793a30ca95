using UnityEngine;

namespace game {
	/// <summary>
	/// A modifier as an item's info shows it: "+12 Armor", "+10% Attack". Multipliers and chances
	/// are tweaks of 1 (0.1 is 10%); bonuses are flat.
	/// </summary>
	public static class ConfModifierExtensions {
		public static string GetDescription(this ConfModifier m) {
			string name;
			bool percent = true;
			switch (m.type) {
				case EnumModifier.HP_BONUS: name = L.T("Health"); percent = false; break;
				case EnumModifier.HP_MULT: name = L.T("Health"); break;
				case EnumModifier.ATTACK_BONUS: name = L.T("Attack"); percent = false; break;
				case EnumModifier.ATTACK_MULT: case EnumModifier.ATTACK_MULT_LOCAL: name = L.T("Attack"); break;
				case EnumModifier.ATTACK_BONUS_MELEE: name = L.T("Melee Attack"); percent = false; break;
				case EnumModifier.ATTACK_MULT_MELEE: name = L.T("Melee Attack"); break;
				case EnumModifier.ATTACK_BONUS_RANGED: name = L.T("Ranged Attack"); percent = false; break;
				case EnumModifier.ATTACK_MULT_RANGED: name = L.T("Ranged Attack"); break;
				case EnumModifier.ATTACK_BONUS_MAGIC: name = L.T("Magic Attack"); percent = false; break;
				case EnumModifier.ATTACK_MULT_MAGIC: name = L.T("Magic Attack"); break;
				case EnumModifier.APS_MULT: case EnumModifier.APS_MULT_LOCAL: name = L.T("Attack Speed"); break;
				case EnumModifier.DEFENSE_BONUS: name = L.T("Armor"); percent = false; break;
				case EnumModifier.DEFENSE_MULT: case EnumModifier.DEFENSE_MULT_LOCAL: name = L.T("Armor"); break;
				case EnumModifier.DAMAGE_REDUCTION_BONUS: name = L.T("Damage Reduction"); break;
				case EnumModifier.DODGE_BONUS: name = L.T("Dodge Chance"); break;
				case EnumModifier.DODGE_BONUS_MELEE: name = L.T("Dodge Chance (melee)"); break;
				case EnumModifier.DODGE_BONUS_RANGED: name = L.T("Dodge Chance (ranged)"); break;
				case EnumModifier.EVASION_BONUS: name = L.T("Evasion"); percent = false; break;
				case EnumModifier.EVASION_MULT: name = L.T("Evasion"); break;
				case EnumModifier.CRIT_CHANCE_BONUS: name = L.T("Critical Chance"); break;
				case EnumModifier.CRIT_DMG_MULT: name = L.T("Critical Damage"); break;
				case EnumModifier.CRIT_RECEIVE_CHANCE_BONUS: name = L.T("Critical Chance against you"); break;
				case EnumModifier.CRIT_RECEIVE_DMG_MULT: name = L.T("Critical Damage taken"); break;
				case EnumModifier.DAMAGE_RECEIVE_DMG_MULT: name = L.T("Damage taken"); break;
				case EnumModifier.MOVE_SPEED_MULT: name = L.T("Move Speed"); break;
				case EnumModifier.COOLDN_REDUCT_MULT: name = L.T("Cooldown Reduction"); break;
				case EnumModifier.MISS_CHANCE_BONUS: name = L.T("Miss Chance"); break;
				case EnumModifier.XP_BONUS: name = L.T("XP"); percent = false; break;
				case EnumModifier.XP_MULT: name = L.T("XP"); break;
				case EnumModifier.GOLD_MULT: name = L.T("Gold"); break;
				case EnumModifier.STUN_RESIST_MULT: name = L.T("Stun Resistance"); break;
				case EnumModifier.EFFECT_RESIST_BONUS: name = L.T("Resistance"); percent = false; break;
				case EnumModifier.EFFECT_RESIST_MULT: name = L.T("Resistance"); break;
				case EnumModifier.DAMAGE_AXE: name = L.T("Damage with axes"); percent = false; break;
				case EnumModifier.DAMAGE_AXE_INRPC: name = L.T("Damage with axes"); break;
				case EnumModifier.DAMAGE_KATAR: name = L.T("Damage with katars"); percent = false; break;
				case EnumModifier.DAMAGE_KATAR_INRPC: name = L.T("Damage with katars"); break;
				case EnumModifier.DAMAGE_MACE: name = L.T("Damage with maces"); percent = false; break;
				case EnumModifier.DAMAGE_MACE_INRPC: name = L.T("Damage with maces"); break;
				default: name = m.type.ToString(); percent = false; break;
			}
			float v = percent ? m.value * 100f : m.value;
			string num = (Mathf.Round(Mathf.Abs(v) * 10f) / 10f).ToString();
			return (m.value < 0 ? "-" : "+") + num + (percent ? "% " : " ") + name;
		}
	}
}
