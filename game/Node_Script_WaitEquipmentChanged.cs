using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Runs until the hero's equipment changes (an item put on or taken off) after init.
    /// </summary>
    public class Node_Script_WaitEquipmentChanged : ScriptNode<Script_WaitEquipmentChanged>
    {
        bool changed;

        public override void init(object agent)
        {
            changed = false;
            G.self.player.equipment.OnChange += OnChange;
        }

        public override void deinit(object agent)
        {
            G.self.player.equipment.OnChange -= OnChange;
        }

        void OnChange(EquipmentEvent e)
        {
            changed = true;
        }

        public override BHS execute(object agent)
        {
            return changed ? BHS.SUCCESS : BHS.RUNNING;
        }
    }
}
