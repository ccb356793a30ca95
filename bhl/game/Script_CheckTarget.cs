/*
 * Declares the parameter sets for target-related script nodes. Each class derives from Script_Base
 * and has only public fields, with no behavior of its own. The bhl getters and setters read and
 * write these fields by name, so renaming or retyping a field means changing the matching cast
 * there too.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
	public class Script_UnitCanAttackTarget : Script_Base
	{
		public ObscuredFloat radius;
		public ObscuredFloat radius_min;
		/// <summary>
		/// Written by truncating the script number into a uint.
		/// </summary>
		public uint check_sector;
	}

	public class Script_TargetLocatedInHitArea : Script_Base
	{
		public ObscuredFloat radius;
		public ObscuredFloat sector;
		public ConfTarget target;
		public ConfPosition pos;
	}

	public class Script_UnitFindTarget : Script_Base 
	{
		public byte find_other;
		public byte find_use_priority;
		public uint priority_attack_melee;
		public uint priority_attack_ranged;
		public uint priority_attack_magic;
	}

	public class Script_UnitSetTarget : Script_Base
	{
		public ConfTarget target;
	}

	public class Script_TargetIsMe : Script_Base
	{
		public ConfTarget target;
	}

	public class Script_CopyUnitTarget : Script_Base
	{
		public ConfTarget from;
		public ConfTarget to;
	}

	public class Script_IsInView : Script_Base
	{
		public ConfTarget target;
		public uint partially;
		public ObscuredFloat size_coeff;
	}

	public class Script_TargetIsValid : Script_Base
	{
		public ConfTarget target;
	}

	public class Script_IsBeingAttacked : Script_Base
	{
		public byte by_my_target;
	}
}
