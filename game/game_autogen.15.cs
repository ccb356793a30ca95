/*
 * Defines script step records built on ScriptBase, each holding a few parameters such as flags,
 * ids, names, enums or nested ConfVarName and ConfCraftItem values. Every class follows the same
 * cycle: reset restores defaults, copyFrom and clone duplicate state, write emits an array of base
 * fields followed by the class's own fields in declaration order, and read consumes the same
 * layout back through readFields. Reading must mirror writing field for field, because values are
 * matched by position, not by name. Each step returns a MetaIoError and stops at the first
 * failure, and read failures are logged with the class and field name.
 */
using System;
using System.Runtime.CompilerServices;

namespace game {
/// <summary>
/// Script step with one byte flag, stored after the ScriptBase fields as a single unsigned 8-bit
/// value.
/// </summary>
public class Script_ShowCraftIngredient : ScriptBase, IMetaStruct {
	/// <summary>
	/// Treated as a flag, but any byte value is stored and read back unchanged because nothing
	/// checks the range; reset sets it to 0.
	/// </summary>
	public byte is_ability_upgrade;

	public Script_ShowCraftIngredient() {
		
	}

	/// <summary>
	/// Holds the same number that CLASS_ID returns, so the id can be read without an instance;
	/// changing one without the other makes them disagree.
	/// </summary>
	public static uint STATIC_CLASS_ID = 10583921;

	public uint CLASS_ID() {
		return 10583921;
	}

	public string CLASS_NAME() {
		return "Script_ShowCraftIngredient";
	}

	/// <summary>
	/// Clears the inherited state first, then this class's own field, so a reset object matches a
	/// freshly built one.
	/// </summary>
	public void reset() {
		base.reset();
		is_ability_upgrade = (byte) 0;
	}
 
	/// <summary>
	/// The cast throws InvalidCastException when other is any IMetaStruct that is not this class.
	/// </summary>
	public override void copy(IMetaStruct other) {
		copyFrom((Script_ShowCraftIngredient) other);
	}

	public void copyFrom(Script_ShowCraftIngredient other) {
		// Starts from defaults, then lets the base class copy its part before the own field is
		// taken over.
		reset();
		base.copyFrom(other);
		is_ability_upgrade = other.is_ability_upgrade;
	}

	/// <summary>
	/// Builds a new instance and fills it through copy, so the result is a separate object whose
	/// fields hold the same values.
	/// </summary>
	public override IMetaStruct clone() {
		Script_ShowCraftIngredient clone = new game.Script_ShowCraftIngredient();
		clone.copy(this);
		return clone;
	}

	/// <summary>
	/// Opens an array sized by getFieldsCount, writes the fields, then closes it; an error from the
	/// first two steps returns at once and EndArray is not called.
	/// </summary>
	public override MetaIoError write(IDataWriter writer) {
		var error = writer.BeginArray(getFieldsCount());
		if (error != MetaIoError.OK) {
			return error;
		}

		error = writeFields(writer);
		if (error != MetaIoError.OK) {
			return error;
		}

		return writer.EndArray();
	}

	/// <summary>
	/// Base fields go first and own fields after; readFields consumes them in this same order, so
	/// reordering here without reordering there misreads every later value.
	/// </summary>
	public override MetaIoError writeFields(IDataWriter writer) {
		var error = MetaIoError.OK;
		if ((error = base.writeFields(writer)) != MetaIoError.OK) {
			return error;
		}
		if ((error = writer.WriteU8(is_ability_upgrade)) != MetaIoError.OK) {
			return error;
		}
		return error;
	}

	/// <summary>
	/// Wraps readFields in BeginArray and EndArray, mirroring write.
	/// </summary>
	public override MetaIoError read(IDataReader reader) {
		var error = MetaIoError.OK;
		error = reader.BeginArray();
		if (error != MetaIoError.OK) {
			// END_ARRAY here means the enclosing array ended where this object was expected, so it
			// is reported as ELEMENT_MISSED; any other error passes through as is.
			return error==MetaIoError.END_ARRAY ? MetaIoError.ELEMENT_MISSED : error;
		}

		error = readFields(reader);
		if (error != MetaIoError.OK) {
			return error;
		}

		error = reader.EndArray();
		if (error != MetaIoError.OK) {
			return error;
		}

		return error;
	}

