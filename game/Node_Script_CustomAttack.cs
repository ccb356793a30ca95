/*
 * Sequential node whose single child is a pooled subtree built from the AI's current custom attack
 * config. The child is rebuilt only when that config changes.
 */
using UnityEngine;

namespace game {
/********** Node_Script_CustomAttack **********/
public class Node_Script_CustomAttack : bhl.SequentialNode {
    public Script_CustomAttack conf = null;
    public Node_Script_CustomAttack(Script_CustomAttack conf) 
    {
        this.conf = conf;
    }

    public Node_Script_CustomAttack() 
    {
        this.conf = null;
    }

    public static void Register()
    {
        ScriptRegistrator.Register<Node_Script_CustomAttack, Script_CustomAttack>();
    }

    /// <summary>
    /// The config the current child was built from. Comparing against it decides whether the child
    /// must be replaced.
    /// </summary>
    private ConfScript curr_attack;

    public override void init(object agent) 
    {
        AI ai = agent.AsComponent<AI>();
        // When the AI's custom attack differs from the cached one, the old child is stopped and
        // returned to the pool before a new subtree is requested. This keeps children at no more
        // than one.
        if(!curr_attack.IsEqual(ai.custom_attack)) {
            if(children.Count > 0) {
                children[0].stop(agent);
                Script.PoolFree(children[0]);
                children.Clear();
            }
            bhl.BehaviorTreeNode node = Script.PoolRequest(ai.custom_attack);
            children.Add(node);
            curr_attack = ai.custom_attack;
        }
        // The base init runs after the child list is settled, so it sees the current child.
        base.init(agent);
    }

    public override void deinit(object agent) 
    {
        // Resetting to an empty config makes the next init compare against it. Unless
        // ai.custom_attack equals an empty config, the old child is then freed and a fresh one
        // requested.
        curr_attack = new ConfScript();
        base.deinit(agent);
    }

    public override bhl.BHS execute(object agent) 
    {
        // With no child built, the node fails instead of running an empty sequence.
        if(children.Count == 0) { return bhl.BHS.FAILURE; }
        var e = base.execute(agent);
        return e;
    }
}

}
