using System;
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
/// <summary>
/// Succeeds with a chance of roughly p percent.
/// </summary>
public class Node_Script_RollRandom : ScriptNode<Script_RollRandom> {
private static readonly System.Random random = new System.Random();
        public Node_Script_RollRandom() : base() {}
public override bhl.BHS execute(object agent) {
            // Next(100) returns 0 to 99 and the test is p > roll, so p=30 succeeds on 30 of 100
            // rolls. A p of 0 never succeeds, and any p of 100 or more always succeeds.
            int roll = random.Next(100);
            if (conf.p > roll) {
                return bhl.BHS.SUCCESS;
            }
            return bhl.BHS.FAILURE;
        }
}
}