	/// <summary>
	/// Resets before reading, so when a read fails partway the fields not yet read keep their
	/// defaults instead of old values.
	/// </summary>
	public override MetaIoError readFields(IDataReader reader) {
		var error = MetaIoError.OK;
		reset();
		if ((error = base.readFields(reader)) != MetaIoError.OK) {
			return error;
		}
		if ((error = reader.ReadU8(ref is_ability_upgrade)) != MetaIoError.OK) {
			// The log names the class and field so a failing record can be located; the same error
			// is still returned to the caller.
			MetaHelper.LogError("Failed read 'Script_ShowCraftIngredient.is_ability_upgrade', " + error);
			return error;
		}
		return error;
	}

	/// <summary>
	/// Counts only the fields declared in this class (here 1); write passes it to BeginArray as the
	/// array length.
	/// </summary>
	public override int getFieldsCount() {
		return 	1;
	}
}

/// <summary>
/// Script step whose only parameter is a minimum level, stored as an unsigned 32-bit value after
/// the base fields.
/// </summary>
public class Script_UnitHasEnoughItemsToUpgradeSomething : ScriptBase, IMetaStruct {
	public uint min_level;

	public Script_UnitHasEnoughItemsToUpgradeSomething() {
		
	}

	public static uint STATIC_CLASS_ID = 52643828;

	public uint CLASS_ID() {
		return 52643828;
	}

	public string CLASS_NAME() {
		return "Script_UnitHasEnoughItemsToUpgradeSomething";
	}

	public void reset() {
		base.reset();
		// A minimum of 0 is the default after reset or construction.
		min_level = (uint) 0;
	}
 
	public override void copy(IMetaStruct other) {
		copyFrom((Script_UnitHasEnoughItemsToUpgradeSomething) other);
	}

	public void copyFrom(Script_UnitHasEnoughItemsToUpgradeSomething other) {
		reset();
		base.copyFrom(other);
		min_level = other.min_level;
	}

	public override IMetaStruct clone() {
		Script_UnitHasEnoughItemsToUpgradeSomething clone = new game.Script_UnitHasEnoughItemsToUpgradeSomething();
		clone.copy(this);
		return clone;
	}

	public override MetaIoError write(IDataWriter writer) {
		var error = writer.BeginArray(getFieldsCount());
		if (error != MetaIoError.OK) {
			return error;
		}

		error = writeFields(writer);
		if (error != MetaIoError.OK) {
			return error;
		}

		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer) {
		var error = MetaIoError.OK;
		if ((error = base.writeFields(writer)) != MetaIoError.OK) {
			return error;
		}
		// WriteU32 carries the full uint range, so any value from 0 to 4294967295 round-trips.
		if ((error = writer.WriteU32(min_level)) != MetaIoError.OK) {
			return error;
		}
		return error;
	}

	public override MetaIoError read(IDataReader reader) {
		var error = MetaIoError.OK;
		error = reader.BeginArray();
		// As in the other classes, a missing object shows up as ELEMENT_MISSED rather than
		// END_ARRAY.
		if (error != MetaIoError.OK) {
			return error==MetaIoError.END_ARRAY ? MetaIoError.ELEMENT_MISSED : error;
		}

		error = readFields(reader);
		if (error != MetaIoError.OK) {
			return error;
		}

		error = reader.EndArray();
		if (error != MetaIoError.OK) {
			return error;
		}

		return error;
	}

	public override MetaIoError readFields(IDataReader reader) {
		var error = MetaIoError.OK;
		reset();
		if ((error = base.readFields(reader)) != MetaIoError.OK) {
			return error;
		}
		if ((error = reader.ReadU32(ref min_level)) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'Script_UnitHasEnoughItemsToUpgradeSomething.min_level', " + error);
			return error;
		}
		return error;
	}

	public override int getFieldsCount() {
		return 	1;
	}
}

/// <summary>
/// Script step naming an object by string and carrying a byte flag; on the wire the string comes
/// before the flag.
/// </summary>
public class Script_ShowObject : ScriptBase, IMetaStruct {
	/// <summary>
	/// Starts as String.Empty and reset restores String.Empty, so the field is non-null after
	/// construction or reset.
	/// </summary>
	public string obj = String.Empty;
	public byte show;

	public Script_ShowObject() {
		
	}

	public static uint STATIC_CLASS_ID = 18601536;

	public uint CLASS_ID() {
		return 18601536;
	}

	public string CLASS_NAME() {
		return "Script_ShowObject";
	}

