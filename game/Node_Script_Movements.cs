/*
 * Behaviour-tree nodes that move, place, heal and set goal positions for units. MoveTo steps a
 * resolved subject toward a configured position each tick at a fixed speed. It succeeds once the
 * next step would overshoot or the subject is within 0.1 units. The other nodes act once, in init
 * or in a single execute that returns SUCCESS.
 */
using UnityEngine;

namespace game
{
    public class Node_Script_MoveTo : ScriptNode<Script_MoveTo>
    {
        Unit subj;
        Vector3 target_dir;

        public Node_Script_MoveTo() : base() { }

        override public void init(object agent)
        {
            var t = agent.AsComponent<Transform>();
            // The subject may be a unit other than the agent. It is resolved once at init and
            // cleared in deinit, so execute relies on init having run.
            var go = TargetUtils.Resolve(conf.subject, t.gameObject);
            subj = go.GetComponent<Unit>();
        }

        override public void deinit(object agent)
        {
            subj = null;
        }

        override public bhl.BHS execute(object agent)
        {
            var curr_pos = subj.transform.position;

            var pos = new Vector3();
            // If the position cannot be resolved, the node ends with SUCCESS without moving.
            if (!PosUtils.TryApply(conf.pos, agent.AsComponent<Transform>(), ref pos))
            {
                return bhl.BHS.SUCCESS;
            }

            target_dir = pos - curr_pos;

            var translate_v = target_dir.normalized * (float)conf.speed;
            var curr_pos_new = curr_pos + translate_v * Time.deltaTime;

            // A non-positive dot product means the next step would pass the target. With the
            // target 1 unit away, speed 5 and deltaTime 0.3, the step is 1.5 units, so the subject
            // snaps onto the target instead. The 0.01 squared check catches being within 0.1
            // units.
            var dot = Vector3.Dot(pos - curr_pos_new, target_dir);
            if (dot <= 0 || (pos - curr_pos).sqrMagnitude <= 0.01)
            {//intersect
                // With ignore_obstacles at zero the move goes through MoveToPos; otherwise the
                // transform is set directly.
                if (conf.ignore_obstacles == 0)
                    subj.MoveToPos(pos);
                else
                    subj.transform.position = pos;

                return bhl.BHS.SUCCESS;
            }
            else
            {
                if (conf.ignore_obstacles == 0)
                    subj.MoveToPos(curr_pos_new);
                else
                    subj.transform.position = curr_pos_new;

                return bhl.BHS.RUNNING;
            }
        }

        public override string inspect(object agent)
        {
            return "(" + target_dir + ")";
        }
    }

    public class Node_Script_MoveToNow : ScriptNode<Script_MoveToNow>
    {
        public Node_Script_MoveToNow() : base() { }

        override public void init(object agent)
        {
            var t = agent.AsComponent<Transform>();
            var go = TargetUtils.Resolve(conf.subject, t.gameObject);
            var subj = go.GetComponent<Unit>();

            var pos = new Vector3();
            // An unresolved position leaves the subject where it is; the placement is a single
            // assignment at init.
            if (!PosUtils.TryApply(conf.pos, t, ref pos))
            {
                return;
            }
            subj.transform.position = pos;
        }
    }

    public class Node_Script_GetGoalPos : ScriptNode<Script_GetGoalPos>
    {
        public Node_Script_GetGoalPos() : base() { }

        override public void init(object agent)
        {
            var u = agent.AsComponent<Unit>();
            u.memory.Set(conf.var, u.goal_pos.Get());
        }
    }

    public class Node_Script_SetGoalPos : ScriptNode<Script_SetGoalPos>
    {
        public Node_Script_SetGoalPos() : base() { }

        override public void init(object agent)
        {
            var u = agent.AsComponent<Unit>();

            var p = PosUtils.Apply(conf.pos, u.transform);
            u.SetGoPos(p);
        }
    }

    public class Node_Script_ChangeTransform : ScriptNode<Script_ChangeTransform>
    {
        public Node_Script_ChangeTransform() : base() { }

        override public void init(object agent)
        {
            var t = agent.AsComponent<Transform>();
            // Translate and Rotate act in the transform's local space by default, and the
            // translation is applied before the rotation.
            t.Translate((float)conf.translate.x, (float)conf.translate.y, (float)conf.translate.z);
            t.Rotate((float)conf.rotate.x, (float)conf.rotate.y, (float)conf.rotate.z);
        }
    }

    public class Node_Script_UnitHeal : ScriptNode<Script_UnitHeal>
    {
        public Node_Script_UnitHeal() : base() { }

        override public bhl.BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();
            u.combat.Heal(conf.health);

            return bhl.BHS.SUCCESS;
        }
    }

    public class Node_Script_MaxHP : ScriptNode<Script_MaxHP>
    {
        public Node_Script_MaxHP() : base() { }

        override public bhl.BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();
            u.combat.MaxHP();

            return bhl.BHS.SUCCESS;
        }
    }
}
