/*
 * Defines script step records that derive from ScriptBase and implement IMetaStruct, each able to
 * reset to defaults, deep-copy itself and serialize to an IDataWriter or read back from an
 * IDataReader. Writing goes write → BeginArray(getFieldsCount()) → writeFields, which emits base
 * fields first and then this class's own fields in declaration order. Reading mirrors it: read
 * opens the array, then readFields calls reset and reads the same fields in the same order, so the
 * two field lists must stay in step because the format is positional. Any non-OK MetaIoError stops
 * processing at once and is returned, and readFields also logs which field failed.
 */
using game;
using System.Collections.Generic;
using static game.MetaHelper;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
/// <summary>
/// Script step holding a position, a message given either as one string or as a list, and two
/// obscured floats.
/// </summary>
public class Script_SaySimple : ScriptBase, IMetaStruct {
	/// <summary>
	/// The new modifier hides the base class's static id; the value must match what CLASS_ID()
	/// returns.
	/// </summary>
	public static new uint  STATIC_CLASS_ID = 131797950u;
	public ConfPosition  pos = new ConfPosition();
	public string  _msg = string.Empty;
	/// <summary>
	/// ObscuredFloat keeps the value in an obscured form in memory and converts implicitly to and
	/// from float, which is how the assignments here and WriteFloat work with it.
	/// </summary>
	public ObscuredFloat  ttl = 0.0f;
	public ObscuredFloat  dir = 1.0f;
	/// <summary>
	/// Fallback message list that the msg getter reads only when _msg is empty.
	/// </summary>
	public List<string> __msg = new List<string>();
	/// <summary>
	/// Setting msg stores only _msg and leaves __msg untouched. Any non-empty value makes the
	/// getter ignore the list, and an empty value makes it fall back to the list again.
	/// </summary>
	public string msg { 
		// A non-empty _msg is passed through L_T; otherwise the result comes from L_FromList over
		// __msg, both helpers coming from the static MetaHelper import.
		get { return _msg.Length != 0 ? L_T(_msg) : L_FromList(__msg); } 
		set { _msg = value; } 
	}
	/// <summary>
	/// Instance form of the class id; keep it equal to STATIC_CLASS_ID.
	/// </summary>
	public uint CLASS_ID() { return 131797950u; }
	public string CLASS_NAME() { return "Script_SaySimple"; }

