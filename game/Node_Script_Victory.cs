/*
 * Records the player's HP at the moment of victory, adds the standalone victory script to the
 * player's AI, opens the victory window and succeeds.
 */
using UnityEngine;

namespace game {
/********** Node_Script_Victory **********/
public class Node_Script_Victory : ScriptNode<Script_Victory> {
    public Node_Script_Victory() 
    {
    }

    public override bhl.BHS execute(object agent) 
    {
        StartVictoryScript(agent);
        UI.Open<VictoryUI>();
        return bhl.BHS.SUCCESS;
    }

    void StartVictoryScript(object agent) 
    {
        G.self.level_stats.won_with_hp = G.self.player.combat.HP;
        var s = G.conf.Get<ConfStandaloneScript>("@unit/character/victory_script");
        // The script nodes are added through AddUnique, with this node's agent passed as the game
        // object.
        G.self.player.ai.AddUnique(s.nodes, true, null, agent as GameObject);
    }
}

}
