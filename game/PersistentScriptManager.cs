/*
 * Keeps one script per proto_id and mirrors the set onto ai. AddScript and RemoveScript update ai
 * and the dictionary together. Each wakeup of the Character component found from ai re-adds every
 * recorded script through ai.AddUnique. Init subscribes to the Character events, and Reset later
 * unsubscribes from them.
 */
using System.Collections.Generic;
using UnityEngine;

namespace game {
public class PersistentScriptManager {
  /// <summary>
  /// Keyed by proto_id, so there is at most one script per proto_id.
  /// </summary>
  Dictionary<uint, ConfScript> scripts = new Dictionary<uint, ConfScript>();
  AI ai;

  public PersistentScriptManager(AI ai) {
    Init(ai);
  }

  public void Init(AI ai) {
    this.ai = ai;

    var char_obj = ai.GetComponent<Character>();
    if (char_obj != null) {
      char_obj.OnWakeup += OnCharacterWakeup;
      char_obj.OnSleep += OnCharacterSleep;
    }
  }

  void OnCharacterSleep() {
    // Add/remove scripts on wakeup only
  }

  void OnCharacterWakeup() {
    foreach (var item in scripts) {
      var script = item.Value;
      ai.AddUnique(script, script.GetId());
    }
  }

  public void AddScript(uint proto_id, ConfScript script) {
    // Empty scripts are ignored without logging.
    if (script.IsEmpty()) {
      return;
    }
    // A second script for the same proto_id is logged and dropped, and the first one stays.
    if (scripts.ContainsKey(proto_id)) {
      Log.Error("Item with proto_id " + proto_id + " already equpied");
      return;
    }

    ai.AddUnique(script, script.GetId());
    scripts.Add(proto_id, script);
  }

  public void RemoveScript(uint proto_id) {
    ConfScript script;
    if (scripts.TryGetValue(proto_id, out script)) {
      ai.RemoveByID(script.GetId());
      scripts.Remove(proto_id);
    }
    else {
      Log.Error("Can't find script for unequiped item with proto_id " + proto_id);
    }
  }

  public void Clear() {
    // This breaks the validity of AI without unstancing
    if (ai != null) {
      foreach (var item in scripts) {
        var script = item.Value;
        ai.RemoveByID(script.GetId());
      }
    }
    scripts.Clear();
  }

  /// <summary>
  /// Unlike Clear, this forgets the scripts without removing them from ai. It returns early,
  /// leaving scripts untouched, when ai is already null.
  /// </summary>
  public void Reset() {
    if (ai == null) {
      return;
    }
    scripts.Clear();

    var char_obj = ai.GetComponent<Character>();
    if (char_obj != null) {
      char_obj.OnWakeup -= OnCharacterWakeup;
      char_obj.OnSleep -= OnCharacterSleep;
    }

    ai = null;
  }
}

}
