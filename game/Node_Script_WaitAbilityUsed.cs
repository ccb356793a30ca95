/*
 * Waits until the agent uses the configured ability. It listens to the Abilities OnUse event from
 * init until deinit, and succeeds once a matching use is seen.
 */
using UnityEngine;

namespace game {
/********** Node_Script_WaitAbilityUsed **********/

public class Node_Script_WaitAbilityUsed : ScriptNode<Script_WaitAbilityUsed> {
    public Node_Script_WaitAbilityUsed() 
    {
    }

    bool used = false;

    public override void init(object agent)
    {
        Abilities ab = agent.AsComponent<Abilities>();
        // Subscribing in init and unsubscribing in deinit keeps the handler registered only while
        // the node runs. used is reset so an earlier run cannot count.
        ab.OnUse += OnUse;
        used = false;
    }

    public override void deinit(object agent)
    {
        Abilities ab = agent.AsComponent<Abilities>();
        ab.OnUse -= OnUse;
        used = false;
    }

    void OnUse(Ability a)
    {
        // A use matches either by proto id, when ability_id is non-zero, or by ability type.
        // Either match sets the flag.
        if(conf.ability_id != 0 && a.proto.id == conf.ability_id) { used = true; }
        if(a.proto.ability == conf.ability) { used = true; }
    }

    public override bhl.BHS execute(object agent) 
    {
        return used ? bhl.BHS.SUCCESS : bhl.BHS.RUNNING ;
    }
}

}
