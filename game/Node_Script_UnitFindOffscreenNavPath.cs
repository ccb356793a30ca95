/*
 * Gets a point near the screen boundary from the unit's position and, when one is found, stores a
 * seeker path there in nav_path. It succeeds either way.
 */
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_UnitFindOffscreenNavPath : ScriptNode<Script_UnitFindOffscreenNavPath> {
public Node_Script_UnitFindOffscreenNavPath() : base() {}
public override bhl.BHS execute(object agent) {
            Unit unit = agent.AsComponent<Unit>();
            Vector3 pos = unit.transform.position;
            Vector3 outPos = Vector3.zero;
            if (PosUtils.NearestScreenBoundaryPos(pos, conf.screen_offset, true, ref outPos)) {
                unit.nav_path.Set(unit.seeker.StartPath(pos, outPos));
            }
            return bhl.BHS.SUCCESS;
        }
}
}