	/// <summary>
	/// Because reset is declared new and not override, calling reset through a ScriptBase reference
	/// runs only the base version. This one restores ttl to 0 and dir to 1.
	/// </summary>
	public new void reset() {
		base.reset();
		pos.reset();
		_msg = string.Empty;
		ttl = 0.0f;
		dir = 1.0f;
		// The list is recreated if null and then cleared, so the same instance is reused across
		// resets.
		if (__msg == null)  __msg = new List<string>();
		__msg.Clear();
	}
	/// <summary>
	/// The cast throws InvalidCastException if other is not a Script_SaySimple.
	/// </summary>
	public override void copy(IMetaStruct other) { copyFrom((Script_SaySimple)other); }
	public void copyFrom(Script_SaySimple other) { 
		// reset runs first so that the append loop below does not add onto messages already held.
		reset();
		base.copyFrom(other);
		pos.copyFrom(other.pos);
		_msg = other._msg;
		ttl = other.ttl;
		dir = other.dir;
		// The loop copies each string into this object's own list, so later changes to other's
		// list do not reach this one; a null source list leaves the list empty.
		for ( int i = 0; other.__msg != null && i < other.__msg.Count; i++ ) __msg.Add(other.__msg[i]);
	}
	/// <summary>
	/// clone builds a fresh instance and fills it through copy, so nested objects and the list are
	/// copied rather than shared.
	/// </summary>
	public override IMetaStruct clone() { var obj = new Script_SaySimple(); obj.copy(this); return obj; }
	public override MetaIoError write(IDataWriter writer) { 
		MetaIoError err; 
		// The array header carries getFieldsCount(), which counts only this class's own fields,
		// not whatever base.writeFields writes.
		err = writer.BeginArray(getFieldsCount());  if (err != MetaIoError.OK) return err;
		err = writeFields(writer);  if (err != MetaIoError.OK) return err;
		return writer.EndArray(); 
	}
	public override MetaIoError writeFields(IDataWriter writer) { MetaIoError err = MetaIoError.OK; 
 
		// Base fields go first; readFields reads them first as well, so the two orders must match.
		if ((err = base.writeFields(writer)) != MetaIoError.OK) return err;
		if ((err = pos.write(writer)) != MetaIoError.OK) return err;
		if ((err = writer.WriteString(_msg)) != MetaIoError.OK) return err;
		if ((err = writer.WriteFloat(ttl)) != MetaIoError.OK) return err;
		if ((err = writer.WriteFloat(dir)) != MetaIoError.OK) return err;
		// A null list is written as an empty array of size 0, so readers always see an array here.
		if ((err = writer.BeginArray(__msg != null ? __msg.Count : 0)) != MetaIoError.OK) return err;
		for ( int i = 0; __msg != null && i < __msg.Count; i++ ) { if ((err = writer.WriteString(__msg[i])) != MetaIoError.OK) return err; }
		if ((err = writer.EndArray()) != MetaIoError.OK) return err;


		return err; }
	public override MetaIoError read(IDataReader reader) {
		MetaIoError err =  MetaIoError.OK;
		err = reader.BeginArray();
		// A missing array start is reported as INCOMPATIBLE_FORMAT and every other error is passed
		// through unchanged.
		if (err != MetaIoError.OK)	return err == MetaIoError.NOT_FOUND ? MetaIoError.INCOMPATIBLE_FORMAT : err;
		err = readFields(reader);  if (err != MetaIoError.OK) return err;
		err = reader.EndArray();
		if (err != MetaIoError.OK) return err;
		return err;
	}
	/// <summary>
	/// reset clears the list before anything is appended, so reading into a used object replaces
	/// its contents instead of adding to them.
	/// </summary>
	public override MetaIoError readFields(IDataReader reader) {		MetaIoError err = MetaIoError.OK;		reset();
		if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
		if ((err = pos.read(reader)) != MetaIoError.OK) { LogError( "Failed read 'Script_SaySimple.pos', " + err); return err; }
		if ((err = reader.ReadString(ref _msg)) != MetaIoError.OK) { LogError( "Failed read 'Script_SaySimple._msg', " + err); return err; }
		// ReadFloat needs a ref float, and an ObscuredFloat field cannot be passed that way, so
		// the value goes through a temporary and is assigned only after a successful read.
		float tmp_ttl = 0.0f;
		if ((err = reader.ReadFloat(ref tmp_ttl)) != MetaIoError.OK) { LogError( "Failed read 'Script_SaySimple.ttl', " + err); return err; }ttl = tmp_ttl;
		float tmp_dir = 0.0f;
		if ((err = reader.ReadFloat(ref tmp_dir)) != MetaIoError.OK) { LogError( "Failed read 'Script_SaySimple.dir', " + err); return err; }dir = tmp_dir;
		if ((err = reader.BeginArray()) != MetaIoError.OK) { LogError( "Failed read 'Script_SaySimple.__msg.BeginArray', " + err); return err; }
		int size_msg = 0;
		// The element count comes from the reader after BeginArray; on failure the method returns
		// without logging.
		err = reader.GetArraySize(ref size_msg);
		if (err != MetaIoError.OK) return err;
		// Capacity is only raised, never lowered. For a size of 3 it becomes at least 3 and the
		// loop below runs three times, for counts 3, 2 and 1 before the decrement. A zero or
		// negative size adds nothing.
		if (__msg.Capacity < size_msg) __msg.Capacity = size_msg;
		while (size_msg-- > 0) { string tmp___msg = string.Empty; 
			// On a failed element read, the strings read so far stay in __msg.
			if ((err = reader.ReadString(ref tmp___msg)) != MetaIoError.OK) { LogError( "Failed read 'Script_SaySimple.__msg.[]', " + err); return err; }
			__msg.Add(tmp___msg); }
		if ((err = reader.EndArray()) != MetaIoError.OK) { LogError( "Failed read 'Script_SaySimple.__msg.EndArray', " + err); return err; }

		return err;
	}
	/// <summary>
	/// Counts pos, _msg, ttl, dir and __msg: five own fields.
	/// </summary>
	public override int getFieldsCount() { return 5; }
}
/// <summary>
/// Script step that describes changes to a unit through targets, positions, integer settings,
/// flags, a party, a kill value and an active setting.
/// </summary>
public class Script_UnitChange : ScriptBase, IMetaStruct {
	public static new uint  STATIC_CLASS_ID = 6461787u;
	public ConfTarget  unit = new ConfTarget();
	public ConfTarget  set_target = new ConfTarget();
	public ConfPosition  go_pos = new ConfPosition();
	public ConfPosition  pos = new ConfPosition();
	/// <summary>
	/// The three int settings and active all default to -1, and reset restores -1; they are stored
	/// as signed 32-bit values.
	/// </summary>
	public int  screen_check = -1;
	public int  is_collideable = -1;
	public int  is_clickable = -1;
	/// <summary>
	/// Nested flags object; reset recreates it if it is null before resetting it.
	/// </summary>
	public ConfUnitFlags  flags = new ConfUnitFlags();
	/// <summary>
	/// Stored on the wire as its int value through WriteI32.
	/// </summary>
	public EnumParty  party = EnumParty.NONE;
	public uint  kill = 0u;
	public int  active = -1;
	public uint CLASS_ID() { return 6461787u; }
	public string CLASS_NAME() { return "Script_UnitChange"; }

