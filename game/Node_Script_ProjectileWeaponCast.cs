/*
 * Attaches the cast effect of the configured projectile proto to a named bone of the agent. Its
 * local position and rotation are zeroed so it follows the bone. A missing bone is reported
 * through Error.Verify with the bone name.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_ProjectileWeaponCast : ScriptNode<Script_ProjectileWeaponCast>
    {
        public override BHS execute(object agent)
        {
            var unit = agent.AsComponent<CombatUnit>();
            var proto = G.conf.Get<ProtoProjectile>(conf.projectile);

            var bone = unit.transform.FindRecursive(conf.from_bone);
            Error.Verify(bone != null, conf.from_bone);

            var vfx = VFX.Create(proto.prefab_cast);
            vfx.Transform(t =>
            {
                t.parent = bone;
                t.localPosition = Vector3.zero;
                t.localRotation = Quaternion.identity;
            });
            return BHS.SUCCESS;
        }
    }
}
