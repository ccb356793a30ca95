/*
 * Defines script node types and one argument record, each able to reset itself, deep-copy from
 * another instance of its own type, clone itself, and write or read itself through IDataWriter and
 * IDataReader. Writing goes from write to BeginArray(getFieldsCount()), then to writeFields, which
 * lets the base class emit its fields before appending this type's own fields in a fixed order,
 * and finally to EndArray. Reading mirrors this through read and readFields. Both readFields and
 * copyFrom start with reset, so no earlier value survives into the result. Each I/O step returns a
 * MetaIoError, and the first result that is not Ok ends the sequence and is handed back to the
 * caller.
 */
using System;
using System.Collections.Generic;
using game;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{

/// <summary>
/// Script node with no fields of its own; everything it copies and serializes comes from
/// ScriptBase.
/// </summary>
public class Script_RUNNING : ScriptBase, IMetaStruct
{
	/// <summary>
	/// Type identifier returned by CLASS_ID. It is a public static that is not readonly, so
	/// assigning it changes the identifier every instance reports.
	/// </summary>
	public static uint STATIC_CLASS_ID = 575719u;
	public uint CLASS_ID() { return STATIC_CLASS_ID; }
	public string CLASS_NAME() { return "Script_RUNNING"; }

	public Script_RUNNING() {
	}

	/// <summary>
	/// Declared with new, so it hides the base reset rather than overriding it. A call through a
	/// ScriptBase reference runs only the base version, while the calls inside copyFrom and
	/// readFields bind to this one.
	/// </summary>
	public new void reset() {
		base.reset();
	}

	/// <summary>
	/// The cast throws InvalidCastException when other is a different type. A null other passes the
	/// cast and reaches copyFrom unchecked.
	/// </summary>
	public override void copy(IMetaStruct other) {
		this.copyFrom((Script_RUNNING)other);
	}

	/// <summary>
	/// Resets first, then pulls the inherited state through base.copyFrom.
	/// </summary>
	public void copyFrom(Script_RUNNING other) {
		reset();
		base.copyFrom(other);
	}

	/// <summary>
	/// Builds a fresh instance and runs copy on it, so the clone is exactly as deep as copyFrom
	/// makes it.
	/// </summary>
	public override IMetaStruct clone() {
		Script_RUNNING c = new Script_RUNNING();
		c.copy(this);
		return c;
	}

	public override MetaIoError write(IDataWriter writer) {
		MetaIoError wr;
		// Opens the enclosing array with getFieldsCount() as its declared length; read later opens
		// it with BeginArray and closes it with EndArray.
		wr = writer.BeginArray(getFieldsCount());
		if (wr != MetaIoError.Ok) {
			return wr;
		}
		wr = writeFields(writer);
		if (wr != MetaIoError.Ok) {
			return wr;
		}
		// Reached only after every field wrote Ok.
		return writer.EndArray();
	}

	/// <summary>
	/// Base fields go first. Subclasses with their own fields append them after this call, and
	/// readFields must consume them in the same order.
	/// </summary>
	public override MetaIoError writeFields(IDataWriter writer) {
		MetaIoError wr = MetaIoError.Ok;
		if ((wr = base.writeFields(writer)) != MetaIoError.Ok) {
			return wr;
		}
		return wr;
	}

	public override MetaIoError read(IDataReader reader) {
		MetaIoError wr = MetaIoError.Ok;
		wr = reader.BeginArray();
		if(wr != MetaIoError.Ok)
		{
			// NoMoreData at the opening array becomes InvalidFormat, so a caller sees a missing
			// struct as malformed input rather than as end of stream. Any other error passes
			// through unchanged.
			return (wr == MetaIoError.NoMoreData) ? MetaIoError.InvalidFormat : wr;
		}
		wr = readFields(reader);
		if(wr != MetaIoError.Ok)
		{
			return wr;
		}
		// Closes the array opened at BeginArray, and runs only after all fields were read.
		wr = reader.EndArray();
		if(wr != MetaIoError.Ok)
		{
			return wr;
		}
		return wr;
	}

	public override MetaIoError readFields(IDataReader reader) {
		MetaIoError wr = MetaIoError.Ok;
		// Because reset runs first, a failed read leaves reset values plus whatever fields were
		// read before the failure, never values from earlier use.
		reset();
		if ((wr = base.readFields(reader)) != MetaIoError.Ok) {
			return wr;
		}
		return wr;
	}

	/// <summary>
	/// Used only as the declared length in write's BeginArray; read opens the array without
	/// checking this number.
	/// </summary>
	public override int getFieldsCount() {
		return 0;
	}
}

/// <summary>
/// Variant built on ScriptComposite that declares no fields; copying and serialization defer
/// entirely to the ScriptComposite members.
/// </summary>
public class Script_DEFER : ScriptComposite, IMetaStruct
{
	public static uint STATIC_CLASS_ID = 252718870u;
	public uint CLASS_ID() { return STATIC_CLASS_ID; }
	public string CLASS_NAME() { return "Script_DEFER"; }

	public Script_DEFER() {
	}

	/// <summary>
	/// Hides ScriptComposite.reset in the same way as the other reset methods here, so the binding
	/// depends on the static type of the reference.
	/// </summary>
	public new void reset() {
		base.reset();
	}

	public override void copy(IMetaStruct other) {
		// Throws InvalidCastException for any other type.
		this.copyFrom((Script_DEFER)other);
	}

	public void copyFrom(Script_DEFER other) {
		reset();
		base.copyFrom(other);
	}

	public override IMetaStruct clone() {
		Script_DEFER c = new Script_DEFER();
		c.copy(this);
		return c;
	}

	public override MetaIoError write(IDataWriter writer) {
		MetaIoError wr;
		// Declares 1 element here, the value getFieldsCount returns.
		wr = writer.BeginArray(getFieldsCount());
		if (wr != MetaIoError.Ok) {
			return wr;
		}
		wr = writeFields(writer);
		if (wr != MetaIoError.Ok) {
			return wr;
		}
		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer) {
		MetaIoError wr = MetaIoError.Ok;
		if ((wr = base.writeFields(writer)) != MetaIoError.Ok) {
			return wr;
		}
		return wr;
	}

	public override MetaIoError read(IDataReader reader) {
		MetaIoError wr = MetaIoError.Ok;
		wr = reader.BeginArray();
		if(wr != MetaIoError.Ok)
		{
			// Same NoMoreData-to-InvalidFormat mapping as the other read methods.
			return (wr == MetaIoError.NoMoreData) ? MetaIoError.InvalidFormat : wr;
		}
		wr = readFields(reader);
		if(wr != MetaIoError.Ok)
		{
			return wr;
		}
		wr = reader.EndArray();
		if(wr != MetaIoError.Ok)
		{
			return wr;
		}
		return wr;
	}

	public override MetaIoError readFields(IDataReader reader) {
		MetaIoError wr = MetaIoError.Ok;
		// Clears inherited state before the base class reads it back.
		reset();
		if ((wr = base.readFields(reader)) != MetaIoError.Ok) {
			return wr;
		}
		return wr;
	}

	public override int getFieldsCount() {
		return 1;
	}
}

/// <summary>
/// Script node carrying one unsigned 32-bit value, func, after the inherited fields.
/// </summary>
public class Script_BHL : ScriptBase, IMetaStruct
{
	/// <summary>
	/// Stored and serialized as a raw uint.
	/// </summary>
	public uint func;
	public static uint STATIC_CLASS_ID = 81179301u;
	public uint CLASS_ID() { return STATIC_CLASS_ID; }
	public string CLASS_NAME() { return "Script_BHL"; }

	public Script_BHL() {
	}

	public new void reset() {
		base.reset();
		// default(uint) is 0.
		func = default(uint);
	}

	public override void copy(IMetaStruct other) {
		this.copyFrom((Script_BHL)other);
	}

	public void copyFrom(Script_BHL other) {
		reset();
		base.copyFrom(other);
		// Plain value copy made after the base state has been copied.
		func = other.func;
	}

	public override IMetaStruct clone() {
		Script_BHL c = new Script_BHL();
		c.copy(this);
		return c;
	}

	public override MetaIoError write(IDataWriter writer) {
		MetaIoError wr;
		wr = writer.BeginArray(getFieldsCount());
		if (wr != MetaIoError.Ok) {
			return wr;
		}
		wr = writeFields(writer);
		if (wr != MetaIoError.Ok) {
			return wr;
		}
		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer) {
		MetaIoError wr = MetaIoError.Ok;
		if ((wr = base.writeFields(writer)) != MetaIoError.Ok) {
			return wr;
		}
		// Written as U32 right after the base fields; readFields reads it back at the same
		// position.
		if ((wr = writer.WriteU32((func))) != MetaIoError.Ok) {
			return wr;
		}
		return wr;
	}

	public override MetaIoError read(IDataReader reader) {
		MetaIoError wr = MetaIoError.Ok;
		wr = reader.BeginArray();
		if(wr != MetaIoError.Ok)
		{
			return (wr == MetaIoError.NoMoreData) ? MetaIoError.InvalidFormat : wr;
		}
		wr = readFields(reader);
		if(wr != MetaIoError.Ok)
		{
			return wr;
		}
		wr = reader.EndArray();
		if(wr != MetaIoError.Ok)
		{
			return wr;
		}
		return wr;
	}

	public override MetaIoError readFields(IDataReader reader) {
		MetaIoError wr = MetaIoError.Ok;
		reset();
		if ((wr = base.readFields(reader)) != MetaIoError.Ok) {
			return wr;
		}
		// ReadU32 fills the field directly through ref. On failure, the error is logged with the
		// field name and then returned.
		if ((wr = reader.ReadU32(ref func)) != MetaIoError.Ok) {
			MetaHelper.LogError("Failed read 'Script_BHL.func', " + wr);
			return wr;
		}
		return wr;
	}

	/// <summary>
	/// Matches the single field func.
	/// </summary>
	public override int getFieldsCount() {
		return 1;
	}
}

/// <summary>
/// Standalone record, not a script node: an ordered list of strings in path and a list of
/// ConfEvalOpcode values in val, serialized as two nested arrays.
/// </summary>
public class ConfDynArg : IMetaStruct
{
	/// <summary>
	/// Both lists exist from construction, and reset recreates either one if it was set to null.
	/// </summary>
	public List<string> path = new List<string>();
	public List<ConfEvalOpcode> val = new List<ConfEvalOpcode>();
	public static uint STATIC_CLASS_ID = 212800378u;
	public uint CLASS_ID() { return STATIC_CLASS_ID; }
	public string CLASS_NAME() { return "ConfDynArg"; }

	public ConfDynArg() {
	}

	/// <summary>
	/// Clears rather than reallocating, so existing list capacity is reused. A null list is
	/// replaced first so Clear cannot throw.
	/// </summary>
	public void reset() {
		if (path == null) {
			path = new List<string>();
		}
		path.Clear();
		if (val == null) {
			val = new List<ConfEvalOpcode>();
		}
		val.Clear();
	}

	public virtual void copy(IMetaStruct other) {
		this.copyFrom((ConfDynArg)other);
	}

	public void copyFrom(ConfDynArg other) {
		reset();
		// Strings are added by reference, which is enough because .NET strings are immutable. A
		// null other.path copies nothing.
		for (int __idx__path = 0; other.path != null && __idx__path < other.path.Count; ++__idx__path) {
			path.Add(other.path[__idx__path]);
		}
		for (int __idx__val = 0; other.val != null && __idx__val < other.val.Count; ++__idx__val) {
			// Each opcode is copied into a new ConfEvalOpcode, so source and copy never share an
			// opcode object.
			ConfEvalOpcode __new__val = new ConfEvalOpcode();
			__new__val.copyFrom(other.val[__idx__val]);
			val.Add(__new__val);
		}
	}

	public virtual IMetaStruct clone() {
		ConfDynArg c = new ConfDynArg();
		c.copy(this);
		return c;
	}

	public virtual MetaIoError write(IDataWriter writer) {
		MetaIoError wr;
		wr = writer.BeginArray(getFieldsCount());
		if (wr != MetaIoError.Ok) {
			return wr;
		}
		wr = writeFields(writer);
		if (wr != MetaIoError.Ok) {
			return wr;
		}
		return writer.EndArray();
	}

	public virtual MetaIoError writeFields(IDataWriter writer) {
		MetaIoError wr = MetaIoError.Ok;
		// A null list is written as an empty array: the size becomes 0 and the loop guard skips
		// the body, so the stream still holds the array that readFields expects.
		if ((wr = writer.BeginArray(path != null ? path.Count : 0)) != MetaIoError.Ok) {
			return wr;
		}
		for (int __idx__path = 0; path != null && __idx__path < path.Count; __idx__path++) {
			if ((wr = writer.WriteString((path[__idx__path]))) != MetaIoError.Ok) {
				return wr;
			}
		}
		if ((wr = writer.EndArray()) != MetaIoError.Ok) {
			return wr;
		}
		// val follows path as the second array; each opcode writes its own nested array through
		// its write method.
		if ((wr = writer.BeginArray(val != null ? val.Count : 0)) != MetaIoError.Ok) {
			return wr;
		}
		for (int __idx__val = 0; val != null && __idx__val < val.Count; __idx__val++) {
			if ((wr = val[__idx__val].write(writer)) != MetaIoError.Ok) {
				return wr;
			}
		}
		if ((wr = writer.EndArray()) != MetaIoError.Ok) {
			return wr;
		}
		return wr;
	}

	public virtual MetaIoError read(IDataReader reader) {
		MetaIoError wr = MetaIoError.Ok;
		wr = reader.BeginArray();
		if(wr != MetaIoError.Ok)
		{
			return (wr == MetaIoError.NoMoreData) ? MetaIoError.InvalidFormat : wr;
		}
		wr = readFields(reader);
		if(wr != MetaIoError.Ok)
		{
			return wr;
		}
		wr = reader.EndArray();
		if(wr != MetaIoError.Ok)
		{
			return wr;
		}
		return wr;
	}

	public virtual MetaIoError readFields(IDataReader reader) {
		MetaIoError wr = MetaIoError.Ok;
		reset();
		// Reads in the same order as writeFields: the path array first, then the val array.
		System.Int32 __count__path;
		if ((wr = reader.BeginArray()) != MetaIoError.Ok) {
			MetaHelper.LogError("Failed read 'ConfDynArg.path.BeginArray', " + wr);
			return wr;
		}
		__count__path = 0;
		// GetArraySize reports the element count of the array just opened; for example, 3 makes
		// the loop below read three strings.
		if ((wr = reader.GetArraySize(ref __count__path)) != MetaIoError.Ok) {
			return wr;
		}
		// Pre-sizing to the announced count avoids repeated growth while adding. A count at or
		// below the current capacity, including 0 or a negative one, changes nothing.
		if (this.path.Capacity < __count__path) {
			this.path.Capacity = __count__path;
		}
		// Counts down to zero, so a count of 0 or less reads no elements.
		for (; __count__path > 0; __count__path--) {
			// Each element starts as an empty string before ReadString fills it.
			System.String __item__path = string.Empty;
			if ((wr = reader.ReadString(ref __item__path)) != MetaIoError.Ok) {
				MetaHelper.LogError("Failed read 'ConfDynArg.path.[]', " + wr);
				return wr;
			}
			this.path.Add(__item__path);
		}
		// A failed element read returns immediately, so path keeps the elements read before it and
		// this EndArray is never reached.
		if ((wr = reader.EndArray()) != MetaIoError.Ok) {
			MetaHelper.LogError("Failed read 'ConfDynArg.path.EndArray', " + wr);
			return wr;
		}
		System.Int32 __count__val;
		if ((wr = reader.BeginArray()) != MetaIoError.Ok) {
			MetaHelper.LogError("Failed read 'ConfDynArg.val.BeginArray', " + wr);
			return wr;
		}
		__count__val = 0;
		if ((wr = reader.GetArraySize(ref __count__val)) != MetaIoError.Ok) {
			return wr;
		}
		if (this.val.Capacity < __count__val) {
			this.val.Capacity = __count__val;
		}
		for (; __count__val > 0; __count__val--) {
			// Each opcode is read through its own read, which consumes its whole nested array.
			ConfEvalOpcode __item__val = new ConfEvalOpcode();
			if ((wr = __item__val.read(reader)) != MetaIoError.Ok) {
				MetaHelper.LogError("Failed read 'ConfDynArg.val.[]', " + wr);
				return wr;
			}
			this.val.Add(__item__val);
		}
		if ((wr = reader.EndArray()) != MetaIoError.Ok) {
			MetaHelper.LogError("Failed read 'ConfDynArg.val.EndArray', " + wr);
			return wr;
		}
		return wr;
	}

	/// <summary>
	/// One entry per list: path and val.
	/// </summary>
	public virtual int getFieldsCount() {
		return 2;
	}
}

/// <summary>
/// Script node holding another node in target and a list of ConfDynArg entries in args, written
/// after the inherited fields.
/// </summary>
public class Script_EvalArgs : ScriptBase, IMetaStruct
{
	/// <summary>
	/// Typed as ScriptBase, so it can hold any subclass; it is serialized through MetaHelper's
	/// generic helpers rather than through its own write and read.
	/// </summary>
	public ScriptBase target = new ScriptBase();
	public List<ConfDynArg> args = new List<ConfDynArg>();
	public static uint STATIC_CLASS_ID = 225538069u;
	public uint CLASS_ID() { return STATIC_CLASS_ID; }
	public string CLASS_NAME() { return "Script_EvalArgs"; }

	public Script_EvalArgs() {
	}

	public new void reset() {
		// Base state is cleared first, then target is reused or recreated and reset, and args is
		// emptied.
		base.reset();
		if (target == null) {
			target = new ScriptBase();
		}
		target.reset();
		if (args == null) {
			args = new List<ConfDynArg>();
		}
		args.Clear();
	}

	public override void copy(IMetaStruct other) {
		this.copyFrom((Script_EvalArgs)other);
	}

	public void copyFrom(Script_EvalArgs other) {
		reset();
		base.copyFrom(other);
		// Replaces the target that reset prepared with a clone of the other node's target, so each
		// node owns a separate object. other.target is dereferenced without a null check.
		target = (ScriptBase)other.target.clone();
		for (int __idx__args = 0; other.args != null && __idx__args < other.args.Count; ++__idx__args) {
			ConfDynArg __new__args = new ConfDynArg();
			// Each argument is deep-copied through ConfDynArg.copyFrom, which also copies its
			// opcodes.
			__new__args.copyFrom(other.args[__idx__args]);
			args.Add(__new__args);
		}
	}

	public override IMetaStruct clone() {
		Script_EvalArgs c = new Script_EvalArgs();
		c.copy(this);
		return c;
	}

	public override MetaIoError write(IDataWriter writer) {
		MetaIoError wr;
		wr = writer.BeginArray(getFieldsCount());
		if (wr != MetaIoError.Ok) {
			return wr;
		}
		wr = writeFields(writer);
		if (wr != MetaIoError.Ok) {
			return wr;
		}
		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer) {
		MetaIoError wr = MetaIoError.Ok;
		if ((wr = base.writeFields(writer)) != MetaIoError.Ok) {
			return wr;
		}
		// readFields uses MetaHelper.readGeneric at the same position, so these two calls must
		// stay in step for a round trip to work.
		if ((wr = MetaHelper.writeGeneric(writer, target)) != MetaIoError.Ok) {
			return wr;
		}
		// args is written as an array whose length is its count, or 0 when the list is null.
		if ((wr = writer.BeginArray(args != null ? args.Count : 0)) != MetaIoError.Ok) {
			return wr;
		}
		for (int __idx__args = 0; args != null && __idx__args < args.Count; __idx__args++) {
			if ((wr = args[__idx__args].write(writer)) != MetaIoError.Ok) {
				return wr;
			}
		}
		if ((wr = writer.EndArray()) != MetaIoError.Ok) {
			return wr;
		}
		return wr;
	}

	public override MetaIoError read(IDataReader reader) {
		MetaIoError wr = MetaIoError.Ok;
		wr = reader.BeginArray();
		if(wr != MetaIoError.Ok)
		{
			return (wr == MetaIoError.NoMoreData) ? MetaIoError.InvalidFormat : wr;
		}
		wr = readFields(reader);
		if(wr != MetaIoError.Ok)
		{
			return wr;
		}
		wr = reader.EndArray();
		if(wr != MetaIoError.Ok)
		{
			return wr;
		}
		return wr;
	}

	public override MetaIoError readFields(IDataReader reader) {
		MetaIoError wr = MetaIoError.Ok;
		reset();
		if ((wr = base.readFields(reader)) != MetaIoError.Ok) {
			return wr;
		}
		// The helper reports its status through ref wr and returns the object. Reading stops when
		// the object is null or the status is not Ok, and the returned value is whatever status
		// the helper set.
		if ((this.target = (ScriptBase)MetaHelper.readGeneric(reader, ref wr)) == null || wr != MetaIoError.Ok) {
			return wr;
		}
		System.Int32 __count__args;
		if ((wr = reader.BeginArray()) != MetaIoError.Ok) {
			MetaHelper.LogError("Failed read 'Script_EvalArgs.args.BeginArray', " + wr);
			return wr;
		}
		__count__args = 0;
		if ((wr = reader.GetArraySize(ref __count__args)) != MetaIoError.Ok) {
			return wr;
		}
		// Pre-sizes args to the announced count, the same way ConfDynArg sizes its lists.
		if (this.args.Capacity < __count__args) {
			this.args.Capacity = __count__args;
		}
		for (; __count__args > 0; __count__args--) {
			// Each entry is read through ConfDynArg.read, which turns NoMoreData at its opening
			// array into InvalidFormat.
			ConfDynArg __item__args = new ConfDynArg();
			if ((wr = __item__args.read(reader)) != MetaIoError.Ok) {
				MetaHelper.LogError("Failed read 'Script_EvalArgs.args.[]', " + wr);
				return wr;
			}
			this.args.Add(__item__args);
		}
		if ((wr = reader.EndArray()) != MetaIoError.Ok) {
			MetaHelper.LogError("Failed read 'Script_EvalArgs.args.EndArray', " + wr);
			return wr;
		}
		return wr;
	}

	/// <summary>
	/// Counts the two fields target and args.
	/// </summary>
	public override int getFieldsCount() {
		return 2;
	}
}

/// <summary>
/// Script node storing one string, msg, after the inherited fields.
/// </summary>
public class Script_Debug : ScriptBase, IMetaStruct
{
	public string msg = string.Empty;
	public static uint STATIC_CLASS_ID = 160668868u;
	public uint CLASS_ID() { return STATIC_CLASS_ID; }
	public string CLASS_NAME() { return "Script_Debug"; }

	public Script_Debug() {
	}

	public new void reset() {
		base.reset();
		// Reset gives an empty string, not null.
		msg = string.Empty;
	}

	public override void copy(IMetaStruct other) {
		this.copyFrom((Script_Debug)other);
	}

	public void copyFrom(Script_Debug other) {
		reset();
		base.copyFrom(other);
		// Shares the string reference, which is enough because strings are immutable.
		msg = other.msg;
	}

	public override IMetaStruct clone() {
		Script_Debug c = new Script_Debug();
		c.copy(this);
		return c;
	}

	public override MetaIoError write(IDataWriter writer) {
		MetaIoError wr;
		wr = writer.BeginArray(getFieldsCount());
		if (wr != MetaIoError.Ok) {
			return wr;
		}
		wr = writeFields(writer);
		if (wr != MetaIoError.Ok) {
			return wr;
		}
		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer) {
		MetaIoError wr = MetaIoError.Ok;
		if ((wr = base.writeFields(writer)) != MetaIoError.Ok) {
			return wr;
		}
		// msg follows the base fields; readFields reads it at the same position.
		if ((wr = writer.WriteString(msg)) != MetaIoError.Ok) {
			return wr;
		}
		return wr;
	}

	public override MetaIoError read(IDataReader reader) {
		MetaIoError wr = MetaIoError.Ok;
		wr = reader.BeginArray();
		if(wr != MetaIoError.Ok)
		{
			return (wr == MetaIoError.NoMoreData) ? MetaIoError.InvalidFormat : wr;
		}
		wr = readFields(reader);
		if(wr != MetaIoError.Ok)
		{
			return wr;
		}
		wr = reader.EndArray();
		if(wr != MetaIoError.Ok)
		{
			return wr;
		}
		return wr;
	}

	public override MetaIoError readFields(IDataReader reader) {
		MetaIoError wr = MetaIoError.Ok;
		reset();
		if ((wr = base.readFields(reader)) != MetaIoError.Ok) {
			return wr;
		}
		// ReadString fills the field through ref; failures are logged with the field name before
		// being returned.
		if ((wr = reader.ReadString(ref msg)) != MetaIoError.Ok) {
			MetaHelper.LogError("Failed read 'Script_Debug.msg', " + wr);
			return wr;
		}
		return wr;
	}

	public override int getFieldsCount() {
		return 1;
	}
}

/// <summary>
/// Script node with a string msg followed by a ConfVarName var, both after the inherited fields.
/// </summary>
public class Script_DebugVar : ScriptBase, IMetaStruct
{
	public string msg = string.Empty;
	/// <summary>
	/// reset never leaves this null, and copyFrom copies into this object rather than replacing it.
	/// </summary>
	public ConfVarName var = new ConfVarName();
	public static uint STATIC_CLASS_ID = 130676811u;
	public uint CLASS_ID() { return STATIC_CLASS_ID; }
	public string CLASS_NAME() { return "Script_DebugVar"; }

	public Script_DebugVar() {
	}

	public new void reset() {
		base.reset();
		msg = string.Empty;
		if (var == null) {
			var = new ConfVarName();
		}
		var.reset();
	}

	public override void copy(IMetaStruct other) {
		this.copyFrom((Script_DebugVar)other);
	}

	public void copyFrom(Script_DebugVar other) {
		reset();
		base.copyFrom(other);
		msg = other.msg;
		// Copies into the existing var that reset guaranteed is present, whereas Script_EvalArgs
		// replaces target with a clone.
		var.copyFrom(other.var);
	}

	public override IMetaStruct clone() {
		Script_DebugVar c = new Script_DebugVar();
		c.copy(this);
		return c;
	}

	public override MetaIoError write(IDataWriter writer) {
		MetaIoError wr;
		wr = writer.BeginArray(getFieldsCount());
		if (wr != MetaIoError.Ok) {
			return wr;
		}
		wr = writeFields(writer);
		if (wr != MetaIoError.Ok) {
			return wr;
		}
		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer) {
		MetaIoError wr = MetaIoError.Ok;
		if ((wr = base.writeFields(writer)) != MetaIoError.Ok) {
			return wr;
		}
		if ((wr = writer.WriteString(msg)) != MetaIoError.Ok) {
			return wr;
		}
		// var writes itself as its own nested value after msg; readFields reads msg and then var
		// in the same order.
		if ((wr = var.write(writer)) != MetaIoError.Ok) {
			return wr;
		}
		return wr;
	}

	public override MetaIoError read(IDataReader reader) {
		MetaIoError wr = MetaIoError.Ok;
		wr = reader.BeginArray();
		if(wr != MetaIoError.Ok)
		{
			return (wr == MetaIoError.NoMoreData) ? MetaIoError.InvalidFormat : wr;
		}
		wr = readFields(reader);
		if(wr != MetaIoError.Ok)
		{
			return wr;
		}
		wr = reader.EndArray();
		if(wr != MetaIoError.Ok)
		{
			return wr;
		}
		return wr;
	}

	public override MetaIoError readFields(IDataReader reader) {
		MetaIoError wr = MetaIoError.Ok;
		reset();
		if ((wr = base.readFields(reader)) != MetaIoError.Ok) {
			return wr;
		}
		if ((wr = reader.ReadString(ref msg)) != MetaIoError.Ok) {
			MetaHelper.LogError("Failed read 'Script_DebugVar.msg', " + wr);
			return wr;
		}
		// Delegates to var.read, which consumes the value that var.write produced.
		if ((wr = var.read(reader)) != MetaIoError.Ok) {
			MetaHelper.LogError("Failed read 'Script_DebugVar.var', " + wr);
			return wr;
		}
		return wr;
	}

	public override int getFieldsCount() {
		return 2;
	}
}

/// <summary>
/// Script node with no fields of its own; getFieldsCount reports 0 and all state is inherited.
/// </summary>
public class Script_DebugBreak : ScriptBase, IMetaStruct
{
	public static uint STATIC_CLASS_ID = 152114982u;
	public uint CLASS_ID() { return STATIC_CLASS_ID; }
	public string CLASS_NAME() { return "Script_DebugBreak"; }

	public Script_DebugBreak() {
	}

	public new void reset() {
		base.reset();
	}

	public override void copy(IMetaStruct other) {
		this.copyFrom((Script_DebugBreak)other);
	}

	public void copyFrom(Script_DebugBreak other) {
		reset();
		// Copies only the inherited state, because nothing else is declared here.
		base.copyFrom(other);
	}

	public override IMetaStruct clone() {
		Script_DebugBreak c = new Script_DebugBreak();
		c.copy(this);
		return c;
	}

	public override MetaIoError write(IDataWriter writer) {
		MetaIoError wr;
		wr = writer.BeginArray(getFieldsCount());
		if (wr != MetaIoError.Ok) {
			return wr;
		}
		wr = writeFields(writer);
		if (wr != MetaIoError.Ok) {
			return wr;
		}
		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer) {
		MetaIoError wr = MetaIoError.Ok;
		if ((wr = base.writeFields(writer)) != MetaIoError.Ok) {
			return wr;
		}
		return wr;
	}

	public override MetaIoError read(IDataReader reader) {
		MetaIoError wr = MetaIoError.Ok;
		wr = reader.BeginArray();
		if(wr != MetaIoError.Ok)
		{
			return (wr == MetaIoError.NoMoreData) ? MetaIoError.InvalidFormat : wr;
		}
		wr = readFields(reader);
		if(wr != MetaIoError.Ok)
		{
			return wr;
		}
		wr = reader.EndArray();
		if(wr != MetaIoError.Ok)
		{
			return wr;
		}
		return wr;
	}

	public override MetaIoError readFields(IDataReader reader) {
		MetaIoError wr = MetaIoError.Ok;
		reset();
		if ((wr = base.readFields(reader)) != MetaIoError.Ok) {
			return wr;
		}
		return wr;
	}

	public override int getFieldsCount() {
		return 0;
	}
}

/// <summary>
/// Script node holding a ConfVarName var and a time value ttl stored as an ObscuredFloat.
/// </summary>
public class Script_DebugRay : ScriptBase, IMetaStruct
{
	public ConfVarName var = new ConfVarName();
	/// <summary>
	/// ObscuredFloat, from the CodeStage anti-cheat library, keeps the value encoded in memory and
	/// converts implicitly to and from float.
	/// </summary>
	public ObscuredFloat ttl = 0.0f;
	public static uint STATIC_CLASS_ID = 118655263u;
	public uint CLASS_ID() { return STATIC_CLASS_ID; }
	public string CLASS_NAME() { return "Script_DebugRay"; }

	public Script_DebugRay() {
	}

	public new void reset() {
		base.reset();
		if (var == null) {
			var = new ConfVarName();
		}
		var.reset();
		// Resets ttl to 0.0f.
		ttl = 0.0f;
	}

	public override void copy(IMetaStruct other) {
		this.copyFrom((Script_DebugRay)other);
	}

	public void copyFrom(Script_DebugRay other) {
		reset();
		base.copyFrom(other);
		// var is copied in place; ttl is then assigned, which copies the ObscuredFloat struct
		// value.
		var.copyFrom(other.var);
		ttl = other.ttl;
	}

	public override IMetaStruct clone() {
		Script_DebugRay c = new Script_DebugRay();
		c.copy(this);
		return c;
	}

	public override MetaIoError write(IDataWriter writer) {
		MetaIoError wr;
		wr = writer.BeginArray(getFieldsCount());
		if (wr != MetaIoError.Ok) {
			return wr;
		}
		wr = writeFields(writer);
		if (wr != MetaIoError.Ok) {
			return wr;
		}
		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer) {
		MetaIoError wr = MetaIoError.Ok;
		if ((wr = base.writeFields(writer)) != MetaIoError.Ok) {
			return wr;
		}
		if ((wr = var.write(writer)) != MetaIoError.Ok) {
			return wr;
		}
		// ttl converts implicitly to a plain float when written.
		if ((wr = writer.WriteFloat(ttl)) != MetaIoError.Ok) {
			return wr;
		}
		return wr;
	}

	public override MetaIoError read(IDataReader reader) {
		MetaIoError wr = MetaIoError.Ok;
		wr = reader.BeginArray();
		if(wr != MetaIoError.Ok)
		{
			return (wr == MetaIoError.NoMoreData) ? MetaIoError.InvalidFormat : wr;
		}
		wr = readFields(reader);
		if(wr != MetaIoError.Ok)
		{
			return wr;
		}
		wr = reader.EndArray();
		if(wr != MetaIoError.Ok)
		{
			return wr;
		}
		return wr;
	}

	public override MetaIoError readFields(IDataReader reader) {
		MetaIoError wr = MetaIoError.Ok;
		reset();
		if ((wr = base.readFields(reader)) != MetaIoError.Ok) {
			return wr;
		}
		if ((wr = var.read(reader)) != MetaIoError.Ok) {
			MetaHelper.LogError("Failed read 'Script_DebugRay.var', " + wr);
			return wr;
		}
		// ref needs a real float variable, so the value is read into this local and only stored
		// into ttl after a successful read. On failure, ttl keeps the 0 set by reset.
		System.Single __ttl = 0f;
		if ((wr = reader.ReadFloat(ref __ttl)) != MetaIoError.Ok) {
			MetaHelper.LogError("Failed read 'Script_DebugRay.ttl', " + wr);
			return wr;
		}
		ttl = __ttl;
		return wr;
	}

	public override int getFieldsCount() {
		return 2;
	}
}

/// <summary>
/// Script node with one string, msg, after the inherited fields; it has the same layout as
/// Script_Debug.
/// </summary>
public class Script_Error : ScriptBase, IMetaStruct
{
	public string msg = string.Empty;
	public static uint STATIC_CLASS_ID = 149645074u;
	public uint CLASS_ID() { return STATIC_CLASS_ID; }
	public string CLASS_NAME() { return "Script_Error"; }

	public Script_Error() {
	}

	public new void reset() {
		base.reset();
		msg = string.Empty;
	}

	public override void copy(IMetaStruct other) {
		this.copyFrom((Script_Error)other);
	}

	public void copyFrom(Script_Error other) {
		reset();
		base.copyFrom(other);
		// Shares the string reference, as in Script_Debug.
		msg = other.msg;
	}

	public override IMetaStruct clone() {
		Script_Error c = new Script_Error();
		c.copy(this);
		return c;
	}

	public override MetaIoError write(IDataWriter writer) {
		MetaIoError wr;
		wr = writer.BeginArray(getFieldsCount());
		if (wr != MetaIoError.Ok) {
			return wr;
		}
		wr = writeFields(writer);
		if (wr != MetaIoError.Ok) {
			return wr;
		}
		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer) {
		MetaIoError wr = MetaIoError.Ok;
		if ((wr = base.writeFields(writer)) != MetaIoError.Ok) {
			return wr;
		}
		// msg follows the base fields, matching the order readFields uses.
		if ((wr = writer.WriteString(msg)) != MetaIoError.Ok) {
			return wr;
		}
		return wr;
	}

	public override MetaIoError read(IDataReader reader) {
		MetaIoError wr = MetaIoError.Ok;
		wr = reader.BeginArray();
		if(wr != MetaIoError.Ok)
		{
			return (wr == MetaIoError.NoMoreData) ? MetaIoError.InvalidFormat : wr;
		}
		wr = readFields(reader);
		if(wr != MetaIoError.Ok)
		{
			return wr;
		}
		wr = reader.EndArray();
		if(wr != MetaIoError.Ok)
		{
			return wr;
		}
		return wr;
	}

	public override MetaIoError readFields(IDataReader reader) {
		MetaIoError wr = MetaIoError.Ok;
		reset();
		if ((wr = base.readFields(reader)) != MetaIoError.Ok) {
			return wr;
		}
		// On failure, the field name is logged before the error is returned.
		if ((wr = reader.ReadString(ref msg)) != MetaIoError.Ok) {
			MetaHelper.LogError("Failed read 'Script_Error.msg', " + wr);
			return wr;
		}
		return wr;
	}

	public override int getFieldsCount() {
		return 1;
	}
}

/// <summary>
/// Script node holding a ConfVarName arr, a signed integer idx and a ConfVarName var, after the
/// inherited fields.
/// </summary>
public class Script_ArrayGet : ScriptBase, IMetaStruct
{
	/// <summary>
	/// Declared first but serialized second: the stream order is arr, idx, var, which writeFields
	/// and readFields set rather than the declaration order.
	/// </summary>
	public int idx;
	public ConfVarName arr = new ConfVarName();
	public ConfVarName var = new ConfVarName();
	public static uint STATIC_CLASS_ID = 197914220u;
	public uint CLASS_ID() { return STATIC_CLASS_ID; }
	public string CLASS_NAME() { return "Script_ArrayGet"; }

	public Script_ArrayGet() {
	}

	public new void reset() {
		base.reset();
		if (arr == null) {
			arr = new ConfVarName();
		}
		arr.reset();
		// Resets idx to 0, between resetting arr and var.
		idx = default(int);
		if (var == null) {
			var = new ConfVarName();
		}
		var.reset();
	}

	public override void copy(IMetaStruct other) {
		this.copyFrom((Script_ArrayGet)other);
	}

	public void copyFrom(Script_ArrayGet other) {
		reset();
		base.copyFrom(other);
		// Both ConfVarName fields are copied into their existing objects; idx is a plain value
		// copy.
		arr.copyFrom(other.arr);
		idx = other.idx;
		var.copyFrom(other.var);
	}

	public override IMetaStruct clone() {
		Script_ArrayGet c = new Script_ArrayGet();
		c.copy(this);
		return c;
	}

	public override MetaIoError write(IDataWriter writer) {
		MetaIoError wr;
		wr = writer.BeginArray(getFieldsCount());
		if (wr != MetaIoError.Ok) {
			return wr;
		}
		wr = writeFields(writer);
		if (wr != MetaIoError.Ok) {
			return wr;
		}
		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer) {
		MetaIoError wr = MetaIoError.Ok;
		if ((wr = base.writeFields(writer)) != MetaIoError.Ok) {
			return wr;
		}
		if ((wr = arr.write(writer)) != MetaIoError.Ok) {
			return wr;
		}
		// Written as a signed 32-bit value, so negative values pass through unchanged.
		if ((wr = writer.WriteI32(idx)) != MetaIoError.Ok) {
			return wr;
		}
		if ((wr = var.write(writer)) != MetaIoError.Ok) {
			return wr;
		}
		return wr;
	}

	public override MetaIoError read(IDataReader reader) {
		MetaIoError wr = MetaIoError.Ok;
		wr = reader.BeginArray();
		if(wr != MetaIoError.Ok)
		{
			return (wr == MetaIoError.NoMoreData) ? MetaIoError.InvalidFormat : wr;
		}
		wr = readFields(reader);
		if(wr != MetaIoError.Ok)
		{
			return wr;
		}
		wr = reader.EndArray();
		if(wr != MetaIoError.Ok)
		{
			return wr;
		}
		return wr;
	}

	public override MetaIoError readFields(IDataReader reader) {
		MetaIoError wr = MetaIoError.Ok;
		reset();
		if ((wr = base.readFields(reader)) != MetaIoError.Ok) {
			return wr;
		}
		if ((wr = arr.read(reader)) != MetaIoError.Ok) {
			MetaHelper.LogError("Failed read 'Script_ArrayGet.arr', " + wr);
			return wr;
		}
		// Read between arr and var, mirroring writeFields.
		if ((wr = reader.ReadI32(ref idx)) != MetaIoError.Ok) {
			MetaHelper.LogError("Failed read 'Script_ArrayGet.idx', " + wr);
			return wr;
		}
		if ((wr = var.read(reader)) != MetaIoError.Ok) {
			MetaHelper.LogError("Failed read 'Script_ArrayGet.var', " + wr);
			return wr;
		}
		return wr;
	}

	/// <summary>
	/// Counts the three fields arr, idx and var.
	/// </summary>
	public override int getFieldsCount() {
		return 3;
	}
}

}
