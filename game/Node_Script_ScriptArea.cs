/*
 * Runs an area effect. Every tick, matched units within the configured radius of a position fixed
 * at init get a pooled copy of the inject script added to their AI, tagged with this node's hash
 * code. The affected list tracks units that currently carry the script, and OnScriptComplete fills
 * the finished list when a unit's brain completes it. A unit drops out of affected when its weak
 * reference no longer resolves, when its script has finished, or, with stop_on_leave, when it
 * leaves the area; in the latter two cases its script is removed by the same tag. The node stays
 * RUNNING.
 */
using UnityEngine;
using System.Collections.Generic;
using bhl;

namespace game
{
    public class Node_Script_ScriptArea : ScriptNode<Script_ScriptArea>
    {
        List<WeakRef<Unit>> affected = new List<WeakRef<Unit>>();
        List<WeakRef<Unit>> finished = new List<WeakRef<Unit>>();
        /// <summary>
        /// Computed once in init, so the area stays in place even if the agent moves afterwards.
        /// </summary>
        Vector3 target_pos;
        public uint ability_id;
        public Node_Script_ScriptArea() {}
        public override void init(object agent)
        {
            var tr = agent.AsComponent<Transform>();
            target_pos = PosUtils.Apply(conf.pos, tr);
            finished.Clear();
            affected.Clear();
        }
        public override void deinit(object agent)
        {
            // Only when stop_on_deinit is set are the scripts still attached to live units
            // removed; otherwise they keep running after this node ends.
            if (conf.stop_on_deinit == 1u)
            {
                for (var i = 0; i < affected.Count; i++)
                {
                    var u = affected[i].ptr;
                    if (u != null)
                    {
                        u.ai.RemoveByID(this.GetHashCode());
                    }
                }
            }
            finished.Clear();
            affected.Clear();
        }
        public override BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();
            var units = ScriptUtils.GetUnitsByMatcher(u, conf.matcher);
            for (var i = 0; i < units.Count; i++)
            {
                var target = units[i];
                // A unit that left affected after its script finished is eligible again, so while
                // it stays in the area it gets a fresh script on the next tick.
                if (IsInArea(target) && !IsInAffected(target))
                {
                    // A non-zero ability_id lets Abilities preprocess the new script before it is
                    // attached.
                    var ns = Script.PoolRequest(conf.inject_script);
                    if (ability_id != 0)
                    {
                        Abilities.PreprocessScript(ns, ability_id);
                    }
                    // The hash code is the ID that RemoveByID later uses to remove this node's
                    // script; OnScriptComplete is the completion callback.
                    target.ai.AddUnique((NodeSpec)ns, this.GetHashCode(), false,
                        OnScriptComplete, agent as GameObject);
                    affected.Add(new WeakRef<Unit>(target));
                }
            }
            // Walking backwards keeps RemoveAt from shifting entries that have not been visited
            // yet.
            var j = affected.Count;
            while(j-- > 0)
            {
                var target = affected[j].ptr;
                if (target == null)
                {
                    affected.RemoveAt(j);
                    continue;
                }
                if ((conf.stop_on_leave == 1 && !IsInArea(target)) || IsScriptFinished(target))
                {
                    target.ai.RemoveByID(this.GetHashCode());
                    affected.RemoveAt(j);
                    // Also cleared from finished, so a later injection into the same unit is not
                    // treated as already finished.
                    RemoveFromFinished(target);
                }
            }
            return BHS.RUNNING;
        }
        void OnScriptComplete(Brain brain)
        {
            // Matches the completed brain against each affected unit's brain. A unit may appear in
            // finished more than once, and RemoveFromFinished removes every match.
            for (var i = 0; i < affected.Count; i++)
            {
                var u = affected[i].ptr;
                if (u != null && u.ai.brain == brain)
                {
                    finished.Add(new WeakRef<Unit>(u));
                }
            }
        }
        void RemoveFromFinished(Unit u)
        {
            var i = finished.Count;
            while(i-- > 0)
            {
                if (finished[i].ptr == u)
                {
                    finished.RemoveAt(i);
                }
            }
        }
        bool IsScriptFinished(Unit u)
        {
            for (var i = 0; i < finished.Count; i++)
            {
                var a = finished[i].ptr;
                if (a == u)
                {
                    return true;
                }
            }
            return false;
        }
        bool IsInAffected(Unit u)
        {
            for (var i = 0; i < affected.Count; i++)
            {
                var a = affected[i].ptr;
                if (a == u)
                {
                    return true;
                }
            }
            return false;
        }
        bool IsInArea(Unit u)
        {
            // A radius of zero or less means no unit is ever in the area, so nothing gets
            // injected.
            if (conf.radius > 0 &&
                Combat.IsAttackDistanceOk(target_pos, (float)conf.radius, 0f, u.combat))
            {
                return true;
            }
            return false;
        }
    }
} // namespace
