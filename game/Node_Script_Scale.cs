/*
 * Behaviour-tree nodes that change how a unit looks (material float, scale, rim, colour, outline)
 * or switch its combat modifiers on and off. Nodes that override `execute` return SUCCESS in the
 * same tick. The "Temp" variants set the value in `init` or `execute` and undo it in `defer`,
 * keeping what they need to undo it in instance fields. Rim colours from
 * `Node_Script_RimColorSetTemp` go through a static `ModifierManager<RimColorModifier>`: `init`
 * pushes an entry and keeps its id, and `defer` removes that id. `ModifierManager.PurgeAll` clears
 * every manager made through `Create`.
 */
using UnityEngine;
using System;
using GoKitLiteEasing;
using Prime31.GoKitLite;
using System.Collections.Generic;

namespace game
{
    /// <summary>
    /// Resolves `conf.target` against the agent's GameObject and sets a named float on its material
    /// at index `conf.idx`, with no undo.
    /// </summary>
    public class Node_Script_MaterialParamSet : ScriptNode<Script_MaterialParamSet>
    {
        public Node_Script_MaterialParamSet() : base() { }

        override public bhl.BHS execute(object agent)
        {
            TargetUtils.Resolve(conf.target, agent as GameObject).
                MatSetProperty(conf.name, (float)conf.value, conf.idx);

            return bhl.BHS.SUCCESS;
        }
    }

    /// <summary>
    /// Undoing depends on `init` having run on the same instance. For example, scale 1 and
    /// `conf.value` 2 give 2 while the node runs, and `defer` writes 1 back even if something else
    /// changed the scale in between.
    /// </summary>
    public class Node_Script_ScaleSetTemp : ScriptNode<Script_ScaleSetTemp>
    {
        private float prev;

        public Node_Script_ScaleSetTemp() : base() { }

        override public void init(object agent)
        {
            var u = agent.AsComponent<Unit>();
            prev = u.scale;
            u.scale = (float)conf.value;
        }

        override public void defer(object agent)
        {
            var u = agent.AsComponent<Unit>();
            u.scale = prev;
        }
    }

    /// <summary>
    /// Permanent: nothing is saved, so no `defer` puts the old scale back.
    /// </summary>
    public class Node_Script_ScaleSet : ScriptNode<Script_ScaleSet>
    {
        public Node_Script_ScaleSet() : base() { }

        override public bhl.BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();

            u.scale = (float)conf.value;

