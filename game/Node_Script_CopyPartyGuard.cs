using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// While the node runs, the `to` unit fights for the party of the `from` unit; its own party
    /// comes back when the node ends.
    /// </summary>
    public class Node_Script_CopyPartyGuard : ScriptNode<Script_CopyPartyGuard>
    {
        EnumParty prev_party;
        WeakRef<Unit> changed = new WeakRef<Unit>(null);

        public override void init(object agent)
        {
            changed.ptr = null;
            var from_go = TargetUtils.Resolve(conf.from, agent as GameObject);
            var to_go = TargetUtils.Resolve(conf.to, agent as GameObject);
            if (from_go == null || to_go == null)
                return;
            var to = to_go.AsComponent<Unit>();
            prev_party = to.party;
            to.party = from_go.AsComponent<Unit>().party;
            changed.ptr = to;
        }

        public override void deinit(object agent)
        {
            var to = changed.ptr;
            if (to != null)
                to.party = prev_party;
            changed.ptr = null;
        }

        public override BHS execute(object agent)
        {
            return BHS.RUNNING;
        }
    }
}
