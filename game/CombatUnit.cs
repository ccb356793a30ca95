/*
 * Keeps one unit's combat state (party, radii, levels, armor, resistance and a set of ModVar
 * modifiers) and turns incoming hits into HP loss through a private DamageRecevier that owns
 * current and max HP. An incoming hit goes through GetHit: the hitter is recorded, then the hit
 * may be dodged, reduced by armor, blocked by rounding, scaled by receive tweaks, made critical,
 * capped for untargetable units and finally dealt. Refresh rebuilds everything derived from
 * equipment in a fixed order and fires on_modifiers_changed last. Targeting uses the static Combat
 * registry: Init or Register add the unit, and the cutarget setter keeps every target's attackers
 * count in step. Purge returns all fields to their starting values so the instance can be reused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

namespace game
{

	public class CombatUnit : EntityComponent, IReleasable, IReusable
	{
		/// <summary>
		/// Orders candidate targets so the best one sorts first: lowest HP percent wins, then the
		/// higher priority for the candidate weapon's attack type, then, when attacker counts are
		/// equal, the smaller dist2, otherwise the candidate with fewer attackers.
		/// </summary>
		public class TargetsComparerWithPriority : IComparer<Combat.PotentialTarget>
		{
			public uint priority_attack_melee;
			public uint priority_attack_ranged;
			public uint priority_attack_magic;

			public TargetsComparerWithPriority(uint priority_attack_melee, uint priority_attack_ranged, uint priority_attack_magic)
			{
				this.priority_attack_melee = priority_attack_melee;
				this.priority_attack_ranged = priority_attack_ranged;
				this.priority_attack_magic = priority_attack_magic;
			}

			/// <summary>
			/// Maps the candidate weapon's attack type to one of the three configured priorities;
			/// any other type gets 0, the lowest priority.
			/// </summary>
			private uint GetPriorityForPotetialTarget(Combat.PotentialTarget target)
			{
				Weapon weapon = target.t.weapon;
				switch (weapon.GetAttackType())
				{
					case EnumWeaponType.MELEE:
						return priority_attack_melee;
					case EnumWeaponType.RANGED:
						return priority_attack_ranged;
					case EnumWeaponType.MAGIC:
						return priority_attack_magic;
					default:
						return 0;
				}
			}

			/// <summary>
			/// Example: A at 0.3 HP and B at 0.5 sorts A first whatever the priorities. With both
			/// at 0.5, a melee A with melee priority 2 beats a ranged B with ranged priority 1.
			/// With equal priority and two attackers each, the smaller dist2 comes first.
			/// </summary>
			public int Compare(Combat.PotentialTarget a, Combat.PotentialTarget b)
			{
				uint priorityA = GetPriorityForPotetialTarget(a);
				uint priorityB = GetPriorityForPotetialTarget(b);

				if (a.t.HP_PERCENT != b.t.HP_PERCENT)
					return a.t.HP_PERCENT < b.t.HP_PERCENT ? -1 : 1;

				if (priorityA != priorityB)
					return priorityA > priorityB ? -1 : 1;

				if (a.t.attackers == b.t.attackers)
					return b.dist2 > a.dist2 ? -1 : 1;

				return b.t.attackers > a.t.attackers ? -1 : 1;
			}
		}

		public delegate void OnMaxHPChanged(CombatUnit self);

		public delegate void OnModifiersChanged(CombatUnit self);

		/// <summary>
		/// Every modifier added from items and set bonuses carries this tag, so RefreshModifiers
		/// can drop them all with one RemoveTagged call before adding them again.
		/// </summary>
		private const int MODIFIER_EQUIPMENT_TAG = 1001;

		/// <summary>
		/// Upper bound for GetDamageReduction, so armor plus bonus can never remove more than 90%
		/// of a hit.
		/// </summary>
		private const float MAX_DR = 0.9f;

		private DamageRecevier damage_receiver = new DamageRecevier();

		public EnumParty party;

		public float orig_radius;

		public float radius;

		public float attack_radius;

		public float attack_sector;

		public float attack_radius_min;

		public uint hp_min;

		public ObscuredFloat armor;

		public ObscuredFloat status_effect_resistance;

		public ObscuredFloat relative_power;

		public ObscuredUInt avg_level;

		public ObscuredUInt attack_level;

		public ObscuredUInt force_attack_level;//overrides attack_level, 0 = disabled

		public Character character;

		public ObscuredUInt xp_level;

		public ObscuredFloat move_speed_base;

		public uint attacks;

		public uint kills;

		public uint weapon_kills;

		public uint last_killed_unit_hp;

		public uint attacks_streak;

		public uint weapon_attacks;

		public int last_hit_frame;

		public OnMaxHPChanged on_max_hp_changed;

		public OnModifiersChanged on_modifiers_changed;

		/// <summary>
		/// Incremented by the weapon setter on each assignment, so a caller can detect a weapon
		/// swap by comparing stamps.
		/// </summary>
		public int weapon_change_stamp;

		private Weapon _weapon;

		public Vector2 target_pos2D;

		/// <summary>
		/// Number of units whose cutarget is this unit; only the cutarget setter changes it, and
		/// the target comparer prefers candidates with fewer attackers.
		/// </summary>
		public int attackers;

		public bool can_be_target = true;

		public bool screen_check = true;

		public bool is_fixed_hp = true;

		public bool is_fixed_effect_resistance = true;

		/// <summary>
		/// Negative means not in use; RefreshArmor copies any value of 0 or more straight into
		/// armor.
		/// </summary>
		public float force_armor = -1f;

		/// <summary>
		/// The *_tweak vars act as multipliers and the *_bonus vars as addends in the refresh and
		/// damage formulas below, and the chance vars are rolled with Dice.
		/// </summary>
		public ModVar defense_bonus = new ModVar(0.0f, 0.0f, Mathf.Infinity);

		public ModVar defense_tweak = new ModVar(1f, 0.001f, Mathf.Infinity);

		public ModVar damage_reduction_bonus = new ModVar(0.0f, 0.0f, 1f);

		public ModVar attack_bonus = new ModVar(0.0f, 0.0f, Mathf.Infinity);

		public ModVar attack_tweak = new ModVar(1f, 0.001f, Mathf.Infinity);

		public ModVar aps_tweak = new ModVar(1f, 0.001f, Mathf.Infinity);

		public ModVar evasion_bonus = new ModVar(0.0f, 0.0f, Mathf.Infinity);

		public ModVar evasion_tweak = new ModVar(0.0f, 0.0f, Mathf.Infinity);

		public ModVar dodge_melee_chance = new ModVar(0.0f, 0.0f, 1f);

		public ModVar dodge_ranged_chance = new ModVar(0.0f, 0.0f, 1f);

		public ModVar miss_chance = new ModVar(0.0f, 0.0f, 1f);

		/// <summary>
		/// In GetHit, crit_tweak minus one is the number of extra damage rolls a crit adds, so 2.5
		/// adds one full roll and half of another.
		/// </summary>
		public ModVar crit_tweak = new ModVar(0.0f, 0.001f, Mathf.Infinity);

		public ModVar crit_chance = new ModVar(0.0f, 0.001f, 1f);

		public ModVar crit_receive_tweak = new ModVar(0.0f, 0.001f, Mathf.Infinity);

		public ModVar crit_receive_chance = new ModVar(0.0f, 0.001f, 1f);

		public ModVar damage_receive_tweak = new ModVar(1f, 0.001f, Mathf.Infinity);

		public ModVar hp_bonus = new ModVar(0.0f, 0.0f, Mathf.Infinity);

		public ModVar hp_tweak = new ModVar(1f, 0.001f, Mathf.Infinity);

		public ModVar hp_ps = new ModVar(1f, 0.001f, Mathf.Infinity);

		public ModVar gold_tweak = new ModVar(1f, 0.001f, Mathf.Infinity);

		public ModVar move_speed_tweak = new ModVar(0.0f, -1f, 1f);

		public ModVar stun_reduction = new ModVar(0.0f, 0.0f, 1f);

		public ModVar effect_resistance_bonus = new ModVar(0.0f, 0.001f, Mathf.Infinity);

		public ModVar effect_resistance_tweak = new ModVar(1f, 0.001f, Mathf.Infinity);

		public ModVar global_hp_tweak = new ModVar(1f, 0.001f, Mathf.Infinity);

		/// <summary>
		/// Set by UpdateHitter on every hit, including zero-damage hits and dodged ones.
		/// </summary>
		public WeakRef<GameObject> last_hitter = new WeakRef<GameObject>(null);

		/// <summary>
		/// Ids of set-bonus scripts this unit has added to its ai; RefreshEquipSets compares
		/// against it to add new scripts and remove stale ones.
		/// </summary>
		private List<int> equip_set_scripts = new List<int>();

		public List<AbilityDamageVulnerability> abil_damage_tweaks = new List<AbilityDamageVulnerability>();

		/// <summary>
		/// When either bound is above zero, this range replaces the weapon's own damage in every
		/// damage and DPS calculation.
		/// </summary>
		private ConfRange overrided_damage;

		private WeakRef<CombatUnit> _cutarget = new WeakRef<CombatUnit>(null);

		public bool target_is_foreground = true;

		public uint HP
		{
			get
			{
				return damage_receiver.hp_storage.HP;
			}
		}

		public uint HP_MAX
		{
			get
			{
				return damage_receiver.hp_storage.MaxHP;
			}
		}

		public float HP_PERCENT
		{
			get
			{
				return damage_receiver.hp_storage.GetHPPercent();
			}
		}

		public uint magic_shield
		{
			get
			{
				return damage_receiver.GetMagicShield();
			}
		}

		public Vector2 pos2D
		{
			get
			{
				return base.transform.position.FromXZ();
			}
		}

		public Weapon weapon
		{
			get
			{
				return _weapon;
			}
			private set
			{
				// The stamp is bumped even when the same weapon is assigned again.
				weapon_change_stamp++;
				_weapon = value;
			}
		}

		/// <summary>
		/// Returns null once the weak reference no longer holds the target.
		/// </summary>
		public CombatUnit cutarget
		{
			get
			{
				return _cutarget.ptr;
			}
			// A non-null value that is not an enemy is ignored and leaves the old target and all
			// counts unchanged. Otherwise the old target loses one attacker and the new one gains
			// one, so assigning the same target again has no net effect on its count.
			set
			{
				if ((bool)value && !Combat.IsEnemy(party, value.party))
					return;
				CombatUnit cutarget = _cutarget.ptr;
				if (cutarget != null)
				{
					cutarget.attackers--;
				}
				_cutarget.ptr = value;
				if (!(value == null))
				{
					value.attackers++;
				}
			}
		}

		public Unit target
		{
			get
			{
				CombatUnit cutarget = this.cutarget;
				if (cutarget != null)
				{
					return cutarget.GetComponent<Unit>();
				}
				return null;
			}
			// A Unit without a CombatUnit component gives null here and clears the target.
			set
			{
				if (value != null)
				{
					cutarget = value.GetComponent<CombatUnit>();
				}
				else
				{
					cutarget = null;
				}
			}
		}

		/// <summary>
		/// Returns every field to its starting value for reuse. _cutarget is cleared directly, not
		/// through the setter, so the old target's attackers count is not touched here; Unregister,
		/// called from OnRelease, is what clears the target through the setter.
		/// </summary>
		public void Purge()
		{
			character = null;
			party = EnumParty.NONE;
			orig_radius = 0f;
			radius = 0f;
			attack_radius = 0f;
			attack_radius_min = 0f;
			attack_sector = 0f;
			can_be_target = true;
			screen_check = true;
			damage_receiver.Reset();
			hp_min = 0u;
			is_fixed_hp = true;
			is_fixed_effect_resistance = true;
			armor = 0f;
			force_armor = -1f;
			status_effect_resistance = 0f;
			relative_power = 0f;
			move_speed_base = 0f;
			avg_level = 0u;
			attack_level = 0u;
			force_attack_level = 0u;
			defense_bonus.Reset();
			defense_tweak.Reset();
			damage_reduction_bonus.Reset();
			attack_bonus.Reset();
			attack_tweak.Reset();
			aps_tweak.Reset();
			evasion_bonus.Reset();
			evasion_tweak.Reset();
			dodge_melee_chance.Reset();
			dodge_ranged_chance.Reset();
			miss_chance.Reset();
			crit_tweak.Reset();
			crit_chance.Reset();
			crit_receive_tweak.Reset();
			crit_receive_chance.Reset();
			damage_receive_tweak.Reset();
			hp_bonus.Reset();
			hp_tweak.Reset();
			hp_ps.Reset();
			gold_tweak.Reset();
			move_speed_tweak.Reset();
			stun_reduction.Reset();
			effect_resistance_bonus.Reset();
			effect_resistance_tweak.Reset();
			global_hp_tweak.Reset();
			attacks = 0u;
			weapon_attacks = 0u;
			kills = 0u;
			weapon_kills = 0u;
			last_killed_unit_hp = 0u;
			attacks_streak = 0u;
			last_hit_frame = 0;
			weapon_change_stamp = 0;
			attackers = 0;
			target_is_foreground = true;
			on_max_hp_changed = null;
			on_modifiers_changed = null;
			_cutarget.ptr = null;
			last_hitter.ptr = null;
			_weapon = default(Weapon);
			target_pos2D = default(Vector2);
			overrided_damage.min = 0f;
			overrided_damage.max = 0f;
			equip_set_scripts.Clear();
			abil_damage_tweaks.Clear();
		}

		/// <summary>
		/// Only forgets which set scripts were added, so the next RefreshEquipSets adds every
		/// available script again through AddUnique.
		/// </summary>
		public void Sleep()
		{
			equip_set_scripts.Clear();
		}

		public override void OnRelease()
		{
			Unregister();
		}

		/// <summary>
		/// Both levels start at level_, HP is set up through the damage receiver, and the unit is
		/// added to Combat before target is cleared through the setter, which also releases any
		/// target left from earlier use.
		/// </summary>
		public void Init(uint level_, uint hp_, float radius_)
		{
			orig_radius = radius_;
			radius = radius_;
			attack_radius = 0f;
			attack_radius_min = 0f;
			attack_sector = 0f;
			attacks_streak = 0u;
			damage_receiver.Init(hp_);
			avg_level = level_;
			attack_level = level_;
			Combat.Register(this);
			target = null;
		}

		public float GetWeaponAvgDamage(Weapon weapon_, int level_ = 0)
		{
			// A level of 0 or below falls back to the weapon's own level.
			level_ = ((level_ > 0) ? level_ : weapon_.level);
			float avg_damage = GetWeaponBaseDamage(weapon_, level_).Center();
			// Center of the base range rounded to one decimal, with no attack_tweak or
			// attack_bonus applied.
			return (float)Math.Round(avg_damage, 1);
		}

		public float GetAvgDamage()
		{
			return GetWeaponAvgDamage(weapon, weapon.level);
		}

		/// <summary>
		/// Uses base damage with the expected crit bonus; GetDPS adds attack_tweak and attack_bonus
		/// on top, and GetWeaponDPS applies the tweaks but leaves out crit.
		/// </summary>
		public float GetCurrentWeaponDPS()
		{
			float dps = GetWeaponAttackDamageWithCrit(weapon, weapon.level) * GetWeaponAPS(weapon);
			return (float)Math.Round(dps, 1);
		}

		public float GetDPS()
		{
			float avg_damage = GetAttackDamage().Center();
			// Expected crit gain per hit: with an average of 100, crit_chance 0.2 and crit_tweak
			// 2, the bonus is 100 × 0.2 × 1 = 20, giving 120 before multiplying by attacks per
			// second.
			float crit_bonus = avg_damage * crit_chance.Get(false) * (crit_tweak.Get(false) - 1f);
			float damage_with_crit = avg_damage + crit_bonus;
			float dps = damage_with_crit * GetWeaponAPS(weapon);
			return (float)Math.Round(dps, 1);
		}

		public float GetWeaponDPS()
		{
			float avg_damage = GetAttackDamage().Center();
			float dps = avg_damage * GetWeaponAPS(weapon);
			return (float)Math.Round(dps, 1);
		}

		private ConfRange GetWeaponBaseDamage(Weapon weapon_, int level_)
		{
			// The override wins if either bound is positive, so a range of 0 to 5 still replaces
			// the weapon damage.
			if ((double)overrided_damage.min > 0.0 || (double)overrided_damage.max > 0.0)
			{
				return overrided_damage;
			}
			return weapon_.GetDamageForLevel(level_);
		}

		private float GetWeaponAttackDamageWithCrit(Weapon weapon_, int level_)
		{
			float avg_damage = GetWeaponBaseDamage(weapon_, level_).Center();
			float crit_bonus = avg_damage * crit_chance.Get(false) * (crit_tweak.Get(false) - 1f);
			return avg_damage + crit_bonus;
		}

		private float GetWeaponAPS(Weapon weapon_)
		{
			return weapon_.GetAPS() * aps_tweak.Get(false);
		}

		public float GetAPS()
		{
			return GetWeaponAPS(weapon);
		}

		public ConfRange GetAttackDamage()
		{
			return (GetWeaponBaseDamage(weapon, weapon.level).Multiply(attack_tweak.Get(false))).Add(attack_bonus.Get(false));
		}

		public ConfRange GetBaseDamage()
		{
			return GetWeaponBaseDamage(weapon, weapon.level);
		}

		public float GetDamageReduction(uint attacker_level)
		{
			// Armor curve: with attacker level 1 the scale is 1, and armor 100 at defense_tweak 1
			// gives 10000 / (10000 + 5000) ≈ 0.667. Each attacker level multiplies the denominator
			// term by 1.2, so the same armor protects less against higher levels. An
			// attacker_level of 0 wraps the uint subtraction to its maximum, which makes
			// level_scale infinite and the armor part 0.
			float level_scale = Mathf.Pow(1.2f, (float)(attacker_level - 1u));
			float a = Mathf.Pow((float)armor * defense_tweak.Get(false), 2f);
			float value = a / (a + level_scale * 5000f);
			return Mathf.Clamp(value + damage_reduction_bonus.Get(false), 0f, MAX_DR);
		}

		public void SetDamageRange(ConfRange damage)
		{
			overrided_damage.min = damage.min;
			overrided_damage.max = damage.max;
		}

		public void SetMaxHP(uint hp_)
		{
			damage_receiver.hp_storage.MaxHP = hp_;
			// Raising the maximum also refills HP to the new maximum.
			MaxHP();
		}

		public void SetHPPercent(float value)
		{
			damage_receiver.hp_storage.SetHPPercent(value);
		}

		public void SetAPS(float val)
		{
			_weapon.SetAPS(val);
		}

		public void Register()
		{
			Combat.Register(this);
		}

		public void Unregister()
		{
			Combat.Unregister(this);
			target = null;
		}

		/// <summary>
		/// Always scales from orig_radius, so calls do not compound: with orig 0.5, scale 2 gives 1
		/// and a later scale 3 gives 1.5.
		/// </summary>
		public void ScaleRaduis(float scale_)
		{
			radius = orig_radius * scale_;
		}

		public void LinkToCharacter(Character character_)
		{
			character = character_;
		}

		/// <summary>
		/// Only for units linked to a Character: avg_level comes from the power calculator's
		/// nominal level, and attack_level comes from force_attack_level when it is set, otherwise
		/// from the actual level of the weapon item.
		/// </summary>
		private void UpdatePlayerLevel()
		{
			if (character == null)
				return;
			PlayerPowerCalculator playerPowerCalculator = PlayerPowerCalculator.Open(character);
			avg_level = playerPowerCalculator.GetNominalLevel();

			if (force_attack_level > 0)
			{
				attack_level = force_attack_level;
				return;
			}

			attack_level = (uint)EquipmentMaker.GetItemActualLevel(weapon.item);
		}

		/// <summary>
		/// Refresh then runs UpdatePlayerLevel, which for a linked character overwrites avg_level
		/// and attack_level again. xp_level stays, and GetBaseHP reads it.
		/// </summary>
		public void SetXpLevel(uint xp_level_)
		{
			xp_level = xp_level_;
			avg_level = xp_level_;
			attack_level = xp_level_;
			Refresh();
		}

		public void ForceAttackLevel(uint new_attack_level)
		{
			force_attack_level = new_attack_level;
			attack_level = new_attack_level;
		}

		/// <summary>
		/// Derives attack_level from avg_level through the location level table, leaving avg_level
		/// as it is.
		/// </summary>
		public void RecalcAttackLevel()
		{
			attack_level = LocationComplexityAnalizer.GetLocationNominalLevel(avg_level);
		}

		public void SetMagicShield(uint value)
		{
			damage_receiver.SetMagicShield(value);
		}

		public void SetMagicShieldDamageAbsorption(float value)
		{
			damage_receiver.SetMagicShieldDamageAbsorption(value);
		}

		/// <summary>
		/// Does nothing while is_fixed_hp is set, which is its starting value. Example: base 100,
		/// hp_bonus 20, hp_tweak 1.5 and global 1 give ceil(120 × 1.5) = 180. Only the maximum is
		/// changed, and the callback fires only when it differs from the old one.
		/// </summary>
		private void RefreshMaxHP()
		{
			if (is_fixed_hp)
				return;
			uint baseHP = GetBaseHP();
			uint max_hp = (uint)Mathf.Ceil(((float)baseHP + hp_bonus.Get(false)) * hp_tweak.Get(false) * global_hp_tweak.Get(false));
			bool changed = max_hp != damage_receiver.hp_storage.MaxHP;
			damage_receiver.hp_storage.MaxHP = max_hp;
			if (changed && on_max_hp_changed != null)
			{
				on_max_hp_changed(this);
			}
		}

		private uint GetBaseHP()
		{
			ConfBaseStatsItem confBaseStatsItem = FindBaseStatsItem(xp_level);
			return confBaseStatsItem.hp;
		}

		/// <summary>
		/// Picks the item with the highest level not above for_level: with items at levels 1, 5 and
		/// 10, level 7 picks 5. If every item's level is above for_level, it returns null.
		/// </summary>
		private ConfBaseStatsItem FindBaseStatsItem(uint for_level)
		{
			ConfBaseStats confBaseStats = G.conf.Get<ConfBaseStats>("@config/base_stats");
			ConfBaseStatsItem result = null;
			for (int i = 0; i < confBaseStats.items.Count; i++)
			{
				ConfBaseStatsItem confBaseStatsItem = confBaseStats.items[i];
				if (confBaseStatsItem.level <= for_level && (result == null || result.level < confBaseStatsItem.level))
				{
					result = confBaseStatsItem;
				}
			}
			return result;
		}

		public void MaxHP()
		{
			damage_receiver.hp_storage.RestoreAtMax();
		}

		public void SetHP(uint v)
		{
			damage_receiver.hp_storage.HP = v;
		}

		/// <summary>
		/// Equipment modifiers are rebuilt first. The weapon is refreshed before UpdatePlayerLevel,
		/// which reads weapon.item, and on_modifiers_changed fires only after every value is
		/// updated.
		/// </summary>
		public void Refresh()
		{
			RefreshModifiers();
			Unit unit = this.EnsureComponent<Unit>();
			relative_power = unit.proto.relative_power;
			RefreshWeapon();
			RefreshArmor();
			RefreshEquipSets();
			RefreshMaxHP();
			RefreshEffectResistance();
			UpdatePlayerLevel();
			if (on_modifiers_changed != null)
			{
				on_modifiers_changed(this);
			}
		}

		/// <summary>
		/// An empty weapon slot returns early and keeps the previous weapon and radii. A new Weapon
		/// is built only when the equipped item differs, so the change stamp moves only on a real
		/// swap, while the attack script and radii are copied from the proto on every call.
		/// </summary>
		public void RefreshWeapon()
		{
			Unit unit = this.EnsureComponent<Unit>();
			InventoryItem weaponItem = unit.equipment.GetWeaponItem();
			if (weaponItem.IsEmpty())
				return;
			if (!weaponItem.IsEqual(weapon.item))
			{
				weapon = Weapon.Make(weaponItem);
			}
			unit.ai.custom_attack = weapon.proto.attack_script;
			attack_radius = weapon.proto.attack_radius;
			attack_radius_min = weapon.proto.attack_radius_min;
			attack_sector = weapon.proto.attack_sector;
		}

		public void ForceArmor(float value)
		{
			force_armor = value;
			RefreshArmor();
		}

		private void RefreshItemsModifiers()
		{
			Unit u = this.EnsureComponent<Unit>();

			// Each equipped item adds all of its modifiers under the equipment tag.
			u.equipment.ForeachEquipment(delegate(ProtoEquipment p, InventoryItem item)
			{
				u.modifiers.Add(item.GetAllModifiers(), MODIFIER_EQUIPMENT_TAG);
			});
		}

		private void RefreshEquipSetsModifiers()
		{
			Unit u = this.EnsureComponent<Unit>();


			HList<Equipment.SetInfo> setsInfo = u.equipment.CalcAllSetsInfo();

			for (int i = 0; i < setsInfo.Count; ++i)
			{
				for (int j = 0; j < setsInfo[i].bonuses.Count; ++j)
				{
					Equipment.SetBonus bonus = setsInfo[i].bonuses[j];
					// Set bonuses that are not active are skipped.
					if (bonus.available == false)
						continue;

					u.modifiers.Add(bonus.conf.modifiers, MODIFIER_EQUIPMENT_TAG);
				}
			}
		}

		/// <summary>
		/// Only units with a Character get equipment modifiers. Removing the tagged ones first
		/// means repeated refreshes do not stack them.
		/// </summary>
		private void RefreshModifiers()
		{
			if (GetComponent<Character>() == null)
				return;

			Unit u = this.EnsureComponent<Unit>();
			u.modifiers.RemoveTagged(MODIFIER_EQUIPMENT_TAG);
			RefreshItemsModifiers();
			RefreshEquipSetsModifiers();
		}

		/// <summary>
		/// Without a forced value, the total is default_armor plus each armor piece's GetValue(0)
		/// plus defense_bonus, rounded up, then times defense_tweak. For example, 10 + 20 + 15.5 +
		/// 4 gives ceil(49.5) = 50, and 50 × 1.2 = 60.
		/// </summary>
		public void RefreshArmor()
		{
			if (force_armor >= 0f)
			{
				armor = force_armor;
			}
			else
			{
				Unit u = this.EnsureComponent<Unit>();
				float total_armor = u.proto.default_armor;
				u.equipment.ForeachArmor(delegate(ProtoArmor p, InventoryItem item)
				{
					// Inside this delegate, armor is the local piece, not the field.
					Armor armor = Armor.Make(item);
					total_armor += armor.GetValue(0);
				});
				armor = (Mathf.Ceil(total_armor + (float)defense_bonus.Get(false)) * defense_tweak.Get(false));
			}
		}

		/// <summary>
		/// Starts from zero each time. A fixed unit takes only its proto value; otherwise accessory
		/// values are summed, the bonus is added and the tweak multiplies the result, so 10 + 5 + 5
		/// at tweak 1.5 gives 30.
		/// </summary>
		public void RefreshEffectResistance()
		{
			status_effect_resistance = 0f;

			if (is_fixed_effect_resistance)
			{
				Unit u = this.EnsureComponent<Unit>();

				status_effect_resistance = u.proto.effect_resistance;
			}
			else
			{
				Unit u = this.EnsureComponent<Unit>();

				u.equipment.ForeachAccessory(delegate (InventoryItem item)
				{
					Accessory acc = Accessory.Make(item);
					status_effect_resistance = (float)status_effect_resistance + (float)acc.GetValue(0);
				});

				status_effect_resistance = (float)status_effect_resistance + (float)effect_resistance_bonus.Get(false);
				status_effect_resistance = (float)status_effect_resistance * effect_resistance_tweak.Get(false);
			}
		}

		/// <summary>
		/// Keeps the ai's set-bonus scripts in step with the active bonuses. New ones are added,
		/// ones still active are left alone and stale ones are removed; only units with a Character
		/// take part.
		/// </summary>
		public void RefreshEquipSets()
		{
			if (GetComponent<Character>() == null)
				return;

			Unit unit = this.EnsureComponent<Unit>();

			HList<Equipment.SetInfo> setsInfo = unit.equipment.CalcAllSetsInfo();
			HList<int> tempScriptList = new HList<int>();

			for (int i = 0; i < setsInfo.Count; ++i)
			{
				for (int j = 0; j < setsInfo[i].bonuses.Count; ++j)
				{
					Equipment.SetBonus bonus = setsInfo[i].bonuses[j];

					if (bonus.available == false)
						continue;

					if (bonus.conf.script.IsEmpty())
						continue;

					// The id is the set proto id doubled plus the bonus index, so set 7 gives 14
					// for bonus 0 and 15 for bonus 1.
					int script_id = (int)(((ulong)setsInfo[i].proto.id << 1) + (uint)j);

					tempScriptList.Add(script_id);

					// Every active id is recorded in tempScriptList before this check, so scripts
					// that are already running survive the removal pass below.
					if (equip_set_scripts.Contains(script_id))
						continue;

					var script = bonus.conf.script;
					equip_set_scripts.Add(script_id);

					// When the ai drops the script on its own, the callback removes its id, so a
					// later refresh can add it again.
					unit.ai.AddUnique(script, script_id, false, delegate
					{
						equip_set_scripts.Remove(script_id);
					});
				}
			}

			//Remove old scripts
			for (int i = equip_set_scripts.Count - 1; i >= 0; i--)
			{
				// Walking from the end lets RemoveAt run without skipping entries. Any id not seen
				// as active in this pass is removed both from the list and from the ai.
				int script_id = equip_set_scripts[i];
				if (!tempScriptList.Contains(script_id))
				{
					equip_set_scripts.RemoveAt(i);
					unit.ai.RemoveByID(script_id);
				}
			}
		}

		private static void ApplyEquipSetBonus(Unit u, ConfEquipSetBonus bonus)
		{
		}

		/// <summary>
		/// A level of 0 or below uses the armor's own level, and the value is rounded up after the
		/// tweak: 12.3 × 1.5 = 18.45 gives 19.
		/// </summary>
		public float GetArmorItemTotalValue(Armor armor_, int level_ = 0)
		{
			level_ = ((level_ > 0) ? level_ : armor_.level);
			return Mathf.Ceil(armor_.GetValue(level_) * defense_tweak.Get(false));
		}

		public void Update()
		{
			damage_receiver.Update();
		}

		/// <summary>
		/// Both target searches reset attacks_streak when nothing is found.
		/// </summary>
		public Unit FindTarget(Unit not_this_one = null)
		{
			CombatUnit combatUnit = Combat.FindClosestTarget(this, screen_check, not_this_one);
			if (combatUnit != null)
			{
				return combatUnit.GetComponent<Unit>();
			}
			attacks_streak = 0u;
			return null;
		}

		/// <summary>
		/// One comparer is shared by every CombatUnit, and each FindPriorityTarget call overwrites
		/// its three priorities just before using it.
		/// </summary>
		static TargetsComparerWithPriority comparer = new TargetsComparerWithPriority(0, 0, 0);

		public Unit FindPriorityTarget(uint priority_attack_melee, uint priority_attack_ranged, uint priority_attack_magic , Unit not_this_one = null)
		{

			comparer.priority_attack_melee = priority_attack_melee;
			comparer.priority_attack_ranged = priority_attack_ranged;
			comparer.priority_attack_magic = priority_attack_magic;

			CombatUnit combatUnit = Combat.FindClosestTarget(this, screen_check, not_this_one, comparer);
			if (combatUnit != null)
			{
				return combatUnit.GetComponent<Unit>();
			}
			attacks_streak = 0u;
			return null;
		}

		/// <summary>
		/// The Unit's can_be_target flag is checked first. With check_sector the target must also
		/// lie inside attack_sector around the unit's forward direction; otherwise only the
		/// distance band between radius_min and radius is checked.
		/// </summary>
		public bool CanAttack(Unit t, float radius, float radius_min, bool check_sector)
		{
			if (!t.can_be_target)
				return false;
			Transform tf = base.transform;
			if (check_sector)
				return Combat.IsAttackSectorOk(tf.position, tf.forward, radius, radius_min, attack_sector, t.combat);
			return Combat.IsAttackDistanceOk(tf.position, radius, radius_min, t.combat);
		}

		public bool CanAttack(Unit t, bool check_sector)
		{
			return CanAttack(t, attack_radius, attack_radius_min, check_sector);
		}

		public CombatInfo RequestTargetInfo()
		{
			return Combat.RequestTargetInfo(this);
		}

		/// <summary>
		/// Every call counts as an attack, misses included. On a hit, the value is the unrolled
		/// damage range from GetAttackDamage with attack_tweak and attack_bonus applied.
		/// </summary>
		public AttackInfo NewAttack(bool weapon = false)
		{
			AttackInfo result = default(AttackInfo);
			attacks++;
			attacks_streak++;
			if (weapon)
			{
				weapon_attacks++;
			}
			bool missed = miss_chance.Dice(false);
			if (missed)
			{
				result.status = AttackStatus.MISS;
				return result;
			}
			result.status = AttackStatus.OK;
			result.value = GetAttackDamage();
			return result;
		}

		public DamageInfo GetHit(HitInfo hit)
		{
			// Rolls one value from the hit's range. force_knock_down is then copied over, but it
			// is cleared when this unit cannot be targeted.
			DamageInfo hit2 = GetHit(hit.dmg_range.Random(), hit.inflictor, hit.type, hit.weapon,hit.crit_chance);
			hit2.force_knock_down = hit.force_knock_down;
			if (!can_be_target)
				hit2.force_knock_down = false;
			return hit2;
		}

		public DamageInfo GetHit(ConfRange dmg_range, GameObject hitter, EnumHit type = EnumHit.MELEE, bool weapon = false, EnumCritChance crit_chance = EnumCritChance.RANDOM)
		{
			return GetHit(dmg_range.Random(), hitter, type, weapon,crit_chance);
		}

		/// <summary>
		/// GetHit calls this on the attacker, so the rolled base damage and damage_receive_tweak
		/// belong to the attacker, while damage_reduction is the receiver's value passed in.
		/// </summary>
		private float GetDamageWithReductionAndReceiveTweak(float damage_reduction)
		{

			float damage = GetBaseDamage().Random();

			damage *= (1 - damage_reduction);
			damage *= damage_receive_tweak.Get(false);
			return damage;
		}

		/// <summary>
		/// Zero damage returns HIT with value 0 before any dodge roll. A hitter without a
		/// CombatUnit counts as level 1 and cannot crit unless the crit mode allows it without one,
		/// which the condition below does not.
		/// </summary>
		public DamageInfo GetHit(float weapon_damage, GameObject hitter, EnumHit type = EnumHit.MELEE, bool weapon = false, EnumCritChance crit_chance = EnumCritChance.RANDOM)
		{
			DamageInfo result = default(DamageInfo);
			result.weapon = weapon;
			result.hitter = hitter;
			UpdateHitter(hitter);
			if (weapon_damage == 0f)
			{
				result.status = DamageStatus.HIT;
				return result;
			}
			CombatUnit attacker_combat = hitter != null ? hitter.GetComponent<CombatUnit>() : null;
			Unit attacker_unit = hitter != null ? hitter.GetComponent<Unit>() : null;
			uint attacker_level = attacker_combat != null ? attacker_combat.attack_level : 1u;
			if (IsHitDodged(attacker_unit, type))
			{
				result.status = DamageStatus.DODGE;
				return result;
			}
			float damage_reduction = GetDamageReduction(attacker_level);
			// Example: 100 damage at a reduction of 0.667 leaves 33.3, and a receive tweak of 1.2
			// then makes it about 40.
			float hit_damage = weapon_damage * (1f - (float)damage_reduction);
			// A hit that rounds to zero after armor, such as 1.4 at a reduction of 0.7 (0.42),
			// becomes BLOCK, with the whole weapon damage reported as reduction.
			if (Mathf.RoundToInt(hit_damage) == 0)
			{
				result.reduction = weapon_damage;
				result.status = DamageStatus.BLOCK;
				return result;
			}
			hit_damage *= damage_receive_tweak.Get(false);
			result.status = DamageStatus.HIT;
			result.value = hit_damage;
			result.reduction = weapon_damage - hit_damage;
			bool crit_by_attacker = false;
			// The attacker's crit roll happens only above a chance of 0.001, but the receiver's
			// own crit-receive roll is made on every hit that gets this far.
			if (attacker_combat != null && attacker_combat.crit_chance.Get(false) > 0.001f)
			{
				crit_by_attacker = attacker_combat.crit_chance.Dice(false);
			}
			bool crit_on_receiver = crit_receive_chance.Dice(false);
			// NEVER always prevents a crit, FORCE always causes one, and otherwise either roll is
			// enough, but only when the attacker has a CombatUnit.
			if (crit_chance != EnumCritChance.NEVER && attacker_combat != null && (crit_chance == EnumCritChance.FORCE || crit_by_attacker || crit_on_receiver))
			{
				// With crit_tweak 2.8 the strength is 1.8: one full extra roll is added, then 0.8
				// of a second. A crit_tweak of 1 or less adds nothing, yet the status still
				// becomes CRIT.
				float crit_strenth = (float) attacker_combat.crit_tweak.Get(false) - 1;
				for (int i = 0; i < (int) crit_strenth; ++i) //multiple crits
				{
					hit_damage += attacker_combat.GetDamageWithReductionAndReceiveTweak(damage_reduction);
				}
				crit_strenth -= (int) crit_strenth;
				if (crit_strenth > 0)
				{
					hit_damage += attacker_combat.GetDamageWithReductionAndReceiveTweak(damage_reduction) * crit_strenth;// rest of crit (eg 0.8th crit)
				}
				//apply damage_receiving_crit bonus
				hit_damage = crit_on_receiver ? hit_damage * (1f + crit_receive_tweak.Get(false)) : hit_damage;
				// A crit can exceed the raw weapon damage, in which case the reported reduction is
				// 0.
				if (hit_damage < weapon_damage)
				{
					result.reduction = weapon_damage - hit_damage;
				}
				else
				{
					result.reduction = 0f;
				}
				result.status = DamageStatus.CRIT;
				result.value = hit_damage;
				if (attacker_unit != null)
				{
					// The value stored is this receiving unit's attacks counter.
					attacker_unit.memory.Set(new VarName("CRIT_ATTACK_STAMP"), attacks);
				}
			}
			// An untargetable unit takes damage only while above two thirds of max HP, capped at
			// one third of max. At max 300 and HP 250, a 150 hit becomes 100, and at HP 180 it
			// becomes 0. A crit is reported as a plain hit.
			if (!can_be_target)
			{
				float value = (HP_PERCENT > 0.6666667f) ? Mathf.Min(result.value, HP_MAX * 1f / 3f) : 0.0f;
				result.value = value;
				if (result.status == DamageStatus.CRIT)
				{
					result.status = DamageStatus.HIT;
				}
			}
			// The reported value becomes whatever the damage receiver actually applied, with
			// hp_min passed along.
			result.value = DealDamage((uint)result.int_value);
			return result;
		}

		/// <summary>
		/// A non-boss unit without a Character never dodges attacks from EVIL units. For everyone
		/// else, evasion is rolled first, then the dodge chance: ranged hits use the ranged chance
		/// and every other hit type uses the melee chance.
		/// </summary>
		private bool IsHitDodged(Unit attacker, EnumHit type)
		{
			Character own_character = GetComponent<Character>();
			Unit unit = this.EnsureComponent<Unit>();
			bool is_character = own_character != null;
			bool is_boss = unit.proto.is_boss == 1u;

			if (!is_boss && attacker != null && attacker.party == EnumParty.EVIL && !is_character)
			{
				return false;
			}
			bool dodged = IsHitEvaded(attacker);
			if (!dodged)
			{
				dodged = ((type != EnumHit.RANGED) ? dodge_melee_chance.Dice(false) : dodge_ranged_chance.Dice(false));
			}
			return dodged;
		}

		public void UpdateHitter(GameObject hitter)
		{
			last_hitter.ptr = hitter;
			last_hit_frame = Time.frameCount;
		}

		/// <summary>
		/// Resistance over power, clamped to 0..2 and shifted down by one, then clamped to -0.5..1.
		/// Resistance 30 against power 20 gives 0.5, and resistance 0 gives -0.5.
		/// </summary>
		public float CalcEffectReduction(float power)
		{
			float result = (float)status_effect_resistance / power;
			result = Mathf.Clamp(result, 0f, 2f);
			float result2 = result - 1f;
			result2 = Mathf.Clamp(result2, -0.5f, 1f);
			return result2;
		}

		public float GetEvasion()
		{
			// evasion_tweak starts at 0, so it scales the bonus by one plus the tweak: bonus 40
			// with tweak 0.25 gives 50.
			return evasion_bonus.Get(false) * (1f + evasion_tweak.Get(false));
		}

		/// <summary>
		/// Returns a percent from 0 to 50. At attacker level 10 and relative power 1 the scale is
		/// 1.1^10 × 20 ≈ 51.9, so evasion 51.9 gives a ratio of 1, then 3.5, and log base 1.1 of
		/// 3.5 ≈ 13.1%. Any evasion ratio below about 0.167 takes a log of less than 1 and clamps
		/// to 0.
		/// </summary>
		public float CalcEvasionPercent(uint attacker_level, float attacker_relative_power)
		{
			float evasion_scale = Mathf.Pow(1.1f, (float)attacker_level) * 20f * attacker_relative_power;
			float evasion_ratio = GetEvasion() / evasion_scale;
			float scaled_ratio = evasion_ratio * 3f + 0.5f;
			float x = Mathf.Log(scaled_ratio, 1.1f);
			return Mathf.Clamp(x, 0f, 50f);
		}

		private bool IsHitEvaded(Unit attacker)
		{
			if (attacker == null || attacker.combat == null)
			{
				return false;
			}
			float evasion_percent = CalcEvasionPercent(attacker.combat.attack_level, attacker.combat.relative_power);
			// Range(0, 100) on ints returns 0 to 99, so with < a percent of 0 never evades and 30
			// evades on 30 of 100 rolls.
			return UnityEngine.Random.Range(0, 100) < evasion_percent;
		}

		private uint DealDamage(uint damage)
		{
			return damage_receiver.DealDamage(damage, hp_min);
		}

		/// <summary>
		/// Deals the current HP through the same path as a normal hit, so hp_min is passed to the
		/// receiver here too.
		/// </summary>
		public DamageInfo Kill()
		{
			DamageInfo result = default(DamageInfo);
			result.value = HP;
			result.status = DamageStatus.HIT;
			DealDamage((uint)result.int_value);
			return result;
		}

		public float GetHPPercent()
		{
			return damage_receiver.hp_storage.GetHPPercent();
		}

		public float GetFutureHPPercent()
		{
			return damage_receiver.hp_storage.GetFutureHPPercent();
		}

		public void Heal(ConfHealParams heal_conf)
		{
			// A positive fixed amount wins; otherwise the percentage of max HP is used, so 25 at
			// max 400 heals 100, spread over the configured seconds.
			uint amount = (heal_conf.amount > 0) ? heal_conf.amount : ((uint)Math.Round((float)(HP_MAX * heal_conf.percentage / 100)));
			Heal(amount, (float)heal_conf.seconds);
		}

		public void Heal(uint amount, float time_sec = 0f)
		{
			damage_receiver.hp_storage.Heal(amount, time_sec);
		}

		/// <summary>
		/// Linear search returning the first entry for the group, or null when there is none.
		/// </summary>
		private ModVar FindAbilVulnerability(uint ability_group)
		{
			for (int i = 0; i < abil_damage_tweaks.Count; i++)
			{
				AbilityDamageVulnerability abilityDamageVulnerability = abil_damage_tweaks[i];
				if (abilityDamageVulnerability.ability_group == ability_group)
				{
					return abilityDamageVulnerability.damage_tweak;
				}
			}
			return null;
		}

		public float GetAbilGroupVulnerability(uint ability_group)
		{
			ModVar modVar = FindAbilVulnerability(ability_group);
			if (modVar != null)
			{
				return modVar.Get(false);
			}
			return 1f;
		}

		/// <summary>
		/// Ability id 0 and ids with no proto give the neutral factor 1; otherwise the factor of
		/// the ability's group is used, which is also 1 when that group has no entry.
		/// </summary>
		public float GetAbilVulnerability(uint ability_id)
		{
			if (ability_id == 0)
			{
				return 1f;
			}
			ProtoAbility protoAbility = G.conf.Find<ProtoAbility>(ability_id);
			if (protoAbility == null)
			{
				return 1f;
			}
			float abilGroupVulnerability = GetAbilGroupVulnerability(protoAbility.group);
			return abilGroupVulnerability;
		}

		/// <summary>
		/// The entry for a group is created on the first tweak and only Purge clears it. Untweaking
		/// a group that has no entry does nothing.
		/// </summary>
		public void TweakAbilVulnerability(uint ability_group, float tweak)
		{
			ModVar modVar = FindAbilVulnerability(ability_group);
			if (modVar == null)
			{
				AbilityDamageVulnerability abilityDamageVulnerability = new AbilityDamageVulnerability(ability_group);
				modVar = abilityDamageVulnerability.damage_tweak;
				abil_damage_tweaks.Add(abilityDamageVulnerability);
			}
			modVar.Tweak(tweak, false);
		}

		public void UntweakAbilVulnerability(uint ability_group, float tweak)
		{
			ModVar modVar = FindAbilVulnerability(ability_group);
			if (modVar != null)
			{
				modVar.UnTweak(tweak, false);
			}
		}
	}
}