	/// <summary>
	/// After each nested reset the target and position types are set explicitly. unit gets SELF
	/// while set_target, go_pos and pos get NONE, so the defaults differ per field.
	/// </summary>
	public new void reset() {
		base.reset();
		unit.reset();
		unit.type = EnumTargetType.SELF;
		set_target.reset();
		set_target.type = EnumTargetType.NONE;
		go_pos.reset();
		go_pos.type = EnumPositionType.NONE;
		pos.reset();
		pos.type = EnumPositionType.NONE;
		screen_check = -1;
		is_collideable = -1;
		is_clickable = -1;
		if (flags == null)  flags = new ConfUnitFlags();
		flags.reset();
	party = EnumParty.NONE;
	kill = 0u;
	active = -1;
	}
	public override void copy(IMetaStruct other) { copyFrom((Script_UnitChange)other); }
	public void copyFrom(Script_UnitChange other) { 
		// Reset runs before copying so that every field ends up exactly as in other.
		reset();
		base.copyFrom(other);
		unit.copyFrom(other.unit);
		set_target.copyFrom(other.set_target);
		go_pos.copyFrom(other.go_pos);
		pos.copyFrom(other.pos);
		screen_check = other.screen_check;
		is_collideable = other.is_collideable;
		is_clickable = other.is_clickable;
		// Nested objects are copied field by field through copyFrom instead of sharing references
		// with other.
		flags.copyFrom(other.flags);
		party = other.party;
		kill = other.kill;
		active = other.active;
	}
	public override IMetaStruct clone() { var obj = new Script_UnitChange(); obj.copy(this); return obj; }
	public override MetaIoError write(IDataWriter writer) { 
		MetaIoError err; 
		err = writer.BeginArray(getFieldsCount());  if (err != MetaIoError.OK) return err;
		err = writeFields(writer);  if (err != MetaIoError.OK) return err;
		return writer.EndArray(); 
	}
	public override MetaIoError writeFields(IDataWriter writer) { MetaIoError err = MetaIoError.OK; 
 
		if ((err = base.writeFields(writer)) != MetaIoError.OK) return err;
		// Nested objects write themselves, each as its own array, between the scalar fields.
		if ((err = unit.write(writer)) != MetaIoError.OK) return err;
		if ((err = set_target.write(writer)) != MetaIoError.OK) return err;
		if ((err = go_pos.write(writer)) != MetaIoError.OK) return err;
		if ((err = pos.write(writer)) != MetaIoError.OK) return err;
		if ((err = writer.WriteI32(screen_check)) != MetaIoError.OK) return err;
		if ((err = writer.WriteI32(is_collideable)) != MetaIoError.OK) return err;
		if ((err = writer.WriteI32(is_clickable)) != MetaIoError.OK) return err;
		if ((err = flags.write(writer)) != MetaIoError.OK) return err;
		// The enum is cast to int for writing; readFields casts it back in the same position.
		if ((err = writer.WriteI32((int)party)) != MetaIoError.OK) return err;
		if ((err = writer.WriteU32(kill)) != MetaIoError.OK) return err;
		if ((err = writer.WriteI32(active)) != MetaIoError.OK) return err;

		return err; }
	public override MetaIoError read(IDataReader reader) {
		MetaIoError err =  MetaIoError.OK;
		err = reader.BeginArray();
		if (err != MetaIoError.OK)	return err == MetaIoError.NOT_FOUND ? MetaIoError.INCOMPATIBLE_FORMAT : err;
		err = readFields(reader);  if (err != MetaIoError.OK) return err;
		err = reader.EndArray();
		if (err != MetaIoError.OK) return err;
		return err;
	}
	/// <summary>
	/// The reset at the start means a read that fails partway leaves defaults in every field not
	/// yet read.
	/// </summary>
	public override MetaIoError readFields(IDataReader reader) {		MetaIoError err = MetaIoError.OK;		reset();
		if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
		if ((err = unit.read(reader)) != MetaIoError.OK) { LogError( "Failed read 'Script_UnitChange.unit', " + err); return err; }
		if ((err = set_target.read(reader)) != MetaIoError.OK) { LogError( "Failed read 'Script_UnitChange.set_target', " + err); return err; }
		if ((err = go_pos.read(reader)) != MetaIoError.OK) { LogError( "Failed read 'Script_UnitChange.go_pos', " + err); return err; }
		if ((err = pos.read(reader)) != MetaIoError.OK) { LogError( "Failed read 'Script_UnitChange.pos', " + err); return err; }
		if ((err = reader.ReadI32(ref screen_check)) != MetaIoError.OK) { LogError( "Failed read 'Script_UnitChange.screen_check', " + err); return err; }
		if ((err = reader.ReadI32(ref is_collideable)) != MetaIoError.OK) { LogError( "Failed read 'Script_UnitChange.is_collideable', " + err); return err; }
		if ((err = reader.ReadI32(ref is_clickable)) != MetaIoError.OK) { LogError( "Failed read 'Script_UnitChange.is_clickable', " + err); return err; }
		if ((err = flags.read(reader)) != MetaIoError.OK) { LogError( "Failed read 'Script_UnitChange.flags', " + err); return err; }
		int tmp_party = 0;
		// The read int is cast straight to EnumParty, and a C# cast accepts values that are not
		// named members of the enum.
		if ((err = reader.ReadI32(ref tmp_party)) != MetaIoError.OK) { LogError( "Failed read 'Script_UnitChange.party', " + err); return err; }party = (EnumParty)tmp_party;
		uint tmp_kill = 0u;
		// Kill goes through a temporary uint and is assigned only after ReadU32 succeeds.
		if ((err = reader.ReadU32(ref tmp_kill)) != MetaIoError.OK) { LogError( "Failed read 'Script_UnitChange.kill', " + err); return err; }kill = tmp_kill;
		if ((err = reader.ReadI32(ref active)) != MetaIoError.OK) { LogError( "Failed read 'Script_UnitChange.active', " + err); return err; }

		return err;
	}
	/// <summary>
	/// Eleven own fields, matching the eleven writes after base.writeFields.
	/// </summary>
	public override int getFieldsCount() { return 11; }
}
/// <summary>
/// Script step that selects a weapon ability by index, with a byte switch written as an unsigned
/// 8-bit value.
/// </summary>
public class Script_UseWeaponAbility : ScriptBase, IMetaStruct {
	public static new uint  STATIC_CLASS_ID = 161448868u;
	/// <summary>
	/// Unsigned 32-bit index; the default and reset value is 0.
	/// </summary>
	public uint  index = 0u;
	/// <summary>
	/// Single byte, written with WriteU8 and read with ReadU8; reset sets it to 0.
	/// </summary>
	public byte  find_valid_index = 0;
	public uint CLASS_ID() { return 161448868u; }
	public string CLASS_NAME() { return "Script_UseWeaponAbility"; }