	public void reset() {
		base.reset();
		obj = String.Empty;
		show = (byte) 0;
	}
 
	public override void copy(IMetaStruct other) {
		copyFrom((Script_ShowObject) other);
	}

	public void copyFrom(Script_ShowObject other) {
		reset();
		base.copyFrom(other);
		// Takes other's string reference; strings are immutable, so a later change to either
		// object replaces its reference instead of altering shared text.
		obj = other.obj;
		show = other.show;
	}

	public override IMetaStruct clone() {
		Script_ShowObject clone = new game.Script_ShowObject();
		clone.copy(this);
		return clone;
	}

	public override MetaIoError write(IDataWriter writer) {
		var error = writer.BeginArray(getFieldsCount());
		if (error != MetaIoError.OK) {
			return error;
		}

		error = writeFields(writer);
		if (error != MetaIoError.OK) {
			return error;
		}

		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer) {
		var error = MetaIoError.OK;
		if ((error = base.writeFields(writer)) != MetaIoError.OK) {
			return error;
		}
		// obj is written before show, matching declaration order and the order readFields expects.
		if ((error = writer.WriteString(obj)) != MetaIoError.OK) {
			return error;
		}
		if ((error = writer.WriteU8(show)) != MetaIoError.OK) {
			return error;
		}
		return error;
	}

	public override MetaIoError read(IDataReader reader) {
		var error = MetaIoError.OK;
		error = reader.BeginArray();
		if (error != MetaIoError.OK) {
			return error==MetaIoError.END_ARRAY ? MetaIoError.ELEMENT_MISSED : error;
		}

		error = readFields(reader);
		if (error != MetaIoError.OK) {
			return error;
		}

		error = reader.EndArray();
		if (error != MetaIoError.OK) {
			return error;
		}

		return error;
	}

	public override MetaIoError readFields(IDataReader reader) {
		var error = MetaIoError.OK;
		reset();
		if ((error = base.readFields(reader)) != MetaIoError.OK) {
			return error;
		}
		// A failure here returns before show is read, leaving show at the 0 that reset gave it.
		if ((error = reader.ReadString(ref obj)) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'Script_ShowObject.obj', " + error);
			return error;
		}
		if ((error = reader.ReadU8(ref show)) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'Script_ShowObject.show', " + error);
			return error;
		}
		return error;
	}

	public override int getFieldsCount() {
		// Two own fields, obj and show, so the array holds two entries after the base fields.
		return 	2;
	}
}

/// <summary>
/// Script step with an enum cost kind, an unsigned index and a nested ConfVarName, written in that
/// order after the base fields.
/// </summary>
public class Script_GetPotionCost : ScriptBase, IMetaStruct {
	public EnumPotionCost type;
	public uint index;
	/// <summary>
	/// Created with the object and reused afterward: reset and copyFrom work on this instance
	/// rather than replacing it.
	/// </summary>
	public game.ConfVarName out_var = new game.ConfVarName();

	public Script_GetPotionCost() {
		
	}

	public static uint STATIC_CLASS_ID = 89193922;

	public uint CLASS_ID() {
		return 89193922;
	}

	public string CLASS_NAME() {
		return "Script_GetPotionCost";
	}

	public void reset() {
		base.reset();
		// BREW is the default kind after reset.
		type = (EnumPotionCost) EnumPotionCost.BREW;
		index = (uint) 0;
		// Recreates out_var only when it was set to null from outside, then resets it in place, so
		// reset never leaves a null nested value.
		if (out_var == null) {
			out_var = new game.ConfVarName();
		}
		out_var.reset();
	}
 
	public override void copy(IMetaStruct other) {
		copyFrom((Script_GetPotionCost) other);
	}

	public void copyFrom(Script_GetPotionCost other) {
		reset();
		base.copyFrom(other);
		type = other.type;
		index = other.index;
		// Copies into the ConfVarName this object already owns instead of taking other's
		// reference.
		out_var.copyFrom(other.out_var);
	}

	public override IMetaStruct clone() {
		Script_GetPotionCost clone = new game.Script_GetPotionCost();
		clone.copy(this);
		return clone;
	}

