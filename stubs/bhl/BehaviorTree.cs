// Stand-in for the bhl runtime's behaviour-tree nodes, the kinds the game's nodes derive from and
// compose.
//
// A node is run once per tick: run() inits a node that is not running, executes it and deinits it
// once it has finished. stop() ends the node's scope: a running node is deinited, then any node that
// ran gets defer(), and it is fresh again. An internal node ends the scope of its children (in
// reverse order) when it finishes; a decorator's child shares the decorator's scope.
using System.Collections.Generic;

namespace bhl
{
    public enum BhvPolicy
    {
        RequireOne,
        RequireAll,
    }

    public interface BehaviorVisitor
    {
        void push();
        void pop();
        void visit(BehaviorTreeNode node);
        void visit(BehaviorTreeInternalNode node);
    }

    public abstract class BehaviorTreeNode
    {
        BHS status = BHS.FRESH;

        public BHS getStatus()
        {
            return status;
        }

        public BHS run(object agent)
        {
            if(status != BHS.RUNNING)
                init(agent);
            status = execute(agent);
            if(status != BHS.RUNNING)
                deinit(agent);
            return status;
        }

        public virtual void stop(object agent)
        {
            var was = status;
            status = BHS.FRESH;
            if(was == BHS.RUNNING)
                deinit(agent);
            if(was != BHS.FRESH)
                defer(agent);
        }

        public virtual void init(object agent) {}
        public abstract BHS execute(object agent);
        public virtual void deinit(object agent) {}
        public virtual void defer(object agent) {}

        public virtual string inspect(object agent)
        {
            return string.Empty;
        }

        public virtual void accept(BehaviorVisitor visitor)
        {
            visitor.visit(this);
        }
    }

    public abstract class BehaviorTreeInternalNode : BehaviorTreeNode
    {
        public List<BehaviorTreeNode> children = new List<BehaviorTreeNode>();

        public BehaviorTreeInternalNode addChild(BehaviorTreeNode node)
        {
            children.Add(node);
            return this;
        }

        protected void stopChildren(object agent)
        {
            for(int i = children.Count; i-- > 0;)
                children[i].stop(agent);
        }

        public override void deinit(object agent)
        {
            stopChildren(agent);
        }

        public override void accept(BehaviorVisitor visitor)
        {
            visitor.visit(this);
            visitor.push();
            for(int i = 0; i < children.Count; ++i)
                children[i].accept(visitor);
            visitor.pop();
        }
    }

    // Runs its only child (the slave) and reports what it reports.
    public class BehaviorTreeDecoratorNode : BehaviorTreeInternalNode
    {
        public void setSlave(BehaviorTreeNode node)
        {
            children.Clear();
            children.Add(node);
        }

        public override BHS execute(object agent)
        {
            return children[0].run(agent);
        }

        public override void deinit(object agent) {}

        public override void defer(object agent)
        {
            stopChildren(agent);
        }
    }

    // Runs the children one after another; fails as soon as one fails.
    public class SequentialNode : BehaviorTreeInternalNode
    {
        protected int currentPosition;

        public override void init(object agent)
        {
            currentPosition = 0;
        }

        public override BHS execute(object agent)
        {
            while(currentPosition < children.Count)
            {
                var st = children[currentPosition].run(agent);
                if(st != BHS.SUCCESS)
                    return st;
                ++currentPosition;
            }
            return BHS.SUCCESS;
        }
    }

    // Tries the children in order until one does not fail.
    public class PriorityNode : BehaviorTreeInternalNode
    {
        int currentPosition;

        public override void init(object agent)
        {
            currentPosition = 0;
        }

        public override BHS execute(object agent)
        {
            while(currentPosition < children.Count)
            {
                var st = children[currentPosition].run(agent);
                if(st != BHS.FAILURE)
                    return st;
                ++currentPosition;
            }
            return BHS.FAILURE;
        }
    }

    // Ticks all unfinished children together. RequireOne ends with the first child that finishes;
    // RequireAll fails with the first failure and succeeds when all have succeeded.
    public class ParallelNode : BehaviorTreeInternalNode
    {
        readonly BhvPolicy policy;

        public ParallelNode(BhvPolicy policy)
        {
            this.policy = policy;
        }

        public override BHS execute(object agent)
        {
            bool all_done = true;
            for(int i = 0; i < children.Count; ++i)
            {
                var child = children[i];
                var st = child.getStatus();
                if(st == BHS.SUCCESS || st == BHS.FAILURE)
                    continue;
                st = child.run(agent);
                if(st == BHS.RUNNING)
                    all_done = false;
                else if(policy == BhvPolicy.RequireOne || st == BHS.FAILURE)
                    return st;
            }
            return all_done && policy == BhvPolicy.RequireAll ? BHS.SUCCESS : BHS.RUNNING;
        }
    }

    // Runs the children as a sequence over and over, whatever they report.
    public class ForeverNode : SequentialNode
    {
        public override BHS execute(object agent)
        {
            var st = base.execute(agent);
            if(st != BHS.RUNNING)
            {
                stopChildren(agent);
                currentPosition = 0;
            }
            return BHS.RUNNING;
        }
    }

    // Ticks all children together, restarting each one that succeeds; the first failure ends the
    // node with the status given at construction.
    public class MonitorFailureNode : BehaviorTreeInternalNode
    {
        readonly BHS result;

        public MonitorFailureNode(BHS result)
        {
            this.result = result;
        }

        public override BHS execute(object agent)
        {
            for(int i = 0; i < children.Count; ++i)
            {
                var st = children[i].run(agent);
                if(st == BHS.FAILURE)
                    return result;
                if(st == BHS.SUCCESS)
                    children[i].stop(agent);
            }
            return BHS.RUNNING;
        }
    }

    // Ticks all children together, restarting each one that fails; the first success ends the node
    // with success.
    public class MonitorSuccessNode : BehaviorTreeInternalNode
    {
        public override BHS execute(object agent)
        {
            for(int i = 0; i < children.Count; ++i)
            {
                var st = children[i].run(agent);
                if(st == BHS.SUCCESS)
                    return BHS.SUCCESS;
                if(st == BHS.FAILURE)
                    children[i].stop(agent);
            }
            return BHS.RUNNING;
        }
    }

    // Swaps success and failure of its child.
    public class InvertNode : BehaviorTreeDecoratorNode
    {
        public override BHS execute(object agent)
        {
            var st = base.execute(agent);
            if(st == BHS.SUCCESS)
                return BHS.FAILURE;
            if(st == BHS.FAILURE)
                return BHS.SUCCESS;
            return st;
        }
    }

    // Does nothing when reached; its children run, one tick each, when the enclosing scope ends.
    public class DeferNode : BehaviorTreeInternalNode
    {
        public override BHS execute(object agent)
        {
            return BHS.SUCCESS;
        }

        public override void defer(object agent)
        {
            for(int i = 0; i < children.Count; ++i)
            {
                children[i].run(agent);
                children[i].stop(agent);
            }
        }
    }

    public class AlwaysSuccess : BehaviorTreeNode
    {
        public override BHS execute(object agent)
        {
            return BHS.SUCCESS;
        }
    }

    public class AlwaysFailure : BehaviorTreeNode
    {
        public override BHS execute(object agent)
        {
            return BHS.FAILURE;
        }
    }

    public class AlwaysRunning : BehaviorTreeNode
    {
        public override BHS execute(object agent)
        {
            return BHS.RUNNING;
        }
    }
}
