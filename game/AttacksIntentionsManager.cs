/*
 * Keeps short-lived attack areas, each a fixed circle or a sector that follows an attacker's
 * transform, so other code can ask whether a unit stands inside an enemy's pending attack before
 * that attack reaches combat. Callers register areas with AddAttackCircle or AddAttackSector, call
 * Update each tick to age them, and query IsUnitUnderAttack. A query can use the unit's real
 * position or a hypothetical one. Reset drops all areas.
 */
using UnityEngine;
using System.Collections.Generic;

namespace game {

// Tool class to store attack intentions
// before they get to combat/unit
public class AttacksIntentionsManager {
    /// <summary>
    /// A value type, so any change made through a copy is lost unless it is written back into the
    /// list.
    /// </summary>
    struct AttackIntention {
        public enum Type {
            CIRCLE,
            SECTOR
        };

        Type type;
        EnumParty party;
        Transform parent_transform; // for sector types
        float radius;
        float angle; // for sector type
        float remaining_ttl;
        Vector3 pos; // for circle type

        /// <summary>
        /// Counts the lifetime down by dt and reports whether any remains; a ttl of 0 or less
        /// expires on the first update.
        /// </summary>
        public bool Update(float dt)
        {
            remaining_ttl -= dt;
            return remaining_ttl > 0;
        }

        /// <summary>
        /// Tests the unit as if it stood at position. The attack's origin is moved by the opposite
        /// offset, and the unit itself is not moved. Example: unit at (0,0,0), position (2,0,0),
        /// circle at (5,0,0) gives pos_shift (2,0,0), so the circle is tested at (3,0,0), the same
        /// gap as from (2,0,0) to (5,0,0).
        /// </summary>
        public bool IsUnitUnderAttack(Unit unit, Vector3 position)
        {
            Vector3 pos_shift = position - unit.transform.position;
            // Only attacks from an enemy party of the unit count; allies never trigger.
            if (!Combat.IsEnemy(unit.party, this.party)) {
                return false;
            }

            if (type == Type.SECTOR) {
                // A sector reads its attacker's transform at query time, so it follows that
                // transform's current position and facing. Once the transform is gone, the sector
                // matches nothing until its ttl runs out.
                if (this.parent_transform == null) {
                    return false;
                }
                return Combat.IsAttackSectorOk(this.parent_transform.position - pos_shift, this.parent_transform.forward, this.radius, 0, this.angle, unit.combat);
            }

            if (type == Type.CIRCLE) {
                return Combat.IsAttackDistanceOk(this.pos - pos_shift, this.radius, 0, unit.combat);
            }

            return false;
        }

        static public AttackIntention CreateSector(EnumParty party, Transform parent_transform, float radius, float angle, float ttl)
        {
            var inst = new AttackIntention();
            inst.parent_transform = parent_transform;
            inst.radius = radius;
            inst.angle = angle;
            inst.type = Type.SECTOR;
            inst.party = party;
            inst.remaining_ttl = ttl;
            return inst;
        }


        static public AttackIntention CreateCircle(EnumParty party, Vector3 pos, float radius, float ttl)
        {
            var inst = new AttackIntention();
            inst.pos = pos;
            inst.radius = radius;
            inst.type = Type.CIRCLE;
            inst.party = party;
            inst.remaining_ttl = ttl;
            return inst;
        }
    }

    List<AttackIntention> highlights = new List<AttackIntention>();

    public void AddAttackCircle(EnumParty party, Vector3 pos, float radius, float ttl)
    {
        highlights.Add(AttackIntention.CreateCircle(party, pos, radius, ttl));
    }

    public void AddAttackSector(EnumParty party, Transform parent_transform, float radius, float angle, float ttl)
    {
        highlights.Add(AttackIntention.CreateSector(party, parent_transform, radius, angle, ttl));
    }

    /// <summary>
    /// Removes an entry without advancing i, because the next entry shifts down into slot i.
    /// </summary>
    public void Update(float dt)
    {
        var i = 0;
        while (i < highlights.Count) {
            var item = highlights[i];
            bool alive = item.Update(dt);
            if (!alive) {
                highlights.RemoveAt(i);
            }
            else {
                // Writes the aged copy back; without this the ttl would never decrease.
                highlights[i] = item;
                ++i;
            }
        }
    }

    public bool IsUnitUnderAttack(Unit unit)
    {
        return IsUnitUnderAttack(unit, unit.transform.position);
    }

    /// <summary>
    /// Returns true as soon as any stored intention covers the unit; with no intentions it is
    /// false.
    /// </summary>
    public bool IsUnitUnderAttack(Unit unit, Vector3 position) {
        for (int i = 0; i < highlights.Count; ++i) {
            var item = highlights[i];
            if (item.IsUnitUnderAttack(unit, position)) {
                return true;
            }
        }
        return false;
    }

    public void Reset()
    {
        highlights.Clear();
    }
}

}