	public new void reset() {
		base.reset();
		index = 0u;
		find_valid_index = 0;
	}
	public override void copy(IMetaStruct other) { copyFrom((Script_UseWeaponAbility)other); }
	public void copyFrom(Script_UseWeaponAbility other) { 
		reset();
		base.copyFrom(other);
		index = other.index;
		find_valid_index = other.find_valid_index;
	}
	public override IMetaStruct clone() { var obj = new Script_UseWeaponAbility(); obj.copy(this); return obj; }
	public override MetaIoError write(IDataWriter writer) { 
		MetaIoError err; 
		err = writer.BeginArray(getFieldsCount());  if (err != MetaIoError.OK) return err;
		err = writeFields(writer);  if (err != MetaIoError.OK) return err;
		return writer.EndArray(); 
	}
	public override MetaIoError writeFields(IDataWriter writer) { MetaIoError err = MetaIoError.OK; 
 
		if ((err = base.writeFields(writer)) != MetaIoError.OK) return err;
		// Index then byte; readFields reads them in this same order.
		if ((err = writer.WriteU32(index)) != MetaIoError.OK) return err;
		if ((err = writer.WriteU8(find_valid_index)) != MetaIoError.OK) return err;

		return err; }
	public override MetaIoError read(IDataReader reader) {
		MetaIoError err =  MetaIoError.OK;
		err = reader.BeginArray();
		if (err != MetaIoError.OK)	return err == MetaIoError.NOT_FOUND ? MetaIoError.INCOMPATIBLE_FORMAT : err;
		err = readFields(reader);  if (err != MetaIoError.OK) return err;
		err = reader.EndArray();
		if (err != MetaIoError.OK) return err;
		return err;
	}
	public override MetaIoError readFields(IDataReader reader) {		MetaIoError err = MetaIoError.OK;		reset();
		if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
		if ((err = reader.ReadU32(ref index)) != MetaIoError.OK) { LogError( "Failed read 'Script_UseWeaponAbility.index', " + err); return err; }
		if ((err = reader.ReadU8(ref find_valid_index)) != MetaIoError.OK) { LogError( "Failed read 'Script_UseWeaponAbility.find_valid_index', " + err); return err; }

		return err;
	}
	/// <summary>
	/// Two own fields: index and find_valid_index.
	/// </summary>
	public override int getFieldsCount() { return 2; }
}
/// <summary>
/// Script step with no fields of its own; its state is whatever ScriptBase holds.
/// </summary>
public class Script_FriendRemove : ScriptBase, IMetaStruct {
	public static new uint  STATIC_CLASS_ID = 65938724u;
	public uint CLASS_ID() { return 65938724u; }
	public string CLASS_NAME() { return "Script_FriendRemove"; }

