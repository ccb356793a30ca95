/*
 * Stores a ConfVarName and a one-byte check_camera_bounds flag for a script step, with reset,
 * copy, clone and array-framed serialization. writeFields puts the base fields first, then var,
 * then the byte. readFields resets and then reads in the same order, and getFieldsCount reports
 * these 2 fields.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Script_CapPosition : ScriptBase, IMetaStruct {
	public Script_CapPosition() { }
	public static uint STATIC_CLASS_ID = 0xdf1cbe;
	public uint CLASS_ID() { return  0xdf1cbe; }
	public string CLASS_NAME() { return "Script_CapPosition"; }
	public ConfVarName var = new ConfVarName();
	public byte check_camera_bounds = 0;

	public void reset() {
		base.reset();
		// Recreates var if it was set to null, so copyFrom and readFields, which both call reset
		// first, can then use var without a null check.
		if (var == null) {
			var = new ConfVarName();
		}
		var.reset();
		check_camera_bounds = 0;
	}

	public override void copy(IMetaStruct other) { copyFrom((Script_CapPosition)other); }
	public void copyFrom(Script_CapPosition other) {
		reset();
		base.copyFrom(other);
		var.copyFrom(other.var);
		check_camera_bounds = other.check_camera_bounds;
	}

	public override IMetaStruct clone() {
		Script_CapPosition dst = new Script_CapPosition();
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
		// The flag is kept as a byte rather than a bool, and it is written and read as a single
		// unsigned byte (U8).
		if ((err = writer.WriteU8(check_camera_bounds))!=0) return err;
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
			MetaHelper.LogError("Failed read 'Script_CapPosition.var', " + err);
	
			return err;
		}
		// If this read fails, check_camera_bounds stays at the reset value 0.
		if ((err = reader.ReadU8(ref check_camera_bounds))!=0) {
			MetaHelper.LogError("Failed read 'Script_CapPosition.check_camera_bounds', " + err);
	
			return err;
		}
		return err;
	}

	public override int getFieldsCount() {
		return 2;
	}
}
}
