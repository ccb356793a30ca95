// Stand-in for the bhl runtime's interpreter: it holds the global symbols and the value stack that
// bound functions pop their arguments from and push their results to. There is no script parser:
// functions are reached by id (GetFuncRef) and run as behaviour-tree nodes.
using System;
using System.Collections.Generic;

namespace bhl
{
    public class Interpreter
    {
        public delegate void ClassCreator(ref DynVal res);
        public delegate void FieldGetter(DynVal ctx, ref DynVal v);
        public delegate void FieldSetter(ref DynVal ctx, DynVal v);
        public delegate void ConfigGetter(BehaviorTreeNode n, ref DynVal v, bool reset);
        public delegate BehaviorTreeNode FuncNodeCreator();

        public static readonly Interpreter instance = new Interpreter();

        public readonly GlobalScope globs = new GlobalScope();

        readonly List<DynVal> stack = new List<DynVal>();
        readonly Stack<int> args_nums = new Stack<int>();

        public void PushValue(DynVal v)
        {
            stack.Add(v);
        }

        public DynVal PopValue()
        {
            if(stack.Count == 0)
                throw new InvalidOperationException("bhl: value stack is empty");
            var v = stack[stack.Count - 1];
            stack.RemoveAt(stack.Count - 1);
            return v;
        }

        // The number of arguments passed to the bound function being called.
        public int GetFuncArgsNum()
        {
            return args_nums.Peek();
        }

        public BHS CallFunctor(Func<object, BHS> functor, int args_num, object agent)
        {
            args_nums.Push(args_num);
            try
            {
                return functor(agent);
            }
            finally
            {
                args_nums.Pop();
            }
        }

        public FuncRef GetFuncRef(uint id)
        {
            var fs = globs.FindFunc(id);
            if(fs == null)
                throw new Exception("bhl: no function with id " + id);
            return new FuncRef(fs);
        }
    }

    public class FuncRef
    {
        public readonly FuncSymbol symb;

        public FuncRef(FuncSymbol symb)
        {
            this.symb = symb;
        }
    }

    // One call of a function: its node and how many arguments it takes from the stack. Contexts are
    // pooled per function and shared by reference count.
    public class FuncCtx
    {
        static readonly Dictionary<FuncSymbol, Stack<FuncCtx>> pool = new Dictionary<FuncSymbol, Stack<FuncCtx>>();

        public readonly FuncRef fref;
        public int args_num;
        public int refs;
        FuncNode node;

        FuncCtx(FuncRef fref)
        {
            this.fref = fref;
            args_num = fref.symb.GetTotalArgsNum();
        }

        public static FuncCtx PoolRequest(FuncRef fref)
        {
            Stack<FuncCtx> free;
            FuncCtx ctx = null;
            if(pool.TryGetValue(fref.symb, out free) && free.Count > 0)
                ctx = free.Pop();
            else
                ctx = new FuncCtx(fref);
            ctx.refs = 1;
            return ctx;
        }

        public static void PoolRelease(FuncCtx ctx)
        {
            if(ctx.node != null)
                ctx.node.stop(null);
            ctx.refs = 0;
            ctx.args_num = ctx.fref.symb.GetTotalArgsNum();
            Stack<FuncCtx> free;
            if(!pool.TryGetValue(ctx.fref.symb, out free))
            {
                free = new Stack<FuncCtx>();
                pool[ctx.fref.symb] = free;
            }
            free.Push(ctx);
        }

        // A context whose node is idle is shared; one whose node is busy is duplicated.
        public FuncCtx IncRefsOrDup()
        {
            if(node == null || node.getStatus() == BHS.FRESH)
            {
                ++refs;
                return this;
            }
            var dup = PoolRequest(fref);
            dup.args_num = args_num;
            return dup;
        }

        public void DecRefs(bool release)
        {
            --refs;
            if(refs <= 0 && release)
                PoolRelease(this);
        }

        public FuncNode GetNode()
        {
            if(node == null)
                node = new FuncNodeLambda(this);
            return node;
        }
    }

    // Runs one call of its context's function; the call's own node is made when the call starts.
    public class FuncNode : BehaviorTreeDecoratorNode
    {
        public readonly FuncCtx ctx;

        public FuncNode(FuncCtx ctx)
        {
            this.ctx = ctx;
        }

        public override void init(object agent)
        {
            setSlave(ctx.fref.symb.MakeCallNode(ctx.args_num));
        }
    }

    public class FuncNodeLambda : FuncNode
    {
        public FuncNodeLambda(FuncCtx ctx) : base(ctx) {}
    }
}
