/*
 * Registers the functions and classes that bhl scripts can call in the global scope: numeric and
 * time helpers, config-id lookups, the Vec3 and Quat value classes, a Memory class with keyed
 * get/set methods, a GameObject class exposing transform and combat data, and accessors for the
 * agent, its target, the player and game memory. Every bound functor reads Interpreter.instance,
 * pops any arguments in reverse declaration order (a class method's receiver comes off last),
 * pushes a result if it has one and returns a BHS status. Trailing optional arguments are detected
 * with GetFuncArgsNum. The hand-written bindings are all defined before BHL_AutoBindings.Register
 * adds its own.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using game;

namespace bhl {
	public static class BHL_Bindings
	{
		/// <summary>
		/// Process-wide counter behind the script function "id"; it is incremented before being
		/// read, so the first call yields 1, and nothing here resets it.
		/// </summary>
		static public int next_id;

		/// <summary>
		/// Class symbols (Vec3, Quat, Memory, GameObject) are defined in globs before any later
		/// binding looks their names up with globs.type, so keep that order when moving blocks.
		/// </summary>
		public static void Register(GlobalScope globs)
		{
			globs.define(new SimpleFuncBindSymbol(
				name: "Trace",
				returnType: globs.type("void"),
				functor: (agent) =>
				{
					// arguments
					var ctx = Interpreter.instance;
					// The argument must be popped even though nothing else is done with it, or the
					// value would stay on the interpreter stack.
					var str = ctx.PopValue().str;
					return BHS.SUCCESS;
				})
				{
					{ "str", globs.type("string") }
				});
			globs.define(new SimpleFuncBindSymbol(
				name: "VarDump",
				returnType: globs.type("void"),
				functor: (agent) =>
				{
					// arguments
					var ctx = Interpreter.instance;
					// Popped only to take the argument off the stack; the functor then just
					// reports success.
					var val = ctx.PopValue();
					return BHS.SUCCESS;
				})
				{
					{ "val", globs.type("any") }
				});
			globs.define(new SimpleFuncBindSymbol(
				name: "Check",
				returnType: globs.type("void"),
				functor: (agent) =>
				{
					// arguments
					var ctx = Interpreter.instance;
					// bval is the boolean payload of the popped DynVal.
					var cond = ctx.PopValue().bval;
					if (cond == false)
					{
						// Returning FAILURE rather than throwing lets the calling behaviour node
						// fail through the normal BHS status path.
						return BHS.FAILURE;
					}
					return BHS.SUCCESS;
				})
				{
					{ "cond", globs.type("bool") }
				});
			globs.define(new SimpleFuncBindSymbol(
				name: "time",
				returnType: globs.type("float"),
				functor: (agent) =>
				{
					// arguments
					var ctx = Interpreter.instance;
					// Unity's Time.time, the seconds since the start of the game, wrapped as a
					// script float.
					ctx.PushValue(new DynVal(Time.time));
					return BHS.SUCCESS;
				}));
			globs.define(new SimpleFuncBindSymbol(
				name: "dt",
				returnType: globs.type("float"),
				functor: (agent) =>
				{
					// arguments
					var ctx = Interpreter.instance;
					// Time.deltaTime is the duration of the last frame, so scripts can scale
					// per-frame changes.
					ctx.PushValue(new DynVal(Time.deltaTime));
					return BHS.SUCCESS;
				}));
			globs.define(new SimpleFuncBindSymbol(
				name: "lerp_inv",
				returnType: globs.type("float"),
				functor: (agent) =>
				{
					// arguments
					var ctx = Interpreter.instance;
					// Arguments come off in reverse order: t was pushed last, so it is popped
					// first, then b, then a.
					float t = (float)ctx.PopValue().num;
					float b = (float)ctx.PopValue().num;
					float a = (float)ctx.PopValue().num;
					// Mathf.InverseLerp clamps to [0,1]; for example a=0, b=10, t=5 gives 0.5, and
					// t=15 gives 1.
					ctx.PushValue(new DynVal(Mathf.InverseLerp(a, b, t)));
					return BHS.SUCCESS;
				})
				{
					{ "a", globs.type("float") },
					{ "b", globs.type("float") },
					{ "t", globs.type("float") }
				});
			globs.define(new SimpleFuncBindSymbol(
				name: "min",
				returnType: globs.type("float"),
				functor: (agent) =>
				{
					// arguments
					var ctx = Interpreter.instance;
					// b is popped before a because it was the second argument pushed.
					float b = (float)ctx.PopValue().num;
					float a = (float)ctx.PopValue().num;
					ctx.PushValue(new DynVal(Mathf.Min(a, b)));
					return BHS.SUCCESS;
				})
				{
					{ "a", globs.type("float") },
					{ "b", globs.type("float") }
				});
			globs.define(new SimpleFuncBindSymbol(
				name: "max",
				returnType: globs.type("float"),
				functor: (agent) =>
				{
					// arguments
					var ctx = Interpreter.instance;
					// Same pop order as min: the second argument is on top of the stack.
					float b = (float)ctx.PopValue().num;
					float a = (float)ctx.PopValue().num;
					ctx.PushValue(new DynVal(Mathf.Max(a, b)));
					return BHS.SUCCESS;
				})
				{
					{ "a", globs.type("float") },
					{ "b", globs.type("float") }
				});
			globs.define(new SimpleFuncBindSymbol(
				name: "LT",
				returnType: globs.type("string"),
				functor: (agent) =>
				{
					// arguments
					var ctx = Interpreter.instance;
					// The popped DynVal is pushed back as is, so the script receives its own
					// argument unchanged.
					var str = ctx.PopValue();
					ctx.PushValue(str);
					return BHS.SUCCESS;
				})
				{
					{ "str", globs.type("string") }
				});
			// return conf id
			globs.define(new SimpleFuncBindSymbol(
				name: "C",
				returnType: globs.type("int"),
				functor: (agent) =>
				{
					// arguments
					var ctx = Interpreter.instance;
					// def_args_num: 1 makes id optional; with only conf passed, GetFuncArgsNum is
					// 1 and id stays 0, which selects the lookup by name below.
					uint id = (ctx.GetFuncArgsNum() > 1) ? (uint)ctx.PopValue().num : 0;
					string conf = ctx.PopValue().str;
					// Zero means no explicit id: C("x") pushes the id of the config entry named
					// "x", while C("x", 5) pushes 5 without any lookup.
					if (id == 0)
					{
						var info = G.conf.Get<ConfBase>(conf);
						ctx.PushValue(new DynVal(info.id));
					} else
					{
						ctx.PushValue(new DynVal(id));
					}
					return BHS.SUCCESS;
				}, def_args_num: 1)
				{
					{ "conf", globs.type("string") },
					{ "id", globs.type("int") }
				});
			globs.define(new SimpleFuncBindSymbol(
				name: "CL",
				returnType: globs.type("int"),
				functor: (agent) =>
				{
					// arguments
					var ctx = Interpreter.instance;
					// id is optional here as well; when it is present it is on top of the stack,
					// so it is popped before lvl and conf.
					uint id = (ctx.GetFuncArgsNum() > 2) ? (uint)ctx.PopValue().num : 0;
					int lvl = (int)ctx.PopValue().num;
					string conf = ctx.PopValue().str;
					// A nonzero id takes precedence over the name, so the conf string is then
					// popped but not used for the lookup.
					ConfBase info = (id != 0) ? G.conf.Get<ConfBase>(id) : G.conf.Get<ConfBase>(conf);
					// Only the last character of strid is replaced by the level: an entry whose
					// strid is "foo_1" with lvl 3 produces "foo_3", which is then looked up again.
					var strid = info.strid.Remove(info.strid.Length - 1, 1) + lvl;
					info = G.conf.Get<ConfBase>(strid);
					ctx.PushValue(new DynVal(info.id));
					return BHS.SUCCESS;
				}, def_args_num: 1)
				{
					{ "conf", globs.type("string") },
					{ "lvl", globs.type("int") },
					{ "id", globs.type("int") }
				});
			globs.define(new SimpleFuncBindSymbol(
				name: "R",
				returnType: globs.type("string"),
				functor: (agent) =>
				{
					// arguments
					var ctx = Interpreter.instance;
					// Like LT, this pops the argument and pushes the same value back.
					var str = ctx.PopValue();
					ctx.PushValue(str);
					return BHS.SUCCESS;
				})
				{
					{ "str", globs.type("string") }
				});
			globs.define(new SimpleFuncBindSymbol(
				name: "H",
				returnType: globs.type("int"),
				functor: (agent) =>
				{
					// arguments
					var ctx = Interpreter.instance;
					var str = ctx.PopValue().str;
					// The string's Hash.CRC28 value is returned to the script as an int.
					ctx.PushValue(new DynVal(Hash.CRC28(str)));
					return BHS.SUCCESS;
				})
				{
					{ "str", globs.type("string") }
				});

			globs.define(new SimpleFuncBindSymbol(
				name: "rand",
				returnType: globs.type("float"),
				functor: (agent) =>
				{
					// arguments
					var ctx = Interpreter.instance;
					// Random.value is a float in [0,1] from Unity's global random state.
					ctx.PushValue(new DynVal(UnityEngine.Random.value));
					return BHS.SUCCESS;
				}));

			globs.define(new SimpleFuncBindSymbol(
				name: "round",
				returnType: globs.type("float"),
				functor: (agent) =>
				{
					// arguments
					var ctx = Interpreter.instance;
					var num = (float)ctx.PopValue().num;
					// Mathf.Round sends halves to the even integer, so 2.5 gives 2 and 3.5 gives
					// 4.
					ctx.PushValue(new DynVal(Mathf.Round(num)));
					return BHS.SUCCESS;
				})
				{
					{ "num", globs.type("float") }
				});

			globs.define(new SimpleFuncBindSymbol(
				name: "id",
				returnType: globs.type("int"),
				functor: (agent) =>
				{
					// arguments
					var ctx = Interpreter.instance;
					// Pre-increment, so values pushed go 1, 2, 3 and are shared by every script
					// that calls id.
					ctx.PushValue(new DynVal(++next_id));
					return BHS.SUCCESS;
				}));

			// exp vars
			{
				// The handle is kept so fields and methods can be defined on the Vec3 class
				// itself.
				var Vec3_symb =
				globs.define(new ClassBindSymbol(
					name: "Vec3",
					creator: (ref DynVal v) =>
					{
						// A Vec3 created by script starts as the zero vector.
						v = DynValExt.MakeVec3(Vector3.zero);
					})
					);
				Vec3_symb.define(new FieldSymbol("x", globs.type("float"),
					(DynVal ctx, ref DynVal v) =>
					{
						// Getters only read the vector out of the receiver DynVal.
						var vec = ctx.GetVec3();
						v.Set(vec.x);
					},
					(ref DynVal ctx, DynVal v) =>
					{
						// GetVec3 returns a Vector3, a struct copy, so changing vec alone leaves
						// the script value untouched; the receiver is passed by ref and rebuilt
						// with MakeVec3 so the assignment takes effect.
						var vec = ctx.GetVec3();
						vec.x = (float)v.num;
						ctx = DynValExt.MakeVec3(vec);
					}));
				Vec3_symb.define(new FieldSymbol("y", globs.type("float"),
					(DynVal ctx, ref DynVal v) =>
					{
						var vec = ctx.GetVec3();
						v.Set(vec.y);
					},
					(ref DynVal ctx, DynVal v) =>
					{
						var vec = ctx.GetVec3();
						// Same copy-modify-rebuild step as for x.
						vec.y = (float)v.num;
						ctx = DynValExt.MakeVec3(vec);
					}));
				Vec3_symb.define(new FieldSymbol("z", globs.type("float"),
					(DynVal ctx, ref DynVal v) =>
					{
						var vec = ctx.GetVec3();
						v.Set(vec.z);
					},
					(ref DynVal ctx, DynVal v) =>
					{
						var vec = ctx.GetVec3();
						// Same copy-modify-rebuild step as for x and y.
						vec.z = (float)v.num;
						ctx = DynValExt.MakeVec3(vec);
					}));
				Vec3_symb.define(new SimpleFuncBindSymbol(
					name: "Mult",
					returnType: globs.type("Vec3"),
					functor: (agent) =>
					{
						// arguments
						var ctx = Interpreter.instance;
						// k is the only declared argument and is on top; the receiver vector was
						// pushed first and comes off after it.
						var k = (float)ctx.PopValue().num;
						var v1 = ctx.PopValue().GetVec3();
						// Each component is scaled, so (1,2,3).Mult(2) gives (2,4,6).
						var res = (v1 * k).MakeVec3();
						ctx.PushValue(res);
						return BHS.SUCCESS;
					})
					{
						{ "k", globs.type("float") }
					});
				Vec3_symb.define(new SimpleFuncBindSymbol(
					name: "Add",
					returnType: globs.type("Vec3"),
					functor: (agent) =>
					{
						// arguments
						var ctx = Interpreter.instance;
						// v2 is the argument and v1 the receiver, so the result is receiver +
						// argument.
						var v2 = ctx.PopValue().GetVec3();
						var v1 = ctx.PopValue().GetVec3();
						var res = (v1 + v2).MakeVec3();
						ctx.PushValue(res);
						return BHS.SUCCESS;
					})
					{
						{ "val", globs.type("Vec3") }
					});
				Vec3_symb.define(new SimpleFuncBindSymbol(
					name: "Sub",
					returnType: globs.type("Vec3"),
					functor: (agent) =>
					{
						// arguments
						var ctx = Interpreter.instance;
						var v2 = ctx.PopValue().GetVec3();
						var v1 = ctx.PopValue().GetVec3();
						// Order matters here: the result is receiver minus argument, so
						// (5,5,5).Sub((1,2,3)) gives (4,3,2).
						var res = (v1 - v2).MakeVec3();
						ctx.PushValue(res);
						return BHS.SUCCESS;
					})
					{
						{ "val", globs.type("Vec3") }
					});
				Vec3_symb.define(new SimpleFuncBindSymbol(
					name: "Equals",
					returnType: globs.type("bool"),
					functor: (agent) =>
					{
						// arguments
						var ctx = Interpreter.instance;
						var v2 = ctx.PopValue().GetVec3();
						var v1 = ctx.PopValue().GetVec3();
						// Unity's Vector3 == compares approximately, so vectors that differ by
						// tiny floating-point error still count as equal.
						var res = v1 == v2;
						ctx.PushValue(new DynVal(res));
						return BHS.SUCCESS;
					})
					{
						{ "val", globs.type("Vec3") }
					});

				// Read-only field with no setter; sqrMagnitude skips the square root, so (3,4,0)
				// gives 25.
				Vec3_symb.define(new FieldSymbol("len2", globs.type("float"),
					(DynVal ctx, ref DynVal v) =>
					{
						var vec = ctx.GetVec3();
						v.num = vec.sqrMagnitude;
					}));
				Vec3_symb.define(new FieldSymbol("len", globs.type("float"),
					(DynVal ctx, ref DynVal v) =>
					{
						var vec = ctx.GetVec3();
						// Actual length, so (3,4,0) gives 5.
						v.num = vec.magnitude;
					}));
				Vec3_symb.define(new FieldSymbol("normalized", globs.type("Vec3"),
					(DynVal ctx, ref DynVal v) =>
					{
						var vec = ctx.GetVec3();
						// The normalized vector is returned as a new Vec3 and the receiver is left
						// unchanged.
						v = DynValExt.MakeVec3(vec.normalized);
					}));
				Vec3_symb.define(new FieldSymbol("look_rot", globs.type("Vec3"),
					(DynVal ctx, ref DynVal v) =>
					{
						var vec = ctx.GetVec3();
						// The rotation that looks along the vector is converted with ToVector4 and
						// stored through MakeVec3.
						v = DynValExt.MakeVec3(Quaternion.LookRotation(vec).ToVector4());
					}));
				globs.define(new SimpleFuncBindSymbol(
					name: "vec3",
					returnType: globs.type("Vec3"),
					functor: (agent) =>
					{
						// arguments
						var ctx = Interpreter.instance;
						// The free function vec3(x, y, z) pops in reverse, so z comes off first.
						float z = (float)ctx.PopValue().num;
						float y = (float)ctx.PopValue().num;
						float x = (float)ctx.PopValue().num;
						ctx.PushValue(new Vector3(x, y, z).MakeVec3());
						return BHS.SUCCESS;
					})
					{
						{ "x", globs.type("float") },
						{ "y", globs.type("float") },
						{ "z", globs.type("float") }
					});
			}
			{
				// Quat is defined with only a creator, so script-created values start as the
				// identity rotation and expose no fields of their own.
				globs.define(new ClassBindSymbol(
					name: "Quat",
					creator: (ref DynVal v) =>
					{
						v = DynValExt.MakeQuat(Quaternion.identity);
					}));
			}
			{
				// Memory is built up as a local symbol and only added to globs once all its
				// methods are defined.
				var exp = new ClassBindSymbol(
					name: "Memory",
					creator: (ref DynVal v) =>
					{
						// Scripts cannot construct Memory directly; instances come from gmem,
						// pmem, mem or a GameObject's mem field.
						throw new Exception("Not allowed");
					});
				exp.define(new SimpleFuncBindSymbol(
					name: "GetVec3",
					returnType: globs.type("Vec3"),
					functor: (agent) =>
					{
						var ctx = Interpreter.instance;
						// The optional id, when given, sits on top of the stack above name, and
						// the Memory receiver is popped last.
						uint id = (ctx.GetFuncArgsNum() > 1) ? (uint)ctx.PopValue().num : 0;
						string name = ctx.PopValue().str;
						var mem = (Memory)ctx.PopValue().obj;
						// Keys are a VarName made from id and name, with id 0 when no id is
						// passed; the stored value is cast straight to Vector3.
						Vector3 val = (Vector3)mem.Get(new VarName(id, name));
						ctx.PushValue(val.MakeVec3());
						return BHS.SUCCESS;
					}, def_args_num: 1)
					{
						{ "name", globs.type("string") },
						{ "id", globs.type("int") }
					});
				exp.define(new SimpleFuncBindSymbol(
					name: "SetVec3",
					returnType: globs.type("void"),
					functor: (agent) =>
					{
						var ctx = Interpreter.instance;
						// With three arguments present (name, val, id) the id is popped first;
						// otherwise it defaults to 0.
						uint id = (ctx.GetFuncArgsNum() > 2) ? (uint)ctx.PopValue().num : 0;
						Vector3 val = ctx.PopValue().GetVec3();
						string name = ctx.PopValue().str;
						var mem = (Memory)ctx.PopValue().obj;
						mem.Set(new VarName(id, name), val);
						return BHS.SUCCESS;
					}, def_args_num: 1)
					{
						{ "name", globs.type("string") },
						{ "val", globs.type("Vec3") },
						{ "id", globs.type("int") }
					});
				exp.define(new SimpleFuncBindSymbol(
					name: "SetQuat",
					returnType: globs.type("void"),
					functor: (agent) =>
					{
						var ctx = Interpreter.instance;
						uint id = (ctx.GetFuncArgsNum() > 2) ? (uint)ctx.PopValue().num : 0;
						Quaternion val = ctx.PopValue().GetQuat();
						string name = ctx.PopValue().str;
						var mem = (Memory)ctx.PopValue().obj;
						// The quaternion is stored through ToVector4 instead of as a Quaternion.
						mem.Set(new VarName(id, name), val.ToVector4());
						return BHS.SUCCESS;
					}, def_args_num: 1)
					{
						{ "name", globs.type("string") },
						{ "val", globs.type("Quat") },
						{ "id", globs.type("int") }
					});
				exp.define(new SimpleFuncBindSymbol(
					name: "GetNum",
					returnType: globs.type("float"),
					functor: (agent) =>
					{
						var ctx = Interpreter.instance;
						uint id = (ctx.GetFuncArgsNum() > 1) ? (uint)ctx.PopValue().num : 0;
						string name = ctx.PopValue().str;
						var mem = (Memory)ctx.PopValue().obj;
						var key = new VarName(id, name);
						// The stored value's n member is read and widened to double for the
						// script.
						var numVal = (double)mem.Get(key).n;
						ctx.PushValue(new DynVal(numVal));
						return BHS.SUCCESS;
					}, def_args_num: 1)
					{
						{ "name", globs.type("string") },
						{ "id", globs.type("int") }
					});
				exp.define(new SimpleFuncBindSymbol(
					name: "GetStr",
					returnType: globs.type("string"),
					functor: (agent) =>
					{
						var ctx = Interpreter.instance;
						uint id = (ctx.GetFuncArgsNum() > 1) ? (uint)ctx.PopValue().num : 0;
						string name = ctx.PopValue().str;
						var mem = (Memory)ctx.PopValue().obj;
						var key = new VarName(id, name);
						// Same key scheme as GetNum, reading the s member instead.
						var strVal = (string)mem.Get(key).s;
						ctx.PushValue(new DynVal(strVal));
						return BHS.SUCCESS;
					}, def_args_num: 1)
					{
						{ "name", globs.type("string") },
						{ "id", globs.type("int") }
					});
				exp.define(new SimpleFuncBindSymbol(
					name: "GetNumOr",
					returnType: globs.type("float"),
					functor: (agent) =>
					{
						var ctx = Interpreter.instance;
						// id is optional, and the default value sits beneath it on the stack.
						uint id = (ctx.GetFuncArgsNum() > 2) ? (uint)ctx.PopValue().num : 0;
						double defVal = ctx.PopValue().num;
						string name = ctx.PopValue().str;
						var mem = (Memory)ctx.PopValue().obj;
						// GetOr returns the stored entry or the default when the key is absent,
						// and its n member is pushed.
						ctx.PushValue(new DynVal(mem.GetOr(new VarName(id, name), defVal).n));
						return BHS.SUCCESS;
					}, def_args_num: 1)
					{
						{ "name", globs.type("string") },
						{ "num", globs.type("float") },
						{ "id", globs.type("int") }
					});
				exp.define(new SimpleFuncBindSymbol(
					name: "SetNum",
					returnType: globs.type("void"),
					functor: (agent) =>
					{
						var ctx = Interpreter.instance;
						// The id is optional here too, so a two-argument call stores the number
						// under id 0.
						uint id = (ctx.GetFuncArgsNum() > 2) ? (uint)ctx.PopValue().num : 0;
						double val = ctx.PopValue().num;
						string name = ctx.PopValue().str;
						var mem = (Memory)ctx.PopValue().obj;
						mem.Set(new VarName(id, name), val);
						return BHS.SUCCESS;
					}, def_args_num: 1)
					{
						{ "name", globs.type("string") },
						{ "num", globs.type("float") },
						{ "id", globs.type("int") }
					});
				exp.define(new SimpleFuncBindSymbol(
					name: "IsSet",
					returnType: globs.type("bool"),
					functor: (agent) =>
					{
						var ctx = Interpreter.instance;
						uint id = (ctx.GetFuncArgsNum() > 1) ? (uint)ctx.PopValue().num : 0;
						string name = ctx.PopValue().str;
						var mem = (Memory)ctx.PopValue().obj;
						var key = new VarName(id, name);
						// Only reports whether the key exists, without reading its value.
						ctx.PushValue(new DynVal(mem.IsSet(key)));
						return BHS.SUCCESS;
					}, def_args_num: 1)
					{
						{ "name", globs.type("string") },
						{ "id", globs.type("int") }
					});
				exp.define(new SimpleFuncBindSymbol(
					name: "SetNumIfEmpty",
					returnType: globs.type("void"),
					functor: (agent) =>
					{
						var ctx = Interpreter.instance;
						uint id = (ctx.GetFuncArgsNum() > 2) ? (uint)ctx.PopValue().num : 0;
						double val = ctx.PopValue().num;
						string name = ctx.PopValue().str;
						var mem = (Memory)ctx.PopValue().obj;
						var key = new VarName(id, name);
						// A value already present is kept, so repeated calls write only the first
						// time.
						if (!mem.IsSet(key)) {
							mem.Set(key, val);
						}
						return BHS.SUCCESS;
					}, def_args_num: 1)
					{
						{ "name", globs.type("string") },
						{ "num", globs.type("float") },
						{ "id", globs.type("int") }
					});
				exp.define(new SimpleFuncBindSymbol(
					name: "IncNum",
					returnType: globs.type("void"),
					functor: (agent) =>
					{
						var ctx = Interpreter.instance;
						uint id = (ctx.GetFuncArgsNum() > 1) ? (uint)ctx.PopValue().num : 0;
						string name = ctx.PopValue().str;
						var mem = (Memory)ctx.PopValue().obj;
						var key = new VarName(id, name);
						// A missing key starts from 0, so the first IncNum stores 1.
						int val = (int)mem.GetOr(key, 0);
						val++;
						mem.Set(key, val);
						return BHS.SUCCESS;
					}, def_args_num: 1)
					{
						{ "name", globs.type("string") },
						{ "id", globs.type("int") }
					});
				exp.define(new SimpleFuncBindSymbol(
					name: "DecNum",
					returnType: globs.type("void"),
					functor: (agent) =>
					{
						var ctx = Interpreter.instance;
						uint id = (ctx.GetFuncArgsNum() > 1) ? (uint)ctx.PopValue().num : 0;
						string name = ctx.PopValue().str;
						var mem = (Memory)ctx.PopValue().obj;
						var key = new VarName(id, name);
						// Reads with the same default as IncNum, so DecNum on a missing key stores
						// -1.
						int val = (int)mem.GetOr(key, 0);
						val--;
						mem.Set(key, val);
						return BHS.SUCCESS;
					}, def_args_num: 1)
					{
						{ "name", globs.type("string") },
						{ "id", globs.type("int") }
					});
				// Memory becomes visible to scripts only at this point, after all its methods are
				// attached.
				globs.define(exp);
			}
			// exp gmem
			globs.define(new SimpleFuncBindSymbol(
				name: "gmem",
				returnType: globs.type("Memory"),
				functor: (agent) =>
				{
					// arguments
					var ctx = Interpreter.instance;
					DynVal val = new DynVal();
					// Returns the memory held by game.G.self.
					val.obj = game.G.self.memory;
					ctx.PushValue(val);
					return BHS.SUCCESS;
				}));
			// exp pmem
			globs.define(new SimpleFuncBindSymbol(
				name: "pmem",
				returnType: globs.type("Memory"),
				functor: (agent) =>
				{
					// arguments
					var ctx = Interpreter.instance;
					DynVal val = new DynVal();
					// Builds its result exactly as gmem does, from game.G.self.memory.
					val.obj = game.G.self.memory;
					ctx.PushValue(val);
					return BHS.SUCCESS;
				}));
			// exp mem
			globs.define(new SimpleFuncBindSymbol(
				name: "mem",
				returnType: globs.type("Memory"),
				functor: (agent) =>
				{
					// arguments
					var ctx = Interpreter.instance;
					DynVal val = new DynVal();
					// Returns the Memory component of the agent running the script.
					val.obj = agent.AsComponent<Memory>();
					ctx.PushValue(val);
					return BHS.SUCCESS;
				}));
			{
				// Same pattern as Memory: fields are defined first, then the class is added to
				// globs.
				var exp = new ClassBindSymbol(
					name: "GameObject",
					creator: (ref DynVal v) =>
					{
						// GameObject values come only from self, target or player, never from
						// script construction.
						throw new Exception("Not allowed");
					});
				exp.define(new FieldSymbol("mem", globs.type("Memory"), (DynVal ctx, ref DynVal v) =>
				{
					GameObject go = (GameObject)ctx.obj;
					// Wraps the object's Memory component so the Memory methods can be called on
					// it.
					v.obj = go.GetComponent<Memory>();
				}));
				exp.define(new FieldSymbol("tag", globs.type("int"), (DynVal ctx, ref DynVal v) =>
				{
					GameObject go = (GameObject)ctx.obj;
					// The Tag2ScriptBinder component's Name is what the script sees as the int
					// tag.
					var tag = go.GetComponent<bhl.Tag2ScriptBinder>();
					v.Set(tag.Name);
				}));
				exp.define(new FieldSymbol("position", globs.type("Vec3"), (DynVal ctx, ref DynVal v) =>
				{
					GameObject go = (GameObject)ctx.obj;
					// The getter copies the world position; the setter below writes a Vec3 back to
					// the transform.
					v = DynValExt.MakeVec3(go.transform.position);
				},
				(ref DynVal ctx, DynVal v) =>
				{
					GameObject go = (GameObject)ctx.obj;
					go.transform.position = v.GetVec3();
				}));
				exp.define(new FieldSymbol("forward", globs.type("Vec3"), (DynVal ctx, ref DynVal v) =>
				{
					GameObject go = (GameObject)ctx.obj;
					// Read-only field for the transform's forward direction.
					v = DynValExt.MakeVec3(go.transform.forward);
				}));
				exp.define(new FieldSymbol("center", globs.type("Vec3"), (DynVal ctx, ref DynVal v) =>
				{
					GameObject go = (GameObject)ctx.obj;
					// GetCharacterCenter supplies the point returned.
					v = go.GetCharacterCenter().MakeVec3();
				}));
				exp.define(new FieldSymbol("rotation", globs.type("Quat"), (DynVal ctx, ref DynVal v) =>
				{
					GameObject go = (GameObject)ctx.obj;
					// Getter and setter convert between the transform rotation and a Quat value.
					v = DynValExt.MakeQuat(go.transform.rotation);
				}, (ref DynVal ctx, DynVal v) =>
				{
					GameObject go = (GameObject)ctx.obj;
					go.transform.rotation = v.GetQuat();
				}));
				exp.define(new FieldSymbol("hp", globs.type("float"), (DynVal ctx, ref DynVal v) =>
				{
					GameObject go = (GameObject)ctx.obj;
					// Read from the object's CombatUnit component.
					v.num = (go.GetComponent<game.CombatUnit>() as game.CombatUnit).HP;
				}));
				exp.define(new FieldSymbol("hp_perc", globs.type("float"), (DynVal ctx, ref DynVal v) =>
				{
					GameObject go = (GameObject)ctx.obj;
					// HP_PERCENT of the same CombatUnit component.
					v.num = (go.GetComponent<game.CombatUnit>() as game.CombatUnit).HP_PERCENT;
				}));
				exp.define(new FieldSymbol("id", globs.type("int"), (DynVal ctx, ref DynVal v) =>
				{
					GameObject go = (GameObject)ctx.obj;
					var unit = go.GetComponent<Unit>() as Unit;
					// The instance id is taken from the Unit component, not from the GameObject.
					v.num = (unit as UnityEngine.Object).GetInstanceID();
				}));
				globs.define(exp);
			}
			// exp screen_center
			globs.define(new SimpleFuncBindSymbol(
				name: "screen_center",
				returnType: globs.type("Vec3"),
				functor: (agent) =>
				{
					// arguments
					var ctx = Interpreter.instance;
					// GetCenter of game.G.self.wcamera is returned as a Vec3.
					DynVal val = game.G.self.wcamera.GetCenter().MakeVec3();
					ctx.PushValue(val);
					return BHS.SUCCESS;
				}));
			// exp self
			globs.define(new SimpleFuncBindSymbol(
				name: "self",
				returnType: globs.type("GameObject"),
				functor: (agent) =>
				{
					// arguments
					var ctx = Interpreter.instance;
					DynVal val = new DynVal();
					// The agent running the script is handed back as the GameObject value.
					val.obj = agent;
					ctx.PushValue(val);
					return BHS.SUCCESS;
				}));
			// exp target
			globs.define(new SimpleFuncBindSymbol(
				name: "target",
				returnType: globs.type("GameObject"),
				functor: (agent) =>
				{
					// arguments
					var ctx = Interpreter.instance;
					DynVal val = new DynVal();
					// The agent's CombatUnit supplies the current target.
					Unit target = agent.AsComponent<CombatUnit>().target;
					// Without a target the pushed value holds null instead of a GameObject.
					val.obj = (target != null) ? target.gameObject : null;
					ctx.PushValue(val);
					return BHS.SUCCESS;
				}));
			// exp player
			globs.define(new SimpleFuncBindSymbol(
				name: "player",
				returnType: globs.type("GameObject"),
				functor: (agent) =>
				{
					// arguments
					var ctx = Interpreter.instance;
					DynVal val = new DynVal();
					// The player is taken from game.G.self.player.
					val.obj = game.G.self.player.gameObject;
					ctx.PushValue(val);
					return BHS.SUCCESS;
				}));
			// Runs after all the manual definitions above have been added to globs.
			BHL_AutoBindings.Register(globs);
		} // Register End
	} // class End
}
