/*
 * Deals an immediate melee hit to the agent's current combat target. The new attack value is
 * multiplied by conf.multiply_damage and increased by conf.fixed_damage. When ability_id is
 * nonzero, the result is also scaled by the target's vulnerability to that ability.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_UnitMeleeAttack : ScriptNode<Script_UnitMeleeAttack>
    {
        public uint ability_id = 0;

        public override BHS execute(object agent)
        {
            var self = agent.AsComponent<Unit>();
            var attack = self.NewAttack(true);
            var target = self.combat.target;
            ConfRange new_damage = GameExtensions.Multiply(attack.value, conf.multiply_damage);
            new_damage = GameExtensions.Add(new_damage, conf.fixed_damage);

            if (ability_id != 0)
            {
                new_damage = GameExtensions.Multiply(new_damage, target.combat.GetAbilVulnerability(ability_id));
            }

            var sfx = Sound.ResolveConfSFX(conf.sfx, self.equipment.GetWeaponAttackSoundFX());
            Sound.Play(self.gameObject, self.transform.position, sfx.attack);

            // An empty node prefab_hit falls back to the equipped weapon proto's hit prefab. The
            // resolved sound is passed along with the hit.
            target.GetHit(new HitInfo(EnumHit.MELEE, true, new_damage, self.gameObject, conf.knock_down == 1,
                conf.prefab_hit == string.Empty ? self.combat.weapon.proto.prefab_hit : conf.prefab_hit, sfx));

            return BHS.SUCCESS;
        }
    }
}
