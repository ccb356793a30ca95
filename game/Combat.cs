/*
 * Keeps a static registry of combat units and uses it to pick targets and to spread attackers
 * around them. Units enter through Register and leave through Unregister, which also clears any
 * cutarget that pointed at the leaving unit. FindClosestTarget filters the registry by party,
 * targetability and screen, then sorts what is left. Update does nothing until Init has supplied a
 * camera. It resets each unit's target_pos2D, then walks attacker–target pairs nearest-first per
 * target, giving each attacker either its own position or a spot that FindAttackPos finds by
 * rotating around the target. RequestTargetInfo reads that result back.
 */
using System.Collections.Generic;
using UnityEngine;

namespace game
{
	public static class Combat
	{
		/// <summary>
		/// Bit flags combined into the int passed to FindAttackPos and its helpers. ScreenCheck
		/// asks for an on-screen spot when the attacker is off screen. MinRadius makes
		/// GetDirectAttackPos project onto the ring instead of keeping the attacker's position.
		/// </summary>
		public enum Flags
		{
			None = 0,
			ScreenCheck = (1 << 0),
			MinRadius = (1 << 1)
		}

		/// <summary>
		/// One candidate in FindClosestTarget; dist2 is the squared distance to the searching unit,
		/// kept squared because only its order matters.
		/// </summary>
		public struct PotentialTarget
		{
			public CombatUnit t;
			public float dist2;
		}

		/// <summary>
		/// One attacker u with its current target t; dist2 is their squared distance, used to order
		/// attackers of the same target.
		/// </summary>
		private struct CombatPair
		{
			public CombatUnit u;
			public CombatUnit t;
			public float dist2;
		}

		/// <summary>
		/// Default order for FindClosestTarget: targets with fewer attackers first, then nearer
		/// ones. It never returns 0, so for equal keys it answers 1 and the final order of ties is
		/// left to List.Sort.
		/// </summary>
		private class TargetsComparer: IComparer<PotentialTarget>
		{
			public int Compare(PotentialTarget a, PotentialTarget b)
			{
				if (a.t.attackers == b.t.attackers)
				{
					return b.dist2 > a.dist2 ? -1 : 1;
				}
				else
				{
					return b.t.attackers > a.t.attackers ? -1 : 1;
				}
			}
		}

		/// <summary>
		/// Groups pairs by target, with targets in descending instance ID order, and puts the
		/// nearest attacker of each target first; Update relies on this grouping and order.
		/// </summary>
		private class AttackersComparer: IComparer<CombatPair>
		{
			public int Compare(CombatPair a, CombatPair b)
			{
				if (a.t == b.t)
				{
					return b.dist2 > a.dist2 ? -1 : 1;
				}
				else
				{
					return a.t.gameObject.GetInstanceID() > b.t.gameObject.GetInstanceID() ? -1 : 1;
				}
			}
		}

		/// <summary>
		/// Set by Init; Update returns at once while it is null, and the screen tests in
		/// FindClosestTarget and FindAttackPosWidthDir call it directly.
		/// </summary>
		private static WorldCamera wcam;

		/// <summary>
		/// Registry shared by every search; Register adds a unit only if it is not already listed.
		/// </summary>
		private static List<CombatUnit> units = new List<CombatUnit>();

		/// <summary>
		/// Sentinel for "no attack position this pass"; FindConflictingAttackPositionUnit and
		/// RequestTargetInfo test for it.
		/// </summary>
		private static Vector2 NULL_POS = new Vector2(float.PositiveInfinity, float.PositiveInfinity);

		/// <summary>
		/// This list and pairs below are cleared and refilled on each call rather than allocated
		/// anew.
		/// </summary>
		private static List<PotentialTarget> potential_targets = new List<PotentialTarget>();
		private static TargetsComparer targets_cmp = new TargetsComparer();

		private static List<CombatPair> pairs = new List<CombatPair>();
		private static AttackersComparer pairs_cmp = new AttackersComparer();

		public static void Init(WorldCamera wcam_)
		{
			wcam = wcam_;
		}

