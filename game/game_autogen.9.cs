/*
 * Holds configuration records for script actions and serializes them through IDataWriter and
 * IDataReader; the types hold data and have no behaviour beyond that. Each record follows the same
 * cycle: reset restores the field defaults, copyFrom resets and then copies the base fields and
 * its own fields, and clone builds a new instance and copies into it. write wraps writeFields in
 * an array whose declared length is getFieldsCount, and read opens an array, delegates to
 * readFields and closes the array. readFields resets first, then reads the fields in exactly the
 * order writeFields writes them, stopping at the first non-OK result and logging which field
 * failed. Script_RefScript nests a length-prefixed array of ConfMemVar records, and each of those
 * is framed as its own array.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace game
{
/// <summary>
/// Area record: its own fields follow the ScriptBase fields in the stream, and radius and ttl are
/// kept as ObscuredFloat and converted to and from plain float only at the I/O calls.
/// </summary>
public class Script_ScriptArea : ScriptBase, IMetaStruct { 
  public uint CLASS_ID() { return STATIC_CLASS_ID; }
  public static uint STATIC_CLASS_ID = 205554185;
  public string CLASS_NAME() { return "Script_ScriptArea"; }

  public ConfMatcher matcher = default(ConfMatcher);
  public ConfPosition pos = default(ConfPosition);
  public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat radius = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0.00f;
  public ConfScript inject_script = default(ConfScript);
  /// <summary>
  /// Starts at -1 rather than 0, and reset restores -1, so a new instance and a reset one agree;
  /// keep the initializer and reset in step when changing either.
  /// </summary>
  public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat ttl = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)(-1.00f);
  /// <summary>
  /// stop_on_leave and stop_on_deinit are uint flags that default to 1 and are written as U32, so
  /// any nonzero value survives a write/read round trip unchanged.
  /// </summary>
  public uint stop_on_leave = (uint)1;
  public uint stop_on_deinit = (uint)1;

  public Script_ScriptArea() { }

  /// <summary>
  /// Restores the same defaults as the field initializers, starting with the base fields; pos.type
  /// is forced to NONE after pos.reset, so the default position type does not depend on what
  /// ConfPosition.reset leaves.
  /// </summary>
  public void reset() {
    base.reset();
    matcher.reset();
    pos.reset(); pos.type = EnumPositionType.NONE;
    radius = 0.00f;
    inject_script.reset();
    ttl = -1.00f;
    stop_on_leave = 1;
    stop_on_deinit = 1;
  }

  /// <summary>
  /// The cast throws InvalidCastException when other is not a Script_ScriptArea or a subclass of
  /// it, so callers going through IMetaStruct must pass a matching type.
  /// </summary>
  public override void copy(IMetaStruct other) {
    copyFrom((Script_ScriptArea)other);
  }

  /// <summary>
  /// reset runs first, so any field the copy steps do not touch ends at its default rather than
  /// keeping a stale value; the base fields are reset inside reset and then overwritten by
  /// base.copyFrom.
  /// </summary>
  public void copyFrom(Script_ScriptArea other) {
    reset();
    base.copyFrom(other);
    matcher.copyFrom(other.matcher);
    pos.copyFrom(other.pos);
    radius = other.radius;
    inject_script.copyFrom(other.inject_script);
    ttl = other.ttl;
    stop_on_leave = other.stop_on_leave;
    stop_on_deinit = other.stop_on_deinit;
  }

  /// <summary>
  /// Goes through copy, so clone yields the same state as copyFrom into a fresh object.
  /// </summary>
  public override IMetaStruct clone() {
    Script_ScriptArea newStruct = new Script_ScriptArea();
    newStruct.copy(this);
    return newStruct;
  }

  /// <summary>
  /// Frames the record as one array announced with getFieldsCount entries; on any non-OK result
  /// that error is returned at once, so EndArray is reached only after every field wrote OK.
  /// </summary>
  public override MetaIoError write(IDataWriter writer) {
    MetaIoError err = writer.BeginArray(getFieldsCount());
    if (err != MetaIoError.OK) { return err; }
    err = writeFields(writer);
    if (err != MetaIoError.OK) { return err; }
    return writer.EndArray();
  }

  /// <summary>
  /// This sequence is the wire format: base fields, matcher, pos, radius, inject_script, ttl,
  /// stop_on_leave, stop_on_deinit. readFields consumes the same order, so reordering one side
  /// without the other breaks round trips.
  /// </summary>
  public override MetaIoError writeFields(IDataWriter writer) {
    MetaIoError err = MetaIoError.OK;
    if ((err = base.writeFields(writer)) != MetaIoError.OK) { 
      return err; 
    }
    if ((err = matcher.write(writer)) != MetaIoError.OK) { 
      return err; 
    }
    if ((err = pos.write(writer)) != MetaIoError.OK) { 
      return err; 
    }
    // radius is converted implicitly from ObscuredFloat to float for WriteFloat; ttl below works
    // the same way.
    if ((err = writer.WriteFloat(radius)) != MetaIoError.OK) { 
      return err; 
    }
    if ((err = inject_script.write(writer)) != MetaIoError.OK) { 
      return err; 
    }
    if ((err = writer.WriteFloat(ttl)) != MetaIoError.OK) { 
      return err; 
    }
    if ((err = writer.WriteU32(stop_on_leave)) != MetaIoError.OK) { 
      return err; 
    }
    if ((err = writer.WriteU32(stop_on_deinit)) != MetaIoError.OK) { 
      return err; 
    }
    return err;
  }

  /// <summary>
  /// A NONE result from BeginArray is reported as ERR_ARR_OUTSIDE, and other errors pass through
  /// unchanged; EndArray is checked only after all fields read OK.
  /// </summary>
  public override MetaIoError read(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    err = reader.BeginArray();
    if (err != MetaIoError.OK) {
      return (err == MetaIoError.NONE ? MetaIoError.ERR_ARR_OUTSIDE : err);
    }
    err = readFields(reader);
    if (err != MetaIoError.OK) { return err; }
    err = reader.EndArray();
    if (err != MetaIoError.OK) { return err; }
    return err;
  }

  /// <summary>
  /// Because reset runs first, a failure partway through leaves the fields already read with stream
  /// values and every later field at its default; base failures return without logging here, while
  /// each own-field failure logs the field name and error.
  /// </summary>
  public override MetaIoError readFields(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    reset();
    if ((err = base.readFields(reader)) != MetaIoError.OK) { return err; }
    if ((err = matcher.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ScriptArea.matcher', " + err); return err; }
    if ((err = pos.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ScriptArea.pos', " + err); return err; }
    // ReadFloat fills a float by ref, and an ObscuredFloat field cannot be passed as ref float, so
    // the value lands in a local and is assigned only on success; on failure radius keeps the 0
    // set by reset.
    float _ObscuredFloat_radius = 0.00f;
    if ((err = reader.ReadFloat(ref _ObscuredFloat_radius)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ScriptArea.radius', " + err); return err; }; radius = _ObscuredFloat_radius;
    if ((err = inject_script.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ScriptArea.inject_script', " + err); return err; }
    float _ObscuredFloat_ttl = 0.00f;
    if ((err = reader.ReadFloat(ref _ObscuredFloat_ttl)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ScriptArea.ttl', " + err); return err; }; ttl = _ObscuredFloat_ttl;
    if ((err = reader.ReadU32(ref stop_on_leave)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ScriptArea.stop_on_leave', " + err); return err; }
    if ((err = reader.ReadU32(ref stop_on_deinit)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ScriptArea.stop_on_deinit', " + err); return err; }

    return err;
  }
  /// <summary>
  /// Seven, one per field this class declares, from matcher through stop_on_deinit.
  /// </summary>
  public override int getFieldsCount() { return 7; }
} 
 
/// <summary>
/// Standalone record with no base class: a variable name, a vector position, a float value and a
/// string. It is used as the element type of Script_RefScript.vars, and its methods are virtual so
/// subclasses can override them.
/// </summary>
public class ConfMemVar : IMetaStruct { 
  public uint CLASS_ID() { return STATIC_CLASS_ID; }
  public static uint STATIC_CLASS_ID = 157189971;
  public string CLASS_NAME() { return "ConfMemVar"; }

  /// <summary>
  /// name is created with new while pos uses default; reset re-creates name when it is null, so a
  /// null assigned from outside is repaired by the next reset, copyFrom or readFields.
  /// </summary>
  public ConfVarName name = new ConfVarName();
  public ConfVec3 pos = default(ConfVec3);
  public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat value = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0.00f;
  public string str = string.Empty;

  public ConfMemVar() { }

  public void reset() {
    if (name == null) { name = new ConfVarName(); }
    name.reset();
    // After pos.reset the three components are zeroed explicitly, so the default position is (0,
    // 0, 0) whatever ConfVec3.reset leaves.
    pos.reset(); pos.x = 0.00f; pos.y = 0.00f; pos.z = 0.00f;
    value = 0.00f;
    str = string.Empty;
  }

  public virtual void copy(IMetaStruct other) {
    copyFrom((ConfMemVar)other);
  }

  public void copyFrom(ConfMemVar other) {
    reset();
    name.copyFrom(other.name);
    pos.copyFrom(other.pos);
    value = other.value;
    // Strings are immutable, so sharing the reference behaves like a copy.
    str = other.str;
  }

  public virtual IMetaStruct clone() {
    ConfMemVar newStruct = new ConfMemVar();
    newStruct.copy(this);
    return newStruct;
  }

  public virtual MetaIoError write(IDataWriter writer) {
    MetaIoError err = writer.BeginArray(getFieldsCount());
    if (err != MetaIoError.OK) { return err; }
    err = writeFields(writer);
    if (err != MetaIoError.OK) { return err; }
    return writer.EndArray();
  }

  public virtual MetaIoError writeFields(IDataWriter writer) {
    MetaIoError err = MetaIoError.OK;
    if ((err = name.write(writer)) != MetaIoError.OK) { 
      return err; 
    }
    if ((err = pos.write(writer)) != MetaIoError.OK) { 
      return err; 
    }
    if ((err = writer.WriteFloat(value)) != MetaIoError.OK) { 
      return err; 
    }
    if ((err = writer.WriteString(str)) != MetaIoError.OK) { 
      return err; 
    }
    return err;
  }

  public virtual MetaIoError read(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    err = reader.BeginArray();
    if (err != MetaIoError.OK) {
      return (err == MetaIoError.NONE ? MetaIoError.ERR_ARR_OUTSIDE : err);
    }
    err = readFields(reader);
    if (err != MetaIoError.OK) { return err; }
    err = reader.EndArray();
    if (err != MetaIoError.OK) { return err; }
    return err;
  }

  /// <summary>
  /// Field order is name, pos, value, str, the same as writeFields; str is a plain string, so it is
  /// read by ref directly without a local.
  /// </summary>
  public virtual MetaIoError readFields(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    reset();
    if ((err = name.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfMemVar.name', " + err); return err; }
    if ((err = pos.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfMemVar.pos', " + err); return err; }
    float _ObscuredFloat_value = 0.00f;
    if ((err = reader.ReadFloat(ref _ObscuredFloat_value)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfMemVar.value', " + err); return err; }; value = _ObscuredFloat_value;
    if ((err = reader.ReadString(ref str)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfMemVar.str', " + err); return err; }

    return err;
  }
  /// <summary>
  /// Four: name, pos, value and str.
  /// </summary>
  public virtual int getFieldsCount() { return 4; }
} 
 
/// <summary>
/// Record holding a uint script value and a list of ConfMemVar; the list is written as a nested
/// array inside this record's own array.
/// </summary>
public class Script_RefScript : ScriptBase, IMetaStruct { 
  public uint CLASS_ID() { return STATIC_CLASS_ID; }
  public static uint STATIC_CLASS_ID = 143023896;
  public string CLASS_NAME() { return "Script_RefScript"; }

  public uint script = (uint)0;
  /// <summary>
  /// reset re-creates the list when it is null and then clears it, so after reset vars is always a
  /// non-null empty list.
  /// </summary>
  public List<ConfMemVar> vars = new List<ConfMemVar>();

  public Script_RefScript() { }

  public void reset() {
    base.reset();
    script = 0;
    if (vars == null) { vars = new List<ConfMemVar>(); }
    // Clearing keeps the list object and its capacity, so readFields can reuse the storage it grew
    // earlier.
    vars.Clear();
  }

  public override void copy(IMetaStruct other) {
    copyFrom((Script_RefScript)other);
  }

  public void copyFrom(Script_RefScript other) {
    reset();
    base.copyFrom(other);
    script = other.script;
    // reset has already cleared vars; without it the copied elements would be appended after the
    // old ones. Each element is copied into a new ConfMemVar, so the two lists share no element
    // objects, and a null other.vars gives an empty list.
    for (int vars_i = 0; other.vars != null && vars_i < other.vars.Count; ++vars_i) { ConfMemVar vars__ = new ConfMemVar(); vars__.copyFrom(other.vars[vars_i]); vars.Add(vars__); }
  }

  public override IMetaStruct clone() {
    Script_RefScript newStruct = new Script_RefScript();
    newStruct.copy(this);
    return newStruct;
  }

  public override MetaIoError write(IDataWriter writer) {
    MetaIoError err = writer.BeginArray(getFieldsCount());
    if (err != MetaIoError.OK) { return err; }
    err = writeFields(writer);
    if (err != MetaIoError.OK) { return err; }
    return writer.EndArray();
  }

  public override MetaIoError writeFields(IDataWriter writer) {
    MetaIoError err = MetaIoError.OK;
    if ((err = base.writeFields(writer)) != MetaIoError.OK) { 
      return err; 
    }
    if ((err = writer.WriteU32(script)) != MetaIoError.OK) { 
      return err; 
    }
    // The element count is written as the array length, and a null list is written as an empty
    // array. Example: two vars write BeginArray(2), then two nested ConfMemVar arrays of four
    // fields each, then EndArray.
    if ((err = writer.BeginArray(vars == null ? 0 : vars.Count)) != MetaIoError.OK) { 
      return err; 
    }
    // Stops at the first element that fails, without writing the closing EndArray.
    for (int vars_i = 0; vars != null && vars_i < vars.Count; ++vars_i) { if ((err = vars[vars_i].write(writer)) != MetaIoError.OK) { return err; } }
    if ((err = writer.EndArray()) != MetaIoError.OK) { 
      return err; 
    }
    return err;
  }

  public override MetaIoError read(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    err = reader.BeginArray();
    if (err != MetaIoError.OK) {
      return (err == MetaIoError.NONE ? MetaIoError.ERR_ARR_OUTSIDE : err);
    }
    err = readFields(reader);
    if (err != MetaIoError.OK) { return err; }
    err = reader.EndArray();
    if (err != MetaIoError.OK) { return err; }
    return err;
  }

  public override MetaIoError readFields(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    reset();
    if ((err = base.readFields(reader)) != MetaIoError.OK) { return err; }
    if ((err = reader.ReadU32(ref script)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_RefScript.script', " + err); return err; }
    // The vars array is opened here before its size is known; the size comes from GetArraySize on
    // the opened array.
    if ((err = reader.BeginArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_RefScript.vars.BeginArray', " + err); return err; }
    { int __size = 0;
    if ((err = reader.GetArraySize(ref __size)) != MetaIoError.OK) { return err; }
    // Capacity only ever grows here, so the appends below do not reallocate; a size of 0 leaves
    // the list empty and skips the loop.
    if (vars.Capacity < __size) { vars.Capacity = __size; }
    // Counts down, but elements are appended in stream order. Example: size 3 runs the loop with
    // 3, 2 and 1, and each pass reads one ConfMemVar through its own BeginArray/EndArray. If the
    // second element fails, only the first stays in vars and the error is returned.
    for (; __size > 0; --__size) { ConfMemVar var = new ConfMemVar(); if ((err = var.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_RefScript.vars.[]', " + err); return err; } vars.Add(var); } }
    if ((err = reader.EndArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_RefScript.vars.EndArray', " + err); return err; }

    return err;
  }
  /// <summary>
  /// Two: script, and vars counted as a single field.
  /// </summary>
  public override int getFieldsCount() { return 2; }
} 
 
/// <summary>
/// Record with target, script, id and force_update; the wire order is target, script, id,
/// force_update, which differs from the declaration order, and writeFields and readFields both use
/// it.
/// </summary>
public class Script_StartScript : ScriptBase, IMetaStruct { 
  public uint CLASS_ID() { return STATIC_CLASS_ID; }
  public static uint STATIC_CLASS_ID = 47242331;
  public string CLASS_NAME() { return "Script_StartScript"; }

  public int id;
  public ConfTarget target = default(ConfTarget);
  public ConfScript script = default(ConfScript);
  /// <summary>
  /// force_update defaults to 1, and reset restores 1.
  /// </summary>
  public uint force_update = (uint)1;

  public Script_StartScript() { }

  public void reset() {
    base.reset();
    // target.type is forced to GLOB after target.reset; the other ConfTarget holders below do the
    // same, so GLOB is their shared default.
    target.reset(); target.type = EnumTargetType.GLOB;
    script.reset();
    id = 0;
    force_update = 1;
  }

  public override void copy(IMetaStruct other) {
    copyFrom((Script_StartScript)other);
  }

  public void copyFrom(Script_StartScript other) {
    reset();
    base.copyFrom(other);
    target.copyFrom(other.target);
    script.copyFrom(other.script);
    id = other.id;
    force_update = other.force_update;
  }

  public override IMetaStruct clone() {
    Script_StartScript newStruct = new Script_StartScript();
    newStruct.copy(this);
    return newStruct;
  }

  public override MetaIoError write(IDataWriter writer) {
    MetaIoError err = writer.BeginArray(getFieldsCount());
    if (err != MetaIoError.OK) { return err; }
    err = writeFields(writer);
    if (err != MetaIoError.OK) { return err; }
    return writer.EndArray();
  }

  public override MetaIoError writeFields(IDataWriter writer) {
    MetaIoError err = MetaIoError.OK;
    if ((err = base.writeFields(writer)) != MetaIoError.OK) { 
      return err; 
    }
    if ((err = target.write(writer)) != MetaIoError.OK) { 
      return err; 
    }
    if ((err = script.write(writer)) != MetaIoError.OK) { 
      return err; 
    }
    if ((err = writer.WriteI32(id)) != MetaIoError.OK) { 
      return err; 
    }
    if ((err = writer.WriteU32(force_update)) != MetaIoError.OK) { 
      return err; 
    }
    return err;
  }

  public override MetaIoError read(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    err = reader.BeginArray();
    if (err != MetaIoError.OK) {
      return (err == MetaIoError.NONE ? MetaIoError.ERR_ARR_OUTSIDE : err);
    }
    err = readFields(reader);
    if (err != MetaIoError.OK) { return err; }
    err = reader.EndArray();
    if (err != MetaIoError.OK) { return err; }
    return err;
  }

  /// <summary>
  /// Reads target, script, id and force_update in the same order writeFields writes them; after a
  /// failure, the fields not yet read keep the defaults set by reset.
  /// </summary>
  public override MetaIoError readFields(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    reset();
    if ((err = base.readFields(reader)) != MetaIoError.OK) { return err; }
    if ((err = target.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_StartScript.target', " + err); return err; }
    if ((err = script.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_StartScript.script', " + err); return err; }
    if ((err = reader.ReadI32(ref id)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_StartScript.id', " + err); return err; }
    if ((err = reader.ReadU32(ref force_update)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_StartScript.force_update', " + err); return err; }

    return err;
  }
  /// <summary>
  /// Four: target, script, id and force_update.
  /// </summary>
  public override int getFieldsCount() { return 4; }
} 
 
/// <summary>
/// Record with a target and an int id; target comes before id in the stream.
/// </summary>
public class Script_ScriptIsRunning : ScriptBase, IMetaStruct { 
  public uint CLASS_ID() { return STATIC_CLASS_ID; }
  public static uint STATIC_CLASS_ID = 250537807;
  public string CLASS_NAME() { return "Script_ScriptIsRunning"; }

  public int id;
  public ConfTarget target = default(ConfTarget);

  public Script_ScriptIsRunning() { }

  public void reset() {
    base.reset();
    target.reset(); target.type = EnumTargetType.GLOB;
    id = 0;
  }

  public override void copy(IMetaStruct other) {
    copyFrom((Script_ScriptIsRunning)other);
  }

  public void copyFrom(Script_ScriptIsRunning other) {
    reset();
    base.copyFrom(other);
    target.copyFrom(other.target);
    id = other.id;
  }

  public override IMetaStruct clone() {
    Script_ScriptIsRunning newStruct = new Script_ScriptIsRunning();
    newStruct.copy(this);
    return newStruct;
  }

  public override MetaIoError write(IDataWriter writer) {
    MetaIoError err = writer.BeginArray(getFieldsCount());
    if (err != MetaIoError.OK) { return err; }
    err = writeFields(writer);
    if (err != MetaIoError.OK) { return err; }
    return writer.EndArray();
  }

  public override MetaIoError writeFields(IDataWriter writer) {
    MetaIoError err = MetaIoError.OK;
    if ((err = base.writeFields(writer)) != MetaIoError.OK) { 
      return err; 
    }
    if ((err = target.write(writer)) != MetaIoError.OK) { 
      return err; 
    }
    if ((err = writer.WriteI32(id)) != MetaIoError.OK) { 
      return err; 
    }
    return err;
  }

  public override MetaIoError read(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    err = reader.BeginArray();
    if (err != MetaIoError.OK) {
      return (err == MetaIoError.NONE ? MetaIoError.ERR_ARR_OUTSIDE : err);
    }
    err = readFields(reader);
    if (err != MetaIoError.OK) { return err; }
    err = reader.EndArray();
    if (err != MetaIoError.OK) { return err; }
    return err;
  }

  /// <summary>
  /// Same reset-then-read pattern: a failure on target leaves id at 0.
  /// </summary>
  public override MetaIoError readFields(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    reset();
    if ((err = base.readFields(reader)) != MetaIoError.OK) { return err; }
    if ((err = target.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ScriptIsRunning.target', " + err); return err; }
    if ((err = reader.ReadI32(ref id)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ScriptIsRunning.id', " + err); return err; }

    return err;
  }
  /// <summary>
  /// Two: target and id.
  /// </summary>
  public override int getFieldsCount() { return 2; }
} 
 
/// <summary>
/// Same fields, defaults and wire order as Script_ScriptIsRunning: target, then id.
/// </summary>
public class Script_StopScript : ScriptBase, IMetaStruct { 
  public uint CLASS_ID() { return STATIC_CLASS_ID; }
  public static uint STATIC_CLASS_ID = 174355837;
  public string CLASS_NAME() { return "Script_StopScript"; }

  public int id;
  public ConfTarget target = default(ConfTarget);

  public Script_StopScript() { }

  public void reset() {
    base.reset();
    target.reset(); target.type = EnumTargetType.GLOB;
    id = 0;
  }

  public override void copy(IMetaStruct other) {
    copyFrom((Script_StopScript)other);
  }

  public void copyFrom(Script_StopScript other) {
    reset();
    base.copyFrom(other);
    target.copyFrom(other.target);
    id = other.id;
  }

  public override IMetaStruct clone() {
    Script_StopScript newStruct = new Script_StopScript();
    newStruct.copy(this);
    return newStruct;
  }

  public override MetaIoError write(IDataWriter writer) {
    MetaIoError err = writer.BeginArray(getFieldsCount());
    if (err != MetaIoError.OK) { return err; }
    err = writeFields(writer);
    if (err != MetaIoError.OK) { return err; }
    return writer.EndArray();
  }

  public override MetaIoError writeFields(IDataWriter writer) {
    MetaIoError err = MetaIoError.OK;
    if ((err = base.writeFields(writer)) != MetaIoError.OK) { 
      return err; 
    }
    if ((err = target.write(writer)) != MetaIoError.OK) { 
      return err; 
    }
    if ((err = writer.WriteI32(id)) != MetaIoError.OK) { 
      return err; 
    }
    return err;
  }

  public override MetaIoError read(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    err = reader.BeginArray();
    if (err != MetaIoError.OK) {
      return (err == MetaIoError.NONE ? MetaIoError.ERR_ARR_OUTSIDE : err);
    }
    err = readFields(reader);
    if (err != MetaIoError.OK) { return err; }
    err = reader.EndArray();
    if (err != MetaIoError.OK) { return err; }
    return err;
  }

  public override MetaIoError readFields(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    reset();
    if ((err = base.readFields(reader)) != MetaIoError.OK) { return err; }
    if ((err = target.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_StopScript.target', " + err); return err; }
    if ((err = reader.ReadI32(ref id)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_StopScript.id', " + err); return err; }

    return err;
  }
  /// <summary>
  /// Two: target and id.
  /// </summary>
  public override int getFieldsCount() { return 2; }
} 
 
/// <summary>
/// Record with a single int id and no target; in the stream, id follows the base fields directly.
/// </summary>
public class Script_StopScriptInAllUnits : ScriptBase, IMetaStruct { 
  public uint CLASS_ID() { return STATIC_CLASS_ID; }
  public static uint STATIC_CLASS_ID = 209980150;
  public string CLASS_NAME() { return "Script_StopScriptInAllUnits"; }

  public int id;

  public Script_StopScriptInAllUnits() { }

  public void reset() {
    base.reset();
    id = 0;
  }

  public override void copy(IMetaStruct other) {
    copyFrom((Script_StopScriptInAllUnits)other);
  }

  public void copyFrom(Script_StopScriptInAllUnits other) {
    reset();
    base.copyFrom(other);
    id = other.id;
  }

  public override IMetaStruct clone() {
    Script_StopScriptInAllUnits newStruct = new Script_StopScriptInAllUnits();
    newStruct.copy(this);
    return newStruct;
  }

  public override MetaIoError write(IDataWriter writer) {
    MetaIoError err = writer.BeginArray(getFieldsCount());
    if (err != MetaIoError.OK) { return err; }
    err = writeFields(writer);
    if (err != MetaIoError.OK) { return err; }
    return writer.EndArray();
  }

  public override MetaIoError writeFields(IDataWriter writer) {
    MetaIoError err = MetaIoError.OK;
    if ((err = base.writeFields(writer)) != MetaIoError.OK) { 
      return err; 
    }
    if ((err = writer.WriteI32(id)) != MetaIoError.OK) { 
      return err; 
    }
    return err;
  }

  public override MetaIoError read(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    err = reader.BeginArray();
    if (err != MetaIoError.OK) {
      return (err == MetaIoError.NONE ? MetaIoError.ERR_ARR_OUTSIDE : err);
    }
    err = readFields(reader);
    if (err != MetaIoError.OK) { return err; }
    err = reader.EndArray();
    if (err != MetaIoError.OK) { return err; }
    return err;
  }

  public override MetaIoError readFields(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    reset();
    if ((err = base.readFields(reader)) != MetaIoError.OK) { return err; }
    if ((err = reader.ReadI32(ref id)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_StopScriptInAllUnits.id', " + err); return err; }

    return err;
  }
  /// <summary>
  /// One: id.
  /// </summary>
  public override int getFieldsCount() { return 1; }
} 
 
/// <summary>
/// Record with matcher, script_id, script_must_be_running, var and radius, written in that order
/// after the base fields.
/// </summary>
public class Script_GetAliveUnitByScript : ScriptBase, IMetaStruct { 
  public uint CLASS_ID() { return STATIC_CLASS_ID; }
  public static uint STATIC_CLASS_ID = 174053513;
  public string CLASS_NAME() { return "Script_GetAliveUnitByScript"; }

  public int script_id;
  public ConfMatcher matcher = default(ConfMatcher);
  /// <summary>
  /// Defaults to 1, both here and in reset; it is written as U32, so any nonzero value round-trips
  /// unchanged.
  /// </summary>
  public uint script_must_be_running = (uint)1;
  /// <summary>
  /// var is created with new, and reset re-creates it when it is null, like ConfMemVar.name.
  /// </summary>
  public ConfVarName var = new ConfVarName();
  public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat radius = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0.00f;

  public Script_GetAliveUnitByScript() { }

  public void reset() {
    base.reset();
    matcher.reset();
    script_id = 0;
    script_must_be_running = 1;
    if (var == null) { var = new ConfVarName(); }
    var.reset();
    radius = 0.00f;
  }

  public override void copy(IMetaStruct other) {
    copyFrom((Script_GetAliveUnitByScript)other);
  }

  public void copyFrom(Script_GetAliveUnitByScript other) {
    reset();
    base.copyFrom(other);
    matcher.copyFrom(other.matcher);
    script_id = other.script_id;
    script_must_be_running = other.script_must_be_running;
    // var is copied through its own copyFrom into the instance that reset guaranteed to exist, so
    // no null check is needed here.
    var.copyFrom(other.var);
    radius = other.radius;
  }

  public override IMetaStruct clone() {
    Script_GetAliveUnitByScript newStruct = new Script_GetAliveUnitByScript();
    newStruct.copy(this);
    return newStruct;
  }

  public override MetaIoError write(IDataWriter writer) {
    MetaIoError err = writer.BeginArray(getFieldsCount());
    if (err != MetaIoError.OK) { return err; }
    err = writeFields(writer);
    if (err != MetaIoError.OK) { return err; }
    return writer.EndArray();
  }

  public override MetaIoError writeFields(IDataWriter writer) {
    MetaIoError err = MetaIoError.OK;
    if ((err = base.writeFields(writer)) != MetaIoError.OK) { 
      return err; 
    }
    if ((err = matcher.write(writer)) != MetaIoError.OK) { 
      return err; 
    }
    if ((err = writer.WriteI32(script_id)) != MetaIoError.OK) { 
      return err; 
    }
    if ((err = writer.WriteU32(script_must_be_running)) != MetaIoError.OK) { 
      return err; 
    }
    if ((err = var.write(writer)) != MetaIoError.OK) { 
      return err; 
    }
    if ((err = writer.WriteFloat(radius)) != MetaIoError.OK) { 
      return err; 
    }
    return err;
  }

  public override MetaIoError read(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    err = reader.BeginArray();
    if (err != MetaIoError.OK) {
      return (err == MetaIoError.NONE ? MetaIoError.ERR_ARR_OUTSIDE : err);
    }
    err = readFields(reader);
    if (err != MetaIoError.OK) { return err; }
    err = reader.EndArray();
    if (err != MetaIoError.OK) { return err; }
    return err;
  }

  public override MetaIoError readFields(IDataReader reader) {
    MetaIoError err = MetaIoError.OK;
    reset();
    if ((err = base.readFields(reader)) != MetaIoError.OK) { return err; }
    if ((err = matcher.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_GetAliveUnitByScript.matcher', " + err); return err; }
    if ((err = reader.ReadI32(ref script_id)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_GetAliveUnitByScript.script_id', " + err); return err; }
    if ((err = reader.ReadU32(ref script_must_be_running)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_GetAliveUnitByScript.script_must_be_running', " + err); return err; }
    if ((err = var.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_GetAliveUnitByScript.var', " + err); return err; }
    float _ObscuredFloat_radius = 0.00f;
    // radius goes through a float local as in Script_ScriptArea: it is assigned only when
    // ReadFloat succeeds, and otherwise stays at 0.
    if ((err = reader.ReadFloat(ref _ObscuredFloat_radius)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_GetAliveUnitByScript.radius', " + err); return err; }; radius = _ObscuredFloat_radius;

    return err;
  }
  /// <summary>
  /// Five: matcher, script_id, script_must_be_running, var and radius.
  /// </summary>
  public override int getFieldsCount() { return 5; }
} 

}