	public override MetaIoError write(IDataWriter writer) {
		var error = writer.BeginArray(getFieldsCount());
		if (error != MetaIoError.OK) {
			return error;
		}

		error = writeFields(writer);
		if (error != MetaIoError.OK) {
			return error;
		}

		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer) {
		var error = MetaIoError.OK;
		if ((error = base.writeFields(writer)) != MetaIoError.OK) {
			return error;
		}
		// The enum is stored as its underlying int through a cast, so the wire value is the
		// numeric member value, not its name.
		if ((error = writer.WriteI32((int) type)) != MetaIoError.OK) {
			return error;
		}
		if ((error = writer.WriteU32(index)) != MetaIoError.OK) {
			return error;
		}
		// The nested value is written through its own write method, not writeFields, and any error
		// it returns stops this method.
		if ((error = out_var.write(writer)) != MetaIoError.OK) {
			return error;
		}
		return error;
	}

	public override MetaIoError read(IDataReader reader) {
		var error = MetaIoError.OK;
		error = reader.BeginArray();
		if (error != MetaIoError.OK) {
			return error==MetaIoError.END_ARRAY ? MetaIoError.ELEMENT_MISSED : error;
		}

		error = readFields(reader);
		if (error != MetaIoError.OK) {
			return error;
		}

		error = reader.EndArray();
		if (error != MetaIoError.OK) {
			return error;
		}

		return error;
	}

	public override MetaIoError readFields(IDataReader reader) {
		var error = MetaIoError.OK;
		reset();
		if ((error = base.readFields(reader)) != MetaIoError.OK) {
			return error;
		}
		// ReadI32 needs an int by ref, so the value is read into a local first and cast afterward.
		int type_int = 0;
		if ((error = reader.ReadI32(ref type_int)) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'Script_GetPotionCost.type', " + error);
			return error;
		}
		// The cast does not check the range: a stored 7 becomes (EnumPotionCost)7 even if no
		// member has that value.
		type = (EnumPotionCost) type_int;
		if ((error = reader.ReadU32(ref index)) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'Script_GetPotionCost.index', " + error);
			return error;
		}
		// out_var is read last, after type and index, matching writeFields; a failure here keeps
		// the two values already read.
		if ((error = out_var.read(reader)) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'Script_GetPotionCost.out_var', " + error);
			return error;
		}
		return error;
	}

	public override int getFieldsCount() {
		// Three own fields: type, index and out_var.
		return 	3;
	}
}

/// <summary>
/// Script step with a nested ConfVarName followed by a byte flag; the nested value is written
/// first.
/// </summary>
public class Script_FindVisibleLootChest : ScriptBase, IMetaStruct {
	public game.ConfVarName out_var = new game.ConfVarName();
	public byte allow_in_battle;

	public Script_FindVisibleLootChest() {
		
	}

	public static uint STATIC_CLASS_ID = 99000763;

	public uint CLASS_ID() {
		return 99000763;
	}

	public string CLASS_NAME() {
		return "Script_FindVisibleLootChest";
	}

	public void reset() {
		base.reset();
		// Guarantees a non-null out_var before resetting it, as the later copy and read calls use
		// it without a check.
		if (out_var == null) {
			out_var = new game.ConfVarName();
		}
		out_var.reset();
		// The flag defaults to 0 after reset.
		allow_in_battle = (byte) 0;
	}
 
	public override void copy(IMetaStruct other) {
		copyFrom((Script_FindVisibleLootChest) other);
	}

	public void copyFrom(Script_FindVisibleLootChest other) {
		reset();
		base.copyFrom(other);
		// The nested value is copied into the existing instance and the flag is assigned directly.
		out_var.copyFrom(other.out_var);
		allow_in_battle = other.allow_in_battle;
	}

	public override IMetaStruct clone() {
		Script_FindVisibleLootChest clone = new game.Script_FindVisibleLootChest();
		clone.copy(this);
		return clone;
	}

	public override MetaIoError write(IDataWriter writer) {
		var error = writer.BeginArray(getFieldsCount());
		if (error != MetaIoError.OK) {
			return error;
		}

		error = writeFields(writer);
		if (error != MetaIoError.OK) {
			return error;
		}

		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer) {
		var error = MetaIoError.OK;
		if ((error = base.writeFields(writer)) != MetaIoError.OK) {
			return error;
		}
		// out_var precedes allow_in_battle on the wire, the same order readFields reads them.
		if ((error = out_var.write(writer)) != MetaIoError.OK) {
			return error;
		}
		if ((error = writer.WriteU8(allow_in_battle)) != MetaIoError.OK) {
			return error;
		}
		return error;
	}

