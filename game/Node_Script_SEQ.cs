/*
 * Binds script configuration types to behaviour tree node classes. Each Node_Script_* class wraps
 * a node type and builds its children by passing each child config to Script.Make, which recurses
 * through the same registry. Each class also has a static Register that adds its config type to
 * ScriptRegistrator; Script.RegisterAll finds and calls these by reflection, so registration must
 * run before any Make. Composite nodes differ only in the base class or policy they pass on. The
 * EvalArgs node writes evaluated values into its child's config before the child starts, and the
 * BHL node runs a function from the script interpreter.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace game
{
    public class Node_Script_SEQ : bhl.SequentialNode
    {
        /// <summary>
        /// Script.Make looks up each child's config type by name, so every child config type must
        /// already be registered.
        /// </summary>
        public Node_Script_SEQ(Script_SEQ conf)
        {
            for(int i=0; i<conf.children.Count; ++i)
                this.addChild(Script.Make(conf.children[i]));
        }

        /// <summary>
        /// Called by Script.RegisterAll through reflection; each config type can be registered only
        /// once, since the registry dictionary rejects duplicates.
        /// </summary>
        public static void Register()
        {
            ScriptRegistrator.Register<Node_Script_SEQ, Script_SEQ>();
        }
    }

    public class Node_Script_EACH : EachNode
    {
        public Node_Script_EACH(Script_EACH conf)
        {
            for(int i = 0; i < conf.children.Count; ++i)
                addChild(Script.Make(conf.children[i]));
        }

        public static void Register()
        {
            ScriptRegistrator.Register<Node_Script_EACH, Script_EACH>();
        }
    }

    public class Node_Script_PARAL_ANY : bhl.ParallelNode
    {
        public Node_Script_PARAL_ANY(Script_PARAL_ANY conf)
            : base(bhl.BhvPolicy.RequireOne)
        {
            for (int i = 0; i < conf.children.Count; ++i)
                addChild(Script.Make(conf.children[i]));
        }

        public static void Register()
        {
            ScriptRegistrator.Register<Node_Script_PARAL_ANY, Script_PARAL_ANY>();
        }
    }

    public class Node_Script_PARAL_ALL : bhl.ParallelNode
    {
        public Node_Script_PARAL_ALL(Script_PARAL_ALL conf)
            : base(bhl.BhvPolicy.RequireAll)
        {
            for(int i=0; i<conf.children.Count; ++i)
                addChild(Script.Make(conf.children[i]));
        }

        public static void Register()
        {
            ScriptRegistrator.Register<Node_Script_PARAL_ALL, Script_PARAL_ALL>();
        }
    }

    public class Node_Script_WHILE : WhileNode
    {
        public Node_Script_WHILE(Script_WHILE conf)
        {
            for (int i = 0; i < conf.children.Count; ++i)
                addChild(Script.Make(conf.children[i]));
        }

        public static void Register()
        {
            ScriptRegistrator.Register<Node_Script_WHILE, Script_WHILE>();
        }
    }

    public class Node_Script_MONITOR_FAILURE : bhl.MonitorFailureNode
    {
        public Node_Script_MONITOR_FAILURE(Script_MONITOR_FAILURE conf)
            : base(bhl.BHS.FAILURE)
        {
            for(int i = 0; i < conf.children.Count; ++i)
                this.addChild(Script.Make(conf.children[i]));
        }

        public static void Register()
        {
            ScriptRegistrator.Register<Node_Script_MONITOR_FAILURE, Script_MONITOR_FAILURE>();
        }
    }

    public class Node_Script_MONITOR_FAILURE_ : bhl.MonitorFailureNode
    {
        public Node_Script_MONITOR_FAILURE_(Script_MONITOR_FAILURE_ conf)
            : base(bhl.BHS.SUCCESS)
        {
            for(int i = 0; i < conf.children.Count; ++i)
                this.addChild(Script.Make(conf.children[i]));
        }

        public static void Register()
        {
            ScriptRegistrator.Register<Node_Script_MONITOR_FAILURE_, Script_MONITOR_FAILURE_>();
        }
    }

    public class Node_Script_FOREVER : bhl.ForeverNode
    {
        public Node_Script_FOREVER(Script_FOREVER conf)
        {
            for(int i = 0; i < conf.children.Count; ++i)
                this.addChild(Script.Make(conf.children[i]));
        }

        public static void Register()
        {
            ScriptRegistrator.Register<Node_Script_FOREVER, Script_FOREVER>();
        }
    }

    public class Node_Script_PRIO : bhl.PriorityNode
    {
        public Node_Script_PRIO(Script_PRIO conf)
        {
            for(int i = 0; i < conf.children.Count; ++i)
                addChild(Script.Make(conf.children[i]));
        }

        public static void Register()
        {
            ScriptRegistrator.Register<Node_Script_PRIO, Script_PRIO>();
        }
    }

    public class Node_Script_SWITCH : SwitchNode
    {
        public Node_Script_SWITCH(Script_SWITCH conf)
        {
            for(int i = 0; i < conf.children.Count; ++i)
                addChild(Script.Make(conf.children[i]));
        }

        public static void Register()
        {
            ScriptRegistrator.Register<Node_Script_SWITCH, Script_SWITCH>();
        }
    }

    public class Node_Script_MONITOR_SUCCESS : bhl.MonitorSuccessNode
    {
        public Node_Script_MONITOR_SUCCESS(Script_MONITOR_SUCCESS conf)
        {
            for(int i = 0; i < conf.children.Count; ++i)
                this.addChild(Script.Make(conf.children[i]));
        }

        public static void Register()
        {
            ScriptRegistrator.Register<Node_Script_MONITOR_SUCCESS, Script_MONITOR_SUCCESS>();
        }
    }

    public class Node_Script_NOT : bhl.InvertNode
    {
        public Node_Script_NOT(Script_NOT conf)
        {
            for(int i = 0; i < conf.children.Count; ++i)
                this.addChild(Script.Make(conf.children[i]));
        }

        public static void Register()
        {
            ScriptRegistrator.Register<Node_Script_NOT, Script_NOT>();
        }
    }

    public class Node_Script_DEFER : bhl.DeferNode
    {
        public Node_Script_DEFER(Script_DEFER conf)
        {
            for(int i = 0; i < conf.children.Count; ++i)
                this.addChild(Script.Make(conf.children[i]));
        }

        public static void Register()
        {
            ScriptRegistrator.Register<Node_Script_DEFER, Script_DEFER>();
        }
    }

    public class Node_Script_SUCCESS : bhl.AlwaysSuccess
    {
        /// <summary>
        /// The config is unused, but the constructor must take it, because Register&lt;T,C&gt;
        /// creates nodes through Activator.CreateInstance with the config as the single argument.
        /// </summary>
        public Node_Script_SUCCESS(Script_SUCCESS conf)
        {
        }

        public static void Register()
        {
            ScriptRegistrator.Register<Node_Script_SUCCESS, Script_SUCCESS>();
        }
    }

    public class Node_Script_FAILURE : bhl.AlwaysFailure
    {
        /// <summary>
        /// Takes the unused config for the same reason as SUCCESS above.
        /// </summary>
        public Node_Script_FAILURE(Script_FAILURE conf)
        {
        }

        public static void Register()
        {
            ScriptRegistrator.Register<Node_Script_FAILURE, Script_FAILURE>();
        }
    }

    public class Node_Script_RUNNING : bhl.AlwaysRunning
    {
        /// <summary>
        /// Takes the unused config for the same reason as SUCCESS above.
        /// </summary>
        public Node_Script_RUNNING(Script_RUNNING conf)
        {
        }

        public static void Register()
        {
            ScriptRegistrator.Register<Node_Script_RUNNING, Script_RUNNING>();
        }
    }

    /// <summary>
    /// Decorator over one child built from conf.target. Before the child starts, it evaluates each
    /// arg in conf.args against the agent and writes the results, through reflection, into fields
    /// of the child's config.
    /// </summary>
    public class Node_Script_EvalArgs : bhl.BehaviorTreeDecoratorNode
    {
        Script_EvalArgs conf;
        object target_conf;

        /// <summary>
        /// Shared by all instances. It records config objects already claimed by some EvalArgs
        /// node, so that a second node wrapping the same config works on its own clone.
        /// </summary>
        static Dictionary<object,bool> refs = new Dictionary<object,bool>();

        public Node_Script_EvalArgs(Script_EvalArgs conf_)
        {
            conf = conf_;
            children.Add(Script.Make(conf.target));
        }

        public static void Register()
        {
            ScriptRegistrator.Register<Node_Script_EvalArgs, Script_EvalArgs>();
        }

        public override void init(object agent)
        {
            // The agent is treated as a GameObject for evaluation.
            GameObject go = agent as GameObject;
            var node = children[0];

            // Runs only on the first init; later inits reuse target_conf and just write the args
            // again.
            if(target_conf == null)
            {
                // The child must expose a public field named conf holding a ScriptBase; GetField
                // reports it otherwise.
                var field = GetField(node, "conf");
                target_conf = (ScriptBase) field.GetValue(node);
                if(refs.ContainsKey(target_conf))
                {
                    // The clone is stored back into the child, so the writes below never reach the
                    // config another node uses.
                    target_conf = ((ScriptBase) target_conf).clone();
                    field.SetValue(node, target_conf);
                }
                else
                    refs[target_conf] = true;
            }

            for(int i=0; i<conf.args.Count; ++i)
            {
                ConfDynArg arg = conf.args[i];
                FieldSetR(go, arg, 0, ref target_conf);
            }

            base.init(agent);
        }

        /// <summary>
        /// Walks arg.path one segment per call. A segment applied to an IList is parsed as an
        /// index; otherwise it names a public field. Each level's value is written back after the
        /// recursion, so changes inside copied-out list elements and value-type fields reach the
        /// parent. Example: path ["targets","2","speed"] reads field targets, then element 2, then
        /// field speed; it sets speed and writes each level back up.
        /// </summary>
        void FieldSetR(GameObject go, ConfDynArg arg, int idx, ref object o)
        {
            // End of the path: o is the field's current value and is replaced here.
            if(idx == arg.path.Count)
            {
                EvalSet(go, arg, ref o);
                return;
            }

            string fname = arg.path[idx];

            var lst = o as System.Collections.IList;
            if(lst != null)
            {
                int i = int.Parse(fname);
                object o2 = lst[i];
                FieldSetR(go, arg, idx + 1, ref o2);
                lst[i] = o2;
            }
            else
            {
                var field = GetField(o, fname);
                object o2 = field.GetValue(o);
                FieldSetR(go, arg, idx + 1, ref o2);
                field.SetValue(o, o2);
            }
        }

        /// <summary>
        /// Converts the evaluated result to the type of the value now in the field. Strings take s,
        /// with null turned into empty. Primitives take the number n through Convert.ChangeType.
        /// The obscured float takes n cast to float. Enums parse s by name, or else use the integer
        /// i. Any other type keeps its value.
        /// </summary>
        void EvalSet(GameObject go, ConfDynArg arg, ref object o)
        {
            var result = EvalSystem.Eval(arg.val, go);
            var ftype = o.GetType();
            if(ftype == typeof(string))
            {
                string s = result.value.s == null ? string.Empty : result.value.s;
                o = s;
            }
            else if(ftype.IsPrimitive)
                o = Convert.ChangeType(result.value.n, ftype);
            else if(ftype == typeof(CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat))
            {
                CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat f = new CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat();
                f = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat) (float) result.value.n;
                o = f;
            }
            else if(ftype.IsEnum)
            {
                if(result.value.s != null)
                    o = Enum.Parse(ftype, result.value.s);
                else
                    o = Enum.ToObject(ftype, result.value.i);
            }
        }

        System.Reflection.FieldInfo GetField(object o, string name)
        {
            var type = o.GetType();
            // Type.GetField with a bare name finds only public fields.
            var field = type.GetField(name);
            if(field == null)
                Error.Verify(false, "'" + type + "' has no field '" + name + "'");
            return field;
        }
    }

    /// <summary>
    /// Decorator whose slave node comes from a named interpreter function, fetched on each init.
    /// </summary>
    public class Node_Script_BHL : bhl.BehaviorTreeDecoratorNode
    {
        Script_BHL conf;
        bhl.FuncCtx fct;

        public Node_Script_BHL(Script_BHL conf)
        {
            this.conf = conf;
        }

        public static void Register()
        {
            ScriptRegistrator.Register<Node_Script_BHL, Script_BHL>();
        }

        public override void init(object agent)
        {
            bhl.Interpreter interpreter = bhl.Interpreter.instance;
            var fref = interpreter.GetFuncRef(conf.func);
            // The context comes from a pool and is paired with the PoolRelease in defer.
            fct = bhl.FuncCtx.PoolRequest(fref);

            bhl.FuncNode node = fct.GetNode();
            setSlave(node);

            base.init(agent);
        }

        public override void defer(object agent)
        {
            // base.defer runs before the context is released, so the context is still held while
            // the base class defers.
            base.defer(agent);

            bhl.FuncCtx.PoolRelease(fct);
            fct = null;
        }
    }

    /// <summary>
    /// Has no constructor taking its config, so ScriptRegistrator creates it empty and sets conf
    /// through SetConfig; the same holds for the other ScriptNode subclasses below.
    /// </summary>
    public class Node_Script_Debug : ScriptNode<Script_Debug>
    {
        public override bhl.BHS execute(object agent)
        {
            return bhl.BHS.SUCCESS;
        }
    }

    public class Node_Script_Error : ScriptNode<Script_Error>
    {
        public override bhl.BHS execute(object agent)
        {
            // Logs the message with a SCRIPT: prefix and still returns SUCCESS, so the enclosing
            // tree goes on.
            Log.Error("SCRIPT:" + conf.msg);
            return bhl.BHS.SUCCESS;
        }
    }

    public class Node_Script_DebugBreak : ScriptNode<Script_DebugBreak>
    {
        public override bhl.BHS execute(object agent)
        {
            // Debug.Break pauses the editor player; the node still succeeds.
            UnityEngine.Debug.Break();
            return bhl.BHS.SUCCESS;
        }
    }
    
    public class Node_Script_DebugRay :  ScriptNode<Script_DebugRay>
    {
        public override bhl.BHS execute(object agent)
        {
            // Draws from the position of the agent's Memory component along the vector stored
            // under conf.var, in white, for conf.ttl seconds.
            var brain = agent.AsComponent<Memory>();
            UnityEngine.Debug.DrawRay(brain.transform.position, brain.Get(conf.var).v3, UnityEngine.Color.white, conf.ttl);
            return bhl.BHS.SUCCESS;
        }
    }
}
