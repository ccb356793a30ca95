/*
 * Keeps running until a counted amount has grown by threshold over its value at init. When
 * is_click is 1 it counts loot clicks on proto id 108683766 through OnLootClick; otherwise it
 * reads the player's inventory total of that item. The handler is added in init and removed in
 * deinit.
 */
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_GoldSentinel : ScriptNode<Script_GoldSentinel> {
uint gold_clicks;
        uint gold;
        uint last_gold;

        public Node_Script_GoldSentinel() : base() {}
public override void init(object agent) {
            // The click count restarts at zero on each init, so clicks from an earlier run are not
            // counted.
            gold_clicks = 0u;
            gold = ((conf.is_click == 1) ? gold_clicks : G.self.player.inventory.GetTotalAmount(108683766u));
            last_gold = gold;
            G.self.OnLootClick += OnLootClick;
        }
public override void deinit(object agent) {
            G.self.OnLootClick -= OnLootClick;
        }
private void OnLootClick(Loot loot) {
            if (loot.item.proto_id == 108683766u) {
                gold_clicks++;
            }
        }
public override bhl.BHS execute(object agent) {
            gold = ((conf.is_click == 1) ? gold_clicks : G.self.player.inventory.GetTotalAmount(108683766u));
            // The subtraction is unsigned. If gold falls below the baseline, diff is taken as zero.
            uint diff = (gold >= last_gold) ? gold - last_gold : 0u;
            if (diff >= conf.threshold) {
                return bhl.BHS.SUCCESS;
            }
            return bhl.BHS.RUNNING;
        }
public override string inspect(object agent) {
            return "(" + ((conf.is_click == 1) ? "watch click " : "watch count ") + gold + "/" + conf.threshold + "; saved:" + last_gold + " )";
        }
}
}
