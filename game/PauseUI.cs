using UnityEngine;

namespace game
{
  // окно при паузе.
  public class PauseUI : UIWindow<PauseUI>
  {
    public static readonly string[] PREFABS = { "pause_screen" };

    /// <summary>
    /// Start this instance.
    /// </summary>
    private void Start()
    {
      // Exclusive and floating, so the pause menu sits above the battle screen and takes the
      // input.
      UI.MarkExclusive(this);
      UI.MarkAsFloater(this);

      HandleLanguageChange();

      UIEventListener.Get(GetChild("window/close_btn")).onClick += OnClose;
      UIEventListener.Get(GetChild("window/resume_btn")).onClick += OnClose;
      UIEventListener.Get(GetChild("window/town_btn")).onClick += OnReturnToTown;
      UIEventListener.Get(GetChild("window/options_btn")).onClick += UI.ShowOptions;
      // AddComponentOnce keeps Start from adding a second PauseComponent to the same object.
      this.gameObject.AddComponentOnce<PauseComponent>();
    }

    /// <summary>
    /// Updates the window texts for the current language
    /// </summary>
    public override void HandleLanguageChange()
    {
      GetChild("window/txt_title").GetComponent<UILabel>().text = L.T("Game Paused");
      GetChild("window/resume_btn/txt_resume_btn").GetComponent<UILabel>().text = L.T("Resume");
      GetChild("window/town_btn/txt_town_btn").GetComponent<UILabel>().text = L.T("Return to Town");
      GetChild("window/options_btn/txt_options_btn").GetComponent<UILabel>().text = L.T("Options");
    }

    /// <summary>
    /// Method that is called when [return to town].
    /// </summary>
    /// <param name="btn">The button that was clicked</param>
    public void OnReturnToTown(GameObject btn)
    {
      // Each early exit closes the menu itself; the normal path leaves closing to the
      // return-to-town coroutine.
      if (G.self.in_tutorial)
      {
        ShowInfoFText(btn, L.T("Not right now"));
        UI.Close(this);
        return;
      }

      // After a victory, leaving goes through the victory window's own end handler.
      if (UI.Find<VictoryUI>() != null)
      {
        UI.Get<VictoryUI>().OnEnd(null);
        UI.Close(this);
        return;
      }

      // Leaving the arena needs its own confirmation window.
      if (PvpArena.IsOnArena())
      {
        UI.Open<ArenaLeaveUI>();
        UI.Close(this);
        return;
      }

      // Runs on G.self so the coroutine keeps going after this window is destroyed.
      G.self.StartCoroutine(G.self.TryReturnToTown(false));
    }

    /// <summary>
    /// Method that is called when [close].
    /// </summary>
    /// <param name="go">The go.</param>
    void OnClose(GameObject go)
    {
      UI.Close(this);
    }
  }
}