	/// <summary>
	/// Only the base reset runs, since there is nothing else to clear.
	/// </summary>
	public new void reset() {
		base.reset();
	}
	public override void copy(IMetaStruct other) { copyFrom((Script_FriendRemove)other); }
	public void copyFrom(Script_FriendRemove other) { 
		reset();
		base.copyFrom(other);
	}
	public override IMetaStruct clone() { var obj = new Script_FriendRemove(); obj.copy(this); return obj; }
	public override MetaIoError write(IDataWriter writer) { 
		MetaIoError err; 
		// The header count is 0 while base.writeFields may still write base fields inside the
		// array.
		err = writer.BeginArray(getFieldsCount());  if (err != MetaIoError.OK) return err;
		err = writeFields(writer);  if (err != MetaIoError.OK) return err;
		return writer.EndArray(); 
	}
	public override MetaIoError writeFields(IDataWriter writer) { MetaIoError err = MetaIoError.OK; 
 
		if ((err = base.writeFields(writer)) != MetaIoError.OK) return err;

		return err; }
	public override MetaIoError read(IDataReader reader) {
		MetaIoError err =  MetaIoError.OK;
		err = reader.BeginArray();
		if (err != MetaIoError.OK)	return err == MetaIoError.NOT_FOUND ? MetaIoError.INCOMPATIBLE_FORMAT : err;
		err = readFields(reader);  if (err != MetaIoError.OK) return err;
		err = reader.EndArray();
		if (err != MetaIoError.OK) return err;
		return err;
	}
	public override MetaIoError readFields(IDataReader reader) {		MetaIoError err = MetaIoError.OK;		reset();
		// After the base fields there is nothing more to read.
		if ((err = base.readFields(reader)) != MetaIoError.OK) return err;

		return err;
	}
	/// <summary>
	/// Zero own fields.
	/// </summary>
	public override int getFieldsCount() { return 0; }
}
/// <summary>
/// Script step holding only a party value.
/// </summary>
public class Script_PartyIs : ScriptBase, IMetaStruct {
	public static new uint  STATIC_CLASS_ID = 161830613u;
	public EnumParty  party = EnumParty.NONE;
	public uint CLASS_ID() { return 161830613u; }
	public string CLASS_NAME() { return "Script_PartyIs"; }

