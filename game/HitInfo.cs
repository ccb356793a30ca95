using UnityEngine;

namespace game
{
    /// <summary>
    /// A hit about to land on a unit: its kind and damage range, who inflicts it, and the effects
    /// that go with it (hit prefab, sounds, floating text, a script injected into the victim).
    /// </summary>
    public struct HitInfo
    {
        public EnumHit type;
        public bool weapon;
        public ConfRange dmg_range;
        public GameObject inflictor;
        public bool force_knock_down;
        public string prefab_hit;
        public ConfAttackSoundFX sfx;
        // Floating damage text over the victim.
        public bool show_ftext;
        // Set once a splash has hit many units: the hit sound is skipped.
        public bool mute_sfx;
        public ConfScript inject_script;
        public EnumCritChance crit_chance;
        // The injected script replaces a running copy of itself and runs at once.
        public bool inject_force;

        public HitInfo(EnumHit type, bool weapon, ConfRange dmg_range, GameObject inflictor,
            bool force_knock_down = false, string prefab_hit = null, ConfAttackSoundFX sfx = default(ConfAttackSoundFX),
            bool show_ftext = true, bool mute_sfx = false, ConfScript inject_script = default(ConfScript),
            EnumCritChance crit_chance = EnumCritChance.RANDOM, bool inject_force = false)
        {
            this.type = type;
            this.weapon = weapon;
            this.dmg_range = dmg_range;
            this.inflictor = inflictor;
            this.force_knock_down = force_knock_down;
            this.prefab_hit = prefab_hit;
            this.sfx = sfx;
            this.show_ftext = show_ftext;
            this.mute_sfx = mute_sfx;
            this.inject_script = inject_script;
            this.crit_chance = crit_chance;
            this.inject_force = inject_force;
        }
    }
}
