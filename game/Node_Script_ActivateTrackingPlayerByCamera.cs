using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// The camera follows the hero: along the level's camera path when one is attached, else freely.
    /// </summary>
    public class Node_Script_ActivateTrackingPlayerByCamera : ScriptNode<Script_ActivateTrackingPlayerByCamera>
    {
        public override BHS execute(object agent)
        {
            var wcam = G.self.wcamera;
            wcam.mode = wcam.path != null ? EnumCameraTrackingMode.PLAYER_ON_PATH : EnumCameraTrackingMode.PLAYER;
            return BHS.SUCCESS;
        }
    }
}
