/*
 * Holds a ConfVarName and a radius for a script step on top of ScriptBase, with reset, copy, clone
 * and array-framed serialization. writeFields emits the base fields, then var, then radius as a
 * float, and readFields resets and reads them in the same order. radius is an ObscuredFloat from
 * the anti-cheat library, so it is read into a plain float and assigned only after a successful
 * read.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Script_GetEnemyUnitsBestLineAttackPos : ScriptBase, IMetaStruct {
	public Script_GetEnemyUnitsBestLineAttackPos() { }
	public static uint STATIC_CLASS_ID = 0x8e7d887;
	public uint CLASS_ID() { return  0x8e7d887; }
	public string CLASS_NAME() { return "Script_GetEnemyUnitsBestLineAttackPos"; }
	public ConfVarName var = new ConfVarName();
	public ObscuredFloat radius = 0f;

	public void reset() {
		base.reset();
		if (var == null) {
			var = new ConfVarName();
		}
		var.reset();
		radius = 0f;
	}

	public override void copy(IMetaStruct other) { copyFrom((Script_GetEnemyUnitsBestLineAttackPos)other); }
	public void copyFrom(Script_GetEnemyUnitsBestLineAttackPos other) {
		reset();
		base.copyFrom(other);
		var.copyFrom(other.var);
		radius = other.radius;
	}

	public override IMetaStruct clone() {
		Script_GetEnemyUnitsBestLineAttackPos dst = new Script_GetEnemyUnitsBestLineAttackPos();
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
		// radius is written as its float value through ObscuredFloat's implicit conversion.
		if ((err = writer.WriteFloat(radius))!=0) return err;
		return err;
	}

	public override MetaIoError read(IDataReader reader) {
		MetaIoError err =0;
		if ((err = reader.BeginArray())!=0) return err == MetaIoError.ERROR_ELEMENT_MISMATCH ? MetaIoError.ERROR_ARRAY_SIZE_MISMATCH : err;
		if ((err = readFields(reader))!=0) return err;
		if ((err = reader.EndArray())!=0) return err;
		return err;
	}

	public override MetaIoError readFields(IDataReader reader) {
		MetaIoError err =0;
		reset();
		if ((err = base.readFields(reader))!=0) return err;
		if ((err = var.read(reader))!=0) {
			MetaHelper.LogError("Failed read 'Script_GetEnemyUnitsBestLineAttackPos.var', " + err);
	
			return err;
		}
		// The local is needed because ReadFloat fills a float by reference and radius is an
		// ObscuredFloat. If the read fails, radius keeps its reset value of 0.
		float varradius = 0.0f;
		if ((err = reader.ReadFloat(ref varradius))!=0) {
			MetaHelper.LogError("Failed read 'Script_GetEnemyUnitsBestLineAttackPos.radius', " + err);
	
			return err;
		}
		radius = varradius;
		return err;
	}

	public override int getFieldsCount() {
		return 2;
	}
}
}