	public override MetaIoError read(IDataReader reader) {
		var error = MetaIoError.OK;
		error = reader.BeginArray();
		if (error != MetaIoError.OK) {
			return error==MetaIoError.END_ARRAY ? MetaIoError.ELEMENT_MISSED : error;
		}

		error = readFields(reader);
		if (error != MetaIoError.OK) {
			return error;
		}

		error = reader.EndArray();
		if (error != MetaIoError.OK) {
			return error;
		}

		return error;
	}

	public override MetaIoError readFields(IDataReader reader) {
		var error = MetaIoError.OK;
		reset();
		if ((error = base.readFields(reader)) != MetaIoError.OK) {
			return error;
		}
		// If the nested read fails, allow_in_battle is never read and stays at 0.
		if ((error = out_var.read(reader)) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'Script_FindVisibleLootChest.out_var', " + error);
			return error;
		}
		if ((error = reader.ReadU8(ref allow_in_battle)) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'Script_FindVisibleLootChest.allow_in_battle', " + error);
			return error;
		}
		return error;
	}

	public override int getFieldsCount() {
		return 	2;
	}
}

/// <summary>
/// Script step whose only parameter is an EnumItemList value, stored as a 32-bit signed int.
/// </summary>
public class Script_CanAddJob : ScriptBase, IMetaStruct {
	public EnumItemList type;

	public Script_CanAddJob() {
		
	}

	public static uint STATIC_CLASS_ID = 240221442;

	public uint CLASS_ID() {
		return 240221442;
	}

	public string CLASS_NAME() {
		return "Script_CanAddJob";
	}

	public void reset() {
		base.reset();
		// INVENTORY is the default list after reset.
		type = (EnumItemList) EnumItemList.INVENTORY;
	}
 
	public override void copy(IMetaStruct other) {
		copyFrom((Script_CanAddJob) other);
	}

	public void copyFrom(Script_CanAddJob other) {
		reset();
		base.copyFrom(other);
		type = other.type;
	}

	public override IMetaStruct clone() {
		Script_CanAddJob clone = new game.Script_CanAddJob();
		clone.copy(this);
		return clone;
	}

	public override MetaIoError write(IDataWriter writer) {
		var error = writer.BeginArray(getFieldsCount());
		if (error != MetaIoError.OK) {
			return error;
		}

		error = writeFields(writer);
		if (error != MetaIoError.OK) {
			return error;
		}

		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer) {
		var error = MetaIoError.OK;
		if ((error = base.writeFields(writer)) != MetaIoError.OK) {
			return error;
		}
		// The enum goes out as its numeric value via the int cast.
		if ((error = writer.WriteI32((int) type)) != MetaIoError.OK) {
			return error;
		}
		return error;
	}

	public override MetaIoError read(IDataReader reader) {
		var error = MetaIoError.OK;
		error = reader.BeginArray();
		if (error != MetaIoError.OK) {
			return error==MetaIoError.END_ARRAY ? MetaIoError.ELEMENT_MISSED : error;
		}

		error = readFields(reader);
		if (error != MetaIoError.OK) {
			return error;
		}

		error = reader.EndArray();
		if (error != MetaIoError.OK) {
			return error;
		}

		return error;
	}

	public override MetaIoError readFields(IDataReader reader) {
		var error = MetaIoError.OK;
		reset();
		if ((error = base.readFields(reader)) != MetaIoError.OK) {
			return error;
		}
		int type_int = 0;
		if ((error = reader.ReadI32(ref type_int)) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'Script_CanAddJob.type', " + error);
			return error;
		}
		// No range check: any int read is kept as an EnumItemList value, named member or not.
		type = (EnumItemList) type_int;
		return error;
	}

	public override int getFieldsCount() {
		return 	1;
	}
}

/// <summary>
/// Same field layout and wire format as Script_CanAddJob: one EnumItemList stored as an int after
/// the base fields.
/// </summary>
public class Script_HasJobDone : ScriptBase, IMetaStruct {
	public EnumItemList type;

	public Script_HasJobDone() {
		
	}

	public static uint STATIC_CLASS_ID = 94305440;

	public uint CLASS_ID() {
		return 94305440;
	}

	public string CLASS_NAME() {
		return "Script_HasJobDone";
	}

	public void reset() {
		base.reset();
		// Defaults to INVENTORY, as in Script_CanAddJob.
		type = (EnumItemList) EnumItemList.INVENTORY;
	}
 
	public override void copy(IMetaStruct other) {
		copyFrom((Script_HasJobDone) other);
	}