	public new void reset() {
		base.reset();
		// NONE is both the initial value and the reset value.
		party = EnumParty.NONE;
	}
	public override void copy(IMetaStruct other) { copyFrom((Script_PartyIs)other); }
	public void copyFrom(Script_PartyIs other) { 
		reset();
		base.copyFrom(other);
		party = other.party;
	}
	public override IMetaStruct clone() { var obj = new Script_PartyIs(); obj.copy(this); return obj; }
	public override MetaIoError write(IDataWriter writer) { 
		MetaIoError err; 
		err = writer.BeginArray(getFieldsCount());  if (err != MetaIoError.OK) return err;
		err = writeFields(writer);  if (err != MetaIoError.OK) return err;
		return writer.EndArray(); 
	}
	public override MetaIoError writeFields(IDataWriter writer) { MetaIoError err = MetaIoError.OK; 
 
		if ((err = base.writeFields(writer)) != MetaIoError.OK) return err;
		// The party is written as a signed 32-bit integer.
		if ((err = writer.WriteI32((int)party)) != MetaIoError.OK) return err;

		return err; }
	public override MetaIoError read(IDataReader reader) {
		MetaIoError err =  MetaIoError.OK;
		err = reader.BeginArray();
		if (err != MetaIoError.OK)	return err == MetaIoError.NOT_FOUND ? MetaIoError.INCOMPATIBLE_FORMAT : err;
		err = readFields(reader);  if (err != MetaIoError.OK) return err;
		err = reader.EndArray();
		if (err != MetaIoError.OK) return err;
		return err;
	}
	public override MetaIoError readFields(IDataReader reader) {		MetaIoError err = MetaIoError.OK;		reset();
		if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
		// Read into an int first because ReadI32 needs a ref int, then cast to the enum after
		// success.
		int tmp_party = 0;
		if ((err = reader.ReadI32(ref tmp_party)) != MetaIoError.OK) { LogError( "Failed read 'Script_PartyIs.party', " + err); return err; }party = (EnumParty)tmp_party;

		return err;
	}
	/// <summary>
	/// One own field: party.
	/// </summary>
	public override int getFieldsCount() { return 1; }
}
/// <summary>
/// Script step describing an item check: a prototype id, a craft item spec, an amount and a target.
/// </summary>
public class Script_UnitHasItem : ScriptBase, IMetaStruct {
	public static new uint  STATIC_CLASS_ID = 29709299u;
	public uint  proto_id = 0u;
	public ConfCraftItem  spec = new ConfCraftItem();
	/// <summary>
	/// Amount defaults to 1.0 and reset restores 1.0, not 0.
	/// </summary>
	public ObscuredFloat  amount = 1.0f;
	public ConfTarget  target = new ConfTarget();
	public uint CLASS_ID() { return 29709299u; }
	public string CLASS_NAME() { return "Script_UnitHasItem"; }