		public static void Register(CombatUnit u) 
		{
			if (units.IndexOf(u) == -1)
			{
				units.Add(u);
			}
		}

		/// <summary>
		/// Clears every cutarget that points at u before removing it, so no remaining unit keeps a
		/// removed target; returns false when u was not registered.
		/// </summary>
		public static bool Unregister(CombatUnit u)
		{
			for (int i = 0; i < units.Count; i++)
			{
				if (units[i].cutarget == u)
				{
					units[i].cutarget = null;
				}
			}

			return units.Remove(u);
		}

		/// <summary>
		/// False when there is no local player; otherwise the player's party is the source and the
		/// unit's party the destination.
		/// </summary>
		public static bool IsEnemyToPlayer(Unit unit)
		{
			return G.self != null && G.self.player != null && IsEnemy(G.self.player.combat.party, unit.combat.party);
		}

		/// <summary>
		/// A NEUTRAL source treats the PLAYER and FRIEND groups as enemies. Any other source goes
		/// through GetEnemiesPartyGroup, so a source in neither side's group yields NONE and is
		/// enemy to nobody.
		/// </summary>
		public static bool IsEnemy(EnumParty src, EnumParty dst)
		{
			if (src == EnumParty.NEUTRAL)
			{
				return IsPartyGroupMember(
					EnumParty.PLAYER | EnumParty.FRIEND, dst);
			}

			return IsPartyGroupMember(GetEnemiesPartyGroup(src), dst);
		}

		/// <summary>
		/// Maps QUERY_SELF, QUERY_ALLIES and QUERY_ENEMIES to a concrete mask relative to
		/// unit_party; any other value passes through unchanged.
		/// </summary>
		public static EnumParty ResolveParty(EnumParty unit_party, EnumParty party)
		{
			if (party == EnumParty.QUERY_SELF)
			{
				return unit_party;
			}
			else if (party == EnumParty.QUERY_ALLIES)
			{
				return GetAlliesPartyGroup(unit_party);
			}
			else if (party == EnumParty.QUERY_ENEMIES)
			{
				return GetEnemiesPartyGroup(unit_party);
			}
			else
			{
				return party;
			}
		}

		/// <summary>
		/// True when the two masks share at least one bit, e.g. PLAYER|FRIEND against FRIEND.
		/// </summary>
		public static bool IsPartyGroupMember(EnumParty group_party, EnumParty party)
		{
			return (group_party & party) != EnumParty.NONE;
		}

		/// <summary>
		/// PLAYER/FRIEND and EVIL/EVIL_CANT are each other's enemies. The PLAYER/FRIEND test runs
		/// first, so a mask holding bits of both sides gets the EVIL group; a mask with neither
		/// gets NONE.
		/// </summary>
		public static EnumParty GetEnemiesPartyGroup(EnumParty party)
		{
			if (IsPartyGroupMember(EnumParty.PLAYER | EnumParty.FRIEND, party))
			{
				return EnumParty.EVIL | EnumParty.EVIL_CANT;
			}
			else if (IsPartyGroupMember(EnumParty.EVIL | EnumParty.EVIL_CANT, party))
			{
				return EnumParty.PLAYER | EnumParty.FRIEND;
			}
			else
			{
				return EnumParty.NONE;
			}
		}

		/// <summary>
		/// Same two groups and the same test order as GetEnemiesPartyGroup, but each side maps to
		/// its own group.
		/// </summary>
		public static EnumParty GetAlliesPartyGroup(EnumParty party)
		{
			if (IsPartyGroupMember(EnumParty.PLAYER | EnumParty.FRIEND, party))
			{
				return EnumParty.PLAYER | EnumParty.FRIEND;
			}
			else if (IsPartyGroupMember(EnumParty.EVIL | EnumParty.EVIL_CANT, party))
			{
				return EnumParty.EVIL | EnumParty.EVIL_CANT;
			}
			else
			{
				return EnumParty.NONE;
			}
		}

		public static bool IsMatch(EnumParty mask, EnumParty p)
		{
			return (mask & p) != EnumParty.NONE;
		}

