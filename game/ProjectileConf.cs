using System.Collections.Generic;
using UnityEngine;

namespace game
{
    /// <summary>
    /// Everything a fired projectile carries: where it starts and flies to, the damage and hit
    /// script it delivers, and the objects it no longer collides with.
    /// </summary>
    public class ProjectileConf
    {
        public ProjectileTarget target;
        public Vector3 start_pos;
        public Quaternion start_rot = Quaternion.identity;
        public float speed;
        public bool auto_lookat;
        public EnumProjectileCollideMode collide_mode;
        public List<GameObject> ignore_obj_collide;

        public WeakRef<GameObject> inflictor = new WeakRef<GameObject>(null);
        public ConfRange damage;
        public bool damage_units = true;
        public bool weapon;
        public bool knock_down;
        public EnumCritChance crit_chance;
        public uint ability_id;
        public int pierce;

        public ConfScript hit_script = new ConfScript();
        public string prefab_hit = string.Empty;
        public string anim_trigger = string.Empty;
        public ConfAttackSoundFX sfx = new ConfAttackSoundFX();
    }
}