	public new void reset() {
		base.reset();
		proto_id = 0u;
		// spec is recreated if null before its reset; target is reset directly and then forced to
		// SELF.
		if (spec == null)  spec = new ConfCraftItem();
		spec.reset();
	amount = 1.0f;
		target.reset();
		target.type = EnumTargetType.SELF;
	}
	public override void copy(IMetaStruct other) { copyFrom((Script_UnitHasItem)other); }
	public void copyFrom(Script_UnitHasItem other) { 
		reset();
		base.copyFrom(other);
		proto_id = other.proto_id;
		// spec and target are copied into this object's own nested instances instead of sharing
		// other's.
		spec.copyFrom(other.spec);
		amount = other.amount;
		target.copyFrom(other.target);
	}
	public override IMetaStruct clone() { var obj = new Script_UnitHasItem(); obj.copy(this); return obj; }
	public override MetaIoError write(IDataWriter writer) { 
		MetaIoError err; 
		err = writer.BeginArray(getFieldsCount());  if (err != MetaIoError.OK) return err;
		err = writeFields(writer);  if (err != MetaIoError.OK) return err;
		return writer.EndArray(); 
	}
	public override MetaIoError writeFields(IDataWriter writer) { MetaIoError err = MetaIoError.OK; 
 
		if ((err = base.writeFields(writer)) != MetaIoError.OK) return err;
		// Order on the wire is proto_id, spec, amount, target; readFields follows the same
		// sequence.
		if ((err = writer.WriteU32(proto_id)) != MetaIoError.OK) return err;
		if ((err = spec.write(writer)) != MetaIoError.OK) return err;
		if ((err = writer.WriteFloat(amount)) != MetaIoError.OK) return err;
		if ((err = target.write(writer)) != MetaIoError.OK) return err;

		return err; }
	public override MetaIoError read(IDataReader reader) {
		MetaIoError err =  MetaIoError.OK;
		err = reader.BeginArray();
		if (err != MetaIoError.OK)	return err == MetaIoError.NOT_FOUND ? MetaIoError.INCOMPATIBLE_FORMAT : err;
		err = readFields(reader);  if (err != MetaIoError.OK) return err;
		err = reader.EndArray();
		if (err != MetaIoError.OK) return err;
		return err;
	}
	public override MetaIoError readFields(IDataReader reader) {		MetaIoError err = MetaIoError.OK;		reset();
		if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
		if ((err = reader.ReadU32(ref proto_id)) != MetaIoError.OK) { LogError( "Failed read 'Script_UnitHasItem.proto_id', " + err); return err; }
		if ((err = spec.read(reader)) != MetaIoError.OK) { LogError( "Failed read 'Script_UnitHasItem.spec', " + err); return err; }
		// Temporary float for the same reason as ttl above: ReadFloat cannot take the
		// ObscuredFloat by ref.
		float tmp_amount = 0.0f;
		if ((err = reader.ReadFloat(ref tmp_amount)) != MetaIoError.OK) { LogError( "Failed read 'Script_UnitHasItem.amount', " + err); return err; }amount = tmp_amount;
		if ((err = target.read(reader)) != MetaIoError.OK) { LogError( "Failed read 'Script_UnitHasItem.target', " + err); return err; }

		return err;
	}
	/// <summary>
	/// Four own fields: proto_id, spec, amount and target.
	/// </summary>
	public override int getFieldsCount() { return 4; }
}
/// <summary>
/// Script step carrying one object name string.
/// </summary>
public class Script_PointToObject : ScriptBase, IMetaStruct {
	public static new uint  STATIC_CLASS_ID = 155949730u;
	public string  obj = string.Empty;
	public uint CLASS_ID() { return 155949730u; }
	public string CLASS_NAME() { return "Script_PointToObject"; }

