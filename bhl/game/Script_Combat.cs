/*
 * Holds combat settings: sound descriptions, melee attack, state change, healing and range
 * parameters, all as public fields with no methods. ConfAttackSoundFX is the only struct, so
 * Script_UnitMeleeAttack.sfx is held by value and the bhl setters must re-box it after every edit.
 * ConfSound, ConfHealParams and the lists are shared by reference.
 */
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
	public class ConfSoundEffect
	{
	}

	public class ConfSound
	{
		public string clip;
		public ObscuredFloat chance;
		public int loop;
		public List<ConfSoundEffect> fx;
		public List<string> presets;
	}

	public struct ConfAttackSoundFX
	{
		public ConfSound attack;
		public ConfSound attack_strong;
		public ConfSound miss;
		public ConfSound hit;
		public ConfSound crit;
		public ConfSound dodge;
		public ConfSound block;
	}

	public class Script_UnitMeleeAttack : Script_Base
	{
		public ConfAttackSoundFX sfx;
		public byte knock_down;
		public string prefab_hit;
		public ObscuredFloat multiply_damage;
		public ConfRange fixed_damage;
	}

	public class Script_UnitSetState : Script_Base
	{
		public uint tag;
		public EnumScriptState state;
	}

	public class ConfHealParams
	{
		public uint percentage;
		public uint amount;
		public ObscuredFloat seconds;
	}

	public class Script_UnitHeal : Script_Base
	{
		public ConfHealParams health;
	}

	public class Script_TargetInRange : Script_Base
	{
		public ObscuredFloat unit_bounds_scale;
		public ObscuredFloat range;
	}
}