            return bhl.BHS.SUCCESS;
        }
    }

    /// <summary>
    /// Tweens the transform to the current scale times mult, and tweens back to the value saved
    /// here when the node ends.
    /// </summary>
    public class Node_Script_ScaleTweenTemp : ScriptNode<Script_ScaleTweenTemp>
    {
        /// <summary>
        /// Read from `u.scale` in `execute`, not from the transform's `localScale`, so it ignores
        /// any tween still running on the transform.
        /// </summary>
        private float old_scale;

        public Node_Script_ScaleTweenTemp() : base() { }

        override public bhl.BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();

            old_scale = u.scale;
            // The target is uniform: with scale 2 and `mult` 1.5 the transform eases to (3,3,3)
            // over `time_sec`. `u.scale` itself is not changed, and the node succeeds without
            // waiting for the tween.
            GoKitLite.instance.scaleTo(u.transform, (float)conf.time_sec, Vector3.one * u.scale * (float)conf.mult, 0f, Quadratic.EaseOut);
            return bhl.BHS.SUCCESS;
        }

        public override void defer(object agent)
        {
            var u = agent.AsComponent<Unit>();

            GoKitLite.instance.scaleTo(u.transform, (float)conf.time_sec, Vector3.one * old_scale, 0f, Quadratic.EaseOut);
        }
    }

    /// <summary>
    /// `Apply` pushes the stored power and colour. `Reset` ignores them and sets power 0 with a
    /// clear colour.
    /// </summary>
    public struct RimColorModifier : ParamModifier
    {
        public float power;
        private UnityEngine.Color color;

        public RimColorModifier(float power, UnityEngine.Color color)
        {
            this.power = power;
            this.color = color;
        }

        public void Apply(Unit u)
        {
            u.SetRimColor(power, color);
        }

        public void Reset(Unit u)
        {
            u.SetRimColor(0, UnityEngine.Color.clear);
        }
    }

    /// <summary>
    /// Keeps a static list of every created manager so PurgeAll can clear all of them at once.
    /// </summary>
    public abstract class ModifierManager
    {
        /// <summary>
        /// Managers are added in `Create` and never removed, so the list only grows.
        /// </summary>
        private static List<ModifierManager> modifier_managers = new List<ModifierManager>();

        /// <summary>
        /// `Purge` only drops bookkeeping and calls no `Reset`, so each unit keeps whatever
        /// modifier was last applied to it.
        /// </summary>
        public static void PurgeAll()
        {
            for (int i = 0; i < modifier_managers.Count; ++i)
            {
                modifier_managers[i].Purge();
            }
        }

        public abstract void Purge();

        /// <summary>
        /// This is the only path that registers a manager. A `ModifierManager&lt;T&gt;` built with
        /// `new` is left out of `PurgeAll`.
        /// </summary>
        public static ModifierManager<T> Create<T>() where T : ParamModifier
        {
            var mgr = new ModifierManager<T>();
            modifier_managers.Add(mgr);

            return mgr;
        }
    }

    /// <summary>
    /// Keeps a per-unit stack of modifiers of one type; the newest one added is the one applied,
    /// and removing it re-applies the one below it.
    /// </summary>
    public class ModifierManager<T> : ModifierManager
    where T : ParamModifier
    {
        private struct Modifier
        {
            public T modifier;
            public Unit unit;
            public UInt32 id;

            public void Apply()
            {
                modifier.Apply(unit);
            }

            public void Reset()
            {
                modifier.Reset(unit);
            }
        }

        /// <summary>
        /// Shared across all units of this manager and incremented once per add, so ids stay
        /// distinct until the counter wraps past `UInt32.MaxValue` to 0 under the default unchecked
        /// arithmetic.
        /// </summary>
        private UInt32 id_counter;
        /// <summary>
        /// Each list is in add order, and its last element is the one currently shown on that unit.
        /// Lists that become empty stay in the dictionary.
        /// </summary>
        private Dictionary<Unit, List<Modifier>> modifiers = new Dictionary<Unit, List<Modifier>>();

        public override void Purge()
        {
            modifiers.Clear();
        }

        public UInt32 AddModifier(Unit unit, T modifier)
        {
            var m = new Modifier();
            m.modifier = modifier;
            m.unit = unit;
            m.id = id_counter;

            // A new modifier takes effect at once, overriding whatever is active on the unit.
            m.Apply();

            // Appending makes the new entry the top of the stack, which matches the `Apply` call
            // above.
            var auby_modifiers = OpenModifiers(unit);
            auby_modifiers.Add(m);

            id_counter++;
            return m.id;
        }

        List<Modifier> OpenModifiers(Unit unit)
        {
            List<Modifier> ret = null;
            if (!modifiers.TryGetValue(unit, out ret))
            {
                ret = new List<Modifier>();
                modifiers[unit] = ret;
            }

            return ret;
        }

        /// <summary>
        /// Removing a modifier that is not on top changes nothing visible. Removing the top one
        /// re-applies the next, and removing the last one resets the unit to the modifier's
        /// default. Unknown ids are ignored.
        /// </summary>
        public void RemoveModifer(UInt32 id)
        {
            if (modifiers.Count == 0)
            {
                return;
            }

            // Searches every unit's list in turn. Returning on the first match also stops
            // iteration right after `RemoveAt` changes the list.
            foreach (var I in modifiers)
            {
                var ml = I.Value;
                for (int i = 0; i < ml.Count; ++i)
                {
                    var curr_m = ml[i];
                    if (curr_m.id == id)
                    {
                        var m = ml[i];
                        // Must be taken before `RemoveAt` shrinks the list. For [a,b,c], removing
                        // c (i=2, Count-1=2) gives true and b is re-applied. Removing b (i=1)
                        // gives false, and c stays shown.
                        var last_one = i == ml.Count - 1;
                        ml.RemoveAt(i);

                        if (ml.Count == 0)
                        {
                            // Calls `Reset` on the removed entry's own unit. For rim colour this
                            // sets power 0 and a clear colour.
                            m.Reset();
                        }
                        else if (last_one)
                        {
                            ml[ml.Count - 1].Apply();
                        }
                        return;
                    }
                }
            }
        }
    }

    public class Node_Script_RimColorSetTemp : ScriptNode<Script_RimColorSetTemp>
    {
        /// <summary>
        /// One static manager is shared by all nodes of this type, so overlapping rim colours on a
        /// unit stack instead of overwriting each other.
        /// </summary>
        private static ModifierManager<RimColorModifier> manager = ModifierManager.Create<RimColorModifier>();

        /// <summary>
        /// Holds the id from `AddModifier` in `init`, so `defer` removes only this node's entry
        /// even when other nodes stacked on the same unit.
        /// </summary>
        private UInt32 id;

        public Node_Script_RimColorSetTemp() : base() { }

        override public void init(object agent)
        {
            // The target is resolved once here. `defer` does not resolve it again, because the
            // manager finds the entry by id alone.
            var u = TargetUtils.Resolve(conf.target, agent as GameObject).AsComponent<Unit>();
            var c = new UnityEngine.Color((float)conf.color.r, (float)conf.color.g, (float)conf.color.b, (float)conf.color.a);

            id = manager.AddModifier(u, new RimColorModifier((float)conf.power, c));
        }

        override public void defer(object agent)
        {
            manager.RemoveModifer(id);
        }
    }

    /// <summary>
    /// The colour is set on the target resolved in `init`. `defer` resolves the target again and
    /// sets white on whatever it resolves to then.
    /// </summary>
    public class Node_Script_ColorSetTemp : ScriptNode<Script_ColorSetTemp>
    {
        public Node_Script_ColorSetTemp() : base() { }

        override public void init(object agent)
        {
            var u = TargetUtils.Resolve(conf.target, agent as GameObject).AsComponent<Unit>();
            var c = new UnityEngine.Color((float)conf.color.r, (float)conf.color.g, (float)conf.color.b, (float)conf.color.a);

            u.SetColor(c);
        }

        /// <summary>
        /// Restores white rather than whatever colour was there before init.
        /// </summary>
        override public void defer(object agent)
        {
            var u = TargetUtils.Resolve(conf.target, agent as GameObject).AsComponent<Unit>();
            UnityEngine.Color def = UnityEngine.Color.white;

            u.SetColor(def);
        }
    }

    /// <summary>
    /// Sets the rim directly without going through the shared manager, so a later `RemoveModifer`
    /// from a `RimColorSetTemp` node can overwrite this colour with its own `Apply` or `Reset`.
    /// </summary>
    public class Node_Script_RimColorSet : ScriptNode<Script_RimColorSet>
    {
        public Node_Script_RimColorSet() : base() { }

        override public bhl.BHS execute(object agent)
        {
            var u = TargetUtils.Resolve(conf.target, agent as GameObject).AsComponent<Unit>();
            var c = new UnityEngine.Color((float)conf.color.r, (float)conf.color.g, (float)conf.color.b, (float)conf.color.a);

            u.SetRimColor((float)conf.power, c);

            return bhl.BHS.SUCCESS;
        }
    }

    public class Node_Script_OutlineColorSet : ScriptNode<Script_OutlineColorSet>
    {
        public Node_Script_OutlineColorSet() : base() { }

        override public bhl.BHS execute(object agent)
        {
            var u = TargetUtils.Resolve(conf.target, agent as GameObject).AsComponent<Unit>();
            var c = new UnityEngine.Color((float)conf.color.r, (float)conf.color.g, (float)conf.color.b, (float)conf.color.a);

            u.SetOutlineColor((float)conf.width, c);

            return bhl.BHS.SUCCESS;
        }
    }

    public class Node_Script_OutlineColorSetTemp : ScriptNode<Script_OutlineColorSetTemp>
    {
        public Node_Script_OutlineColorSetTemp() : base() { }

        /// <summary>
        /// Sets width and colour on the target resolved now. `defer` does not bring back these
        /// values; it only turns the outline off.
        /// </summary>
        override public bhl.BHS execute(object agent)
        {
            var u = TargetUtils.Resolve(conf.target, agent as GameObject).AsComponent<Unit>();
            var c = new UnityEngine.Color((float)conf.color.r, (float)conf.color.g, (float)conf.color.b, (float)conf.color.a);

            u.SetOutlineColor((float)conf.width, c);

            return bhl.BHS.SUCCESS;
        }

        /// <summary>
        /// Ending the node turns the outline off on the resolved target that received the colour.
        /// </summary>
        public override void defer(object agent)
        {
            var u = TargetUtils.Resolve(conf.target, agent as GameObject).AsComponent<Unit>();
            u.Outline(false);
        }
    }

    /// <summary>
    /// A `conf.enable` of 0 removes `conf.modifiers` from the unit, and any other value adds them.
    /// </summary>
    public class Node_Script_ModifiersApply : ScriptNode<Script_ModifiersApply>
    {
        public Node_Script_ModifiersApply() : base() { }

        override public bhl.BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();

            if (conf.enable == 0)
            {
                u.modifiers.Remove(conf.modifiers);
            }
            else
            {
                u.modifiers.Add(conf.modifiers);
            }

            // Combat values are recomputed from the changed modifier set.
            u.combat.Refresh();
            return bhl.BHS.SUCCESS;
        }
    }
}