	public new void reset() {
		base.reset();
		// An empty string is the default and the reset value.
		obj = string.Empty;
	}
	public override void copy(IMetaStruct other) { copyFrom((Script_PointToObject)other); }
	public void copyFrom(Script_PointToObject other) { 
		reset();
		base.copyFrom(other);
		obj = other.obj;
	}
	/// <summary>
	/// Inside clone the local obj hides the field of the same name, so obj here is the new
	/// instance.
	/// </summary>
	public override IMetaStruct clone() { var obj = new Script_PointToObject(); obj.copy(this); return obj; }
	public override MetaIoError write(IDataWriter writer) { 
		MetaIoError err; 
		err = writer.BeginArray(getFieldsCount());  if (err != MetaIoError.OK) return err;
		err = writeFields(writer);  if (err != MetaIoError.OK) return err;
		return writer.EndArray(); 
	}
	public override MetaIoError writeFields(IDataWriter writer) { MetaIoError err = MetaIoError.OK; 
 
		if ((err = base.writeFields(writer)) != MetaIoError.OK) return err;
		if ((err = writer.WriteString(obj)) != MetaIoError.OK) return err;

		return err; }
	public override MetaIoError read(IDataReader reader) {
		MetaIoError err =  MetaIoError.OK;
		err = reader.BeginArray();
		if (err != MetaIoError.OK)	return err == MetaIoError.NOT_FOUND ? MetaIoError.INCOMPATIBLE_FORMAT : err;
		err = readFields(reader);  if (err != MetaIoError.OK) return err;
		err = reader.EndArray();
		if (err != MetaIoError.OK) return err;
		return err;
	}
	public override MetaIoError readFields(IDataReader reader) {		MetaIoError err = MetaIoError.OK;		reset();
		if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
		// ReadString writes straight into the field by ref; on failure the field keeps whatever
		// value the reader left in it.
		if ((err = reader.ReadString(ref obj)) != MetaIoError.OK) { LogError( "Failed read 'Script_PointToObject.obj', " + err); return err; }

		return err;
	}
	/// <summary>
	/// One own field: obj.
	/// </summary>
	public override int getFieldsCount() { return 1; }
}
/// <summary>
/// Script step carrying one object name string, with the same layout and behaviour as
/// Script_PointToObject but its own class id.
/// </summary>
public class Script_ObjectIsActive : ScriptBase, IMetaStruct {
	public static new uint  STATIC_CLASS_ID = 137048278u;
	public string  obj = string.Empty;
	public uint CLASS_ID() { return 137048278u; }
	public string CLASS_NAME() { return "Script_ObjectIsActive"; }

	public new void reset() {
		base.reset();
		obj = string.Empty;
	}
	public override void copy(IMetaStruct other) { copyFrom((Script_ObjectIsActive)other); }
	public void copyFrom(Script_ObjectIsActive other) { 
		reset();
		base.copyFrom(other);
		obj = other.obj;
	}
	/// <summary>
	/// The local obj hides the string field, so copy is called on the new instance.
	/// </summary>
	public override IMetaStruct clone() { var obj = new Script_ObjectIsActive(); obj.copy(this); return obj; }
	public override MetaIoError write(IDataWriter writer) { 
		MetaIoError err; 
		err = writer.BeginArray(getFieldsCount());  if (err != MetaIoError.OK) return err;
		err = writeFields(writer);  if (err != MetaIoError.OK) return err;
		return writer.EndArray(); 
	}
	public override MetaIoError writeFields(IDataWriter writer) { MetaIoError err = MetaIoError.OK; 
 
		if ((err = base.writeFields(writer)) != MetaIoError.OK) return err;
		// The name is the only field written after the base fields.
		if ((err = writer.WriteString(obj)) != MetaIoError.OK) return err;

		return err; }
	public override MetaIoError read(IDataReader reader) {
		MetaIoError err =  MetaIoError.OK;
		err = reader.BeginArray();
		if (err != MetaIoError.OK)	return err == MetaIoError.NOT_FOUND ? MetaIoError.INCOMPATIBLE_FORMAT : err;
		err = readFields(reader);  if (err != MetaIoError.OK) return err;
		err = reader.EndArray();
		if (err != MetaIoError.OK) return err;
		return err;
	}
	public override MetaIoError readFields(IDataReader reader) {		MetaIoError err = MetaIoError.OK;		reset();
		if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
		// reset has already cleared obj, so a failed read still returns the reader's error after
		// logging it.
		if ((err = reader.ReadString(ref obj)) != MetaIoError.OK) { LogError( "Failed read 'Script_ObjectIsActive.obj', " + err); return err; }

		return err;
	}
	/// <summary>
	/// One own field: obj.
	/// </summary>
	public override int getFieldsCount() { return 1; }
}
} // end of namespace
