/*
 * Builds an in-game debug panel: a grid of cheat and diagnostic buttons cloned from one template
 * button, plus static helpers that kill enemy units and dump a behavior tree as indented text.
 * Start sets the game time scale to 0.05 and captures the template, then two builder methods add
 * button rows through DbgButton using a running column and row counter, and finally the template
 * is hidden. Each click runs a delegate that acts on global game state reached through G.self. The
 * Next Arena button starts a coroutine that fast-forwards play, guarded by a shared flag, and
 * OnRelease puts the time scale back to 1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class DebugUI : UIWindow<DebugUI> {

/// <summary>
/// Set while RewindToArena runs; the Next Arena button checks it so a second click cannot start a
/// second rewind coroutine alongside the first.
/// </summary>
bool in_next_arena;
/// <summary>
/// The button GameObject that DbgButton clones and positions from; it must be set before any button
/// is built.
/// </summary>
GameObject tpl;
/// <summary>
/// The template's widget, whose width and height set the grid cell size in DbgButton.
/// </summary>
UIWidget wtpl;
/// <summary>
/// Kept so the language button's click handler can relabel its own button after switching language.
/// </summary>
GameObject lang_btn;
/// <summary>
/// Built once, on the first Toggle Coloring click, and reused on later clicks, so objects created
/// after that first scan are never recolored.
/// </summary>
public static List<GameObject> colored_objects;
public static readonly string[] PREFABS = new string[]{"debug_screen"};
public static bool show_hp = false;
public static bool disable_coloring = false;

/// <summary>
/// Behavior tree visitor that counts ShowVFX script nodes whose status is RUNNING; push, pop and
/// the internal node visit do nothing, so only leaf visits affect the count.
/// </summary>
class VFXCounter: BehaviorVisitor {
  public int count;
  public void push() {}
  public void pop() {}
  public void visit(BehaviorTreeNode node) {
    Node_Script_ShowVFX n = node as Node_Script_ShowVFX;
    if(n == null || n.getStatus() != BHS.RUNNING)
      return;
    count += 1;
  }
  public void visit(BehaviorTreeInternalNode node) {}
  public ConfPromoEvent res { get; private set; }
}

/// <summary>
/// Logs the same text AIDumpToStr builds, with the same arguments.
/// </summary>
static void AIDump(BehaviorTreeNode node, UnityEngine.Object agent, bool only_running, int level=0, bool is_term=true) {
  Log.Info(AIDumpToStr(node, agent, only_running, level, is_term));
} 

/// <summary>
/// Recursively renders a node and its subtree, one line per node. The "Node_Script_" prefix is
/// stripped from the type name, FRESH status is left out, and each depth level adds one underscore.
/// The last child gets a backtick marker and earlier children a pipe. For example, a running root
/// Seq with children A and B gives "`-Seq (RUNNING) ...", "_|-A ...", "_`-B ...". With only_running
/// set, a node is still printed, but its children are visited only if it is RUNNING.
/// </summary>
public static string AIDumpToStr(BehaviorTreeNode node, UnityEngine.Object agent, bool only_running, int level=0, bool is_term=true) {
  string name = node.GetType().Name;
  name = name.Replace("Node_Script_", string.Empty);
  var status = node.getStatus();
  string indent = new string('_', level);
  string prefix = indent + (!is_term ? "|" : "`");
  string res = prefix + "-" + name + (status == BHS.FRESH ? " " : (" (" + status + ") ")) + node.inspect(agent) + "\n";

  // The root line is written before this check, so a non-running node still appears, just without
  // its subtree.
  if(!only_running || (only_running && status == BHS.RUNNING)) {
    BehaviorTreeInternalNode inode = node as BehaviorTreeInternalNode;
    if(inode != null) {

      for(int i = 0; i < inode.children.Count; i += 1) {
        BehaviorTreeNode child = inode.children[i];
        // Passing true only for the final index is what chooses the backtick marker for that
        // child.
        res += AIDumpToStr(child, agent, only_running, level + 1, i == inode.children.Count - 1);
      }
    }
  }
  return res;
} 

/// <summary>
/// The template is read and measured before any button is built, and hidden only after both
/// builders have finished cloning it.
/// </summary>
void Start() {
  G.time_scale = 0.05f;
  gameObject.GetComponent<UIPanel>().depth = 1100;
  tpl = GetChild("end_level_btn");
  wtpl = tpl.GetComponent<UIWidget>();
  GameIsTestReleaseButtons();
  GameIsDevButtons();
  tpl.SetActive(false);

}

/// <summary>
/// Builds rows 1 to 5 with cheats for currency, equipment, offers, language, arena skipping and
/// achievements; each row resets col to 0 and increments row.
/// </summary>
void GameIsTestReleaseButtons() {
  int row = 1;
  int col = 0;
  DbgButton(col++, row, "Level Up", delegate(GameObject go) {
    // Raises the level only while it is below 60, so repeated clicks stop at 60.
    if(G.self.player.xp.level < 60) {
      G.self.player.xp.ForceLevel(G.self.player.xp.level + 1);
    }
  });

  DbgButton(col++, row, "+10000 Gold", delegate(GameObject go) {
    G.self.player.inventory.AddItem(InventoryItem.Make(108683766, 10000), new Inventory.Index());//gold
  });

  DbgButton(col++, row, "+1000 Mana", delegate(GameObject go) {
    G.self.player.inventory.AddItem(InventoryItem.Make(5847011, 1000), new Inventory.Index());//mana
  });

  DbgButton(col++, row, "+1000 Gems", delegate(GameObject go) {
    G.self.player.inventory.AddItem(InventoryItem.Make(9211505, 1000), new Inventory.Index());//gems
  });

  DbgButton(col++, row, "All locs", delegate(GameObject go) {
    MapUI.unlock_all = !MapUI.unlock_all;
  });

  DbgButton(col++, row, "All features", delegate(GameObject go) {
    var nodes = G.conf.Get<ConfStandaloneScript>("@script/show_all_npcs").nodes;
    G.self.ai.Add(nodes);
  });

  row++;
  col = 0;
  DbgButton(col++, row, "Warrior Equip", delegate(GameObject go) {
    Cheats.Equip(G.self.player, EnumWeaponType.MELEE);
  });

  DbgButton(col++, row, "Archer Equip", delegate(GameObject go) {
    Cheats.Equip(G.self.player, EnumWeaponType.RANGED);
  });

  DbgButton(col++, row, "Wizard Equip", delegate(GameObject go) {
    Cheats.Equip(G.self.player, EnumWeaponType.MAGIC);
  });

  row++;
  col = 0;
  DbgButton(col++, row, "Set1", delegate(GameObject go) {
    Cheats.EquipSet(G.self.player, 39615);
  });

  DbgButton(col++, row, "Set2", delegate(GameObject go) {
    Cheats.EquipSet(G.self.player, 157081861);
  });

  DbgButton(col++, row, "Set3", delegate(GameObject go) {
    Cheats.EquipSet(G.self.player, 71502103);
  });

  DbgButton(col++, row, "Set4", delegate(GameObject go) {
    Cheats.EquipSet(G.self.player, 143617934);
  });

  DbgButton(col++, row, "Set5", delegate(GameObject go) {
    Cheats.EquipSet(G.self.player, 165546818);
  });

  DbgButton(col++, row, "Set6", delegate(GameObject go) {
    Cheats.EquipSet(G.self.player, 261651117);
  });

  DbgButton(col++, row, "Set7", delegate(GameObject go) {
    Cheats.EquipSet(G.self.player, 102342634);
  });

  row++;
  col = 0;

  DbgButton(col++, row, "Set8", delegate(GameObject go) {
    Cheats.EquipSet(G.self.player, 152986375);
  });

  DbgButton(col++, row, "Set9", delegate(GameObject go) {
    Cheats.EquipSet(G.self.player, 155570125);
  });

  DbgButton(col++, row, "Starter Pack", delegate(GameObject go) {
    // If the offer is already active its window opens; otherwise a forcing script is added as a
    // unique AI entry keyed by the offer id.
    var id = G.conf.ValidID("@script/offer/starter_pack");
    if(SpecialOffers.IsActive(id))
      UI.Open<StarterPackUI>();
    else
      G.self.ai.AddUnique(G.conf.Get<ConfStandaloneScript>("@script/force_starter_pack").nodes, (int)id, false, null);
  });

  AddChangeCurrencyButton(col++, row);

  row++;
  col = 0;

  // The closure reads lang_btn when clicked, after the assignment has completed, so it can relabel
  // this same button.
  lang_btn = DbgButton(col++, row, "Lang " + L.language, delegate(GameObject go) {
    L.SwitchToNextLanguage();
    lang_btn.GetChild("txt_end_level").SetText("Lang " + L.language);
  });

  DbgButton(col++, row, "Next Arena", delegate(GameObject go) {
    if(!in_next_arena)
      G.self.StartCoroutine(RewindToArena(G.self.arena_num + 1));
  });

  DbgButton(col++, row, "Make friend like me", delegate(GameObject go) {
    G.self.StartCoroutine(G.self.CheatSaveCurrentPlayerAsNewPlayerAndAddHimAsFriend());
  });

  row++;
  col = 0;

  DbgButton(col++, row, "Reset achievements", delegate(GameObject go) {
    if(G.self.socnet.IsGameServiceConnected())
      UM_GameServiceManager.instance.ResetAchievements();
  });

  DbgButton(col++, row, "Ach: visit_town", delegate(GameObject go) {
    G.self.socnet.AchievementUnlock("visit_town");
  });

  DbgButton(col++, row, "Ach: unlock_jeweller", delegate(GameObject go) {
    G.self.socnet.AchievementUnlock("unlock_jeweller");
  });

  DbgButton(col++, row, "Ach: unlock_blacksmith", delegate(GameObject go) {
    G.self.socnet.AchievementUnlock("unlock_blacksmith");
  });

  DbgButton(col++, row, "Ach: unlock_storage", delegate(GameObject go) {
    G.self.socnet.AchievementUnlock("unlock_storage");
  });

  DbgButton(col++, row, "Ach: unlock_white_mage", delegate(GameObject go) {
    G.self.socnet.AchievementUnlock("unlock_white_mage");
  });

  row++;
  col = 0;
}

/// <summary>
/// Applies KillUnit to every unit in the global list, skipping bosses when kill_boss is false.
/// </summary>
public static void KillUnits(bool kill_boss = true) {
  for(int i = 0; i < G.self.units.Count; i += 1) {
    Unit e = G.self.units[i];
    if(e.is_boss && !kill_boss)
      continue;

    KillUnit(e);
  }
}

public static void KillTarget() {
  Unit e = G.self.player.combat.target;
  if(e == null)
    return;
  KillUnit(e);
}

/// <summary>
/// Only units that can already be targeted and belong to the EVIL party are affected. Invincibility
/// is cleared first, then a direct hit is applied with damage fixed at 10,000,000, since min equals
/// max in the range.
/// </summary>
static void KillUnit(Unit e) {
  if(e.can_be_target && e.combat.party == EnumParty.EVIL) {
    var lethal = new ConfRange();
    lethal.min = 10000000;
    lethal.max = 10000000;
    e.flags.is_invincible = 0;
    e.MarkCanBeTarget(true, true);
    e.GetHit(new HitInfo(EnumHit.DIRECT, false, lethal, null, false, null, new ConfAttackSoundFX(), true, false, new ConfScript(), EnumCritChance.RANDOM));
  }
}

/// <summary>
/// Fast-forwards until the game reaches target_arena, a VictoryUI is open, or in_next_arena is
/// cleared. Every frame it kills all units, bosses included. Outside battle mode it also scrolls
/// the camera path to its end and sends the player there whenever no move target is set. The player
/// is made invincible for the run, and the previous value is restored afterwards.
/// </summary>
IEnumerator RewindToArena(int target_arena) {
  in_next_arena = true;
  G.time_scale = 15f;
  G.self.player.Interrupt();
  var prev_invincible = G.self.player.flags.is_invincible;
  G.self.player.flags.is_invincible = 1;
  while(in_next_arena) {
    if(target_arena == G.self.arena_num)
      break;

    if(UI.Find<VictoryUI>() != null)
      break;

    KillUnits(true);

    // Driving the camera and player forward only makes sense with a camera path and no battle in
    // progress.
    if(!G.self.IsInBattleMode() && G.self.wcamera.path != null) {
      G.self.wcamera.scroll_target = 1.0f;
      var end_pt = G.self.wcamera.PercentToGround(1.0f);
      Vector3 go_pos = Vector3.zero;
      // The player is redirected only when GetGoPos reports no current destination, so an ongoing
      // move to the end point is not restarted every frame.
      if(!G.self.player.GetGoPos(ref go_pos)) {
        G.self.player.Interrupt();
        G.self.player.GoTo(end_pt);
      }
    }

    yield return new WaitForEndOfFrame();
  }
  // The invincibility value saved on entry is put back, and the time scale is reset to 1 rather
  // than to the 0.05 that Start set.
  G.self.player.flags.is_invincible = prev_invincible;
  if(!G.self.IsInBattleMode())
    G.self.wcamera.scroll_target = -1.0f;
  G.time_scale = 1;
  in_next_arena = false;
}

/// <summary>
/// Builds developer buttons from row 1 onward, placed in the same grid as the release buttons, for
/// restarts, AI dumps, scene toggles, economy changes and test UIs.
/// </summary>
void GameIsDevButtons() {
  int row = 0;
  int col = 0;
  row++;
  DbgButton(col++, row, "RESTART", delegate(GameObject go) {
    G.self.StartCoroutine(G.self.GoToLocation(G.self.curr_loc.proto.id));
  });

  DbgButton(col++, row, "AI DUMP", delegate(GameObject go) {
    // Dumps the whole brain; AI DUMP2 below passes true, so subtrees are expanded only under
    // running nodes.
    AIDump(G.self.player.ai.brain, G.self.player.gameObject, false);
  });

  DbgButton(col++, row, "AI DUMP2", delegate(GameObject go) {
    AIDump(G.self.player.ai.brain, G.self.player.gameObject, true);
  });

  DbgButton(col++, row, "Toggle Water", delegate(GameObject go) {
    if(G.self.curr_loc != null) {
      var g = G.self.curr_loc.gameObject.FindChildRecursive("water");
      if (g != null)
        g.SetActive(!g.activeSelf);
    }
  });

  DbgButton(col++, row, "Invite dialog", delegate(GameObject go) {
  UI.Open<InviteByIdUI>();
  });

  DbgButton(col++, row, "Add dialog", delegate(GameObject go) {
  UI.Open<AddByIdUI>();
  });

  row++;
  col = 0;

  DbgButton(col++, row, "Delete prefs", delegate(GameObject go) {
    PlayerPrefs.DeleteAll();
  });

  DbgButton(col++, row, "Dungeon max stars", delegate(GameObject go) {
    WorldNavigator.CurrentDungeon().DebugComplete();
  });

  DbgButton(col++, row, "AdColony video", delegate(GameObject go) {
    G.self.adcolony.PlayVideo();
  });

  DbgButton(col++, row, "Crash", delegate(GameObject go) {
    return;
  });

  DbgButton(col++, row, "Ability lockbox", delegate(GameObject go) {
    InventoryItem item = LootSpawn.Spawn(G.conf.ValidID("@lockbox/ability"), 1, 20);
    item.extra_value_2 = (int)G.conf.ValidID("@location/dark_forest/04");
    Loot.Drop(G.self.player.transform, item);
  });

  // The label reflects the player's combiner state when the button is created, and it is not
  // updated on click.
  CharacterCombiner combiner = G.self.player.gameObject.GetComponent<CharacterCombiner>();
  if(combiner != null) {
    DbgButton(col++, row, "Char combine " + ((!combiner.enabled) ? "disabled" : "enabled"), delegate(GameObject go) {
      for(int i = 0; i < G.self.units.Count; i += 1) {
        Unit u = G.self.units[i];
        // This reassigns the captured outer variable. Each unit is toggled according to its own
        // combiner's current enabled state.
        combiner = u.gameObject.GetComponent<CharacterCombiner>();
        if(combiner != null) {
          bool combine = !combiner.enabled;
          combiner.gameObject.GetComponent<SkinnedMeshRenderer>().enabled = combine;
          combiner.enabled = combine;
          // Child renderers that carry their own combiner are skipped. When combining, renderers
          // on inactive objects are disabled; when uncombining, enabled renderers get their
          // objects reactivated.
          combiner.gameObject.ForeachComponentR<SkinnedMeshRenderer>(delegate(Component c) {
            SkinnedMeshRenderer r = c as SkinnedMeshRenderer;
            if(r.gameObject.GetComponent<CharacterCombiner>() != null)
              return;
              
            if(combine) {
              if(r.gameObject.activeSelf == false)
                r.enabled = false;
            } else {
              if(r.enabled)
                r.gameObject.SetActive(true);
            }
          });

          // The combined mesh is rebuilt only when combining is switched on.
          if(combine)
            combiner.Rebuild();
        }
      }
    });
  }

  DbgButton(col++, row, "Spawn Stranger", delegate(GameObject go) {
    // Random.Range with integer arguments excludes the upper bound, so the cast weapon type value
    // is 1, 2 or 3.
    Stranger.SpawnTestStranger((EnumWeaponType)Random.Range(1, 4), "Morgan");
  });

  DbgButton(col++, row, "Exception", delegate(GameObject go) {
    GameObject o = null;
    o.SetActive(true);
  });

  row++;
  col = 0;

  DbgButton(col++, row, "Stun self", delegate(GameObject go) {
    G.self.player.InjectStandaloneScript("@script/stun_effect");

  });

  DbgButton(col++, row, "Level stats", delegate(GameObject go) {
    UI.Toggle<LevelStatsUI>();
  });

  DbgButton(col++, row, "Reset achievements", delegate(GameObject go) {
    if(G.self.socnet.IsGameServiceConnected())
      UM_GameServiceManager.instance.ResetAchievements();
  });

  DbgButton(col++, row, "ALL LOCS", delegate(GameObject go) {
    MapUI.unlock_all = !MapUI.unlock_all;
  });

  DbgButton(col++, row, "KILL", delegate(GameObject go) {
    for(int i = 0; i < G.self.units.Count; i += 1) {
      // Unlike KillUnit, this does not check can_be_target or clear invincibility before the
      // lethal hit.
      if(G.self.units[i].combat.party == EnumParty.EVIL) {
        var lethal = new ConfRange();
        lethal.min = 10000000;
        lethal.max = 10000000;
        G.self.units[i].GetHit(new HitInfo(EnumHit.DIRECT, false, lethal, null, false, null, new ConfAttackSoundFX(), true, false, new ConfScript(), EnumCritChance.RANDOM));
      }
    }
  });

  DbgButton(col++, row, "PROFILE", delegate(GameObject go) {
    G.ProfileMemory();
  });

  DbgButton(col++, row, "VICTORY", delegate(GameObject go) {
    UI.Toggle<VictoryUI>();
  });

  row++;
  col = 0;

  DbgButton(col++, row, "+1xp lvl", delegate(GameObject go) {
    G.self.player.xp.AddLevels(1);
  });

  DbgButton(col++, row, "+62xp lvl", delegate(GameObject go) {
    G.self.player.xp.AddLevels(62);
  });

  DbgButton(col++, row, "+1000 Gold", delegate(GameObject go) {
    G.self.player.inventory.AddItem(InventoryItem.Make(108683766, 1000), new Inventory.Index());
  });

  DbgButton(col++, row, "+1000 Mana", delegate(GameObject go) {
    G.self.player.inventory.AddItem(InventoryItem.Make(5847011, 1000), new Inventory.Index());
  });

  DbgButton(col++, row, "+1 Mana Level", delegate(GameObject go) {
    ManaLimit.IncreaseLevel();
  });

  DbgButton(col++, row, "+1000 Gems", delegate(GameObject go) {
    G.self.player.inventory.AddItem(InventoryItem.Make(9211505, 1000), new Inventory.Index());
  });

  DbgButton(col++, row, "-1000 Gold", delegate(GameObject go) {
    // The amount is clamped to what the player holds; with 600 gold, 600 is consumed rather than
    // 1000.
    uint amount = G.self.player.inventory.GetTotalAmount(108683766);
    amount = amount >= 1000 ? 1000 : amount;
    G.self.player.inventory.ConsumeItem(InventoryItem.Make(108683766, amount));
  });

  AddChangeCurrencyButton(col++, row);

  DbgButton(col++, row, "VK INVITE/REQUEST", delegate(GameObject go) {
    // Any value other than "invite" switches to "invite".
    if(G.self.socnet.INVITE_KIND == "invite")
      G.self.socnet.INVITE_KIND = "request";
    else
      G.self.socnet.INVITE_KIND = "invite";
  });

  row++;
  col = 0;

  DbgButton(col++, row, "Goto Guild Boss", delegate(GameObject go) {
    G.self.TryGoToLocation(245752417);
  });

  DbgButton(col++, row, "SHOW HP", delegate(GameObject go) {
    var ctx = UI.Find<MainUI>();
    if(ctx != null) {
      // The counter's activeInHierarchy state decides the new active state.
      ctx.health_counter.gameObject.SetActive(!ctx.health_counter.gameObject.activeInHierarchy);
    }
  });

  DbgButton(col++, row, "Drop dbg stuff", delegate(GameObject go) {
    ConfDebug conf = G.conf.Get<ConfDebug>("@config/debug");
    for(int i = 0; i < conf.give_items.Count; i += 1) {
      // Each configured item is spawned at the player's current level, and the index i is passed
      // to the drop call.
      InventoryItem item = LootSpawn.Spawn(conf.give_items[i], 1, (uint)G.self.player.xp.level);
      Loot.DropFromInventory(G.self.player.transform, item, i);
    }
  });

  DbgButton(col++, row, "RST INVENTORY", delegate(GameObject go) {
    G.self.player.inventory.Reset();
    // The inventory is reinitialized after Reset and then granted 100 gems through the economy
    // reward path.
    G.self.player.inventory.Init(9, 18, 3, "@config/inventory_upgrade/player");
    Economics.Reward(EnumEventContext.DEBUG_ADD, EnumStock.GEMS, 100);
  });

  DbgButton(col++, row, "Toggle Lighting", delegate(GameObject go) {
    G.self.SetLighting(!G.self.lighting);
  });

  DbgButton(col++, row, "Toggle Coloring", delegate(GameObject go) {
    if (colored_objects == null) {
      colored_objects = new List<GameObject>();
      // Scans every GameObject in the scene once, keeping those whose MeshRenderer material uses
      // the HSV sprite shader.
      GameObject[] obj_cur = (GameObject[])Object.FindObjectsOfType(typeof(GameObject));
      foreach (GameObject obj in obj_cur) {
        MeshRenderer meshRenderer = obj.GetComponent<MeshRenderer>();
        if (meshRenderer) {
          Material material = meshRenderer.material;
          if (material.shader.name == "Game/Sprite HSVShader") {
            colored_objects.Add(obj);
          }
        }
      }
    }
    disable_coloring = !disable_coloring;
    foreach (GameObject obj in colored_objects) {
      MeshRenderer meshRenderer = obj.GetComponent<MeshRenderer>();
      Material material = meshRenderer.material;
      // Each shader swap happens only when the material is not already in the target state, so
      // repeated toggles flip cleanly between the two shaders.
      if (disable_coloring && material.shader.name == "Game/Sprite HSVShader") {
        material.shader = Shader.Find("Sprites/Default");
      } else if (!disable_coloring && material.shader.name != "Game/Sprite HSVShader") {
        material.shader = Shader.Find("Game/Sprite HSVShader");
      }
    }
  });

  DbgButton(col++, row, "battlemage_tactics", delegate(GameObject go) {
    Cheats.EquipSet(G.self.player, 85020164u);
  });

  col = 0;
  // Placed at column 0 one row below the last row, without advancing row.
  DbgButton(col++, row + 1, "data version mismatch", delegate(GameObject go) {
    Cheats.SetDataVersionMismatch();
  });
}

/// <summary>
/// Restores the normal time scale before the base release, undoing the 0.05 set in Start.
/// </summary>
public override void OnRelease() {
  G.time_scale = 1.0f;
  base.OnRelease();
}

/// <summary>
/// Clones the template, sets the label, and offsets the clone by col widths to the right and row
/// heights down. For example, with a 200 by 60 template, col 2 and row 3 give an offset of (400,
/// -180). It then sets fixed anchor points, attaches the click delegate, and returns the clone so
/// callers can keep it.
/// </summary>
GameObject DbgButton(int col, int row, string label, UIEventListener.VoidDelegate func) {
  GameObject b = UIWindowBase.CloneTpl(tpl);
  b.GetChild("txt_end_level").GetComponent<UILabel>().text = label;
  b.transform.localPosition = tpl.transform.localPosition + new Vector3(col * wtpl.width, -row * wtpl.height, 0f);
  UIWidget w = b.GetComponent<UIWidget>();
  w.leftAnchor = new UIRect.AnchorPoint();
  w.rightAnchor = new UIRect.AnchorPoint(1f);
  w.topAnchor = new UIRect.AnchorPoint(1f);
  w.bottomAnchor = new UIRect.AnchorPoint();
  UIEventListener.Get(b).onClick += func;
  return b;
}

void AddChangeCurrencyButton(int i, int row) {
}
}
}
