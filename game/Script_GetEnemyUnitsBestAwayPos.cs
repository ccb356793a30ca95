/*
 * Holds a ConfVarName, var, for a script step and carries it through reset, copy, clone and
 * array-framed serialization after the ScriptBase fields. readFields and copyFrom both reset
 * first, and reset rebuilds var when it is null, so var is non-null before either of them uses it.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Script_GetEnemyUnitsBestAwayPos : ScriptBase, IMetaStruct {
	public Script_GetEnemyUnitsBestAwayPos() { }
	public static uint STATIC_CLASS_ID = 0x356d179;
	public uint CLASS_ID() { return  0x356d179; }
	public string CLASS_NAME() { return "Script_GetEnemyUnitsBestAwayPos"; }
	public ConfVarName var = new ConfVarName();

	public void reset() {
		base.reset();
		if (var == null) {
			var = new ConfVarName();
		}
		var.reset();
	}

	public override void copy(IMetaStruct other) { copyFrom((Script_GetEnemyUnitsBestAwayPos)other); }
	public void copyFrom(Script_GetEnemyUnitsBestAwayPos other) {
		reset();
		base.copyFrom(other);
		var.copyFrom(other.var);
	}

	public override IMetaStruct clone() {
		Script_GetEnemyUnitsBestAwayPos dst = new Script_GetEnemyUnitsBestAwayPos();
		dst.copy(this);
		return dst;
	}

	public override MetaIoError write(IDataWriter writer) {
		MetaIoError err;
		if ((err = writer.BeginArray(getFieldsCount()))!=0) return err;
		if ((err = writeFields(writer))!=0) return err;
		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer) {
		MetaIoError err =0;
		if ((err = base.writeFields(writer))!=0) return err;
		if ((err = var.write(writer))!=0) return err;
		return err;
	}

	public override MetaIoError read(IDataReader reader) {
		MetaIoError err =0;
		// An element mismatch when opening the array becomes an array size mismatch; any other
		// error is returned as is.
		if ((err = reader.BeginArray())!=0) return err == MetaIoError.ERROR_ELEMENT_MISMATCH ? MetaIoError.ERROR_ARRAY_SIZE_MISMATCH : err;
		if ((err = readFields(reader))!=0) return err;
		if ((err = reader.EndArray())!=0) return err;
		return err;
	}

	public override MetaIoError readFields(IDataReader reader) {
		MetaIoError err =0;
		reset();
		MetaIoError tmp = base.readFields(reader);
		err = tmp;
		if (tmp != MetaIoError.SUCCESS) return err;
		// A failed var read is logged with the field name and returned, whereas the base failure
		// above returns without a log.
		MetaIoError tmp2 = var.read(reader);
		err = tmp2;
		if (tmp2 != MetaIoError.SUCCESS) {
			MetaHelper.LogError("Failed read 'Script_GetEnemyUnitsBestAwayPos.var', " + err);
	
			return err;
		}

		return err;
	}

	/// <summary>
	/// Counts only var, the one field this class adds.
	/// </summary>
	public override int getFieldsCount() {
		return 1;
	}
}
}
