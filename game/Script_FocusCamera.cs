/*
 * Holds one ConfTarget for a script step and moves it through reset, copy, clone and array-framed
 * serialization, writing it after the ScriptBase fields. Unlike the other target-holding scripts
 * here, reset sets no type, so the default is whatever ConfTarget.reset gives.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Script_FocusCamera : ScriptBase, IMetaStruct {
	public Script_FocusCamera() { }
	public static uint STATIC_CLASS_ID = 0x436b8e3;
	public uint CLASS_ID() { return  0x436b8e3; }
	public string CLASS_NAME() { return "Script_FocusCamera"; }
	public ConfTarget target = new ConfTarget();

	public void reset() {
		base.reset();
		target.reset();
	}

	public override void copy(IMetaStruct other) { copyFrom((Script_FocusCamera)other); }
	public void copyFrom(Script_FocusCamera other) {
		reset();
		base.copyFrom(other);
		// Keeps its own ConfTarget instance and copies values into it, rather than taking other's
		// reference.
		target.copyFrom(other.target);
	}

	public override IMetaStruct clone() {
		Script_FocusCamera dst = new Script_FocusCamera();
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
		if ((err = target.write(writer))!=0) return err;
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
		MetaIoError tmp = base.readFields(reader);
		err = tmp;
		if (tmp != MetaIoError.SUCCESS) return err;
		// A target read failure is logged with the field name. A base failure is returned with no
		// log from this class.
		MetaIoError tmp2 = target.read(reader);
		err = tmp2;
		if (tmp2 != MetaIoError.SUCCESS) {
			MetaHelper.LogError("Failed read 'Script_FocusCamera.target', " + err);
	
			return err;
		}

		return err;
	}

	public override int getFieldsCount() {
		return 1;
	}
}
}
