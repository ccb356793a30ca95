/*
 * Moves a unit each tick to a point offset from where it stood at init. The offset comes from the
 * unit's memory variables, scaled or rotated by the unit's current facing. The node never ends on
 * its own because execute always returns RUNNING.
 */
using UnityEngine;

namespace game
{
    public class Node_Script_KeepTranslating : ScriptNode<Script_KeepTranslating>
    {
        private Vector3 origin;
        private float distance;
        private float val;

        public Node_Script_KeepTranslating() : base() { }

        override public void init(object agent)
        {
            var a = agent.AsComponent<Transform>();

            // Origin is captured once at init, so every offset is measured from the start position
            // rather than the unit's current one.
            origin = a.position;
            distance = (float)conf.distance;
        }

        override public bhl.BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();
            var t = u.transform;

            // The memory value is cast straight to float. With FWD_DIST and a distance of 5, a
            // value of 0.5 places the unit 2.5 units along its current forward.
            val = (float)u.memory.Get(conf.param_var);

            if (conf.type == EnumTranslate.FWD_DIST)
            {
                var pos = origin + t.forward * distance * val;
                u.MoveToPos(pos);
            }
            else if (conf.type == EnumTranslate.FWD_XZ)
            {
                float val2 = (float)u.memory.Get(conf.param_var2);
                var pos = origin + t.rotation * new Vector3(val, 0, val2);
                u.MoveToPos(pos);
            }
            else if (conf.type == EnumTranslate.FWD_YZ)
            {
                float val2 = (float)u.memory.Get(conf.param_var2);
                var pos = origin + t.rotation * new Vector3(0, val, val2);
                u.MoveToPos(pos);

            }
            return bhl.BHS.RUNNING;
        }

        public override string inspect(object agent)
        {
            return "(val : " + val + ", distance : " + distance + ")";
        }
    }
}