	public void copyFrom(Script_HasJobDone other) {
		reset();
		base.copyFrom(other);
		type = other.type;
	}

	public override IMetaStruct clone() {
		Script_HasJobDone clone = new game.Script_HasJobDone();
		clone.copy(this);
		return clone;
	}

	public override MetaIoError write(IDataWriter writer) {
		var error = writer.BeginArray(getFieldsCount());
		if (error != MetaIoError.OK) {
			return error;
		}

		error = writeFields(writer);
		if (error != MetaIoError.OK) {
			return error;
		}

		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer) {
		var error = MetaIoError.OK;
		if ((error = base.writeFields(writer)) != MetaIoError.OK) {
			return error;
		}
		if ((error = writer.WriteI32((int) type)) != MetaIoError.OK) {
			return error;
		}
		return error;
	}

	public override MetaIoError read(IDataReader reader) {
		var error = MetaIoError.OK;
		error = reader.BeginArray();
		if (error != MetaIoError.OK) {
			return error==MetaIoError.END_ARRAY ? MetaIoError.ELEMENT_MISSED : error;
		}

		error = readFields(reader);
		if (error != MetaIoError.OK) {
			return error;
		}

		error = reader.EndArray();
		if (error != MetaIoError.OK) {
			return error;
		}

		return error;
	}

	public override MetaIoError readFields(IDataReader reader) {
		var error = MetaIoError.OK;
		reset();
		if ((error = base.readFields(reader)) != MetaIoError.OK) {
			return error;
		}
		int type_int = 0;
		if ((error = reader.ReadI32(ref type_int)) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'Script_HasJobDone.type', " + error);
			return error;
		}
		// The read int is cast without validation, so unknown values are kept.
		type = (EnumItemList) type_int;
		return error;
	}

	public override int getFieldsCount() {
		return 	1;
	}
}

/// <summary>
/// Script step with an EnumItemList, a nested ConfCraftItem and a nested ConfVarName, written in
/// that order after the base fields.
/// </summary>
public class Script_FindJob : ScriptBase, IMetaStruct {
	public EnumItemList type;
	public game.ConfCraftItem spec = new game.ConfCraftItem();
	public game.ConfVarName out_var = new game.ConfVarName();

	public Script_FindJob() {
		
	}

	public static uint STATIC_CLASS_ID = 196257871;

	public uint CLASS_ID() {
		return 196257871;
	}

	public string CLASS_NAME() {
		return "Script_FindJob";
	}

	public void reset() {
		base.reset();
		type = (EnumItemList) EnumItemList.INVENTORY;
		// Both nested values are recreated only if null and then reset in place, so later copyFrom
		// and read calls always have an instance to work on.
		if (spec == null) {
			spec = new game.ConfCraftItem();
		}
		spec.reset();
		if (out_var == null) {
			out_var = new game.ConfVarName();
		}
		out_var.reset();
	}
 
	public override void copy(IMetaStruct other) {
		copyFrom((Script_FindJob) other);
	}

	public void copyFrom(Script_FindJob other) {
		reset();
		base.copyFrom(other);
		type = other.type;
		// Both nested values are copied into the instances this object owns, not shared with
		// other.
		spec.copyFrom(other.spec);
		out_var.copyFrom(other.out_var);
	}

	public override IMetaStruct clone() {
		Script_FindJob clone = new game.Script_FindJob();
		clone.copy(this);
		return clone;
	}

	public override MetaIoError write(IDataWriter writer) {
		var error = writer.BeginArray(getFieldsCount());
		if (error != MetaIoError.OK) {
			return error;
		}

		error = writeFields(writer);
		if (error != MetaIoError.OK) {
			return error;
		}

		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer) {
		var error = MetaIoError.OK;
		if ((error = base.writeFields(writer)) != MetaIoError.OK) {
			return error;
		}
		// The enum value comes first, then spec, then out_var; readFields follows the same
		// sequence.
		if ((error = writer.WriteI32((int) type)) != MetaIoError.OK) {
			return error;
		}
		if ((error = spec.write(writer)) != MetaIoError.OK) {
			return error;
		}
		if ((error = out_var.write(writer)) != MetaIoError.OK) {
			return error;
		}
		return error;
	}

	public override MetaIoError read(IDataReader reader) {
		var error = MetaIoError.OK;
		error = reader.BeginArray();
		if (error != MetaIoError.OK) {
			return error==MetaIoError.END_ARRAY ? MetaIoError.ELEMENT_MISSED : error;
		}

		error = readFields(reader);
		if (error != MetaIoError.OK) {
			return error;
		}

		error = reader.EndArray();
		if (error != MetaIoError.OK) {
			return error;
		}

		return error;
	}