		/// <summary>
		/// Collects each registered unit that can be a target, is an enemy of u's party, passes the
		/// optional screen test and is not not_this_one. It sorts them with comparer and returns
		/// the first, or null when none qualify. With the default comparer the result is the
		/// least-attacked target, nearest on ties, not simply the closest.
		/// </summary>
		public static CombatUnit FindClosestTarget(CombatUnit u, bool screen_check, Unit not_this_one = null,
			IComparer<Combat.PotentialTarget> comparer = null)
		{
			if (comparer == null)
			{
				comparer = targets_cmp;
			}

			potential_targets.Clear();
			for (int i = 0; i < units.Count; i++)
			{
				CombatUnit u2 = units[i];

				Unit unit = u2.GetComponent<Unit>();
				if (!unit.can_be_target)
				{
					continue;
				}

				if (!IsEnemy(u.party, u2.party))
				{
					continue;
				}

				if (screen_check && !wcam.IsPartiallyInBounds(unit))
				{
					continue;
				}

				if (not_this_one != null && not_this_one == unit)
				{
					continue;
				}

				float d2 = (u2.pos2D - u.pos2D).sqrMagnitude;
				PotentialTarget t = new PotentialTarget();
				t.t = u2;
				t.dist2 = d2;
				potential_targets.Add(t);
			}

			if (potential_targets.Count == 0)
			{
				return null;
			}

			potential_targets.Sort(comparer);
			PotentialTarget best = potential_targets[0];
			return best.t;
		}

		/// <summary>
		/// Uses the attacker's transform position and its attack_radius and attack_radius_min.
		/// </summary>
		public static bool IsAttackDistanceOk(CombatUnit u, CombatUnit t)
		{
			return IsAttackDistanceOk(u.transform.position, u.attack_radius, u.attack_radius_min, t);
		}

		/// <summary>
		/// Passes only when radius is positive and the attack circle, grown by
		/// ATTACK_DIST_THRESHOLD, passes Collision.TestCircles against the grown target circle. If
		/// radius_min is nonzero, the min circle and the target circle, both shrunk by the
		/// threshold, must not pass it. The threshold thus widens the band on both sides.
		/// </summary>
		public static bool IsAttackDistanceOk(Vector3 pos, float radius, float radius_min, CombatUnit t)
		{
			return radius > 0 &&
				Collision.TestCircles(
					pos.FromXZ(), radius + Settings.ATTACK_DIST_THRESHOLD,
					t.pos2D, t.radius + Settings.ATTACK_DIST_THRESHOLD)
				&&
				(radius_min == 0 || !Collision.TestCircles(
					pos.FromXZ(), radius_min - Settings.ATTACK_DIST_THRESHOLD,
					t.pos2D, t.radius - Settings.ATTACK_DIST_THRESHOLD));
		}

		/// <summary>
		/// Same band test with a raw target position and radius instead of a CombatUnit.
		/// </summary>
		public static bool IsAttackDistanceOk(Vector3 pos, float radius, float radius_min, Vector3 t_pos, float t_radius)
		{
			return radius > 0 &&
				Collision.TestCircles(
					pos.FromXZ(), radius + Settings.ATTACK_DIST_THRESHOLD,
					t_pos.FromXZ(), t_radius + Settings.ATTACK_DIST_THRESHOLD)
				&&
				(radius_min == 0 || !Collision.TestCircles(
					pos.FromXZ(), radius_min - Settings.ATTACK_DIST_THRESHOLD,
					t_pos.FromXZ(), t_radius - Settings.ATTACK_DIST_THRESHOLD));
		}

		/// <summary>
		/// The heading's angle is measured around the up axis from +Z, and the rectangle is tested
		/// against the target circle grown by ATTACK_DIST_THRESHOLD; zero or negative width or
		/// length always fails.
		/// </summary>
		public static bool IsAttackRectangleOk(Vector3 pos, Vector3 heading, float width, float length, CombatUnit t)
		{
			Vector3 origin = pos;
			float circle_radius = t.radius + Settings.ATTACK_DIST_THRESHOLD;
			float angle = MathUtils.AngleAroundAxis(new Vector3(0, 0, 1), heading, Vector3.up);
			return width > 0 && length > 0 &&
				Collision.SimpleOBBvsCircle(origin, width, length, angle, t.pos2D, circle_radius);
		}

