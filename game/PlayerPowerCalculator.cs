/*
 * Rates a character's gear by turning weapon DPS, armor, effective HP, offhand focus or quiver
 * values and ability gem levels into fractional levels. It does this through per-level threshold
 * tables in the level-difficulty config, then folds the levels into averages and a total power
 * score shaped by the power-calc config. Instances are cached per Unit through Open until Release.
 * BeginCalc and EndCalc bracket a measurement: the first saves HP and refreshes combat with
 * ModVar.force_persistent set, and the second clears the flag, refreshes again and restores HP.
 * Both configs are loaded once and kept in static fields.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace game {
public class PlayerPowerCalculator {
	private Unit                        character_;
	private CombatUnit                  combat_;
	private Abilities                 abilities_;
	private uint                              hp;
	private bool                    calc_started;
	
	private static ConfLocationLevelDifficulty conf_;
	private static ConfPlayerPowerCalc   power_conf_;
	
	private PlayerPowerCalculator(Unit character) {
		character_ =  character;
		combat_    =  character.combat;
		abilities_ =  character.abilities;
	}
	
	/// <summary>
	/// Filled by Open, one calculator per Unit; entries stay until Release clears the whole
	/// dictionary.
	/// </summary>
	private static Dictionary<Unit, PlayerPowerCalculator> calculators = new Dictionary<Unit, PlayerPowerCalculator>();

	static private ConfLocationLevelDifficulty conf {
		get {
			// Loaded on first access and reused afterwards; Release does not reset it.
			if(conf_ == null) conf_ = G.conf.Get<ConfLocationLevelDifficulty>("@config/level_difficulty");
		    return conf_;
		}
	}

	static private ConfPlayerPowerCalc power_conf {
		get {
			if(power_conf_ == null) power_conf_ = G.conf.Get<ConfPlayerPowerCalc>("@config/player_power_calc");
			return power_conf_;
		}
	}
   
	public static PlayerPowerCalculator Open(Unit character) {
		PlayerPowerCalculator res;
		if (calculators.TryGetValue(character, out res)) return res;
		res = new PlayerPowerCalculator(character);
		calculators.Add(character, res);
		return res;
	}

	public static void Release() {
		calculators.Clear();
	}

	public void BeginCalc() {
		// HP is saved before the refresh so EndCalc can restore it, so BeginCalc has to run before
		// EndCalc.
		hp = combat_.HP;
		ModVar.force_persistent = true;
		combat_.Refresh();
		calc_started = true;
	}

	public void EndCalc() {
		calc_started = false;
		ModVar.force_persistent = false;
		combat_.Refresh();
		// In town the character ends at full HP; elsewhere the HP saved by BeginCalc is restored.
		if(G.self.IsInTown()) combat_.MaxHP();
		else                  combat_.SetHP(hp);
	}

	static uint GetNotAdjustedEHpValue(uint level, EnumWeaponType weapon_type) {
		List<uint> lvls;
		if(weapon_type == EnumWeaponType.MELEE) lvls = conf.ehp2levels_melee_no_adjust;
		else									lvls = conf.ehp2levels_ranged_no_adjust;
		// Level must be at least 1 because it indexes level-1; levels past the end of the table
		// use the last entry.
		if(level >= lvls.Count) level = (uint)lvls.Count;
		var raw_lvl_val = lvls[(int)level - 1];
		var cur_hp      = G.self.player.combat.HP_MAX;
		// The result never falls below the current max HP of G.self.player, which is read from the
		// player rather than from this calculator's character.
		return raw_lvl_val < cur_hp ? cur_hp : raw_lvl_val;
	}

	static uint GetAdjustedEhpFullLevel(uint non_adjusted_ehp, EnumWeaponType weapon_type) {
		return (uint)Math.Round(GetAdjustedEhpLevel(non_adjusted_ehp, weapon_type));
	}

	static float GetAdjustedEhpLevel(uint non_adjusted_ehp, EnumWeaponType weapon_type) {
		int lvl = 0;
		List<uint> lvls;
		if(weapon_type == EnumWeaponType.MELEE) lvls = conf.ehp2levels_melee;
		else									lvls = conf.ehp2levels_ranged;
		if(lvls.Count == 0) return 0;
		// Threshold lookup, the same shape as the armor, focus, quiver and weapon lookups: lvl
		// becomes one past the last threshold the value reaches, and the remainder interpolates
		// toward the next threshold. With the table 100, 200, 400, a value of 300 gives 2.5, 50
		// gives 0.5 and 500 gives 3.
		for(int i=0; i<lvls.Count; ++i) {
			var ehp = lvls[i];
			if(non_adjusted_ehp >= ehp) lvl = i+1;
		}
		// At or past the top threshold the whole level is returned with no interpolation.
		if(lvl >= lvls.Count) return lvl;
		float prev = ( lvl   >0 && lvl-1<lvls.Count ? lvls[lvl-1] : 0);
		float next = ( lvl   >0 && lvl  <lvls.Count ? lvls[lvl]   : lvls[0]);
		float remn = ((float)non_adjusted_ehp - prev) / (next - prev);
		float res  = lvl + remn;
		return res;
	}

	public static uint GetArmorForLevel(int level, EnumWeaponType weapon_type) {
		List<uint> lvls;
		if(weapon_type == EnumWeaponType.MELEE) lvls = conf.armor2levels_melee;
		else									lvls = conf.armor2levels_ranged;
		// Table lookups are 1-based; a level of 0, a negative level or a level past the end of the
		// table returns 0.
		if(lvls.Count >= level && level > 0)
			return lvls[level - 1];
		return 0;
	}

	public static uint GetFocusPowerForLevel(int level) {
		if(conf.focus2levels.Count >= level && level > 0)
			return conf.focus2levels[level - 1];
		return 0;
	}

	public static uint GetQuiverDamageForLevel(int level) {
		if(conf.quiver2levels.Count >= level && level > 0)
			return conf.quiver2levels[level - 1];
		return 0;
	}

	public static uint GetBaseEffectResistForRealLevel(int level) {
		if(conf.effect_resist2levels.Count >= level && level > 0)
			return conf.effect_resist2levels[level - 1];
		return 0;
	}

	public static uint GetBaseEffectResistForNominalLevel(int level) {
		if(conf.effect_resist2levels_no_adjust.Count >= level && level > 0)
			return conf.effect_resist2levels_no_adjust[level - 1];
		return 0;
	}

	public static uint GetBaseEffectAttackForRealLevel(int level) {
		if(conf.effect_attack2levels.Count >= level && level > 0)
			return conf.effect_attack2levels[level - 1];
		return 0;
	}

	public static uint GetBaseEffectAttackForNominalLevel(int level) {
		if(conf.effect_attack2levels_no_adjust.Count >= level && level > 0)
			return conf.effect_attack2levels_no_adjust[level - 1];
		return 0;
	}

	public static float GetRealDPSForLevel(int level, EnumWeaponType weapon_type) {
		List<float> lvls;
		if(weapon_type == EnumWeaponType.MELEE) lvls = conf.weapon2levels_melee;
		else									lvls = conf.weapon2levels_ranged;
		if(lvls.Count >= level && level > 0)
			return lvls[level - 1];
		return 0;
	}

	public static float GetNominalDPSForLevel(int level, EnumWeaponType weapon_type) {
		List<float> lvls;
		if(weapon_type == EnumWeaponType.MELEE) lvls = conf.weapon2levels_melee_no_adjust;
		else									lvls = conf.weapon2levels_ranged_no_adjust;
		if(lvls.Count >= level && level > 0)
			return lvls[level - 1];
		return 0;
	}

	private float GetArmorNominalLevel() {
		int lvl = 0;
		List<uint> lvls;
		if(combat_.weapon.GetAttackType() == EnumWeaponType.MELEE) lvls = conf.armor2levels_melee;
		else 													   lvls = conf.armor2levels_ranged;
		for(int i=0; i<lvls.Count; ++i) {
			var dmg = lvls[i];
			if(combat_.armor >= dmg) lvl = i+1;
		}
		if(lvl >= lvls.Count) return lvl;
		// Below the first threshold prev is 0, so armor equal to half of lvls[0] gives 0.5.
		float prev = (lvl <= 0 ? 0 : lvls[lvl-1]);
		float next = (lvl <= 0 ? lvls[0] : lvls[lvl]);
		float remn = ((float)combat_.armor - prev) / (next - prev);
		float res  = lvl + remn;
		return res;
	}

	public float GetWeaponRealLevel() {
		float dps = combat_.GetDPS();
		var weapon = combat_.weapon;
		// Weapons in the BuffSilverlust category count with 10% more DPS, so 200 becomes 220.
		if(weapon.proto.categories.IndexOf(EnumEquipmentCategory.BuffSilverlust) != -1) {
			dps *= 1.1f;
		}
		return GetWeaponRealLevelForDPS(dps, combat_.weapon.GetAttackType());
	}

	public float GetWeaponNominalLevel() {
		float dps = combat_.GetDPS();
		var weapon = combat_.weapon;
		if(weapon.proto.categories.IndexOf(EnumEquipmentCategory.BuffSilverlust) != -1) {
			dps *= 1.1f;
		}
		return GetWeaponNominalLevelForDPS(dps, combat_.weapon.GetAttackType());
	}

	public static float GetWeaponRealLevelForDPS(float dps, EnumWeaponType weapon_type) {
		List<float> lvls;
		if(weapon_type == EnumWeaponType.MELEE) lvls = conf.weapon2levels_melee;
		else									lvls = conf.weapon2levels_ranged;
		// Real and nominal levels differ only in the table they use: weapon2levels or its
		// no_adjust variant.
		return DoGetWeaponLevelForDps(lvls, dps, weapon_type);
	}

	public static float GetWeaponNominalLevelForDPS(float dps, EnumWeaponType weapon_type) {
		List<float> lvls;
		if(weapon_type == EnumWeaponType.MELEE) lvls = conf.weapon2levels_melee_no_adjust;
		else									lvls = conf.weapon2levels_ranged_no_adjust;
		return DoGetWeaponLevelForDps(lvls, dps, weapon_type);
	}
	
	private static float GetFocusLevelForFocusPower(uint focus_power) {
		int lvl = 0;
		List<uint> lvls = conf.focus2levels;
		for(int i=0; i<lvls.Count; ++i) {
			float dps = lvls[i];
			if(focus_power >= dps) lvl = i+1;
		}
		if(lvl >= lvls.Count) return lvl;
		float prev = (float)(lvl <= 0 || lvl-1 >= lvls.Count ? 0 : lvls[lvl-1]);
		float next = (float)(lvl <= 0 || lvl   >= lvls.Count ? lvls[0] : lvls[lvl]);
		float remn = ((float)focus_power - prev) / (next - prev);
		float res  = lvl + remn;
		return res;
	}
	
	private static float GetQuiverLevelForDamage(float bonus_damage) {
		int lvl = 0;
		List<uint> lvls = conf.quiver2levels;
		for(int i=0; i<lvls.Count; ++i) {
			float dmg = lvls[i];
			if(bonus_damage >= dmg) lvl = i+1;
		}
		if(lvl >= lvls.Count) return lvl;
		float prev = (float)(lvl <= 0 || lvl-1 >= lvls.Count ? 0 : lvls[lvl-1]);
		float next = (float)(lvl <= 0 || lvl   >= lvls.Count ? lvls[0] : lvls[lvl]);
		float remn = ((float)bonus_damage - prev) / (next - prev);
		float res  = lvl + remn;
		return res;
	}
	
	private static float DoGetWeaponLevelForDps(List<float> weapon_levels, float dps, EnumWeaponType weapon_type) {
		int lvl = 0;
		for(int i=0; i<weapon_levels.Count; ++i) {
			float dps2 = weapon_levels[i];
			if(dps >= dps2) lvl = i+1;
		}
		if(lvl >= weapon_levels.Count) return lvl;
		float prev = (lvl <= 0 || lvl-1 >= weapon_levels.Count ? 0 : weapon_levels[lvl-1]);
		float next = (lvl <= 0 || lvl   >= weapon_levels.Count ? weapon_levels[0] : weapon_levels[lvl]);
		float remn = (dps - prev) / (next - prev);
		float res  = lvl + remn;
		return res;
	}

	public uint GetArmorRealLevel() {
		EnumWeaponType weapon_type = combat_.weapon.GetAttackType();
		// The nominal armor level is floored and mapped to an effective-HP value from the
		// unadjusted table, and that value is then rated against the adjusted table. A nominal
		// level below 1 returns 1 without any lookup, since GetNotAdjustedEHpValue indexes
		// level-1.
		var nominal_level = (uint)Math.Floor(GetArmorNominalLevel());
		if(nominal_level == 0) return 1;
		var adjusted_ehp  = GetNotAdjustedEHpValue(nominal_level, weapon_type);
		var real_level    = GetAdjustedEhpFullLevel(adjusted_ehp, weapon_type);
		return real_level;
	}

	public static float GetRealEhpForLevel(int level) {
		// Uses the melee table whatever the weapon type is.
		if(conf.ehp2levels_melee.Count >= level && level > 0)
			return conf.ehp2levels_melee[level - 1];
		return 0;
	}

	public uint GetRealLevel() {
		uint lvl = GetEquipmentRealWeighedAvgLevel();
		return lvl;
	}
	
	public uint GetNominalLevel() {
		var lvl = GetEquipmentNominalSimpleAvgLevel();
		return lvl;
	}

	public uint GetAvgLevelForDifficultyGuess() {
		var lvl = GetEquipmentRealSimpleAvgLevel();
		return lvl;
	}

	private float GetAbilitiesPoints() {
        uint count = GetAbilitiesCount();
        if (count < 1) return 0;
        var  efflvl   = GetAbilitiesNominalEffectiveLevel();
        // The share is the filled slot count and the total is SET_SIZE, so the points scale with
        // how many ability slots are occupied.
        return GetPowerPoints(efflvl, count, Abilities.SET_SIZE);
    }

    private uint GetAbilitiesCount() {
        uint count = 0;
        for(int i=0; i<Abilities.SET_SIZE; ++i) {
            var it = abilities_.GetAsItem(i, EnumEquipmentCategory.NONE);
            if(!it.IsValid()) continue;
            ++count;
        }
        return count;
    }

    public float GetAbilitiesNominalEffectiveLevel() {
		float sum = 0;
		float lvl   = 0;
		float mul_sum = 0;
		uint count = 0;
		float grow = (float)power_conf.abil_exp_grow;
		for(int i=0; i<Abilities.SET_SIZE; ++i) {
			var it = abilities_.GetAsItem(i, EnumEquipmentCategory.NONE);
			if(!it.IsValid()) continue;
			var gem = it.proto as ProtoGem;
			// Items whose level falls outside the gem's level list are skipped.
			if((int)it.level >= gem.levels.Count) continue;
			lvl = gem.levels[(int)it.level].abs_level;
			// Each level is weighted by grow^level times itself, and the mean is log_grow of the
			// weighted sum divided by the plain sum. With grow 2 and levels 2 and 4: (4*2 +
			// 16*4)/6 = 12, so the result is about 3.58, pulled toward the higher gem.
			mul_sum += (float)(Mathf.Pow(grow, lvl) * lvl)/* weight */;
			sum   += lvl;
			++count;
		}
		if(count < 1) return 0;
		float mean = (float)Math.Log(mul_sum / sum, grow);
		return mean;
	}

	private float GetOffhandItemLevel() {
		var weapon = combat_.weapon;
		// Magic weapons rate the focus and ranged weapons rate the quiver; any other weapon type
		// scores 0.
		if(weapon.GetAttackType() == EnumWeaponType.MAGIC) return GetFocusLevel();
		if(combat_.weapon.GetAttackType() == EnumWeaponType.RANGED) return GetQuiverLevel();
		return 0;
	}

	private float GetQuiverLevel() {
		EquipmentSlot slot = character_.equipment.GetOffhandSlot();
		if(slot.Empty()) return 0;
		InventoryItem item = slot.item;
		if(!(item.proto is ProtoQuiver)) return 0;
		Quiver quiver = Quiver.Make(item);
		// The quiver's value at index 0 is rated against quiver2levels; an empty offhand slot or a
		// non-quiver item gives 0.
		float total_damage = quiver.GetValue(0);
		return GetQuiverLevelForDamage(total_damage);
	}
	
	private float GetFocusLevel() {
		EquipmentSlot slot = character_.equipment.GetOffhandSlot();
		if(slot.Empty()) return 0;
		InventoryItem item = slot.item;
		if(!(item.proto is ProtoFocus)) return 0;
		Focus focus = Focus.Make(item);
		uint focus_power = focus.GetValue(0);
		return GetFocusLevelForFocusPower(focus_power);
	}

    private uint GetEquipmentRealWeighedAvgLevel() {
		int  weapon_level     = Mathf.RoundToInt(GetWeaponRealLevel());
		int  armor_level      = (int)GetArmorRealLevel();
		// Integer division truncates, so levels 3 and 4 give 3.
		var arm_wea = (armor_level + weapon_level) / 2;
		var n       = (float)(weapon_level + armor_level + arm_wea);
		var sum     = 0.0f;
		float grow  = (float)conf.equip_exp_grow;
		// Exponentially weighted mean of the three levels, log_grow(sum(grow^L * L) / sum(L)),
		// rounded up. With grow 2 and levels 4, 2 and 3: (64 + 8 + 24) / 9 ≈ 10.67, log2 ≈ 3.42,
		// so the result is 4.
		sum += Mathf.Pow(grow, (float)weapon_level) * weapon_level;
		sum += Mathf.Pow(grow, (float)armor_level) * armor_level;
		sum += Mathf.Pow(grow, arm_wea) * arm_wea;
		var glvl    = Mathf.Log(sum / n, grow);
		return (uint)Mathf.Ceil(glvl);
    }

    private uint GetEquipmentRealSimpleAvgLevel() {
		int  weapon_level     = Mathf.RoundToInt(GetWeaponRealLevel());
		int  armor_level      = (int)GetArmorRealLevel();
		var arm_wea = (armor_level + weapon_level) / 2;
    	float res   = arm_wea;
    	res = Mathf.Round(res);
		return (uint)res;
    }

    private uint GetEquipmentNominalSimpleAvgLevel() {
		int  weapon_level     = Mathf.RoundToInt(GetWeaponNominalLevel());
		// The nominal armor level is truncated toward zero before averaging.
		int  armor_level      = (int)GetArmorNominalLevel();
		var arm_wea = (armor_level + weapon_level) / 2;
    	float res   = arm_wea;
    	res = Mathf.Round(res);
		return (uint)res;
    }
	
    public uint GetTotalPower() {
    	ConfPlayerPowerCalcItem spec = FindPowerSpecForWeaponType(combat_.weapon.GetAttackType());
		float weapon_level  = GetWeaponNominalLevel();
		float armor_level   = GetArmorNominalLevel();
		float offhand_level = GetOffhandItemLevel();
		
		// ehp pp
		int lvl     = (int)Math.Round((armor_level+weapon_level)/2f);
		if (lvl<1) lvl = 1;
		// lvl is the rounded mean of the armor and weapon levels, at least 1. When armor_level
		// does not exceed lvl, _armor_level equals lvl; for example, weapon 5.0 and armor 3.4 give
		// 4.
		uint _armor_level    = (uint)Mathf.Clamp((float)lvl,armor_level,lvl);
		var eval_eh_mul = 1f;
		// Effective HP at that level is raised by the evasion percent, so 2000 with 10% evasion
		// becomes 2200, and is then rated as a fractional level against the adjusted ehp table.
		uint ehp            = CalcEhpForLevel(_armor_level);
		var evasion         = combat_.CalcEvasionPercent(_armor_level, eval_eh_mul);
		ehp					= (uint)Math.Round(ehp * (1 + evasion/100f));
		var ehp_level       = GetAdjustedEhpLevel(ehp, combat_.weapon.GetAttackType());
		
		// abilities pp
		var ref_effect_power = (float)StatusEffectCalc.GetRefEffectPower(_armor_level);
		float d_reduction, d_duration;
		StatusEffectCalc.CalcParams(
			ref_effect_power, 
			combat_, 
			EnumParty.PLAYER,
			out d_reduction, 
			out d_duration);
		// Status-effect reduction and duration, taken at the reference effect power for this
		// level, scale the whole total through reduction_share.
		var eff_mul         = (float)(1f + (float)spec.reduction_share*d_reduction*d_duration);
		
		// Each component gets its configured share divided by the sum of all five shares.
		float total_share   = (float)spec.weapon_share + (float)spec.armor_share + (float)spec.ehp_share + (float)spec.abilities_share + (float)spec.offhand_share;
		float weapon_points = GetPowerPoints(weapon_level,  (float)spec.weapon_share, total_share);
		float armor_points  = GetPowerPoints(armor_level,   (float)spec.armor_share,  total_share);
		float ehp_points    = GetPowerPoints(ehp_level,     (float)spec.ehp_share,    total_share);
		float offhand_points= GetPowerPoints(offhand_level, (float)spec.offhand_share,total_share);
		float abilities_points = GetAbilitiesPoints() * (float)spec.abilities_share/total_share;
		// armor_points appears twice in this sum, so armor counts at twice its configured share.
		float total_points  = (weapon_points + armor_points + armor_points + ehp_points + offhand_points + abilities_points) * eff_mul;
		uint total_power    = (uint)Math.Round(total_points);
		return total_power;
	}
	
	private float GetPowerPoints(float level, float share, float total_share) {
		// Levels below 1 count as 1; fractional levels are used as they are.
		if (level < 1f) level = 1f;
	    // = ((2*base+ grow*(lvl-1))/2)*lvl*level_pmul^lvl
	    var n        = ((2.0f * (float)power_conf.power_base + (float)power_conf.power_lin_grow*(level-1f)) / 2.0f) * level;
		// Example: with base 10, linear growth 2, exponential growth 1.1 and level 3, n = 36 and
		// mul ≈ 1.331, giving about 47.9 before scaling by share / total_share.
		var mul      = Mathf.Pow((float)power_conf.power_exp_grow, level);
		return (n * mul) * share / total_share;
	}

	private ConfPlayerPowerCalcItem FindPowerSpecForWeaponType(EnumWeaponType weapon_type) {
		for(int i=0; i<power_conf.items.Count; ++i) {
			if(power_conf.items[i].type == weapon_type) return power_conf.items[i];
		}
		// Returns null when no config item matches the weapon type.
		return null;
	}
	
	private uint CalcEhpForLevel(uint level) {
		// Reduction is capped at 0.99, so effective HP is at most 100 times HP_MAX; HP_MAX 1000 at
		// reduction 0.5 gives 2000.
		var reduction = Mathf.Clamp(combat_.GetDamageReduction(level),0f,0.99f);
		uint ehp = (uint)Mathf.RoundToInt(combat_.HP_MAX / (1f - reduction));
		return ehp;
	}

	public static int CalcPlayerLevelForAutobalancedLocation(int base_level) {
		// Builds a fresh calculator for the player, bypassing the Open cache, and brackets the
		// measurement with BeginCalc and EndCalc.
		var pc = new PlayerPowerCalculator(G.self.player);
		pc.BeginCalc();
		var player_level = pc.GetRealLevel();
		pc.EndCalc();
		var dif = (int)player_level - base_level;
		// A player at most one level above the base, or below it, gets the base level; otherwise
		// 70% of the gap is added, so base 10 and player level 14 give 10 + round(2.8) = 13.
		if(dif <= 1) return base_level;
		var dif_final = dif * 0.7f;
		return base_level + Mathf.RoundToInt((float)dif_final);
	}
	
	public static void RefreshSavedMaxDungeonDifficulty(int new_level) {
		var dif_mem = new VarName("MAX_COMMON_LOCATION_DIFFICULTY_LEVEL");
		int cur_max = (int)G.self.pmemory.GetOr(dif_mem, 0);
		// A level is written only if it is at least the stored maximum. A missing value counts as
		// 0 here but as 1 in GetSavedMaxDungeonDifficulty.
		if(cur_max > new_level) return;
		G.self.pmemory.Set(dif_mem, new_level);
	}
	
	public static int GetSavedMaxDungeonDifficulty() {
		return (int)G.self.pmemory.GetOr(new VarName("MAX_COMMON_LOCATION_DIFFICULTY_LEVEL"), 1);
	}
	
	public static int ApplyPlayerWeaponInflation(int nominal_level) {
		// Turns a nominal level into the adjusted melee DPS for that level, then rates that DPS
		// against the unadjusted melee table; a level outside the table yields DPS 0.
		float dps = GetRealDPSForLevel(nominal_level, EnumWeaponType.MELEE);
		return Mathf.RoundToInt(GetWeaponNominalLevelForDPS(dps, EnumWeaponType.MELEE));
	}
	
}
}
