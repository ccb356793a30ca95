/*
 * Shows a clickable icon or countdown over each of seven town NPCs. Start finds each NPC by config
 * id and wraps it in an NPCIconTimer with a timer callback and a click handler. Each LateUpdate,
 * every wrapper moves its widgets over its NPC and chooses what to show from the callback's
 * seconds left. A positive value shows the countdown, 0 shows the icon with highlights, and a
 * negative value shows the plain icon.
 */
using UnityEngine;
using System.Collections.Generic;

namespace game
{
  public class NPCIndicators : UIWindow<NPCIndicators>
  {
    private GameObject npcs;

    /// <summary>
    /// Binds one NPC (the anchor) to its icon and timer widgets, its own clone of the flare
    /// template, and the optional shine, icon_fx and tutorial children under the NPC.
    /// </summary>
    class NPCIconTimer
    {
      public delegate int TimerFunction();
      private TimerFunction timer_func;

      private GameObject timer;
      private GameObject fx;
      private GameObject flare;
      private GameObject flare_tutorial;
      private GameObject shine;
      private GameObject shine_tutorial;

      public GameObject icon { get; private set; }
      public GameObject anchor { get; private set; }
      private Camera cam;
      private int time_left_prev;

      /// <summary>
      /// Widgets are found by name prefix; for example, "smith" uses smith_icon and smith_timer. If
      /// shine or icon_fx is missing, a warning is logged and that child is skipped in LateUpdate.
      /// </summary>
      public NPCIconTimer(NPCIndicators root, string name, GameObject anchor, TimerFunction timer_func, UIEventListener.VoidDelegate on_click)
      {
        this.anchor = anchor;
        this.timer_func = timer_func;

        icon = root.GetChild(name + "_icon");
        timer = root.GetChild(name + "_timer");
        flare = UIWindowBase.CloneTpl(root.GetChild("flare"));

        shine = anchor.FindChild("shine");
        if (shine == null)
          Log.w(anchor.name + " has no shine for icon");

        fx = anchor.FindChild("icon_fx");
        if (fx == null)
          Log.w(anchor.name + " has no icon_fx for flame");

        shine_tutorial = anchor.FindChild("shine_tutorial");
        flare_tutorial = anchor.FindChild("flare_tutorial");

        cam = G.self.wcamera.camera;
        root.MakeButton(icon, on_click);
        root.MakeButton(timer, on_click);
      }

      public void LateUpdate()
      {
        // While the NPC is inactive, only the icon is hidden by this line; the block below
        // switches off the rest and skips the position and timer work.
        icon.SetActive(anchor.activeSelf);
        if (!anchor.activeSelf)
        {
          timer.SetActive(false);
          if (fx != null)
            fx.SetActive(false);
          flare.SetActive(false);
          if (shine != null)
            shine.SetActive(false);
          return;
        }

        // Projects the NPC through the world camera to the screen, then back through the UI
        // camera. The flare sits at that point, while the icon and timer take the screen height of
        // a point 3 units above the NPC.
        Vector2 screenPosition = cam.WorldToScreenPoint(anchor.transform.position);
        Vector3 pos = UI.camera.ScreenToWorldPoint(screenPosition);

        Vector3 v = anchor.transform.position + new Vector3(0f,3f,0f);
        flare.transform.position = pos;
        pos.y = UI.camera.ScreenToWorldPoint(cam.WorldToScreenPoint(v)).y;
        icon.transform.position = pos;        
        timer.transform.position = pos;

        int time_left = timer_func();
        Vector3 screenPos = UI.camera.WorldToScreenPoint(pos);
        // The raised UI position is mapped back into the world so icon_fx appears above the NPC.
        var npcPos = cam.ScreenToWorldPoint(screenPos);

        if (fx != null)
        {
          fx.transform.position = npcPos;
          fx.SetActive(time_left == 0);
        }

        flare.SetActive(time_left == 0);

        if (shine != null)
          shine.SetActive(time_left == 0);

        icon.SetActive(time_left <= 0);
        timer.SetActive(time_left > 0);

        // The label is rewritten only when the seconds value changes, and only for NPCs that have
        // a shine child.
        if (shine != null && timer.activeSelf && time_left != time_left_prev)
          timer.GetChild("txt_timer").GetComponent<UILabel>().text = fmt.FmtTimer((uint)time_left);

        time_left_prev = time_left;

        // An active tutorial shine or flare takes over, so the regular one is hidden after the
        // choices above.
        if (shine != null && shine_tutorial != null && shine_tutorial.activeSelf)
          shine.SetActive(false);
        if (flare != null && flare_tutorial != null && flare_tutorial.activeSelf)
          flare.SetActive(false);
      }
    }

    List<NPCIconTimer> indicators = new List<NPCIconTimer>();

    public static readonly string[] PREFABS = { "characters_icons" };

    static UI.UIWindowInitializer<CraftUI> init;

    static VarName var_TUTORIAL_MAGE_GAVE_MANA = new VarName("TUTORIAL_MAGE_GAVE_MANA");
    static VarName var_TUTORIAL_MAGE_NEW_STARTED = new VarName("TUTORIAL_MAGE_NEW_STARTED");

