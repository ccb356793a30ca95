using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// CompareUnitsAmount with the unit selection given field by field: counts the units of conf.party
    /// with conf.tag (filtered, ignored, bosses and untargetable ones as configured) around conf.pos
    /// within conf.radius, and compares the count with conf.count by conf.op.
    /// </summary>
    public class Node_Script_CompareUnitsAmountEx : ScriptNode<Script_CompareUnitsAmountEx>
    {
        readonly Node_Script_CompareUnitsAmount compare = new Node_Script_CompareUnitsAmount();

        public override void init(object agent)
        {
            var c = new Script_CompareUnitsAmount();
            c.matcher.reset();
            c.matcher.tag = conf.tag;
            c.matcher.party = conf.party;
            c.matcher.except.type = EnumTargetType.NONE;
            c.matcher.accept.type = EnumTargetType.NONE;
            c.matcher.filter = conf.filter;
            c.matcher.ignore = conf.ignore;
            c.matcher.affect_boss = conf.affect_boss;
            c.matcher.only_can_be_target = conf.only_can_be_target;
            c.pos = conf.pos;
            c.radius = conf.radius;
            c.denied_status_effects = conf.denied_status_effects;
            c.count = conf.count;
            c.op = conf.op;
            compare.SetConfig(c);
        }

        public override BHS execute(object agent)
        {
            return compare.execute(agent);
        }

        public override string inspect(object agent)
        {
            return compare.inspect(agent);
        }
    }
}
