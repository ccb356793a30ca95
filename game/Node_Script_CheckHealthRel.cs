/*
 * Compares a subject unit's health percentage with a configured threshold using a configured
 * operator. Each call records in unit_info which branch it reached, and inspect shows that value
 * for debugging.
 */
using UnityEngine;

namespace game {
/********** Node_Script_CheckHealthRel **********/
public class Node_Script_CheckHealthRel : ScriptNode<Script_CheckHealthRel> {
    /// <summary>
    /// Diagnostic text read only by inspect. It holds the resolved unit's proto id, or a marker for
    /// the branch where resolution stopped.
    /// </summary>
    string unit_info = "null";
    public Node_Script_CheckHealthRel() 
    {
    }

    public override bhl.BHS execute(object agent) 
    {
        GameObject go = null;
        // A subject type of NONE fails outright, with no resolution attempted.
        if(conf.subject.type != EnumTargetType.NONE) { 
            unit_info = "not NONE";
            go = TargetUtils.Resolve(conf.subject, agent as GameObject);
            if(go == null) {
                unit_info = "NULL";
                return bhl.BHS.FAILURE; 
            }
        } else {
            unit_info = "NONE";
            return bhl.BHS.FAILURE;
        }
        CombatUnit cu = go.GetComponent<CombatUnit>();
        Unit u = go.GetComponent<Unit>();
        unit_info = u.proto.strid;
        // The health fraction is scaled to percent before comparison, so 0.35 becomes 35 and is
        // checked against conf.percent with conf.op.
        float value = cu.GetHPPercent() * 100f;
        return ScriptUtils.Compare(value, conf.percent, conf.op) ? bhl.BHS.SUCCESS : bhl.BHS.FAILURE;
    }

    public override string inspect(object agent)
    {
        return "(Check health: "+conf.op+" "+conf.percent+" for unit: "+unit_info+")";
    }
}

}
