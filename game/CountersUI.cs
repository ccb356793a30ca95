/*
 * Keeps a counters window open while a static count driven by Push and Pop stays above zero, and
 * each frame writes inventory totals into its labels and mana bar. Push opens the window on the
 * first call and drops any depth lock at the new level; Pop steps back down, reapplies a depth
 * that was locked at the level it returns to, and closes the window at zero. The panel depth
 * follows UI.depth_counter unless locked. Setting for_map toggles the rating display and reruns
 * Start on an open window.
 */
using System.Collections.Generic;
using UnityEngine;
using Loc=game.L;

namespace game
{
  public class CountersUI : UIWindow<CountersUI>
  {
    public static readonly string[] PREFABS = new string[] {
      "ui_counters"
    };

    UILabel gold;
    UILabel crystal;
    UILabel mana;
    UIPanel panel;
    SmoothProgressBar mana_bar;
    bool show_mana = false;
    Vector3 star_original_pos;
    GameObject rc;
    /// <summary>
    /// int.MinValue means no lock; depth_is_locked tests for exactly this value.
    /// </summary>
    private int locked_depth = int.MinValue;
    /// <summary>
    /// MaxValue starts both fields so the first FillManaCounter comparison differs from any real
    /// reading.
    /// </summary>
    private uint prev_mana_amount = uint.MaxValue;
    private uint prev_mana_limit = uint.MaxValue;

    /// <summary>
    /// Static reference count shared by all Push/Pop callers; the window stays open while it is
    /// above zero.
    /// </summary>
    static uint counter = 0;
    static bool visible = false;
    /// <summary>
    /// Keyed by the counter level at which a depth was locked, so a Pop back to that level restores
    /// the locked depth.
    /// </summary>
    static Dictionary<uint, int> locked_depths = new Dictionary<uint, int>();
    private bool depth_is_locked { get { return locked_depth != int.MinValue; } }
    public static bool _for_map = false;

    public static bool for_map
    {
      get
      {
        return _for_map;
      }
      set
      {
        // Changing the mode re-runs Start on an open window to rebind labels and star and mana
        // layout.
        bool changed = value != _for_map;
        _for_map = value;
        if(changed)
        {
          CountersUI ui = UI.Find<CountersUI>();
          if(ui != null)
            ui.Start();
        }
      }
    }

    bool ShouldShowManaCounter()
    {
      return true;
    }

    /// <summary>
    /// Example: counter 0 becomes 1 and opens the window; UnlockDepth then clears the field and any
    /// lock stored under key 1.
    /// </summary>
    public static void Push()
    {
      counter++;
      if(counter > 0 && !visible)
      {
        UI.OpenLoaded<CountersUI>();
        visible = true;
      }
      CountersUI ui = UI.Find<CountersUI>();
      if(ui)
        ui.UnlockDepth();
    }

    /// <summary>
    /// Example: LockDepth(5) at counter 1, then Push to 2 clears the field, then Pop back to 1
    /// finds key 1 and relocks depth 5.
    /// </summary>
    public static void Pop()
    {
      if(counter > 0)
        counter--;

      if(visible && locked_depths.ContainsKey(counter))
      {
        CountersUI ui = UI.Find<CountersUI>();
        if(ui)
          ui.LockDepth(locked_depths[counter]);
      }

      if(visible && counter == 0)
      {
        UI.Close<CountersUI>();
        visible = false;
      }
    }

    public void Start()
    {
      panel = GetComponent<UIPanel>();
      gold = GetChild("gold_counter/txt_gold_amount").GetComponent<UILabel>();
      crystal = GetChild("crystal_counter/txt_crystal_amount").GetComponent<UILabel>();
      mana = GetChild("mana_counter/txt_mana_amount").GetComponent<UILabel>();
      mana_bar = new SmoothProgressBar(GetChild("mana_counter/mana_bar"));

      gold.text = string.Empty;
      crystal.text = string.Empty;

      FillManaCounter(true);

      GameObject btn_add = GetChild("crystal_counter/btn_add");
      UIEventListener.Get(btn_add).onClick = null;
      UIEventListener.Get(btn_add).onClick += OnAddCrystal;

      rc = GetChild("rating_counter");
      // Fixed rating position used when the mana counter is shown; RefreshMana moves the rating
      // into the mana slot when it is hidden.
      star_original_pos = new Vector3(500f, 1, 0);

      UpdateDepth();
      RefreshStars();
      RefreshMana();
    }

