// Stand-in for the bhl runtime's symbol table: the scopes, classes, fields and functions that the
// game's bindings define and that calls resolve.
using System;
using System.Collections;
using System.Collections.Generic;

namespace bhl
{
    public class Symbol
    {
        public string name;
        public TypeRef type;

        public Symbol(string name, TypeRef type)
        {
            this.name = name;
            this.type = type;
        }
    }

    // A type named by a binding; it is looked up when used, so bindings may name types defined later.
    public class TypeRef
    {
        public readonly GlobalScope scope;
        public readonly string name;

        public TypeRef(GlobalScope scope, string name)
        {
            this.scope = scope;
            this.name = name;
        }

        public Symbol Get()
        {
            return scope.resolve(name);
        }
    }

    public class ScopedSymbol : Symbol
    {
        public readonly List<Symbol> members = new List<Symbol>();
        readonly Dictionary<string, Symbol> by_name = new Dictionary<string, Symbol>();

        public ScopedSymbol(string name, TypeRef type) : base(name, type) {}

        // A symbol defined again under the same name replaces the earlier one.
        public T define<T>(T s) where T : Symbol
        {
            Symbol old;
            if(by_name.TryGetValue(s.name, out old))
                members[members.IndexOf(old)] = s;
            else
                members.Add(s);
            by_name[s.name] = s;
            OnDefine(s);
            return s;
        }

        protected virtual void OnDefine(Symbol s) {}

        public Symbol resolve(string name)
        {
            Symbol s;
            by_name.TryGetValue(name, out s);
            return s;
        }
    }

    public class GlobalScope : ScopedSymbol
    {
        readonly Dictionary<string, TypeRef> types = new Dictionary<string, TypeRef>();
        readonly Dictionary<uint, FuncSymbol> funcs = new Dictionary<uint, FuncSymbol>();

        public GlobalScope() : base("", null) {}

        public TypeRef type(string name)
        {
            TypeRef t;
            if(!types.TryGetValue(name, out t))
            {
                t = new TypeRef(this, name);
                types[name] = t;
            }
            return t;
        }

        protected override void OnDefine(Symbol s)
        {
            var fs = s as FuncSymbol;
            if(fs != null)
                funcs[FuncSymbol.NameId(fs.name)] = fs;
        }

        public FuncSymbol FindFunc(uint id)
        {
            FuncSymbol fs;
            funcs.TryGetValue(id, out fs);
            return fs;
        }
    }

    public class ClassSymbol : ScopedSymbol
    {
        public ClassSymbol(string name) : base(name, null) {}
    }

    public class ClassBindSymbol : ClassSymbol
    {
        public readonly Interpreter.ClassCreator creator;

        public ClassBindSymbol(string name, Interpreter.ClassCreator creator) : base(name)
        {
            this.creator = creator;
        }
    }

    // A field without a setter is read-only for scripts.
    public class FieldSymbol : Symbol
    {
        public readonly Interpreter.FieldGetter getter;
        public readonly Interpreter.FieldSetter setter;

        public FieldSymbol(string name, TypeRef type, Interpreter.FieldGetter getter, Interpreter.FieldSetter setter = null)
            : base(name, type)
        {
            this.getter = getter;
            this.setter = setter;
        }
    }

    public abstract class FuncSymbol : Symbol, IEnumerable
    {
        public readonly List<Symbol> args = new List<Symbol>();
        // How many of the trailing arguments may be left out.
        public readonly int def_args_num;

        public FuncSymbol(string name, TypeRef ret_type, int def_args_num) : base(name, ret_type)
        {
            this.def_args_num = def_args_num;
        }

        public void Add(string name, TypeRef type)
        {
            args.Add(new Symbol(name, type));
        }

        public virtual int GetTotalArgsNum()
        {
            return args.Count;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return args.GetEnumerator();
        }

        // Makes the node that runs one call of this function; its arguments are on the
        // interpreter's stack, the last one on top.
        public abstract BehaviorTreeNode MakeCallNode(int args_num);

        // Functions are addressed by the CRC-32 of their name's UTF-8 bytes cut to 28 bits, like
        // config strids.
        public static uint NameId(string name)
        {
            uint crc = 0xFFFFFFFF;
            foreach(byte b in System.Text.Encoding.UTF8.GetBytes(name))
            {
                crc ^= b;
                for(int k = 0; k < 8; ++k)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return ~crc & 0xFFFFFFF;
        }
    }

    // A function bound to C# code that pops its arguments and pushes its result itself.
    public class SimpleFuncBindSymbol : FuncSymbol
    {
        public readonly Func<object, BHS> functor;

        public SimpleFuncBindSymbol(string name, TypeRef returnType, Func<object, BHS> functor, int def_args_num = 0)
            : base(name, returnType, def_args_num)
        {
            this.functor = functor;
        }

        public override BehaviorTreeNode MakeCallNode(int args_num)
        {
            return new FunctorNode(this, args_num);
        }

        class FunctorNode : BehaviorTreeNode
        {
            readonly SimpleFuncBindSymbol symb;
            readonly int args_num;

            public FunctorNode(SimpleFuncBindSymbol symb, int args_num)
            {
                this.symb = symb;
                this.args_num = args_num;
            }

            public override BHS execute(object agent)
            {
                return Interpreter.instance.CallFunctor(symb.functor, args_num, agent);
            }
        }
    }

    // A function that runs one of the game's behaviour-tree nodes: the node is made by creator, its
    // config is reached through conf_getter and filled from the call's arguments in the order of
    // the config class's fields.
    public class ConfNodeSymbol : FuncSymbol
    {
        public readonly Interpreter.FuncNodeCreator creator;
        public readonly Interpreter.ConfigGetter conf_getter;
        public readonly TypeRef conf_type;

        public ConfNodeSymbol(string name, TypeRef conf_type, Interpreter.FuncNodeCreator creator, Interpreter.ConfigGetter conf_getter)
            : base(name, null, 0)
        {
            this.conf_type = conf_type;
            this.creator = creator;
            this.conf_getter = conf_getter;
        }

        ClassSymbol ConfClass()
        {
            return conf_type.Get() as ClassSymbol;
        }

        public override int GetTotalArgsNum()
        {
            var cl = ConfClass();
            return cl == null ? 0 : cl.members.FindAll(m => m is FieldSymbol).Count;
        }

        public override BehaviorTreeNode MakeCallNode(int args_num)
        {
            var node = creator();
            var conf = new DynVal();
            conf_getter(node, ref conf, true);
            if(args_num > 0)
            {
                var fields = ConfClass().members.FindAll(m => m is FieldSymbol);
                var interp = Interpreter.instance;
                for(int i = args_num; i-- > 0;)
                {
                    var fld = (FieldSymbol)fields[i];
                    var arg = interp.PopValue();
                    if(fld.setter != null)
                        fld.setter(ref conf, arg);
                }
            }
            return node;
        }
    }
}
