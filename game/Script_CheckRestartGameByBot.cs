/*
 * Defines a script step with no fields of its own. reset, copy and clone only pass through to
 * ScriptBase, and serialization wraps whatever ScriptBase writes in an array. Because
 * getFieldsCount returns 0, write passes 0 to BeginArray.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Script_CheckRestartGameByBot : ScriptBase, IMetaStruct {
	public Script_CheckRestartGameByBot() { }
	public static uint STATIC_CLASS_ID = 0xc66cdca;
	public uint CLASS_ID() { return  0xc66cdca; }
	public string CLASS_NAME() { return "Script_CheckRestartGameByBot"; }

	public void reset() {
		base.reset();
	}

	public override void copy(IMetaStruct other) { copyFrom((Script_CheckRestartGameByBot)other); }
	public void copyFrom(Script_CheckRestartGameByBot other) {
		reset();
		base.copyFrom(other);
	}

	public override IMetaStruct clone() {
		Script_CheckRestartGameByBot dst = new Script_CheckRestartGameByBot();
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
		return err;
	}

	public override MetaIoError read(IDataReader reader) {
		MetaIoError err =0;
		// Even with no fields of its own, reading must consume the array opening and closing that
		// write emits. An element mismatch at the opening is reported as an array size mismatch.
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
		return err;
	}

	public override int getFieldsCount() {
		return 0;
	}
}
}