	public override MetaIoError readFields(IDataReader reader) {
		var error = MetaIoError.OK;
		reset();
		if ((error = base.readFields(reader)) != MetaIoError.OK) {
			return error;
		}
		int type_int = 0;
		if ((error = reader.ReadI32(ref type_int)) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'Script_FindJob.type', " + error);
			return error;
		}
		type = (EnumItemList) type_int;
		// A failure reading spec returns before out_var is read, so out_var keeps its reset state.
		if ((error = spec.read(reader)) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'Script_FindJob.spec', " + error);
			return error;
		}
		if ((error = out_var.read(reader)) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'Script_FindJob.out_var', " + error);
			return error;
		}
		return error;
	}

	public override int getFieldsCount() {
		// Three own fields: type, spec and out_var.
		return 	3;
	}
}

/// <summary>
/// Script step carrying one string, name, written after the base fields.
/// </summary>
public class Script_EventFire : ScriptBase, IMetaStruct {
	public string name = String.Empty;

	public Script_EventFire() {
		
	}

	public static uint STATIC_CLASS_ID = 235941522;

	public uint CLASS_ID() {
		return 235941522;
	}

	public string CLASS_NAME() {
		return "Script_EventFire";
	}

	public void reset() {
		base.reset();
		// reset restores String.Empty, so name is non-null after reset.
		name = String.Empty;
	}
 
	public override void copy(IMetaStruct other) {
		copyFrom((Script_EventFire) other);
	}

	public void copyFrom(Script_EventFire other) {
		reset();
		base.copyFrom(other);
		name = other.name;
	}

	public override IMetaStruct clone() {
		Script_EventFire clone = new game.Script_EventFire();
		clone.copy(this);
		return clone;
	}

	public override MetaIoError write(IDataWriter writer) {
		var error = writer.BeginArray(getFieldsCount());
		if (error != MetaIoError.OK) {
			return error;
		}

		error = writeFields(writer);
		if (error != MetaIoError.OK) {
			return error;
		}

		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer) {
		var error = MetaIoError.OK;
		if ((error = base.writeFields(writer)) != MetaIoError.OK) {
			return error;
		}
		if ((error = writer.WriteString(name)) != MetaIoError.OK) {
			return error;
		}
		return error;
	}

	public override MetaIoError read(IDataReader reader) {
		var error = MetaIoError.OK;
		error = reader.BeginArray();
		if (error != MetaIoError.OK) {
			return error==MetaIoError.END_ARRAY ? MetaIoError.ELEMENT_MISSED : error;
		}

		error = readFields(reader);
		if (error != MetaIoError.OK) {
			return error;
		}

		error = reader.EndArray();
		if (error != MetaIoError.OK) {
			return error;
		}

		return error;
	}

	public override MetaIoError readFields(IDataReader reader) {
		var error = MetaIoError.OK;
		reset();
		if ((error = base.readFields(reader)) != MetaIoError.OK) {
			return error;
		}
		// name is passed by ref, so the reader assigns the field directly rather than through a
		// local.
		if ((error = reader.ReadString(ref name)) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'Script_EventFire.name', " + error);
			return error;
		}
		return error;
	}

	public override int getFieldsCount() {
		return 	1;
	}
}

/// <summary>
/// Script step with the same layout as Script_EventFire: one string name after the base fields.
/// </summary>
public class Script_EventWait : ScriptBase, IMetaStruct {
	public string name = String.Empty;

	public Script_EventWait() {
		
	}

	public static uint STATIC_CLASS_ID = 186688696;

	public uint CLASS_ID() {
		return 186688696;
	}

	public string CLASS_NAME() {
		return "Script_EventWait";
	}

	public void reset() {
		base.reset();
		name = String.Empty;
	}
 
	public override void copy(IMetaStruct other) {
		copyFrom((Script_EventWait) other);
	}

	public void copyFrom(Script_EventWait other) {
		reset();
		base.copyFrom(other);
		// Shares the string reference from other, as strings are immutable.
		name = other.name;
	}

	public override IMetaStruct clone() {
		Script_EventWait clone = new game.Script_EventWait();
		clone.copy(this);
		return clone;
	}

