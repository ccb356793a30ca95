using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Throws on purpose, to check how a failing script is reported.
    /// </summary>
    public class Node_Script_Exception : ScriptNode<Script_Exception>
    {
        public override BHS execute(object agent)
        {
            throw new System.Exception("Script_Exception");
        }
    }
}
