/*
 * Darkens the screen and plays a looping clip as the player's health drops. Start hides the panel
 * and starts the clip silently on a reused audio object. Each Update turns the health fraction
 * into a pulsing panel alpha, a clip volume and an ambient volume. OnRelease sets the ambient
 * volume back to 1 and releases the audio object.
 */
using UnityEngine;

namespace game
{
  // индикатор темного экрана при низком уровне здоровья.
  public class LowHealthUI : UIWindow<LowHealthUI>
  {
    public static readonly string[] PREFABS = { "pain_screen" };

    static readonly string AUDIO_CLIP = "agony";
    static readonly float ALPHA_AMP = 0.2f;
    static readonly float ALPHA_LOW = 0.8f;
    static readonly float ALPHA_HIGH = 0.2f;
    static readonly float HEALTH_GOOD = 0.4f; // 40% от полного здоровья. Выше нее все еще в полном порядке
    static readonly float HEALTH_BAD = 0.3f; // 30%. Ниже этого уровня - совсем все плохо.

    private float current_alpha = 1;
    private float max_alpha = ALPHA_LOW;

    GameObject tmp;
    UIPanel panel;
    float time_s;
    AudioSource aus;

    void Start()
    {
      panel = GetComponent<UIPanel>();
      panel.alpha = 0;

      AudioClip clip = Sound.FindEventClip(AUDIO_CLIP);
      tmp = Entity.ReuseGameObject(Assets.R("temp_audio"), null);
      if (Camera.main != null)
        tmp.transform.position = Camera.main.transform.position;

      aus = tmp.GetComponent<AudioSource>();
      aus.clip = clip;
      aus.volume = 0;
      aus.loop = true;
      aus.panLevel = 0;

      aus.Play();
    }

    public override void OnRelease()
    {
      // восстанавливаем локацию
      if (Sound.sounds_enabled && G.self.curr_loc != null)
      {
        // Update lowers the ambient volume as health drops, so it is set back to full here.
        G.self.curr_loc.ambient_source.GetComponent<AudioSource>().volume = 1f;
      }

      base.OnRelease();
      if (aus != null)
      {
        aus.Stop();
        aus.clip = null;
        aus.loop = false;
        aus.panLevel = 0;
        aus.volume = 1;
        Entity.ReleaseGameObject(tmp);
      }
    }

    void Update()
    {
      float health_level = G.self.player.combat.GetHPPercent();
      // At exactly zero health the alpha is fixed at 0.2 and neither volume is changed.
      if (health_level == 0)
        current_alpha = ALPHA_HIGH;
      else
      {
        // Maps health from 30% to 40% onto 0..1. For example, at 35% health this gives
        // (0.35-0.3)/0.1 = 0.5, so reversed is 0.5, max_alpha is 0.8-0.6*0.5 = 0.5, and both
        // volumes are 0.5.
        float normalized_health = Mathf.Clamp((health_level - HEALTH_BAD) / (HEALTH_GOOD - HEALTH_BAD), 0, 1);
        float reversed_health = 1-normalized_health;

        max_alpha = ALPHA_LOW + (ALPHA_HIGH-ALPHA_LOW) * reversed_health;
        aus.volume = Sound.sounds_enabled ? reversed_health : 0;
        if (Sound.sounds_enabled && G.self.curr_loc != null)
        {
          G.self.curr_loc.ambient_source.GetComponent<AudioSource>().volume = normalized_health;
        }

        // Swings between max_alpha-0.4 and max_alpha with a 0.7 s period; with max_alpha 0.5 that
        // is 0.1..0.5.
        current_alpha = max_alpha - ALPHA_AMP + ALPHA_AMP * Mathf.Cos((time_s - 0.2f)*Mathf.PI*2/0.7f);
      }

      panel.alpha = current_alpha;
      panel.depth = 0;
      time_s += Time.deltaTime;
    }
  }
}
