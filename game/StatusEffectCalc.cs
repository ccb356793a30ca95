/*
 * Numbers that set how strong status effects are.
 */
namespace game
{
	using UnityEngine;

	public static class StatusEffectCalc
	{
		/// <summary>
		/// Grows by 10% per level from 20 at level 1, so level 3 gives 20 * 1.21 = 24.2.
		/// </summary>
		public static float GetRefEffectPower(uint level)
		{
			const float A = 20;
			const float B = 1.1f;
			return Mathf.Pow(B, level - 1) * A;
		}

		public static void CalcParams(float power, CombatUnit combat, EnumParty party, out float land_rate, out float reduction)
		{
			// land_rate is always 1. reduction comes from the unit only when power is positive,
			// and is 0 otherwise.
			land_rate = 1f;
			reduction = 0f;

			// reduction stat art
			if (power > 0) reduction = combat.CalcEffectReduction(power);
		}
		
		private static float CalcLandRate(float reduction)
		{
			if (reduction <= 0.2f)
				return 1f;
			else if (reduction <= 0.8f)
				return 1f - reduction * 0.5f;
			return 0.5f;
		}
	}
}
