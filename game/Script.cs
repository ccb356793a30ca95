/*
 * Builds behaviour tree nodes from script configs and keeps a pool of built trees. RegisterAll
 * fills ScriptRegistrator by reflection, and Make turns one config into a node through that
 * registry. PoolRequest returns a free pooled tree for the same config object, or builds and pools
 * a new one. PoolFree or PoolFreeByToken marks a tree free again.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace game
{
    public class Script
    {
        /// <summary>
        /// When false, nothing is pooled and every PoolRequest builds a new tree.
        /// </summary>
        public static bool USE_POOL = true;
        public struct PoolItem
        {
            public object cache_token;
            public bhl.BehaviorTreeNode node;
            public bool busy;
        }
        /// <summary>
        /// Entries are only marked busy or free; only PoolClear removes them.
        /// </summary>
        public static List<PoolItem> pool = new List<PoolItem>();
        public static int pool_miss = 0;
        public static int pool_hit = 0;

        /// <summary>
        /// Runs the static Register of every concrete BehaviorTreeNode subclass in this assembly
        /// whose name starts with Node_Script. FlattenHierarchy lets it find Register on classes
        /// that inherit it from ScriptNode&lt;C&gt;.
        /// </summary>
        public static void RegisterAll()
        {
            Type[] types = Assembly.GetAssembly(typeof(Script)).GetTypes();
            foreach(Type type in types)
            {
                if(!type.IsClass) continue;
                if(type.IsAbstract) continue;
                if(!type.IsSubclassOf(typeof(bhl.BehaviorTreeNode))) continue;
                if(type.Name.StartsWith("Node_Script") == false) continue;

                MethodInfo meth = type.GetMethod("Register", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
                meth.Invoke(null, null);
            }
        }
        public static bhl.BehaviorTreeNode Make(ScriptBase conf)
        {
            ScriptCreator creator;
            // Lookup is by the config's short type name, the same key that Register used.
            if(ScriptRegistrator.dict.TryGetValue(conf.GetType().Name, out creator))
            {
                bhl.BehaviorTreeNode node = creator(conf);
                return node;
            }

            Error.Verify(false, "Could not match script config '{0}' to node", conf.GetType().Name);
            return null;
        }
        public static bhl.BehaviorTreeNode PoolRequest(ConfScript conf)
        {
            // A config with a compiled function context shares that context through IncRefsOrDup
            // instead of using the pool.
            if(conf.fct.obj != null)
            {
                var fct = (bhl.FuncCtx) conf.fct.obj;
                fct = fct.IncRefsOrDup();
                bhl.FuncNode node = fct.GetNode();
                return node;
            }
            bhl.BehaviorTreeNode bht = PoolUse(conf);
            if(bht != null)
                return bht;

            // Several top-level nodes are wrapped in one sequential node; a single node is used
            // directly.
            if(conf.nodes.Count > 1)
            {
                var bht2 = new bhl.SequentialNode();
                for(int i=0; i<conf.nodes.Count; ++i)
                    bht2.addChild(Script.Make(conf.nodes[i]));
                bht = bht2;
            }
            else
                bht = Script.Make(conf.nodes[0]);
            PoolAdd(conf, bht);
            return bht;
        }
        public static bhl.BehaviorTreeNode MakeLooped(ConfScript conf)
        {
            return BHT.UNTIL_FAILURE(BHT.PRIO(PoolRequest(conf), BHT.SUCCESS()));
        }
        static void PoolAdd(object cache_token, bhl.BehaviorTreeNode node)
        {
            if(!USE_POOL) return;

            PoolItem item;
            item.cache_token = cache_token;
            item.node = node;
            item.busy = true;
            pool.Add(item);
            ++pool_miss;
        }
        /// <summary>
        /// cache_token is compared by reference, so only the same config object matches, and a busy
        /// entry is never handed out twice.
        /// </summary>
        static bhl.BehaviorTreeNode PoolUse(object cache_token)
        {
            if(!USE_POOL) return null;
            if(cache_token == null) return null;
            for(int i=0; i<pool.Count; ++i)
            {
                var item = pool[i];
                if(item.cache_token == cache_token && !item.busy)
                {
                    item.busy = true;
                    pool[i] = item;
                    ++pool_hit;
                    return item.node;
                }
            }
            return null;
        }
        /// <summary>
        /// Lambda function nodes are not pooled; freeing one drops a reference on its context. Any
        /// other node is marked free wherever it appears in the pool.
        /// </summary>
        public static void PoolFree(bhl.BehaviorTreeNode node)
        {
            if(node is bhl.FuncNodeLambda)
            {
                (node as bhl.FuncNodeLambda).ctx.DecRefs(true);
                return;
            }
            if(!USE_POOL) return;
            for(int i=0; i<pool.Count; ++i)
            {
                var item = pool[i];
                if(item.node == node)
                {
                    item.busy = false;
                    pool[i] = item;
                }
            }
        }
        public static void PoolFreeByToken(object cache_token)
        {
            if(!USE_POOL) return;
            for(int i=0; i<pool.Count; ++i)
            {
                var item = pool[i];
                if(item.cache_token == cache_token)
                {
                    item.busy = false;
                    pool[i] = item;
                }
            }
        }
        public static void PoolClear()
        {
            pool.Clear();
        }
    }
}
