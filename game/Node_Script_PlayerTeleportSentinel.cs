using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Keeps the hero near the view as UnitTeleportSentinel keeps its agent: off screen it is sent toward
    /// the camera, or moved to where its path enters the view. Runs for as long as its branch.
    /// </summary>
    public class Node_Script_PlayerTeleportSentinel : ScriptNode<Script_PlayerTeleportSentinel>
    {
        readonly Node_Script_UnitTeleportSentinel sentinel = new Node_Script_UnitTeleportSentinel();

        public override BHS execute(object agent)
        {
            if (G.self.player != null)
                sentinel.CheckTeleport(G.self.player);
            return BHS.RUNNING;
        }
    }
}
