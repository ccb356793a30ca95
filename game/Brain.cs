/*
 * Runs a changing set of behavior-tree nodes side by side as children of one root, and gives each
 * node a NodeEnv holding an ID, a completion callback, an inflictor reference and its own memory
 * scope. While a node runs or is being removed, its env is pushed onto the static ctx_stack so
 * code inside can read Brain.context. Nodes that finish, or that are deleted during execute, are
 * removed only after every child has had its turn, so the children list is not changed mid-loop.
 * Env objects are reference-counted and reused once freed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using bhl;

namespace game {

public class Brain : BehaviorTreeInternalNode {
    public struct Context {
        public WeakRef<GameObject> inflictor;
        public MemoryScope         ms;

        public Context(NodeEnv env) {
            inflictor = env.inflictor;
            ms = env.ms;
        }
    }

    /// <summary>
    /// Shared by all brains; context is only valid between a push and its pop, and Peek throws on
    /// an empty stack.
    /// </summary>
    public static Stack< Context> ctx_stack = new Stack<Context>(16);
    public static Context context {
        get { return ctx_stack.Peek(); }
    }

    public class NodeEnv {
        int                  refs = 0;
        public int           ID = 0;
        public BehaviorTreeNode node = null;
        public WeakRef<GameObject> inflictor = new WeakRef<GameObject>(null);
        public MemoryScope   ms = null;
        public OnCompleteCb  cb = null;

        public void incRefs() {
            refs += 1;
        }

        /// <summary>
        /// When the last reference goes, the env is cleared and its node set to null, which lets
        /// ensureEnv reuse it.
        /// </summary>
        public void decRefs() {
            refs -= 1;
            if (refs == 0) {
                reset();
            }
        }

        void reset() {
            ID = 0;
            node = null;
            if (ms != null) {
                ms.Clear();
            }
            cb = null;
            inflictor.ptr = null;
        }
    }

    List<NodeEnv> envs = new List<NodeEnv>();

    public MemoryScope memory = new MemoryScope();

    // while in Execute() we should remember which nodes going to remove
    // for delayed remove
    List<BehaviorTreeNode> pending_removed = new List<BehaviorTreeNode>();
    bool in_exec = false;

    [NonSerialized]
    public int take_snapshots = 0;

    public delegate void OnCompleteCb(Brain brain);

    public bool has_pending_removed {
        get { return pending_removed.Count > 0;}
    }

    public void reset(object agent) {
        stop(agent);
        memory.Clear();
        pending_removed.Clear();
        in_exec = false;
    }

    /// <summary>
    /// Adding the same node again binds the existing env, raises its count and overwrites its ID,
    /// callback and inflictor.
    /// </summary>
    public void add(BehaviorTreeNode node, OnCompleteCb cb=null, GameObject inflictor=null, int ID=0) {
        children.Add(node);
        var nenv = ensureEnv(node);
        nenv.ID = ID;
        nenv.cb = cb;
        nenv.inflictor.ptr = inflictor;
    }

    /// <summary>
    /// IDs of 0 are never matched, so isRunning(0) is always false.
    /// </summary>
    public bool isRunning(int ID) {
        NodeEnv nenv = findEnvByID(ID);
        return nenv != null;
    }

    public void del(BehaviorTreeNode node, object agent) {
        int idx = children.IndexOf(node);
        if (idx == -1) {
            return;
        }
        doDel(node, agent);
    }

    public void delByID(int ID, object agent) {
        var nenv = findEnvByID(ID);
        if (nenv != null) {
            doDel(nenv.node, agent);
        }
    }

    /// <summary>
    /// During execute, removal is only queued. Otherwise the node's context is pushed, the node is
    /// taken out of children and stopped, its callback runs with that context still available, and
    /// the node goes back to the pool. Its env is then released, and the context is popped last.
    /// </summary>
    private void doDel(BehaviorTreeNode node, object agent) {
        int idx = children.IndexOf(node);
        if (idx == -1) {
            return;
        }

        if (in_exec) {
            if (pending_removed.IndexOf(node) == -1) {
                pending_removed.Add(node); // will remove on exec end
            }
        }
        else {
            snapshot(agent);

            NodeEnv env = findEnv(node);
            
            ctx_stack.Push(new Context(env));
            children.RemoveAt(idx);
            node.stop(agent);
            
            if (env != null && env.cb != null) {
                env.cb(this);
            }

            Script.PoolFree(node);
            freeEnv(node);
            ctx_stack.Pop();
        }
    }

    public int count() {
        return children.Count;
    }

    public bool empty() {
        return (count() == 0);
    }

    public BehaviorTreeNode at(int idx) {
        return children[idx];
    }
    
    public override void init(object agent) {
    }

	/// <summary>
	/// Always reports RUNNING, so the brain keeps running even with no children. Removals queued
	/// while children ran are carried out after in_exec is cleared, so doDel now acts at once.
	/// </summary>
	public override BHS execute(object agent) {
        in_exec = true;
        for (int i = 0; i < children.Count; ++i) {
            runAt(agent, i);
        }
        in_exec = false;
        snapshot(agent);
        // del all nodes that were removed while executing children
        for (int i = 0; i < pending_removed.Count; ++i) {
            doDel(pending_removed[i], agent);
        }
        pending_removed.Clear();
        return BHS.RUNNING;
    }

    /// <summary>
    /// Deletes children from the end; this is deferred if called from inside execute.
    /// </summary>
    public override void stop(object agent) {
        int i = children.Count;
        while (i-- > 0) {
            var node = children[i];
            doDel(node, agent);
        }
    }

    /// <summary>
    /// Skips nodes already queued for removal. A node that returns anything but RUNNING is removed,
    /// which is deferred while execute is in progress.
    /// </summary>
    private void runAt(object agent, int idx) {
        var node = children[idx];
        if (pending_removed.Count > 0 && pending_removed.Contains(node)) {
            return;
        }

        var nenv = findEnv(node);

        ctx_stack.Push(new Context(nenv));
        var bs = node.run(agent);
        ctx_stack.Pop();

        if (bs != BHS.RUNNING) {
            doDel(node, agent);
        }
    }

    /// <summary>
    /// Outside execute, a node that finishes here is removed at once.
    /// </summary>
    public void runNode(object agent, BehaviorTreeNode node) {
        int idx = children.IndexOf(node);
        runAt(agent, idx);
        snapshot(agent); 
    }

    NodeEnv findEnv(BehaviorTreeNode node) {
        for (int i = 0; i < envs.Count;++i) {
            var env = envs[i];
            if (env.node == node) {
                return env;
            }
        }
        return null;
    }

    NodeEnv findEnvByID(int ID) {
        for (int i = 0; i < envs.Count;++i) {
            var env = envs[i];
            if (env.node != null && env.ID != 0 && env.ID == ID) {
                return env;
            }
        }
        return null;
    }

    /// <summary>
    /// Prefers the env already bound to this node, then any free env, then a new one with its own
    /// memory scope.
    /// </summary>
    NodeEnv ensureEnv(BehaviorTreeNode node) {
        NodeEnv existed = findEnv(node);
        if (existed != null) {
            existed.incRefs();
            return existed;
        }
        else {
            for (int i = 0; i < envs.Count;++i) {
                var env = envs[i];
                if (env.node == null) {
                    env.node = node;
                    env.incRefs();
                    return env;
                }
            }
            var new_env = new NodeEnv();
            new_env.incRefs();
            new_env.node = node;
            new_env.ms = new MemoryScope();
            envs.Add(new_env);
            return new_env;
        }
    }

    void freeEnv(BehaviorTreeNode node) {
        NodeEnv env = findEnv(node);
        if (env != null) {
            env.decRefs();
        }
    }

    void snapshot(object agent) {
    }

}

}