		/// <summary>
		/// Same band idea as IsAttackDistanceOk for a sector. The outer sector, grown by the
		/// threshold, must pass; when radius_offset is nonzero, the inner sector shrunk by the
		/// threshold must not.
		/// </summary>
		public static bool IsAttackSectorOk(Vector3 pos, Vector3 heading, float radius, float radius_offset, float angle, CombatUnit t)
		{
			return radius > 0 &&
				Collision.TestSectorVsCircle(
					pos.FromXZ(), radius + Settings.ATTACK_DIST_THRESHOLD, heading.FromXZ(), angle,
					t.pos2D, t.radius + Settings.ATTACK_DIST_THRESHOLD
				) && (
					radius_offset == 0 || !Collision.TestSectorVsCircle(
						pos.FromXZ(), radius_offset - Settings.ATTACK_DIST_THRESHOLD, heading.FromXZ(), angle,
						t.pos2D, t.radius - Settings.ATTACK_DIST_THRESHOLD
					)
				);
		}

		public static void Update()
		{
			if (wcam == null)
			{
				return;
			}

			pairs.Clear();
			for (int i = 0; i < units.Count; i++)
			{
				CombatUnit u = units[i];
				// Resetting every unit first means any target_pos2D read later in this pass was
				// claimed during this pass.
				u.target_pos2D = NULL_POS;

				// Units without a target, or without a cutarget, get no pair and keep NULL_POS.
				if (u.target == null)
				{
					continue;
				}

				CombatUnit t = u.cutarget;
				if (t != null)
				{
					CombatPair p = new CombatPair();
					p.u = u;
					p.t = t;
					p.dist2 = (u.pos2D - t.pos2D).sqrMagnitude;
					pairs.Add(p);
				}
			}

			// After sorting, attackers of one target are adjacent and nearest-first. Nearer
			// attackers therefore claim spots before farther ones, and
			// FindConflictingAttackPositionUnit makes later ones avoid those spots.
			pairs.Sort(pairs_cmp);

			CombatUnit prev_t = null;
			uint attackers = 0;
			for (int i = 0; i < pairs.Count; i++)
			{
				CombatPair p = pairs[i];

				if (prev_t != p.t)
				{
					attackers = 0;
				}
				attackers++;

				bool found = false;
				// An attacker already able to hit from where it stands keeps its own position as
				// its spot.
				if (p.u.CanAttack(p.u.target, false))
				{
					found = true;
					p.u.target_pos2D = p.u.pos2D;
				}
				if (!found)
				{
					int flags = 0;
					if (p.u.screen_check)
					{
						flags |= (int)Flags.ScreenCheck;
					}
					float attack_radius = p.u.attack_radius;
					// This second test passes 0 as the minimum radius and skips the sector check;
					// when it passes, MinRadius is set and the ring is built on attack_radius_min
					// instead.
					if (p.u.CanAttack(p.u.target, p.u.attack_radius, 0, check_sector: false))
					{
						flags |= (int)Flags.MinRadius;
						attack_radius = p.u.attack_radius_min;
					}

					Vector2 attack_pos;
					// Tries six ever wider rings around the target: with t.radius 1 the radii
					// passed are 1, 1.5, 2, 2.5, 3 and 3.5, and the first ring that yields a spot
					// wins.
					for (int j = 0; j < 6; j++)
					{
						if (FindAttackPos(p.u, attack_radius, p.t, p.t.radius + 0.5f * j, flags, out attack_pos))
						{
							p.u.target_pos2D = attack_pos;
							found = true;
							break;
						}
					}
				}
				// No spot found: target_pos2D stays NULL_POS and RequestTargetInfo reports error
				// 3.
				if (!found)
				{
					continue;
				}

				pairs[i] = p;
				prev_t = p.t;
			}
		}

