/*
 * Gets a point near the screen boundary for the configured position, offset by screen_offset, and
 * stores it in Memory under var. It fails when no point is found.
 */
using System;
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_GetNearestOffscreenPos : ScriptNode<Script_GetNearestOffscreenPos> {
public Node_Script_GetNearestOffscreenPos() : base() {}
public override bhl.BHS execute(object agent) {
            Vector3 pos = Vector3.zero;
            // With a pos type of -1, pos stays at the origin.
            if ((int)conf.pos.type != -1 && !PosUtils.TryApply(conf.pos, agent.AsComponent<Transform>(), ref pos)) {

            }
            Vector3 outPos = Vector3.zero;
            if (PosUtils.NearestScreenBoundaryPos(pos, conf.screen_offset, false, ref outPos)) {
                agent.AsComponent<Memory>().Set(conf.var, outPos);
                return bhl.BHS.SUCCESS;
            }
            return bhl.BHS.FAILURE;
        }
}
}