    public void RefreshMana()
    {
      // Reset to MaxValue so the next FillManaCounter always redraws.
      prev_mana_amount = prev_mana_limit = uint.MaxValue;
      // show_mana is cached so Update can call RefreshMana only when the result changes.
      show_mana = ShouldShowManaCounter();
      GameObject mana_btn = GetChild("mana_counter");
      if (for_map)
      {
        rc.transform.localPosition = !show_mana ? mana_btn.transform.localPosition : star_original_pos;
      }
      mana_btn.SetActive(show_mana);
    }

    public void RefreshStars()
    {
      GameObject obj = GetChild("rating_counter/txt_rating_amount");
      obj.GetParent().SetActive(for_map);
      if(!for_map)
        return;
      GameCompletionInfo wnc = WorldNavigator.CalculateCompletion();
      UILabel txt_rating_amount = obj.GetComponent<UILabel>();
      txt_rating_amount.text = string.Format("{0}/{1}", wnc.stars_collected, wnc.stars_total);
    }

    void UpdateDepth()
    {
      if(depth_is_locked)
        panel.depth = locked_depth;
      else
        panel.depth = UI.depth_counter + 1;
    }

    public void Update()
    {
      if (ShouldShowManaCounter() != show_mana)
      {
        RefreshMana();
      }

      UpdateDepth();
      Character c = G.self.player;
      var gold_amount = c.inventory.GetTotalAmount(108683766u);
      var crystal_amount = c.inventory.GetTotalAmount(9211505u);

      // Totals are cast to int before formatting.
      fmt.FmtLabelNum(gold, (int)gold_amount);
      fmt.FmtLabelNum(crystal, (int)crystal_amount);

      FillManaCounter();
    }

    public void FillManaCounter(bool force = false)
    {
      Character c = G.self.player;
      var mana_amount = c.inventory.GetTotalAmount(5847011u);
      var mana_limit = ManaLimit.Get();
      if(force || mana_amount != prev_mana_amount || mana_limit != prev_mana_limit)
      {
        mana.text = fmt.FmtMana(mana_amount);
        // A zero limit gives infinity or NaN progress; only forced fills skip the smooth
        // animation.
        mana_bar.SetProgress((float)mana_amount / mana_limit, !force);
      }
      // Stored even without a redraw, so the next frame compares against the latest values.
      prev_mana_amount = mana_amount;
      prev_mana_limit = mana_limit;
    }

    public void OnAddGold(GameObject wnd)
    {

    }

    static UI.UIWindowInitializer<BillingGemsUI> init;
    public void OnAddCrystal(GameObject wnd)
    {
      // The initializer is built once and kept in a static field; each open sets billing_group_idx
      // to 0.
      if (init == null)
      {
        init = (ui) =>
        {
          ui.billing_group_idx = 0;
        };
      }
      UI.Open<BillingGemsUI>(init);
    }

    public void LockDepth(int depth)
    {
      locked_depth = depth;
      // Stored under the current counter level so Pop can restore it when it returns to this
      // level.
      locked_depths[counter] = depth;
    }

    public void UnlockDepth()
    {
      locked_depth = int.MinValue;
      // Only the entry for the current level is removed; locks at lower levels remain for later
      // Pops.
      if(locked_depths.ContainsKey(counter))
        locked_depths.Remove(counter);
    }

    public override void OnRelease()
    {
      base.OnRelease();
      // A window already closed by Pop has visible false, so it does not decrement the counter
      // again.
      if(!visible)
        return;
      // Closing without Pop still keeps the shared counter consistent; when it reaches zero the
      // next Push opens the window again.
      if(counter > 0)
        counter--;
      if(counter == 0)
        visible = false;
    }
  }
}