		/// <summary>
		/// Searches both rotation directions around the target. If only one succeeds, its spot is
		/// used; if both succeed, the one nearer the attacker wins; if neither does, it returns
		/// false with result zero.
		/// </summary>
		private static bool FindAttackPos(CombatUnit a, float a_attack_radius, CombatUnit t, float t_radius, int flags, out Vector2 result)
		{
			result = Vector2.zero;
			Vector2 rpos;
			Vector2 lpos;
			int attempts = 5;
			bool r_ok = FindAttackPosWidthDir(a, a_attack_radius, t, t_radius, 1f, flags, attempts, out rpos);
			bool l_ok = FindAttackPosWidthDir(a, a_attack_radius, t, t_radius, -1f, flags, attempts, out lpos);
			if (r_ok && !l_ok)
			{
				result = rpos;
				return true;
			}
			else if (!r_ok)
			{
				if (l_ok)
				{
					result = lpos;
					return true;
				}
			}
			else if (r_ok)
			{
				if (l_ok)
				{
					result = (rpos - a.pos2D).sqrMagnitude < (lpos - a.pos2D).sqrMagnitude ? rpos : lpos;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Starts at the direct spot and, while that spot fails a test, rotates it around the
		/// target in direction dir. A spot fails when screen checking is on and both the attacker
		/// and the spot are off screen, or when it overlaps another attacker's claimed spot, or
		/// when it is not traversable. The first spot plus up to max_attempts rotations are tried,
		/// so 5 allows six candidates.
		/// </summary>
		private static bool FindAttackPosWidthDir(CombatUnit a, float a_attack_radius, CombatUnit t, float t_radius, float dir, int flags,
			int max_attempts, out Vector2 result)
		{
            result = Vector2.zero;

            Vector2 attack_pos = GetDirectAttackPos(a, a_attack_radius, flags, t, t_radius);

			uint attempts = 0;
			CharacterController cc = a.GetComponent<CharacterController>();

			Unit ou = a.GetComponent<Unit>();
			Vector2 screen_size = wcam.GetScreenRect(ou.GetBounds()).size;
			bool origin_on_screen = IsOnScreen(ou);
			bool screen_check = ((flags & (int)Flags.ScreenCheck) != 0);
			CombatUnit conflicting_unit = null;
            Vector2 conflicting_attack_pos = Vector2.zero;

			// Because || short-circuits, when the screen clause holds the conflict search is
			// skipped and conflicting_unit keeps its value from the previous test.
			while ((screen_check && !origin_on_screen && !IsOnScreen(attack_pos.FromXY() + cc.center, screen_size))
				|| ((conflicting_unit = FindConflictingAttackPositionUnit(a, attack_pos, t, out conflicting_attack_pos)) != null
					|| !PosUtils.IsTraversablePosition(attack_pos.FromXY(), EnumNavTag.ALL.ToBit())))
			{
				if (++attempts > max_attempts)
				{
					return false;
				}

				float angle_tweak = 0;
				// Rotates the direction from the target to the conflicting unit's claimed spot
				// using that unit's radius; otherwise it rotates the current candidate using the
				// attacker's own radius.
				if (conflicting_unit != null)
				{
					attack_pos = GetNearestAttackPosition(a, a_attack_radius,
						conflicting_unit.radius, conflicting_attack_pos, 
						t, t_radius, dir, angle_tweak);
				}
				else
				{
					attack_pos = GetNearestAttackPosition(a, a_attack_radius,
                        a.radius, attack_pos,
                        t, t_radius, dir, angle_tweak);
				}
            }
			result = attack_pos;
			return true;
		}

		private static bool IsOnScreen(Unit u)
		{
			return wcam.IsPartiallyInBounds(u);
		}

		private static bool IsOnScreen(Vector3 pos, Vector2 screen_size)
		{
			return wcam.IsPartiallyInBounds(pos, screen_size, true);
		}

		/// <summary>
		/// Treats target_radius+self_attack_radius, target_radius+other_radius and
		/// self_attack_radius+other_radius, each plus eps, as triangle sides and gets the angle at
		/// the target by the law of cosines. The vector from the target to opos is rotated by that
		/// angle, in the direction set by dir, and rescaled to target_radius+self_attack_radius.
		/// Example, ignoring eps: radii 1, 2 and 0.5 give sides 3, 1.5 and 2.5, so cos =
		/// (9+2.25−6.25)/9 = 5/9, about 56 degrees.
		/// </summary>
		private static Vector2 GetNearestAttackPosition(CombatUnit self, float self_attack_radius, float other_radius, Vector2 opos, CombatUnit target, float target_radius, float dir = 1f, float angle_tweak = 0)
		{
			float eps = 0.05f;

			Vector2 c = target.pos2D;
			Vector2 unitDelta = opos - c;

			float radCombined = target_radius + other_radius + eps;
			float attRadCombined = self_attack_radius + other_radius + eps;
			float attTargetCombined = target_radius + self_attack_radius + eps;

			float coslph = (attTargetCombined * attTargetCombined + radCombined * radCombined - attRadCombined * attRadCombined) / (2 * attTargetCombined * radCombined);

			if (angle_tweak != 0)
			{
				float angle = Mathf.Acos(coslph);
				angle += angle_tweak;
				coslph = Mathf.Cos(angle);
			}

			float sinph = Mathf.Sqrt(1f - coslph*coslph);

			Vector2 p = new Vector2(
				unitDelta.x * coslph - dir*(unitDelta.y * sinph),
				unitDelta.y * coslph + dir*(unitDelta.x * sinph)
			);

			Vector2 z = p.normalized * (attTargetCombined);

			Vector2 result = c + z;
			return result;
		}

		/// <summary>
		/// When MinRadius is set, or the attack circle fails TestCircles against the target circle,
		/// returns the point on the line from target to attacker at u_attack_radius + t_radius from
		/// the target. For example, target at (0,0), attacker at (10,0) and radii 2 and 1 give
		/// (3,0). Otherwise it returns the attacker's own position. If the two positions coincide,
		/// the direction normalizes to zero and the target position is returned.
		/// </summary>
		private static Vector2 GetDirectAttackPos(CombatUnit u, float u_attack_radius, int flags, CombatUnit t, float t_radius)
		{
			if ((flags & (int)Flags.MinRadius) != 0 ||
				!Collision.TestCircles(u.pos2D, u_attack_radius, t.pos2D, t_radius))
			{
				Vector2 dir = (u.pos2D - t.pos2D).normalized; // from target to attacker
				return t.pos2D + dir * (u_attack_radius + t_radius);
			}
			return u.pos2D;
		}

		/// <summary>
		/// Looks only at other units sharing self's cutarget that can be targets and already hold a
		/// spot this pass, and returns the first whose spot passes TestCircles against attack_pos.
		/// opos holds the last claimed spot examined, which is the conflicting one when a unit is
		/// returned.
		/// </summary>
		private static CombatUnit FindConflictingAttackPositionUnit(CombatUnit self, Vector2 attack_pos, CombatUnit target, out Vector2 opos)
		{
			opos = Vector2.zero;
			for (int i = 0; i < units.Count; i++)
			{
				CombatUnit u = units[i];
				if (u == self || u == target)
				{
					continue;
				}
				if (u.cutarget != self.cutarget)
				{
					continue;
				}
				if (!u.can_be_target)
				{
					continue;
				}
				if (u.target_pos2D.IsEqual(NULL_POS))
				{
					continue;
				}
				opos = u.target_pos2D;
				if (Collision.TestCircles(attack_pos, self.radius, u.target_pos2D, u.radius))
				{
					return u;
				}
			}
			return null;
		}

		/// <summary>
		/// Error codes: 1 for a null unit, 2 for no cutarget, 3 when Update found no spot; 0 with
		/// target and spot filled in on success.
		/// </summary>
		public static CombatInfo RequestTargetInfo(CombatUnit u)
		{
			CombatInfo res = default(CombatInfo);

			if (u == null)
			{
				res.err = 1;
				return res;
			}
			CombatUnit t = u.cutarget;
			if (t == null)
			{
				res.err = 2;
				return res;
			}
			if (u.target_pos2D.IsEqual(NULL_POS))
			{
				res.err = 3;
				return res;
			}
			res.err = 0;
			res.target = t;
			res.target_pos2D = u.target_pos2D;
			return res;
		}
	}
}
