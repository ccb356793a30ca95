/*
 * Holds parameter records for script steps. Each class keeps a few configuration values on top of
 * ScriptBase, can reset them to defaults, copy them from another instance of the same class, and
 * write or read them as one array through IDataWriter and IDataReader. Writing runs write, then
 * BeginArray(getFieldsCount()), then writeFields, which emits the base fields first and this
 * class's own fields after them in a fixed order, then EndArray. Reading mirrors that path: read,
 * then BeginArray, then readFields, which resets the object and reads the same fields in the same
 * order. Any nonzero MetaIoError stops the sequence at once and is returned to the caller.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using game;

namespace game
{
/// <summary>
/// Adds a ConfTarget, a ConfScript and a uint force_update after the ScriptBase fields. On the wire
/// the order is base fields, target, script, force_update, and reading must follow that same order.
/// </summary>
public class Script_Override : ScriptBase, IMetaStruct
{
	/// <summary>
	/// CLASS_ID returns this same literal, so the static value and the method must be changed
	/// together.
	/// </summary>
	public static uint STATIC_CLASS_ID = 98892388u;
	public uint CLASS_ID()
	{
		return 98892388u;
	}

	public string CLASS_NAME()
	{
		return "Script_Override";
	}

	public ConfTarget target = default(ConfTarget);
	public ConfScript script = default(ConfScript);
	/// <summary>
	/// Defaults to 1 both here and in reset, so a new instance and a reset one hold the same value.
	/// </summary>
	public uint force_update = 1u;

	/// <summary>
	/// Returns the base fields and every field declared here to their defaults. copyFrom and
	/// readFields call this first, so nothing from the previous contents survives them.
	/// </summary>
	public void reset()
	{
		base.reset();
		target.reset();
		script.reset();
		force_update = 1u;
	}

	/// <summary>
	/// The explicit cast throws InvalidCastException for any other IMetaStruct type, and it does so
	/// before anything is copied.
	/// </summary>
	public override void copy(IMetaStruct other)
	{
		copyFrom((Script_Override)other);
	}

	/// <summary>
	/// Resets first, then copies the base fields and the own fields. target and script are filled
	/// through their own copyFrom rather than by assignment.
	/// </summary>
	public void copyFrom(Script_Override other)
	{
		reset();
		base.copyFrom(other);
		target.copyFrom(other.target);
		script.copyFrom(other.script);
		force_update = other.force_update;
	}

	/// <summary>
	/// The new instance gets its values through copy and copyFrom, so it also starts from a reset
	/// state.
	/// </summary>
	public override IMetaStruct clone()
	{
		Script_Override cloned = new Script_Override();
		cloned.copy(this);
		return cloned;
	}

	public override MetaIoError write(IDataWriter writer)
	{
		// The array length is getFieldsCount(), which is the number of fields this class declares
		// (3 here). The base fields are emitted by base.writeFields inside the same array.
		MetaIoError result = writer.BeginArray(getFieldsCount());
		if(result != (MetaIoError)0)
			return result;
		result = writeFields(writer);
		if(result != (MetaIoError)0)
			return result;
		return writer.EndArray();
	}

	/// <summary>
	/// This order is the wire order. readFields must consume the fields in exactly this sequence,
	/// because adding or moving a field on one side only would shift every later value.
	/// </summary>
	public override MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError result = MetaIoError.None;
		result = base.writeFields(writer);
		if(result != (MetaIoError)0)
			return result;
		result = target.write(writer);
		if(result != (MetaIoError)0)
			return result;
		result = script.write(writer);
		if(result != (MetaIoError)0)
			return result;
		// force_update goes out as an unsigned 32-bit value, so any uint round-trips unchanged.
		result = writer.WriteU32(force_update); /// uint32
		if(result != (MetaIoError)0)
			return result;
		return result;
	}

	/// <summary>
	/// Opens the array, reads the fields and closes it. A failure in readFields returns before
	/// EndArray, so the array is left open.
	/// </summary>
	public override MetaIoError read(IDataReader reader)
	{
		MetaIoError result = MetaIoError.None;
		result = reader.BeginArray();
		// A MissingField from BeginArray is returned as EndOfArray. Every other error is returned
		// unchanged.
		if(result != (MetaIoError)0)
			return result != MetaIoError.MissingField ? result : (MetaIoError)MetaIoError.EndOfArray;
		result = readFields(reader);
		if(result != (MetaIoError)0)
			return result;
		result = reader.EndArray();
		if(result != (MetaIoError)0)
			return result;
		return result;
	}

	public override MetaIoError readFields(IDataReader reader)
	{
		MetaIoError result = MetaIoError.None;
		// Because reset runs before reading, a read that stops partway leaves the unread fields at
		// their defaults. For example, a failure on script leaves force_update at 1.
		reset();
		// Errors from the base fields are returned without a log line. Only the fields declared
		// here are logged by name.
		result = base.readFields(reader);
		if(result != (MetaIoError)0)
			return result;
		result = target.read(reader);
		if(result != (MetaIoError)0)
		{
			MetaHelper.LogError("Failed read 'Script_Override.target', " + result);
			return result;
		}
		result = script.read(reader);
		if(result != (MetaIoError)0)
		{
			MetaHelper.LogError("Failed read 'Script_Override.script', " + result);
			return result;
		}
		result = reader.ReadU32(out force_update);
		if(result != (MetaIoError)0)
		{
			MetaHelper.LogError("Failed read 'Script_Override.force_update', " + result);
			return result;
		}
		return result;
	}

	/// <summary>
	/// Counts only the fields declared here: target, script and force_update.
	/// </summary>
	public override int getFieldsCount()
	{
		return 3;
	}
};

/// <summary>
/// Follows the same pattern with a single ConfTarget written after the base fields.
/// </summary>
public class Script_OverrideFinish : ScriptBase, IMetaStruct
{
	public static uint STATIC_CLASS_ID = 25506874u;
	public uint CLASS_ID()
	{
		return 25506874u;
	}

	public string CLASS_NAME()
	{
		return "Script_OverrideFinish";
	}

	public ConfTarget target = default(ConfTarget);

	public void reset()
	{
		base.reset();
		target.reset();
	}

	public override void copy(IMetaStruct other)
	{
		copyFrom((Script_OverrideFinish)other);
	}

	/// <summary>
	/// Resets, copies the base fields, then fills target through its own copyFrom.
	/// </summary>
	public void copyFrom(Script_OverrideFinish other)
	{
		reset();
		base.copyFrom(other);
		target.copyFrom(other.target);
	}

	public override IMetaStruct clone()
	{
		Script_OverrideFinish cloned = new Script_OverrideFinish();
		cloned.copy(this);
		return cloned;
	}

	public override MetaIoError write(IDataWriter writer)
	{
		// The array length here is 1, the single target field. The base fields are still written
		// inside the array by writeFields.
		MetaIoError result = writer.BeginArray(getFieldsCount());
		if(result != (MetaIoError)0)
			return result;
		result = writeFields(writer);
		if(result != (MetaIoError)0)
			return result;
		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError result = MetaIoError.None;
		result = base.writeFields(writer);
		if(result != (MetaIoError)0)
			return result;
		result = target.write(writer);
		if(result != (MetaIoError)0)
			return result;
		return result;
	}

	public override MetaIoError read(IDataReader reader)
	{
		MetaIoError result = MetaIoError.None;
		result = reader.BeginArray();
		if(result != (MetaIoError)0)
			return result != MetaIoError.MissingField ? result : (MetaIoError)MetaIoError.EndOfArray;
		result = readFields(reader);
		if(result != (MetaIoError)0)
			return result;
		result = reader.EndArray();
		if(result != (MetaIoError)0)
			return result;
		return result;
	}

	public override MetaIoError readFields(IDataReader reader)
	{
		MetaIoError result = MetaIoError.None;
		reset();
		// The base result goes into its own local before being copied into result. The outcome is
		// the same as assigning result directly.
		MetaIoError baseReadResult = base.readFields(reader);
		result = baseReadResult;
		if(baseReadResult != (MetaIoError)0)
			return result;
		MetaIoError readTargetResult = target.read(reader);
		result = readTargetResult;
		// Only a failed target read is logged. A failed base read returns above without a message.
		if(readTargetResult != (MetaIoError)0)
		{
			MetaHelper.LogError("Failed read 'Script_OverrideFinish.target', " + result);
			return result;
		}
		return result;
	}

	public override int getFieldsCount()
	{
		// One own field: target.
		return 1;
	}
};

/// <summary>
/// Declares no fields of its own. Its array holds only what ScriptBase writes, and getFieldsCount
/// reports 0.
/// </summary>
public class Script_OverrideNode : ScriptBase, IMetaStruct
{
	public static uint STATIC_CLASS_ID = 244347414u;
	public uint CLASS_ID()
	{
		return 244347414u;
	}

	public string CLASS_NAME()
	{
		return "Script_OverrideNode";
	}


	/// <summary>
	/// Only the base fields exist to reset.
	/// </summary>
	public void reset()
	{
		base.reset();
	}

	public override void copy(IMetaStruct other)
	{
		copyFrom((Script_OverrideNode)other);
	}

	/// <summary>
	/// Copying amounts to a reset followed by the base copy.
	/// </summary>
	public void copyFrom(Script_OverrideNode other)
	{
		reset();
		base.copyFrom(other);
	}

	public override IMetaStruct clone()
	{
		Script_OverrideNode cloned = new Script_OverrideNode();
		cloned.copy(this);
		return cloned;
	}

	public override MetaIoError write(IDataWriter writer)
	{
		MetaIoError result = writer.BeginArray(getFieldsCount());
		if(result != (MetaIoError)0)
			return result;
		result = writeFields(writer);
		if(result != (MetaIoError)0)
			return result;
		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError result = MetaIoError.None;
		result = base.writeFields(writer);
		if(result != (MetaIoError)0)
			return result;
		return result;
	}

	public override MetaIoError read(IDataReader reader)
	{
		MetaIoError result = MetaIoError.None;
		result = reader.BeginArray();
		if(result != (MetaIoError)0)
			return result != MetaIoError.MissingField ? result : (MetaIoError)MetaIoError.EndOfArray;
		result = readFields(reader);
		if(result != (MetaIoError)0)
			return result;
		result = reader.EndArray();
		if(result != (MetaIoError)0)
			return result;
		return result;
	}

	/// <summary>
	/// Resets and reads the base fields, then returns the base result, whether success or error.
	/// </summary>
	public override MetaIoError readFields(IDataReader reader)
	{
		MetaIoError result = MetaIoError.None;
		reset();
		MetaIoError baseReadResult = base.readFields(reader);
		result = baseReadResult;
		if(baseReadResult != (MetaIoError)0)
			return result;
		return result;
	}

	public override int getFieldsCount()
	{
		return 0;
	}
};

/// <summary>
/// Carries a ConfMatcher, an int amount and a float hp_percent, written in the order matcher,
/// amount, hp_percent after the base fields.
/// </summary>
public class Script_CheckEnoughDamagedUnits : ScriptBase, IMetaStruct
{
	public static uint STATIC_CLASS_ID = 215535938u;
	public uint CLASS_ID()
	{
		return 215535938u;
	}

	public string CLASS_NAME()
	{
		return "Script_CheckEnoughDamagedUnits";
	}

	public int amount;
	public ConfMatcher matcher = default(ConfMatcher);
	/// <summary>
	/// Stored as an ObscuredFloat, but written and read as a plain float.
	/// </summary>
	public ObscuredFloat hp_percent = 0;

	/// <summary>
	/// The order of these resets does not matter, because the wire order is set only by writeFields
	/// and readFields.
	/// </summary>
	public void reset()
	{
		base.reset();
		matcher.reset();
		amount = 0;
		hp_percent = 0;
	}

	public override void copy(IMetaStruct other)
	{
		copyFrom((Script_CheckEnoughDamagedUnits)other);
	}

	public void copyFrom(Script_CheckEnoughDamagedUnits other)
	{
		reset();
		base.copyFrom(other);
		matcher.copyFrom(other.matcher);
		amount = other.amount;
		hp_percent = other.hp_percent;
	}

	public override IMetaStruct clone()
	{
		Script_CheckEnoughDamagedUnits cloned = new Script_CheckEnoughDamagedUnits();
		cloned.copy(this);
		return cloned;
	}

	public override MetaIoError write(IDataWriter writer)
	{
		MetaIoError result = writer.BeginArray(getFieldsCount());
		if(result != (MetaIoError)0)
			return result;
		result = writeFields(writer);
		if(result != (MetaIoError)0)
			return result;
		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError result = MetaIoError.None;
		result = base.writeFields(writer);
		if(result != (MetaIoError)0)
			return result;
		result = matcher.write(writer);
		if(result != (MetaIoError)0)
			return result;
		// amount is written as a signed int32, so negative values round-trip as they are.
		result = writer.WriteI32(amount); /// int32
		if(result != (MetaIoError)0)
			return result;
		// The ObscuredFloat converts to float for WriteFloat, so the stream holds an ordinary
		// float value.
		result = writer.WriteFloat(hp_percent);
		if(result != (MetaIoError)0)
			return result;
		return result;
	}

	public override MetaIoError read(IDataReader reader)
	{
		MetaIoError result = MetaIoError.None;
		result = reader.BeginArray();
		if(result != (MetaIoError)0)
			return result != MetaIoError.MissingField ? result : (MetaIoError)MetaIoError.EndOfArray;
		result = readFields(reader);
		if(result != (MetaIoError)0)
			return result;
		result = reader.EndArray();
		if(result != (MetaIoError)0)
			return result;
		return result;
	}

	public override MetaIoError readFields(IDataReader reader)
	{
		MetaIoError result = MetaIoError.None;
		reset();
		result = base.readFields(reader);
		if(result != (MetaIoError)0)
			return result;
		result = matcher.read(reader);
		if(result != (MetaIoError)0)
		{
			MetaHelper.LogError("Failed read 'Script_CheckEnoughDamagedUnits.matcher', " + result);
			return result;
		}
		result = reader.ReadI32(out amount);
		if(result != (MetaIoError)0)
		{
			MetaHelper.LogError("Failed read 'Script_CheckEnoughDamagedUnits.amount', " + result);
			return result;
		}
		// out cannot target the ObscuredFloat field, so the value lands in a plain float first. It
		// is assigned only after ReadFloat succeeds, so on failure hp_percent keeps the 0 set by
		// reset.
		float ___tmp_hp_percent = 0;
		result = reader.ReadFloat(out ___tmp_hp_percent);
		if(result != (MetaIoError)0)
		{
			MetaHelper.LogError("Failed read 'Script_CheckEnoughDamagedUnits.hp_percent', " + result);
			return result;
		}
		hp_percent = ___tmp_hp_percent;
		return result;
	}

	public override int getFieldsCount()
	{
		return 3;
	}
};

/// <summary>
/// Carries a ConfMatcher, a float hp_percent and a ConfVarName var, in the wire order matcher,
/// hp_percent, var.
/// </summary>
public class Script_GetAveragedDamagedUnitsPos : ScriptBase, IMetaStruct
{
	public static uint STATIC_CLASS_ID = 19138516u;
	public uint CLASS_ID()
	{
		return 19138516u;
	}

	public string CLASS_NAME()
	{
		return "Script_GetAveragedDamagedUnitsPos";
	}

	public ConfMatcher matcher = default(ConfMatcher);
	public ObscuredFloat hp_percent = 0;
	/// <summary>
	/// var is a reference object created here. reset recreates it if it is null, so copyFrom and
	/// readFields can call into it without their own null checks.
	/// </summary>
	public ConfVarName var = new ConfVarName();

	public void reset()
	{
		base.reset();
		matcher.reset();
		hp_percent = 0;
		// Recreating var before var.reset keeps reset from dereferencing null if var was set to
		// null from outside.
		if (var == null) var = new ConfVarName();
		var.reset();
	}

	public override void copy(IMetaStruct other)
	{
		copyFrom((Script_GetAveragedDamagedUnitsPos)other);
	}

	public void copyFrom(Script_GetAveragedDamagedUnitsPos other)
	{
		reset();
		base.copyFrom(other);
		matcher.copyFrom(other.matcher);
		hp_percent = other.hp_percent;
		// Copies into this instance's own var object through copyFrom rather than taking the
		// reference held by other.
		var.copyFrom(other.var);
	}

	public override IMetaStruct clone()
	{
		Script_GetAveragedDamagedUnitsPos cloned = new Script_GetAveragedDamagedUnitsPos();
		cloned.copy(this);
		return cloned;
	}

	public override MetaIoError write(IDataWriter writer)
	{
		MetaIoError result = writer.BeginArray(getFieldsCount());
		if(result != (MetaIoError)0)
			return result;
		result = writeFields(writer);
		if(result != (MetaIoError)0)
			return result;
		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError result = MetaIoError.None;
		result = base.writeFields(writer);
		if(result != (MetaIoError)0)
			return result;
		result = matcher.write(writer);
		if(result != (MetaIoError)0)
			return result;
		result = writer.WriteFloat(hp_percent);
		if(result != (MetaIoError)0)
			return result;
		// var writes itself, so its format is whatever ConfVarName.write produces, nested inside
		// this array.
		result = var.write(writer);
		if(result != (MetaIoError)0)
			return result;
		return result;
	}

	public override MetaIoError read(IDataReader reader)
	{
		MetaIoError result = MetaIoError.None;
		result = reader.BeginArray();
		if(result != (MetaIoError)0)
			return result != MetaIoError.MissingField ? result : (MetaIoError)MetaIoError.EndOfArray;
		result = readFields(reader);
		if(result != (MetaIoError)0)
			return result;
		result = reader.EndArray();
		if(result != (MetaIoError)0)
			return result;
		return result;
	}

	public override MetaIoError readFields(IDataReader reader)
	{
		MetaIoError result = MetaIoError.None;
		reset();
		result = base.readFields(reader);
		if(result != (MetaIoError)0)
			return result;
		result = matcher.read(reader);
		if(result != (MetaIoError)0)
		{
			MetaHelper.LogError("Failed read 'Script_GetAveragedDamagedUnitsPos.matcher', " + result);
			return result;
		}
		float ___tmp_hp_percent = 0;
		result = reader.ReadFloat(out ___tmp_hp_percent);
		if(result != (MetaIoError)0)
		{
			MetaHelper.LogError("Failed read 'Script_GetAveragedDamagedUnitsPos.hp_percent', " + result);
			return result;
		}
		// Assigned only after ReadFloat succeeds. A failure here leaves hp_percent at 0, and var
		// stays as reset left it.
		hp_percent = ___tmp_hp_percent;
		result = var.read(reader);
		if(result != (MetaIoError)0)
		{
			MetaHelper.LogError("Failed read 'Script_GetAveragedDamagedUnitsPos.var', " + result);
			return result;
		}
		return result;
	}

	public override int getFieldsCount()
	{
		return 3;
	}
};

/// <summary>
/// Carries a ConfVarName var followed by a float radius, both after the base fields.
/// </summary>
public class Script_GetEnemyUnitsAttackAveragePos : ScriptBase, IMetaStruct
{
	public static uint STATIC_CLASS_ID = 123373498u;
	public uint CLASS_ID()
	{
		return 123373498u;
	}

	public string CLASS_NAME()
	{
		return "Script_GetEnemyUnitsAttackAveragePos";
	}

	public ConfVarName var = new ConfVarName();
	public ObscuredFloat radius = 0;

	public void reset()
	{
		base.reset();
		// The same null guard as in the other classes, so var.reset and later var.read always have
		// an object.
		if (var == null) var = new ConfVarName();
		var.reset();
		radius = 0;
	}

	public override void copy(IMetaStruct other)
	{
		copyFrom((Script_GetEnemyUnitsAttackAveragePos)other);
	}

	public void copyFrom(Script_GetEnemyUnitsAttackAveragePos other)
	{
		reset();
		base.copyFrom(other);
		var.copyFrom(other.var);
		radius = other.radius;
	}

	public override IMetaStruct clone()
	{
		Script_GetEnemyUnitsAttackAveragePos cloned = new Script_GetEnemyUnitsAttackAveragePos();
		cloned.copy(this);
		return cloned;
	}

	public override MetaIoError write(IDataWriter writer)
	{
		MetaIoError result = writer.BeginArray(getFieldsCount());
		if(result != (MetaIoError)0)
			return result;
		result = writeFields(writer);
		if(result != (MetaIoError)0)
			return result;
		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError result = MetaIoError.None;
		result = base.writeFields(writer);
		if(result != (MetaIoError)0)
			return result;
		result = var.write(writer);
		if(result != (MetaIoError)0)
			return result;
		// radius is converted from ObscuredFloat to a plain float for the writer.
		result = writer.WriteFloat(radius);
		if(result != (MetaIoError)0)
			return result;
		return result;
	}

	public override MetaIoError read(IDataReader reader)
	{
		MetaIoError result = MetaIoError.None;
		result = reader.BeginArray();
		if(result != (MetaIoError)0)
			return result != MetaIoError.MissingField ? result : (MetaIoError)MetaIoError.EndOfArray;
		result = readFields(reader);
		if(result != (MetaIoError)0)
			return result;
		result = reader.EndArray();
		if(result != (MetaIoError)0)
			return result;
		return result;
	}

	public override MetaIoError readFields(IDataReader reader)
	{
		MetaIoError result = MetaIoError.None;
		reset();
		result = base.readFields(reader);
		if(result != (MetaIoError)0)
			return result;
		result = var.read(reader);
		if(result != (MetaIoError)0)
		{
			MetaHelper.LogError("Failed read 'Script_GetEnemyUnitsAttackAveragePos.var', " + result);
			return result;
		}
		float ___tmp_radius = 0;
		result = reader.ReadFloat(out ___tmp_radius);
		if(result != (MetaIoError)0)
		{
			MetaHelper.LogError("Failed read 'Script_GetEnemyUnitsAttackAveragePos.radius', " + result);
			return result;
		}
		// radius is updated only after a successful read. A failure leaves the 0 set by reset.
		radius = ___tmp_radius;
		return result;
	}

	public override int getFieldsCount()
	{
		return 2;
	}
};

/// <summary>
/// Carries an EnumSpawnZone zone and a ConfVarName var, written in that order after the base
/// fields.
/// </summary>
public class Script_GetSpawnZonePos : ScriptBase, IMetaStruct
{
	public static uint STATIC_CLASS_ID = 148632003u;
	public uint CLASS_ID()
	{
		return 148632003u;
	}

	public string CLASS_NAME()
	{
		return "Script_GetSpawnZonePos";
	}

	public EnumSpawnZone zone;
	public ConfVarName var = new ConfVarName();

	public void reset()
	{
		base.reset();
		// The reset value is EnumSpawnZone.none, while a field that has never been reset starts at
		// the enum's zero value.
		zone = EnumSpawnZone.none;
		if (var == null) var = new ConfVarName();
		var.reset();
	}

	public override void copy(IMetaStruct other)
	{
		copyFrom((Script_GetSpawnZonePos)other);
	}

	public void copyFrom(Script_GetSpawnZonePos other)
	{
		reset();
		base.copyFrom(other);
		zone = other.zone;
		var.copyFrom(other.var);
	}

	public override IMetaStruct clone()
	{
		Script_GetSpawnZonePos cloned = new Script_GetSpawnZonePos();
		cloned.copy(this);
		return cloned;
	}

	public override MetaIoError write(IDataWriter writer)
	{
		MetaIoError result = writer.BeginArray(getFieldsCount());
		if(result != (MetaIoError)0)
			return result;
		result = writeFields(writer);
		if(result != (MetaIoError)0)
			return result;
		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError result = MetaIoError.None;
		result = base.writeFields(writer);
		if(result != (MetaIoError)0)
			return result;
		// The enum goes on the wire as its int32 value, not as a name.
		result = writer.WriteI32((int)zone);
		if(result != (MetaIoError)0)
			return result;
		result = var.write(writer);
		if(result != (MetaIoError)0)
			return result;
		return result;
	}

	public override MetaIoError read(IDataReader reader)
	{
		MetaIoError result = MetaIoError.None;
		result = reader.BeginArray();
		if(result != (MetaIoError)0)
			return result != MetaIoError.MissingField ? result : (MetaIoError)MetaIoError.EndOfArray;
		result = readFields(reader);
		if(result != (MetaIoError)0)
			return result;
		result = reader.EndArray();
		if(result != (MetaIoError)0)
			return result;
		return result;
	}

	public override MetaIoError readFields(IDataReader reader)
	{
		MetaIoError result = MetaIoError.None;
		reset();
		result = base.readFields(reader);
		if(result != (MetaIoError)0)
			return result;
		// The value is read into an int first because zone has the enum type, which ReadI32 cannot
		// fill through out.
		int ___tmp_zone = 0;
		result = reader.ReadI32(out ___tmp_zone);
		if(result != (MetaIoError)0)
		{
			MetaHelper.LogError("Failed read 'Script_GetSpawnZonePos.zone', " + result);
			return result;
		}
		// The cast accepts any int32 without checking that it names a defined member. A stored 7
		// becomes (EnumSpawnZone)7 whether or not such a member exists.
		zone = (EnumSpawnZone)___tmp_zone;
		result = var.read(reader);
		if(result != (MetaIoError)0)
		{
			MetaHelper.LogError("Failed read 'Script_GetSpawnZonePos.var', " + result);
			return result;
		}
		return result;
	}

	public override int getFieldsCount()
	{
		return 2;
	}
};

/// <summary>
/// Carries a ConfPosition center, a float radius defaulting to 5 and a ConfVarName var, written in
/// that order.
/// </summary>
public class Script_GetWanderPos : ScriptBase, IMetaStruct
{
	public static uint STATIC_CLASS_ID = 184224368u;
	public uint CLASS_ID()
	{
		return 184224368u;
	}

	public string CLASS_NAME()
	{
		return "Script_GetWanderPos";
	}

	public ConfPosition center = default(ConfPosition);
	/// <summary>
	/// Defaults to 5 both here and in reset, so a new instance and a reset one agree.
	/// </summary>
	public ObscuredFloat radius = 5f;
	public ConfVarName var = new ConfVarName();

	public void reset()
	{
		base.reset();
		center.reset();
		radius = 5f;
		if (var == null) var = new ConfVarName();
		var.reset();
	}

	public override void copy(IMetaStruct other)
	{
		copyFrom((Script_GetWanderPos)other);
	}

	public void copyFrom(Script_GetWanderPos other)
	{
		reset();
		base.copyFrom(other);
		center.copyFrom(other.center);
		radius = other.radius;
		var.copyFrom(other.var);
	}

	public override IMetaStruct clone()
	{
		Script_GetWanderPos cloned = new Script_GetWanderPos();
		cloned.copy(this);
		return cloned;
	}

	public override MetaIoError write(IDataWriter writer)
	{
		MetaIoError result = writer.BeginArray(getFieldsCount());
		if(result != (MetaIoError)0)
			return result;
		result = writeFields(writer);
		if(result != (MetaIoError)0)
			return result;
		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError result = MetaIoError.None;
		result = base.writeFields(writer);
		if(result != (MetaIoError)0)
			return result;
		// center writes itself, so its nested layout depends on ConfPosition.write.
		result = center.write(writer);
		if(result != (MetaIoError)0)
			return result;
		result = writer.WriteFloat(radius);
		if(result != (MetaIoError)0)
			return result;
		result = var.write(writer);
		if(result != (MetaIoError)0)
			return result;
		return result;
	}

	public override MetaIoError read(IDataReader reader)
	{
		MetaIoError result = MetaIoError.None;
		result = reader.BeginArray();
		if(result != (MetaIoError)0)
			return result != MetaIoError.MissingField ? result : (MetaIoError)MetaIoError.EndOfArray;
		result = readFields(reader);
		if(result != (MetaIoError)0)
			return result;
		result = reader.EndArray();
		if(result != (MetaIoError)0)
			return result;
		return result;
	}

	public override MetaIoError readFields(IDataReader reader)
	{
		MetaIoError result = MetaIoError.None;
		reset();
		result = base.readFields(reader);
		if(result != (MetaIoError)0)
			return result;
		result = center.read(reader);
		if(result != (MetaIoError)0)
		{
			MetaHelper.LogError("Failed read 'Script_GetWanderPos.center', " + result);
			return result;
		}
		float ___tmp_radius = 0;
		result = reader.ReadFloat(out ___tmp_radius);
		if(result != (MetaIoError)0)
		{
			MetaHelper.LogError("Failed read 'Script_GetWanderPos.radius', " + result);
			return result;
		}
		// The temporary value is copied only on success. If the radius read fails, radius keeps
		// the 5 set by reset, not 0.
		radius = ___tmp_radius;
		result = var.read(reader);
		if(result != (MetaIoError)0)
		{
			MetaHelper.LogError("Failed read 'Script_GetWanderPos.var', " + result);
			return result;
		}
		return result;
	}

	public override int getFieldsCount()
	{
		return 3;
	}
};

/// <summary>
/// Carries five own fields after the base fields: matcher, var, pos, radius and
/// only_in_screen_targets, in that wire order.
/// </summary>
public class Script_GetAveragedUnitsPos : ScriptBase, IMetaStruct
{
	public static uint STATIC_CLASS_ID = 99387220u;
	public uint CLASS_ID()
	{
		return 99387220u;
	}

	public string CLASS_NAME()
	{
		return "Script_GetAveragedUnitsPos";
	}

	public ConfMatcher matcher = default(ConfMatcher);
	public ConfVarName var = new ConfVarName();
	public ConfPosition pos = default(ConfPosition);
	public ObscuredFloat radius = 5f;
	/// <summary>
	/// A byte written with WriteU8, so any value from 0 to 255 round-trips. Nothing here limits it
	/// to 0 or 1.
	/// </summary>
	public byte only_in_screen_targets = 0;

	public void reset()
	{
		base.reset();
		matcher.reset();
		if (var == null) var = new ConfVarName();
		var.reset();
		pos.reset();
		// After pos.reset, the position type is set to NONE explicitly, so a reset instance has
		// NONE whatever ConfPosition.reset leaves. A new instance only gets this once reset runs,
		// which readFields and copyFrom both do first.
		pos.type = EnumPositionType.NONE;
		radius = 5f;
		only_in_screen_targets = 0;
	}

	public override void copy(IMetaStruct other)
	{
		copyFrom((Script_GetAveragedUnitsPos)other);
	}

	public void copyFrom(Script_GetAveragedUnitsPos other)
	{
		reset();
		base.copyFrom(other);
		matcher.copyFrom(other.matcher);
		var.copyFrom(other.var);
		// pos is filled by its own copyFrom after reset has set its type to NONE, so the copied
		// type replaces that NONE.
		pos.copyFrom(other.pos);
		radius = other.radius;
		only_in_screen_targets = other.only_in_screen_targets;
	}

	public override IMetaStruct clone()
	{
		Script_GetAveragedUnitsPos cloned = new Script_GetAveragedUnitsPos();
		cloned.copy(this);
		return cloned;
	}

	public override MetaIoError write(IDataWriter writer)
	{
		MetaIoError result = writer.BeginArray(getFieldsCount());
		if(result != (MetaIoError)0)
			return result;
		result = writeFields(writer);
		if(result != (MetaIoError)0)
			return result;
		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError result = MetaIoError.None;
		result = base.writeFields(writer);
		if(result != (MetaIoError)0)
			return result;
		result = matcher.write(writer);
		if(result != (MetaIoError)0)
			return result;
		result = var.write(writer);
		if(result != (MetaIoError)0)
			return result;
		result = pos.write(writer);
		if(result != (MetaIoError)0)
			return result;
		result = writer.WriteFloat(radius);
		if(result != (MetaIoError)0)
			return result;
		// Written last. readFields reads it last with ReadU8, matching this position.
		result = writer.WriteU8(only_in_screen_targets);
		if(result != (MetaIoError)0)
			return result;
		return result;
	}

	public override MetaIoError read(IDataReader reader)
	{
		MetaIoError result = MetaIoError.None;
		result = reader.BeginArray();
		if(result != (MetaIoError)0)
			return result != MetaIoError.MissingField ? result : (MetaIoError)MetaIoError.EndOfArray;
		result = readFields(reader);
		if(result != (MetaIoError)0)
			return result;
		result = reader.EndArray();
		if(result != (MetaIoError)0)
			return result;
		return result;
	}

	public override MetaIoError readFields(IDataReader reader)
	{
		MetaIoError result = MetaIoError.None;
		reset();
		result = base.readFields(reader);
		if(result != (MetaIoError)0)
			return result;
		result = matcher.read(reader);
		if(result != (MetaIoError)0)
		{
			MetaHelper.LogError("Failed read 'Script_GetAveragedUnitsPos.matcher', " + result);
			return result;
		}
		result = var.read(reader);
		if(result != (MetaIoError)0)
		{
			MetaHelper.LogError("Failed read 'Script_GetAveragedUnitsPos.var', " + result);
			return result;
		}
		// pos.read runs after reset, so a stored position type replaces the NONE set there. A
		// failure here leaves radius at 5 and only_in_screen_targets at 0.
		result = pos.read(reader);
		if(result != (MetaIoError)0)
		{
			MetaHelper.LogError("Failed read 'Script_GetAveragedUnitsPos.pos', " + result);
			return result;
		}
		float ___tmp_radius = 0;
		result = reader.ReadFloat(out ___tmp_radius);
		if(result != (MetaIoError)0)
		{
			MetaHelper.LogError("Failed read 'Script_GetAveragedUnitsPos.radius', " + result);
			return result;
		}
		radius = ___tmp_radius;
		result = reader.ReadU8(out only_in_screen_targets);
		if(result != (MetaIoError)0)
		{
			MetaHelper.LogError("Failed read 'Script_GetAveragedUnitsPos.only_in_screen_targets', " + result);
			return result;
		}
		return result;
	}

	/// <summary>
	/// Five own fields. The base fields are not included in this count.
	/// </summary>
	public override int getFieldsCount()
	{
		return 5;
	}
};



}