    void Start()
    {
      // Outside the town there are no NPCs to mark, so the window closes itself.
      if (!G.self.IsInTown())
      {
        UI.Close(this);
        return;
      }

      AddIndicator("arena", GetNPC("arena_master"), ArenaTimeLeft, ArenaShow);
      AddIndicator("smith", GetNPC("blacksmith"), BlacksmithTimeLeft, BlacksmithShow);
      AddIndicator("healer", GetNPC("herbalist"), HealerTimeLeft, HealerShow);
      AddIndicator("ranger", GetNPC("ranger"), RangerTimeLeft, RangerShow);
      AddIndicator("mage", GetNPC("white_mage"), MageTimeLeft, MageShow);
      AddIndicator("jewel", GetNPC("jeweller"), JewellerTimeLeft, JewellerShow);
      AddIndicator("trader", GetNPC("seller"), TraderTimeLeft, TraderShow);
      // All icons and timers start hidden; each indicator's LateUpdate then turns on what its
      // state needs.
      DisableIndicators(new List<string> { "arena", "smith", "healer", "ranger", "mage", "jewel", "trader" });

      GetChild("flare").SetActive(false);
      GetComponent<UIPanel>().depth = -1;
    }

    /// <summary>
    /// Searches the anchors by reference and returns null for an object that is not one of the
    /// seven NPCs.
    /// </summary>
    public GameObject GetIconForNPC(GameObject npc)
    {
      for (int i = 0; i < indicators.Count; ++i)
      {
        if (indicators[i].anchor == npc)
          return indicators[i].icon;
      }

      return null;
    }

    private GameObject GetNPC(string strid)
    {
      // Returns the first town unit whose prototype id matches, or null if none is present.
      uint id = G.conf.ValidID("@unit/town/" + strid);
      // находим NPC в городе
      foreach (var unit in G.self.units)
        if (unit.proto.id == id)
          return unit.gameObject;

      return null;
    }

    private void DisableIndicators(List<string> names)
    {
      for (int i = 0; i < names.Count; ++i)
      {
        GetChild(names[i] + "_icon").SetActive(false);
        GetChild(names[i] + "_timer").SetActive(false);
      }
    }

    private void AddIndicator(string name, GameObject anchor, NPCIconTimer.TimerFunction func, UIEventListener.VoidDelegate on_click)
    {
      indicators.Add(new NPCIconTimer(this, name, anchor, func, on_click));

    }

    void LateUpdate()
    {
      for (int i = 0; i < indicators.Count; ++i)
        indicators[i].LateUpdate();
    }

    int CraftTimeLeft(CraftProduction craft_prod)
    {
      // Returns -1 when no job is queued; otherwise returns the seconds until the soonest job is
      // done, truncated to int.
      if (craft_prod.jobs.Count == 0)
        return -1;

      return (int)craft_prod.GetTimeToSoonestJobDone();
    }

    // закончили ли делать крафт
    int BlacksmithTimeLeft()
    {
      return CraftTimeLeft(G.self.player.craft_prod);
    }

    void BlacksmithShow(GameObject unused)
    {
      // The initializer is stored in a static field, so it is created only once; it sets the
      // opened window's list type to crafting.
      if (init == null)
        init = wnd => { wnd.type = EnumItemList.CRAFTING; };

      UI.Open(init);
    }

    void ArenaShow(GameObject unused)
    {
      UI.Open<ArenaUI>();
    }

    int MageTimeLeft()
    {
      // прокачка способности
      if (G.self.player.ability_upgrade_prod.upgrade.Count > 0)
        return G.self.player.ability_upgrade_prod.upgrade[0].seconds_left;
      // An ability upgrade in progress takes precedence over queued jobs.
      if (G.self.player.ability_upgrade_prod.jobs.Count > 0)
        return (int)G.self.player.ability_upgrade_prod.GetTimeToSoonestJobDone();

      return -1;
    }

    /// <summary>
    /// Both tutorial values default to 0, in which case the window opens. It is blocked only when
    /// the new mage tutorial has started and mana has not yet been given.
    /// </summary>
    void MageShow(GameObject unused)
    {
      // в туторе показываем магу только когда надо провести прокачку
      if (G.self.pmemory.GetOr(var_TUTORIAL_MAGE_GAVE_MANA, 0) == 1 || G.self.pmemory.GetOr(var_TUTORIAL_MAGE_NEW_STARTED, 0) == 0)
        UI.Open<AbilityUpgradeUI>();
    }

    int JewellerTimeLeft()
    {
      // прокачка
      if (G.self.player.mana_drain_prod.upgrade.Count > 0)
        return G.self.player.mana_drain_prod.upgrade[0].seconds_left;
      return CraftTimeLeft(G.self.player.mana_drain_prod);
    }

    void JewellerShow(GameObject unused)
    {
      UI.Open<ManaDrainUI>();
    }

    int HealerTimeLeft()
    {
      // прокачка
      if (G.self.player.potion_prod.upgrade.Count > 0)
        return G.self.player.potion_prod.upgrade[0].seconds_left;

      // закончили ли варить
      if (G.self.player.potion_prod.jobs.Count > 0)
        return (int)G.self.player.potion_prod.GetTimeToSoonestJobDone();

      return -1;
    }

    void HealerShow(GameObject unused)
    {
      UI.Open<PotionsUI>();
    }

    int RangerTimeLeft()
    {
      // Always -1, so the ranger icon stays visible with no timer, flare or shine.
      return -1;
    }

    int ArenaTimeLeft()
    {
      return -1;
    }

    void RangerShow(GameObject unused)
    {
      UI.Open<MapUI>();
    }

    int TraderTimeLeft()
    {
      return -1;
    }

    void TraderShow(GameObject unused)
    {
      UI.Open<ShopUI>();
    }

  }
}
