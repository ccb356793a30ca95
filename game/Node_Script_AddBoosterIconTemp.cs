using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Like AddBoosterIcon, but the icon stays only while the node runs.
    /// </summary>
    public class Node_Script_AddBoosterIconTemp : ScriptNode<Script_AddBoosterIconTemp>
    {
        WeakRef<Unit> owner = new WeakRef<Unit>(null);

        public override void init(object agent)
        {
            owner.ptr = null;
            Unit u = (agent as GameObject).GetComponent<Unit>();
            if (u == null)
                u = G.self.player;
            if (conf.only_for_player == 1 && u != G.self.player)
                return;
            u.booster_icons.AddIcon(conf.name, conf.info);
            owner.ptr = u;
        }

        public override void deinit(object agent)
        {
            if (owner.ptr != null)
                owner.ptr.booster_icons.RemoveIcon(conf.name);
            owner.ptr = null;
        }

        public override BHS execute(object agent)
        {
            return BHS.RUNNING;
        }
    }
}
