/*
 * Evaluates a precompiled expression against the agent's game object and succeeds when its logical
 * result is true. inspect shows the expression's source text in parentheses.
 */
using UnityEngine;

namespace game {
public class Node_Script_Eval : ScriptNode<Script_Eval> {
    public Node_Script_Eval() 
    {
    }

    public override bhl.BHS execute(object agent)
    {
        return EvalSystem.Eval(conf.bytecode, agent as GameObject).logic_op ? bhl.BHS.SUCCESS : bhl.BHS.FAILURE;
    }

    public override string inspect(object agent)
    {
        // An empty expression gives an empty inspect string instead of "()".
        return conf.expression.Length > 0 ? "(" + conf.expression + ")" : string.Empty;
    }
}

}