	public override MetaIoError write(IDataWriter writer) {
		var error = writer.BeginArray(getFieldsCount());
		if (error != MetaIoError.OK) {
			return error;
		}

		error = writeFields(writer);
		if (error != MetaIoError.OK) {
			return error;
		}

		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer) {
		var error = MetaIoError.OK;
		if ((error = base.writeFields(writer)) != MetaIoError.OK) {
			return error;
		}
		if ((error = writer.WriteString(name)) != MetaIoError.OK) {
			return error;
		}
		return error;
	}

	public override MetaIoError read(IDataReader reader) {
		var error = MetaIoError.OK;
		error = reader.BeginArray();
		if (error != MetaIoError.OK) {
			return error==MetaIoError.END_ARRAY ? MetaIoError.ELEMENT_MISSED : error;
		}

		error = readFields(reader);
		if (error != MetaIoError.OK) {
			return error;
		}

		error = reader.EndArray();
		if (error != MetaIoError.OK) {
			return error;
		}

		return error;
	}

	public override MetaIoError readFields(IDataReader reader) {
		var error = MetaIoError.OK;
		reset();
		if ((error = base.readFields(reader)) != MetaIoError.OK) {
			return error;
		}
		// A failure is logged with this class's own name, which tells it apart from the same
		// failure in Script_EventFire.
		if ((error = reader.ReadString(ref name)) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'Script_EventWait.name', " + error);
			return error;
		}
		return error;
	}

	public override int getFieldsCount() {
		return 	1;
	}
}

/// <summary>
/// Script step with an unsigned id and a byte flag, written in that order after the base fields.
/// </summary>
public class Script_ShowUnit : ScriptBase, IMetaStruct {
	public uint proto_id;
	public byte show;

	public Script_ShowUnit() {
		
	}

	public static uint STATIC_CLASS_ID = 132008504;

	public uint CLASS_ID() {
		return 132008504;
	}

	public string CLASS_NAME() {
		return "Script_ShowUnit";
	}

	public void reset() {
		base.reset();
		proto_id = (uint) 0;
		// Both fields default to 0 after reset.
		show = (byte) 0;
	}
 
	public override void copy(IMetaStruct other) {
		copyFrom((Script_ShowUnit) other);
	}

	public void copyFrom(Script_ShowUnit other) {
		reset();
		base.copyFrom(other);
		proto_id = other.proto_id;
		show = other.show;
	}

	public override IMetaStruct clone() {
		Script_ShowUnit clone = new game.Script_ShowUnit();
		clone.copy(this);
		return clone;
	}

	public override MetaIoError write(IDataWriter writer) {
		var error = writer.BeginArray(getFieldsCount());
		if (error != MetaIoError.OK) {
			return error;
		}

		error = writeFields(writer);
		if (error != MetaIoError.OK) {
			return error;
		}

		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer) {
		var error = MetaIoError.OK;
		if ((error = base.writeFields(writer)) != MetaIoError.OK) {
			return error;
		}
		// proto_id goes out as a full 32-bit unsigned value, followed by the one-byte show flag.
		if ((error = writer.WriteU32(proto_id)) != MetaIoError.OK) {
			return error;
		}
		if ((error = writer.WriteU8(show)) != MetaIoError.OK) {
			return error;
		}
		return error;
	}

	public override MetaIoError read(IDataReader reader) {
		var error = MetaIoError.OK;
		error = reader.BeginArray();
		if (error != MetaIoError.OK) {
			return error==MetaIoError.END_ARRAY ? MetaIoError.ELEMENT_MISSED : error;
		}

		error = readFields(reader);
		if (error != MetaIoError.OK) {
			return error;
		}

		error = reader.EndArray();
		if (error != MetaIoError.OK) {
			return error;
		}

		return error;
	}

	public override MetaIoError readFields(IDataReader reader) {
		var error = MetaIoError.OK;
		reset();
		if ((error = base.readFields(reader)) != MetaIoError.OK) {
			return error;
		}
		if ((error = reader.ReadU32(ref proto_id)) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'Script_ShowUnit.proto_id', " + error);
			return error;
		}
		// show is read only after proto_id succeeds; an earlier failure leaves it at 0.
		if ((error = reader.ReadU8(ref show)) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'Script_ShowUnit.show', " + error);
			return error;
		}
		return error;
	}

	/// <summary>
	/// Two own fields, proto_id and show.
	/// </summary>
	public override int getFieldsCount() {
		return 	2;
	}
}

}
