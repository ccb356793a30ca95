using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Asks the player for the hero's name: opens the name window without the tap-away close and runs
    /// until the player confirms it.
    /// </summary>
    public class Node_Script_TutorialShowNameUI : ScriptNode<Script_TutorialShowNameUI>
    {
        bool shown;

        public override void init(object agent)
        {
            shown = false;
            UI.Open<NameUI>(w => w.floater = false);
        }

        public override BHS execute(object agent)
        {
            // The window opens asynchronously: wait for it to appear, then to go.
            if (UI.Find<NameUI>() != null)
            {
                shown = true;
                return BHS.RUNNING;
            }
            return shown ? BHS.SUCCESS : BHS.RUNNING;
        }
    }
}
