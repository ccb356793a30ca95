/*
 * Maps config type names to factories that create behaviour tree nodes, and Script.Make looks the
 * factories up by the config's type name. There are two ways to register. One is for nodes whose
 * constructor takes the config. The other is for ScriptNode<C> classes, which may instead be
 * created empty and given the config.
 */
using System;
using System.Collections.Generic;

namespace game
{
    public class ScriptRegistrator
    {
        public static Dictionary<string,ScriptCreator> dict = new Dictionary<string,ScriptCreator>();

        /// <summary>
        /// One shared argument array, refilled on each creation.
        /// </summary>
        static object[] reg_args = new object[1];
        public static ScriptRegistrator Register<C>(Type type)
            where C : ScriptBase
        {
            // Dictionary.Add throws on a duplicate, so each config type can be registered only
            // once.
            // Nodes built around their config take it in the constructor; the others are made
            // empty and get it through SetConfig.
            bool takes_conf = type.GetConstructor(new Type[] { typeof(C) }) != null;
            dict.Add(typeof(C).Name, (ScriptBase conf) => {
                if(!takes_conf)
                {
                    var snode = (ScriptNode<C>) Activator.CreateInstance(type);
                    snode.SetConfig((C) conf);
                    return snode;
                }
                reg_args[0] = conf;
                bhl.BehaviorTreeNode node = (bhl.BehaviorTreeNode) Activator.CreateInstance(type, reg_args);
                return node;
            });

            return new ScriptRegistrator();
        }
        /// <summary>
        /// The factory passes conf as the single constructor argument, so T needs a constructor
        /// that accepts C.
        /// </summary>
        public static ScriptRegistrator Register<T,C>()
            where T : bhl.BehaviorTreeNode
            where C : ScriptBase
        {
            dict.Add(typeof(C).Name, (ScriptBase conf) => {
                bhl.BehaviorTreeNode node = (bhl.BehaviorTreeNode) Activator.CreateInstance(typeof(T), conf);
                return node;
            });
            return new ScriptRegistrator();
        }
    }

    public class ScriptNode<C> : bhl.BehaviorTreeNode
        where C : ScriptBase
    {
        public C conf;

        public void SetConfig(C c) { conf = c; }

        /// <summary>
        /// Finds its node class by name, "game.Node_" plus the config name; for example,
        /// Script_Debug gives game.Node_Script_Debug. Type.GetType with such a name searches only
        /// this assembly and the core library.
        /// </summary>
        public static void Register()
        {
            string name = "game.Node_" + typeof(C).Name;
            Type type = Type.GetType(name);
          
            if(type == null)
                Error.Verify(false, "Could not find type for {0}", name);

            ScriptRegistrator.Register<C>(type);

        }

        /// <summary>
        /// The lifecycle hooks do nothing by default; the subclasses shown override execute.
        /// </summary>
        public override void init(object agent)
        {
        }

        public override void deinit(object agent)
        {
        }

        public override void defer(object agent)
        {
        }

        public override bhl.BHS execute(object agent)
        {
            return bhl.BHS.SUCCESS;
        }
    }
}
