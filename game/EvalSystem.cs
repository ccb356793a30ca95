/*
 * Evaluates a postfix bytecode program against a game object and returns the value left in the
 * stack's slot 0. Eval walks the opcodes in order. Identifiers push variable references bound to
 * the object's Memory component, numbers and strings push constants, and each function opcode goes
 * to ComputeFunc. ComputeFunc matches the function's CRC20 hash against the static table, pops its
 * operands and pushes one result. The stack holds Value entries, so a variable stays a reference
 * until an operation reads it. This is what lets "=" write back and "?:", isset and unset inspect
 * whether it is set.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace game
{
	public class EvalSystem
	{
		/// <summary>
		/// Either a reference to a named slot in a Memory or a constant DynVal; the two kinds are
		/// told apart only by whether mem is null. A Var built with a null Memory therefore behaves
		/// as a constant holding a default DynVal.
		/// </summary>
		public struct Value 
		{
			Memory mem;
			public VarName var;
			DynVal val;

			public bool IsVar { get { return mem != null; } }
			public bool IsConst { get { return mem == null; } }

			public static Value Var(VarName var, Memory mem)
			{
				return new Value {
					mem = mem,
					var = var,
				};
			}

			public static Value Const(DynVal v)
			{
				return new Value {
					val = v
				};
			}

			public DynVal Get()
			{
				return IsConst ? val : mem.Get(var);
			}

			/// <summary>
			/// For a constant this writes only into this struct copy, so the stored value is lost
			/// once the copy goes out of scope; for a variable it writes through to Memory.
			/// </summary>
			public void Set(DynVal v)
			{
				if (IsVar) mem.Set(var, v);
				else val = v;
			}

			/// <summary>
			/// Constants cannot be unset, so the call does nothing for them.
			/// </summary>
			public void Unset()
			{
				if (IsVar) mem.Unset(var);
			}

			/// <summary>
			/// A constant always counts as set.
			/// </summary>
			public bool IsSet()
			{
				return IsConst || mem.IsSet(var);
			}

			/// <summary>
			/// Returns false only for a variable that Memory reports as missing; a constant always
			/// succeeds with its own value.
			/// </summary>
			public bool TryGet(out DynVal v)
			{
				if (IsVar) return mem.TryGet(var, out v);
				v = val;
				return true;
			}

			/// <summary>
			/// These conversions let ComputeFunc push plain numbers, bools and vectors as constants
			/// without wrapping them by hand.
			/// </summary>
			public static implicit operator Value(DynVal v) { return Const(v); }
			public static implicit operator Value(double v) { return Const(new DynVal(v)); }
			public static implicit operator Value(float v) { return Const(new DynVal(v)); }
			public static implicit operator Value(bool v) { return Const(new DynVal(v)); }
			public static implicit operator Value(Vector4 v) { return Const(new DynVal(v)); }
			public static implicit operator Value(Vector3 v) { return Const(new DynVal(v)); }
			public static implicit operator Value(int v) { return Const(new DynVal(v)); }

			/// <summary>
			/// Each reading conversion resolves the value first, so a variable operand reads its
			/// current contents from Memory at the moment it is popped.
			/// </summary>
			public static implicit operator double (Value v) { return v.Get().n; }
			public static implicit operator float (Value v) { return (float)v.Get().n; }
			public static implicit operator int (Value v) { return v.Get().i; }
			public static implicit operator Vector4 (Value v) { return v.Get().v; }
			public static implicit operator Vector3 (Value v) { return v.Get().v3; }
		}
		
		/// <summary>
		/// logic_op carries the boolean returned by the last function opcode, which for
		/// comparisons, isset and the logical operators is the test's outcome and otherwise true.
		/// </summary>
		public struct Result {
			public bool status;
			public bool logic_op;
			public DynVal value;
		}
		
		public EvalSystem() {
		}
		
		/// <summary>
		/// Shared by every evaluation and never reset, so the "id" function yields 10000, 10001,
		/// 10002 and so on across all evaluations in the process.
		/// </summary>
		static int ids = 10000;

		/// <summary>
		/// Function names are compared by their CRC20 hash, so bytecode can carry either the
		/// precomputed hash in argf or the name in arg.
		/// </summary>
		static uint F_PLUS = Hash.CRC20("+");
		static uint F_MINUS = Hash.CRC20("-");
		static uint F_MULT = Hash.CRC20("*");
		static uint F_DIV = Hash.CRC20("/");
		static uint F_GT = Hash.CRC20(">");
		static uint F_LT = Hash.CRC20("<");
		static uint F_EQ = Hash.CRC20("==");
		static uint F_NEQ = Hash.CRC20("!=");
		static uint F_GTE = Hash.CRC20(">=");
		static uint F_LTE = Hash.CRC20("<=");
		static uint F_AND = Hash.CRC20("&&");
		static uint F_OR = Hash.CRC20("||");
		static uint F_NOT = Hash.CRC20("!");
		static uint F_UMIN = Hash.CRC20("u-");
		static uint F_ORLY = Hash.CRC20("?:");
		static uint F_LET = Hash.CRC20("=");
		// --- 
		static uint F_time = Hash.CRC20("time");
		static uint F_dt = Hash.CRC20("dt");
		static uint F_rand = Hash.CRC20("rand");
		static uint F_id = Hash.CRC20("id");
		// ---
		static uint F_round = Hash.CRC20("round");
		static uint F_floor = Hash.CRC20("floor");
		static uint F_ceil = Hash.CRC20("ceil");
		static uint F_sqrt = Hash.CRC20("sqrt");
		static uint F_min = Hash.CRC20("min");
		static uint F_max = Hash.CRC20("max");
		static uint F_select = Hash.CRC20("select");
		// ---
		static uint F_x = Hash.CRC20("x");
		static uint F_y = Hash.CRC20("y");
		static uint F_z = Hash.CRC20("z");
		static uint F_w = Hash.CRC20("w");
		
		static uint F_set_x = Hash.CRC20("set_x");
		static uint F_set_y = Hash.CRC20("set_y");
		static uint F_set_z = Hash.CRC20("set_z");
		static uint F_set_w = Hash.CRC20("set_w");
		
		static uint F_vec3 = Hash.CRC20("vec3");
		static uint F_dot = Hash.CRC20("dot");
		static uint F_len2 = Hash.CRC20("len2");
		static uint F_len = Hash.CRC20("len");
		static uint F_pow = Hash.CRC20("pow");
		
		static uint F_q = Hash.CRC20("q");
		static uint F_qmul = Hash.CRC20("qmul");
		
		// --- player
		static uint F_player_pos = Hash.CRC20("player_pos");
		static uint F_player_rot = Hash.CRC20("player_rot");
		static uint F_player_fwd = Hash.CRC20("player_fwd");
		// --- unit
		static uint F_self = Hash.CRC20("self");
		static uint F_self_id = Hash.CRC20("self_id");
		static uint F_self_pos = Hash.CRC20("self_pos");
		static uint F_self_rot = Hash.CRC20("self_rot");
		static uint F_self_fwd = Hash.CRC20("self_fwd");
		static uint F_self_hp = Hash.CRC20("self_hp");
		static uint F_self_hp_perc = Hash.CRC20("self_hp_perc");
		static uint F_self_hp_max = Hash.CRC20("self_hp_max");
		static uint F_look_rot = Hash.CRC20("look_rot");
		static uint F_normalize = Hash.CRC20("normalize");
		
		// --- target
		static uint F_target_id = Hash.CRC20("target_id");
		static uint F_target_pos = Hash.CRC20("target_pos");
		static uint F_target_center = Hash.CRC20("target_center");
		static uint F_target_fwd = Hash.CRC20("target_fwd");
		
		// --- misc
		static uint F_screen_center = Hash.CRC20("screen_center");

		// -- collection
		static uint F_unset = Hash.CRC20("unset");
		static uint F_isset = Hash.CRC20("isset");
		
		// -- interpolation
		static uint F_lerp = Hash.CRC20("lerp");
		static uint F_lerp_inv = Hash.CRC20("lerp_inv");

		/// <summary>
		/// ctx must carry a Memory component for variables to resolve; without one every identifier
		/// acts as an unset-free constant. res.status only reports whether the bytecode was
		/// non-empty, not whether evaluation succeeded.
		/// </summary>
		public static Result Eval(List<ConfEvalOpcode> bytecode, GameObject ctx)
		{
			var res = new Result();
		
			//-------------------------------
			var st = new FixedStack<Value>();
			
			var mem = ctx.GetComponent<Memory>();
			
			for (var i = 0; i < bytecode.Count; ++i)
			{
				var op = bytecode[i];
				
				if (op.op == EnumEvalOpcode.IDENTIFIER) // var
				{
        			// argf packs a scope and a slot: the byte cast keeps bits 20 to 27 as the
        			// scope and the mask keeps the low 20 bits. For example 0x00312345 gives scope
        			// 0x03 and slot 0x12345, and the opcode's string goes along as the name.
        			var arg = (uint)op.argf;
					const uint VAR_VALUE_MASK = 0x000FFFFF;
					var varScope = (byte)(arg >> 20);
					var valueMask = (arg & VAR_VALUE_MASK);
					st.Push(Value.Var(new VarName(varScope, valueMask, op.arg), mem));
				}
				else if (op.op == EnumEvalOpcode.FUNC) // func
				{
					// Only function opcodes update logic_op, so the final value reflects the last
					// function executed, not necessarily the outermost expression.
					res.logic_op = ComputeFunc((uint)op.argf, op.arg, ctx, ref st);
				}
				else if (op.op == EnumEvalOpcode.NUMBER) // number
				{
					st.Push(new DynVal(op.argf));
				}
				else if (op.op == EnumEvalOpcode.STRING) // string 
				{
					st.Push(new DynVal(op.arg));
				}
			}
		
			if (bytecode.Count > 0) 
			{
				res.status = true;
				// The result is read from slot 0 of the stack, so a well-formed program should
				// leave exactly one entry there.
				res.value = st[0].Get ();
			} else {
				res.status = false; 
			}
			
			return res;
		}
		
		static int NextId()
		{
			return ids++;
		}
		
		/// <summary>
		/// Operands are popped right-to-left: the first pop is the right-hand operand. For "5 3 -",
		/// a is 3 and b is 5, giving 2. The return value feeds Result.logic_op.
		/// </summary>
		static bool ComputeFunc(uint func, string str_func, GameObject ctx, ref FixedStack<Value> stack)
		{
			// Falls back to hashing the name when the opcode carried no precomputed hash; a hash
			// of 0 with no name is treated as a no-op.
			if (func == 0 && str_func.Length > 0) func = Hash.CRC20(str_func);
			
			if (func == 0) return true;
			
			if (func == F_PLUS) 
			{
				// Arithmetic runs component-wise on Vector4, so scalars and vectors share one code
				// path; a scalar is whatever the Vector4 conversion of its DynVal yields.
				var a = (Vector4)stack.Pop();
				var b = (Vector4)stack.Pop();
				stack.Push (b + a);
				return true;
			}


			if (func == F_MINUS) 
			{
				var a = (Vector4)stack.Pop();
				var b = (Vector4)stack.Pop();
				stack.Push (b - a);
				return true;
			}
			
			if (func == F_MULT) 
			{
				var a = (Vector4)stack.Pop();
				var b = (Vector4)stack.Pop();
				stack.Push (new Vector4(b.x * a.x, b.y * a.y, b.z * a.z, b.w * a.w));
				return true;
			}
			
			if (func == F_DIV) 
			{
				var a = (Vector4)stack.Pop();
				var b = (Vector4)stack.Pop();
				stack.Push (new Vector4(b.x / a.x, b.y / a.y, b.z / a.z, b.w / a.w));
				return true;
			}
			
			if (func == F_GT) 
			{
				var a = (float)stack.Pop();
				var b = (float)stack.Pop();
				var value = b > a;
				stack.Push (value);
				return value;
			}
			
			if (func == F_LT) 
			{
				var a = (float)stack.Pop();
				var b = (float)stack.Pop();
				var value = b < a;
				stack.Push (value);
				return value;
			}
			
			if (func == F_EQ) 
			{
				// Equality compares the resolved DynVal values, not the Value references, so two
				// different variables holding equal data compare equal.
				var a = stack.Pop();
				var b = stack.Pop();
				var ad = a.Get();
				var bd = b.Get();
				var value = bd == ad;
				stack.Push (value);
				return value;
			}
			
			if (func == F_NEQ) 
			{
				var a = stack.Pop();
				var b = stack.Pop();
				var ad = a.Get();
				var bd = b.Get();
				var value = bd != ad;
				stack.Push (value);
				return value;
			}
			
			if (func == F_GTE) 
			{
				var a = (float)stack.Pop();
				var b = (float)stack.Pop();
				var value = b >= a;
				stack.Push (value);
				return value;
			}
			
			if (func == F_LTE) 
			{
				var a = (float)stack.Pop();
				var b = (float)stack.Pop();
				var value = b <= a;
				stack.Push (value);
				return value;
			}
			
			if (func == F_AND) 
			{
				var a = (int)stack.Pop();
				var b = (int)stack.Pop();
				var value = (b&a) != 0;
				stack.Push (value);
				return value;
			}
			
			if (func == F_OR) 
			{
				var a = (int)stack.Pop();
				var b = (int)stack.Pop();
				var value = (b|a) != 0;
				stack.Push (value);
				return value;
			}
			
			if (func == F_NOT) 
			{
				var a = (int)stack.Pop();
				var value = ~a != 0;
				stack.Push (value);
				return value;
			}
			
			if (func == F_UMIN) 
			{
				var a = stack.Pop();
				stack.Push(-a.Get().v);
				return true;
			}
			
			// The optional operand is below the default on the stack. If it resolves to a set
			// variable or any constant, its stored value is pushed; otherwise the default is
			// pushed. For example "x ?: 5" yields 5 while x is unset.
			if (func == F_ORLY) // Optional value 
			{
				var value = stack.Pop();
				var opt_value = stack.Pop();
				DynVal result;
				if (!opt_value.TryGet(out result))
				{
					// ':' operator has highest priority and puts default value on top of the stack
					stack.Push(value);
				}
				else 
				{
					// keep only result in the stack
					stack.Push(result);
				}
				
				return true;
			}

			// Assignment pops the value, then the target, and pushes the target reference back.
			// The expression's result is therefore the variable itself, and a chained read sees
			// the new contents.
			if (func == F_LET)
			{
				var value = stack.Pop();
				var var = stack.Pop();
				var.Set(value.Get());
				stack.Push(var);
				return true;
			}
			
			if (func == F_time) 
			{				
				stack.Push(Time.time);
				return true;
			}
			
			if (func == F_dt) 
			{				
				stack.Push(Time.deltaTime);
				return true;
			}
			
			if (func == F_rand) 
			{				
				stack.Push(UnityEngine.Random.value);
				return true;
			}

			
			if (func == F_id) 
			{				
				stack.Push(NextId());
				return true;
			}
						
			if (func == F_round) 
			{				
				var value = ((float)stack.Pop());
				stack.Push(Mathf.Round(value));
				return true;
			}
			
			if (func == F_floor) 
			{				
				var value = ((float)stack.Pop());
				stack.Push(Mathf.Floor(value));
				return true;
			}
			
			if (func == F_ceil) 
			{				
				var value = ((float)stack.Pop());
				stack.Push(Mathf.Ceil(value));
				return true;
			}
			
			if (func == F_sqrt) 
			{				
				var value = ((float)stack.Pop());
				stack.Push(Mathf.Sqrt(value));
				return true;
			}
			
			if (func == F_min) 
			{				
				var value2 = ((float)stack.Pop());
				var value1 = ((float)stack.Pop());
				stack.Push(Mathf.Min(value1, value2));
				return true;
			}
			
			if (func == F_max) 
			{	
				var value2 = (float)stack.Pop();
				var value1 = (float)stack.Pop();
				stack.Push(Mathf.Max(value1, value2));
				return true;
			}
			
			// Pops in reverse argument order, so source order is select(cond, if_true, if_false).
			// A condition whose int reading is non-zero picks if_true. The chosen entry is pushed
			// as-is, so a variable stays a reference.
			if (func == F_select) 
			{
				var if_false = stack.Pop();
				var if_true = stack.Pop();
				var cond = stack.Pop();
				var cond_d = cond.Get();
				var value = cond_d.i != 0;
				stack.Push (value ? if_true : if_false);
				return true;
			}
			
			if (func == F_x) 
			{				
				var v = (UnityEngine.Vector4)stack.Pop();
				stack.Push(v.x);	
				return true;
			}
			
			if (func == F_y) 
			{				
				var v = (UnityEngine.Vector4)stack.Pop();
				stack.Push(v.y);	
				return true;
			}
			
			if (func == F_z) 
			{				
				var v = (UnityEngine.Vector4)stack.Pop();
				stack.Push(v.z);	
				return true;
			}
			
			if (func == F_w) 
			{				
				var v = (UnityEngine.Vector4)stack.Pop();
				stack.Push(v.w);	
				return true;
			}
			
			// Returns a modified copy of the vector; the source variable is not changed unless the
			// result is assigned back with "=". The same holds for set_y, set_z and set_w.
			if (func == F_set_x) 
			{				
				var val = (float)stack.Pop();
				var obj = stack.Pop();
				var vec = obj.Get().v;
				vec.x = val;
				stack.Push(vec);
				return true;
			}
			
			if (func == F_set_y) 
			{				
				var val = (float)stack.Pop();
				var obj = stack.Pop();
				var vec = obj.Get().v;
				vec.y = val;
				stack.Push(vec);
				return true;
			}
			
			if (func == F_set_z) 
			{				
				var val = (float)stack.Pop();
				var obj = stack.Pop();
				var vec = obj.Get().v;
				vec.z = val;
				stack.Push(vec);
				return true;
			}
			
			if (func == F_set_w) 
			{				
				var val = (float)stack.Pop();
				var obj = stack.Pop();
				var vec = obj.Get().v;
				vec.w = val;
				stack.Push(vec);
				return true;
			}

			// Components are popped z, y, x, so arguments appear in source order vec3(x, y, z).
			if (func == F_vec3) 
			{			
				var z = (float)stack.Pop();
				var y = (float)stack.Pop();
				var x = (float)stack.Pop();
				stack.Push(new Vector3(x, y, z));
				return true;
			}
			
			if (func == F_dot) 
			{				
				var v1 = (UnityEngine.Vector4)stack.Pop();
				var v2 = (UnityEngine.Vector4)stack.Pop();
				stack.Push(Vector4.Dot(v2, v1));	
				return true;
			}
			
			if (func == F_len2) 
			{				
				var v = (UnityEngine.Vector4)stack.Pop();
				stack.Push(v.sqrMagnitude);	
				return true;
			}
			
			if (func == F_len) 
			{				
				var v = (UnityEngine.Vector4)stack.Pop();
				stack.Push(v.magnitude);	
				return true;
			}
			
			if (func == F_pow) 
			{				
				var v2 = (float)stack.Pop();
				var v1 = (float)stack.Pop();
				stack.Push(Mathf.Pow(v1, v2));	
				return true;
			}
			
			// Builds a rotation from Euler angles in degrees (Unity's Quaternion.Euler) and stores
			// its x, y, z, w in a Vector4. Rotation values in this evaluator travel in that form.
			if (func == F_q) 
			{
				var z = (float)stack.Pop();
				var y = (float)stack.Pop();
				var x = (float)stack.Pop();
				var q = Quaternion.Euler(x, y, z);
				stack.Push(new Vector4(q.x, q.y, q.z, q.w));
				return true;
			}

			// Pops the vector first, then the rotation Vector4, and pushes the vector rotated by
			// that quaternion, so the source order is qmul(rotation, vector).
			if (func == F_qmul) 
			{
				var v2 = (Vector3)stack.Pop();
				var v1 = stack.Pop().Get().v.ToQuaternion();
				stack.Push(v1 * v2);	
				return true;
			}
			
			if (func == F_player_pos) 
			{				
				stack.Push(G.self.player.transform.position);
				return true;
			}
			
			if (func == F_player_rot) 
			{				
				stack.Push(G.self.player.transform.rotation.ToVector4());	
				return true;
			}
			
			if (func == F_player_fwd) 
			{				
				stack.Push(G.self.player.transform.forward);
				return true;
			}
			
			if (func == F_self) 
			{				
				// Pushes the context object itself wrapped as a generic DynVal rather than a
				// number or vector.
				stack.Push(DynVal.MakeGeneric(ctx));
				return true;
			}
			
			if (func == F_self_id) 
			{				
				// These lookups assume the context has the named component; the target_* functions
				// further rely on CombatUnit having a current target.
				stack.Push(ctx.GetComponent<Unit>().GetInstanceID());
				return true;
			}
			
			if (func == F_self_pos) 
			{				
				stack.Push(ctx.transform.position);
				return true;
			}

			if (func == F_self_rot) 
			{				
				stack.Push(ctx.transform.rotation.ToVector4());
				return true;
			}
			
			if (func == F_self_fwd) 
			{				
				stack.Push(ctx.transform.forward);
				return true;
			}
			
			if (func == F_self_hp) 
			{				
				stack.Push((float)ctx.GetComponent<CombatUnit>().HP);
				return true;
			}
			
			if (func == F_self_hp_perc) 
			{				
				stack.Push(ctx.GetComponent<CombatUnit>().HP_PERCENT);
				return true;
			}
			
			if (func == F_self_hp_max) 
			{				
				stack.Push((float)ctx.GetComponent<CombatUnit>().HP_MAX);
				return true;
			}
			
			if (func == F_look_rot) 
			{				
				var fwd = (Vector3)stack.Pop();
				
				stack.Push(Quaternion.LookRotation(fwd).ToVector4());
				return true;
			}
			
			if (func == F_normalize) 
			{				
				var v = (Vector3)stack.Pop();
				
				stack.Push(v.normalized);
				return true;
			}
			
			if (func == F_target_id) 
			{				
				stack.Push(ctx.GetComponent<CombatUnit>().target.GetInstanceID());
				return true;
			}
			
			if (func == F_target_pos) 
			{				
				stack.Push(ctx.GetComponent<CombatUnit>().target.transform.position);
				return true;
			}
			
			if (func == F_target_center) 
			{				
				stack.Push(ctx.GetComponent<CombatUnit>().target.gameObject.GetCharacterCenter());
				return true;
			}
			
			if (func == F_target_fwd) 
			{				
				stack.Push(ctx.GetComponent<CombatUnit>().target.transform.forward);
				return true;
			}
			
			if (func == F_screen_center) 
			{				
				stack.Push(G.self.wcamera.GetCenter());
				return true;
			}
			
			// Removes the variable from Memory and pushes 0 as a placeholder result; on a constant
			// nothing is removed.
			if (func == F_unset) 
			{				
				var val = stack.Pop();
				val.Unset();
				stack.Push(0);
				return true;
			}
			
			// The boolean is both pushed and returned, so a condition such as "isset(x)" also
			// shows up in Result.logic_op.
			if (func == F_isset) 
			{				
				var val = stack.Pop();
				var value = val.IsSet();
				stack.Push(value);
				return value;
			}
			
			// Pops in reverse, so source order is lerp(min, max, t); Mathf.Lerp clamps t to 0..1.
			// lerp_inv below takes (min, max, value) and maps the value back into 0..1.
			if (func == F_lerp) 
			{				
				var val = (float)stack.Pop();
				var max = (float)stack.Pop();
				var min = (float)stack.Pop();
				stack.Push(Mathf.Lerp(min, max, val));
				return true;
			}

			if (func == F_lerp_inv) 
			{		
				var mval = (float)stack.Pop();
				var max = (float)stack.Pop();
				var min = (float)stack.Pop();
				stack.Push(Mathf.InverseLerp(min, max, mval));
				return true;
			}
			
			// Unknown hashes are reported through Error.Verify and return false, leaving the stack
			// without a result for that call.
			Error.Verify(false, "Unknown func {0}", func);
			
			return false;
		}

	
	}
}
