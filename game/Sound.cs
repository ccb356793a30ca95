/*
 * Wraps Unity audio in static helpers: Init loads sound FX presets from config and an event_sounds
 * object whose AudioClips serve as the default clip library. Play overloads roll the ConfSound's
 * chance and pick a clip by name, then either play it on a caller-given AudioSource or hand it to
 * PlayAt, which takes a pooled temp_audio object, applies pitch effects and records it in
 * tmp_sounds. Update must be called regularly to return expired temporary sources to the pool.
 * Master, sound and music flags mute the sources that exist at the time through a scene-wide
 * search, with music sources told apart by a name suffix.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using bhl;

namespace game {

using UnityEngine;

// Clips: A collection of AudioClip
// Clip: AudioClip
// Event: Can have multiple clips and some behaviour described in ConfSound
// Sound: Something that unites Clip and Event
// Item: Something in game that can produce Sound. Each item can have several so called sound sources.
// Sound source: An AudioSource component that must be attached to Item's game object somewhere.
//               Only one AudioClip can be played on that source at any time.
public static class Sound
{
    /// <summary>
    /// PlayMusic appends this to the music source's name and IsMusic looks for it, which is how the
    /// sound and music mute filters separate the two.
    /// </summary>
    public static readonly string MUSIC_TAG = "(MUSIC)";

    private static AudioClips events;
    private static List<ConfSoundFxPreset> presets;
    /// <summary>
    /// Sources started by PlayAt, each with the time after which Update may release it.
    /// </summary>
    private static List<TmpSound> tmp_sounds = new List<TmpSound>();

    private static bool _enabled = true;
    private static bool _sounds_enabled = true;
    private static bool _music_enabled = true;

    public static bool enabled {
        get { return _enabled; }
        set {
            _enabled = value;
            MuteAll(!_enabled);
        }
    }

    public static bool sounds_enabled {
        // Both getters need the master flag too, so disabling everything also reports sounds and
        // music as off.
        get { return _enabled && _sounds_enabled; }
        set {
            _sounds_enabled = value;
            // Only sources that exist now are muted; later ones get their mute state or early
            // return from sounds_enabled when played.
            MuteSounds(!_sounds_enabled);
        }
    }

    public static bool music_enabled {
        get { return _enabled && _music_enabled; }
        set {
            _music_enabled = value;
            MuteMusic(!_music_enabled);
        }
    }

    public static void Init() {
        // Must run before any Event, Stop fallback or preset lookup, since events and presets
        // start unset.
        presets = G.conf.Get<ConfSoundFxPresets>("@config/fx_presets").presets;

        GameObject event_sounds = Entity.NewGameObject(Assets.R("event_sounds"));
        events = event_sounds.GetComponent<AudioClips>();
    }

    public static void Update() {
        // Walks backwards so RemoveAt does not shift entries still to be checked.
        for (int i = tmp_sounds.Count - 1; i >= 0; --i) {
            if (tmp_sounds[i].release_stamp < Time.time) {
                if (tmp_sounds[i].aus.loop && tmp_sounds[i].aus.clip != null) {
                    // An expired looping source that still holds a clip stops the scan, leaving it
                    // and all lower-indexed entries for a later call; Stop clears the clip so such
                    // a source can then be freed.
                    break;
                }
                // Pooled objects are reset before release because PlayAt sets loop only when a
                // ConfSound is given.
                tmp_sounds[i].aus.clip = null;
                tmp_sounds[i].aus.pitch = 1.0f;
                tmp_sounds[i].aus.loop = false;
                Entity.ReleaseGameObject(tmp_sounds[i].aus.gameObject);
                tmp_sounds.RemoveAt(i);
            }
        }
    }

    public static void StopAll() {
        StopByName(null);
    }

    public static void StopByName(string clip_name) {
        // Searches the whole scene; a null name stops every source that has a clip.
        AudioSource[] sources = Object.FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
        foreach (AudioSource source in sources) {
            if (source.clip != null) {
                if (clip_name == null || clip_name == source.clip.name) {
                    source.Stop();
                    source.clip = null;
                }
            }
        }
    }

    public static void Stop(GameObject clips_source, ConfSound sound) {
        if (sound.clip.Length == 0) {
            return;
        }

        // Look for a requested audio clip
        AudioClip clip;
        // Falls back to the events library when no object is given or it has no AudioClips.
        if (clips_source != null && clips_source.GetComponent<AudioClips>() != null) {
            AudioClips clips = clips_source.GetComponent<AudioClips>();
            clip = clips.FindRandom(sound.clip);
        }
        else {
            clip = events.FindRandom(sound.clip);
        }
        if (clip == null) {
            return;
        }

        // Find a temporary sound that plays this clip
        for (int i = tmp_sounds.Count - 1; i >= 0; --i) {
            // Only sources started by PlayAt are stopped; they stay listed until Update releases
            // them.
            if (tmp_sounds[i].aus.clip != null && tmp_sounds[i].aus.clip.name == clip.name) {
                tmp_sounds[i].aus.Stop();
                tmp_sounds[i].aus.clip = null;
            }
        }
    }

    private delegate bool MuteFilter(AudioSource aus);
    private static void Mute(bool mute, MuteFilter filter) {
        AudioSource[] sources = Object.FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
        foreach (AudioSource source in sources) {
            if (filter == null || filter(source)) {
                source.mute = mute;
            }
        }
    }
    public static void MuteAll(bool mute) {
        Mute(mute, null);
    }
    public static void MuteSounds(bool mute) {
        Mute(mute, delegate(AudioSource aus) {
            return !IsMusic(aus);
        });
    }
    public static void MuteMusic(bool mute) {
        Mute(mute, delegate(AudioSource aus) {
            return IsMusic(aus);
        });
    }

    public static void Event(ConfSound sound, Vector3 target_pos) {
        // Only the master flag is checked here; PlayAt also returns early when sounds are
        // disabled.
        if (!enabled) {
            return;
        }
        AudioClip clip = events.FindRandom(sound.clip);
        if (clip == null) {
            WarnNotFound(sound.clip);
            return;
        }
        PlayAt(clip, target_pos, sound);
    }

    public static void WarnNotFound(string clip_name) {
    }

    public static void Event(string clip_name, ConfSound fx_source = null) {
        if (!enabled) {
            return;
        }
        AudioClip clip = events.FindRandom(clip_name);
        if (clip == null) {
            WarnNotFound(clip_name);
            return;
        }

        // If we don't know the listener position, the sound has nowhere to start from
        if (G.self == null || G.self.wcamera == null) {
            return;
        }
        PlayAt(clip, G.self.wcamera.transform.position, fx_source);
    }

    public static AudioClip FindEventClip(string clip_name) {
        return events.Find(clip_name);
    }

    /// <summary>
    /// True when the sound names a clip to play.
    /// </summary>
    public static bool HasClip(this ConfSound sound) {
        // A non-null sound is expected to have a non-null clip string.
        return sound != null && sound.clip.Length > 0;
    }

    // Sometimes, attacking character or its target may override default attacker/target attack sounds.
    // This method takes these overriding sounds as primary and the existing ones as secondary.
    // It gives a mixed set of logically resolved sounds.
    public static ConfAttackSoundFX ResolveConfSFX(ConfAttackSoundFX primary, ConfAttackSoundFX secondary) {
        // Each field is chosen on its own: if primary sets only hit, the result takes primary.hit
        // and the other six from secondary. Neither argument may be null.
        return new ConfAttackSoundFX() {
            attack = primary.attack.HasClip() ? primary.attack : secondary.attack,
            attack_strong = primary.attack_strong.HasClip() ? primary.attack_strong : secondary.attack_strong,
            miss = primary.miss.HasClip() ? primary.miss : secondary.miss,
            hit = primary.hit.HasClip() ? primary.hit : secondary.hit,
            crit = primary.crit.HasClip() ? primary.crit : secondary.crit,
            dodge = primary.dodge.HasClip() ? primary.dodge : secondary.dodge,
            block = primary.block.HasClip() ? primary.block : secondary.block,
        };
    }

    public static void Play(string clips_path, ConfSound sound) {
        if (clips_path.Length == 0) {
            return;
        }
        // A chance of 0.25 plays when the roll is at most 0.25, about a quarter of calls; chance
        // at or below 0 never plays.
        if (sound.chance <= 0f || Random.Range(0f, 1f) > sound.chance) {
            return;
        }
        string clip_name = sound.clip;
        // The path must name an existing object carrying AudioClips.
        GameObject clips_source = GameObject.Find(clips_path);
        AudioClips clips = clips_source.GetComponent<AudioClips>();
        AudioClip clip = clips.FindRandom(clip_name);
        if (clip == null) {
            WarnNotFound(clip_name);
            return;
        }

        // If we don't know the listener position, the sound has nowhere to start from
        if (G.self == null || G.self.wcamera == null) {
            return;
        }
        PlayAt(clip, G.self.wcamera.transform.position, sound);
    }

    /// <summary>
    /// Plays on the caller's source, which is not added to tmp_sounds and so is never released by
    /// Update; with sounds disabled it still plays, only muted.
    /// </summary>
    public static void Play(GameObject clips_source, GameObject audio_source, ConfSound sound, bool loop) {
        if (sound.chance <= 0f || Random.Range(0f, 1f) > sound.chance) {
            return;
        }
        string clip_name = sound.clip;
        AudioSource asrc = audio_source.GetComponent<AudioSource>();
        AudioClips clips = clips_source.GetComponent<AudioClips>();
        AudioClip clip = clips.FindRandom(clip_name);
        if (clip == null) {
            WarnNotFound(clip_name);
            return;
        }

        asrc.clip = clip;
        asrc.loop = loop;
        asrc.mute = !sounds_enabled;

        ApplySoundFx(audio_source, sound);
        asrc.Play();
    }

    /// <summary>
    /// pan_level goes to AudioSource.panLevel, where 1 is fully 3D and 0 fully 2D.
    /// </summary>
    public static void Play(GameObject clips_source, ConfSound sound, float pan_level = 1f) {
        if (!sounds_enabled) {
            return;
        }
        if (sound.clip.Length == 0) {
            return;
        }
        AudioClip clip = GetClip(clips_source, sound);
        if (clip == null) {
            return;
        }

        // If we don't know the listener position, the sound has nowhere to start from
        if (G.self == null || G.self.wcamera == null) {
            return;
        }
        PlayAt(clip, G.self.wcamera.transform.position, sound, pan_level);
    }

    public static void Play(GameObject clips_source, Vector3 pos, ConfSound sound) {
        if (!sounds_enabled) {
            return;
        }
        AudioClip clip = GetClip(clips_source, sound);
        if (clip == null) {
            return;
        }
        PlayAt(clip, pos, sound);
    }

    private static AudioClip GetClip(GameObject clips_source, ConfSound sound) {
        // Returns null on a failed chance roll, an empty name, a missing AudioClips or no matching
        // clip.
        if (sound.chance <= 0f || Random.Range(0f, 1f) > sound.chance) {
            return null;
        }
        string clip_name = sound.clip;
        if (clip_name.Length == 0) {
            return null;
        }
        AudioClips clips = clips_source.GetComponent<AudioClips>();
        if (clips == null) {
            return null;
        }

        AudioClip clip = clips.FindRandom(clip_name);
        if (clip == null) {
            WarnNotFound(clip_name);
        }
        return clip;
    }

    public static void PlayAt(AudioClip clip, Vector3 pos, ConfSound sound, float pan_level = 1f)
	{
        // very heavy code. Be careful to use it
        if (!sounds_enabled) {
            return;
        }
        // The object comes from Entity's pool and Update hands it back once its release time
        // passes.
        GameObject game_object = Entity.ReuseGameObject(Assets.R("temp_audio"));
        game_object.transform.position = pos;
        AudioSource source = game_object.GetComponent<AudioSource>();
        source.clip = clip;
        source.pitch = 1.0f;
        source.panLevel = pan_level;
        // Fixed 3D falloff: full volume within 10 units, attenuating out to 30.
        source.minDistance = 10f;
        source.maxDistance = 30f;
        source.spread = 120f;
        if (sound != null) {
            // Without a ConfSound the loop flag stays false from the reset done in Update.
            source.loop = (sound.loop == 1);
        }
        ApplySoundFx(source, sound);
        source.Play();

        TmpSound tmp_sound = new TmpSound();
        tmp_sound.aus = source;
        // A 2.5 s clip started at time 100 becomes releasable after 102.5.
        tmp_sound.release_stamp = Time.time + clip.length;
        tmp_sounds.Add(tmp_sound);
    }

    // Sound effects
    private struct TmpSound {
        public AudioSource aus;
        public float release_stamp;
    }

    // steps = 0 means no steps, use plain random
    private static float RandomRangeBySteps(float min, float max, uint total_steps) {
        // With zero steps the pitch is continuous inside the range.
        if (total_steps == 0) {
            return Random.Range(min, max);
        }

        float range_length = max - min;
        float base_step = range_length / total_steps;

        // "+ 0.9f" gives the chance
        // 0..0.9f => 0
        // ..
        // (steps - 1)..(steps - 1 + 0.9f) => (steps - 1)
        // to also be a result of a subsequent cast to int.
        int step_id = (int) Random.Range(0f, total_steps + 0.9f);
        // Example: min 0.8, max 1.2, 4 steps gives base_step 0.1 and step_id 0 to 4, so the
        // results are 0.8, 0.9, 1.0, 1.1 or 1.2.
        return min + step_id * base_step;
    }

    private static List<ConfSoundEffect> ResolveFxPreset(string preset) {
        foreach (var p in presets) {
            if (p.name.Equals(preset)) {
                return p.fx;
            }
        }
        Error.Verify(false, "No such preset: {0}. Maybe a spelling error in config?", preset);
		return null;
    }

    private static void ApplySoundFx(GameObject audio_source, List<ConfSoundEffect> fx) {
        AudioSource aus = audio_source.GetComponent<AudioSource>();
        if (!aus) {
            return;
        }
        ApplySoundFx(aus, fx);
    }

    private static void ApplySoundFx(AudioSource aus, List<ConfSoundEffect> fx) {
        for (int i = 0; i < fx.Count; i++) {
            // Only ConfPitch entries have an effect; other effect types are skipped.
            if (fx[i] is ConfPitch) {
                ConfPitch conf_pitch = fx[i] as ConfPitch;
                // If max is too high, go in random direction, which is good since such sounds
                // should be quite rare. Otherwise quick bursts of very slow STK sounds,
                // which used to be most aggressive, made their sounds unlistenable
                if (conf_pitch.min >= 1.0f || conf_pitch.max < 1.0f) {
                    aus.pitch = RandomRangeBySteps(conf_pitch.min, conf_pitch.max, conf_pitch.steps);
                }
                else if (conf_pitch.min > 0f && Random.Range(-1f / conf_pitch.min, conf_pitch.max) < 0f) {
                    // Lean to lower level sampling but allow higher level sampling
                    aus.pitch = RandomRangeBySteps(conf_pitch.min, 1.0f, conf_pitch.steps);
                }
                else {
                    aus.pitch = RandomRangeBySteps(1.0f, conf_pitch.max, conf_pitch.steps);
                }
            }
        }
    }

    private static void ApplySoundFx(GameObject audio_source, ConfSound sound) {
        if (sound == null) {
            return;
        }
        AudioSource aus = audio_source.GetComponent<AudioSource>();
        if (aus == null) {
            return;
        }
        ApplySoundFx(aus, sound);
    }

    private static void ApplySoundFx(AudioSource aus, ConfSound sound) {
        if (sound == null) {
            return;
        }
        // Presets are applied first and the sound's own fx last, and each pitch entry overwrites
        // the previous one, so the last pitch wins.
        for (int i = 0; i < sound.presets.Count; i++) {
            ApplySoundFx(aus, ResolveFxPreset(sound.presets[i]));
        }
        ApplySoundFx(aus, sound.fx);
    }

    // Music
    public static void PlayMusic(string clip_name) {
        // G.self must exist; without a current location nothing plays.
        if (G.self.curr_loc == null) {
            return;
        }
        Play(G.self.curr_loc.audio_clips, G.self.curr_loc.audio_source, clip_name, true);
        AudioSource aus = G.self.curr_loc.audio_source.GetComponent<AudioSource>();
        if (aus != null) {
            // Zero makes the music 2D, heard the same wherever the listener is.
            aus.panLevel = 0f;
            // Replaces the sounds_enabled mute set by Play with the music flag.
            aus.mute = !music_enabled;
            aus.name = aus.name + MUSIC_TAG;
        }
    }

    private static bool IsMusic(AudioSource aus) {
        return aus.name.Contains(MUSIC_TAG);
    }

    // General
    public static void Play(GameObject clips_source, GameObject audio_source, string clip_name, bool loop) {
        Play(clips_source, audio_source, DummySound(clip_name), loop);
    }

    public static void Play(GameObject clips_source, Vector3 pos, string clip_name) {
        Play(clips_source, pos, DummySound(clip_name));
    }

    public static void Play(GameObject clips_source, string clip_name) {
        Play(clips_source, DummySound(clip_name));
    }

    public static void Play(string clips_path, string clip_name) {
        Play(clips_path, DummySound(clip_name));
    }

    public static void Play(AudioSource source) {
        // Plays the caller's source as configured, muted if sounds are off.
        source.mute = !sounds_enabled;
        source.Play();
    }

    public static void Stop(AudioSource source) {
        source.Stop();
    }

    // Helpers
    private static ConfSound DummySound(string clip_name) {
        ConfSound sound = new ConfSound();
        sound.reset();
        // A chance of 1 means the chance roll never rejects these name-only sounds.
        sound.chance = 1.0f;
        sound.clip = clip_name;
        return sound;
    }
}

//end namespace
}
