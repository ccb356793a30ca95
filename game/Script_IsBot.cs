/*
 * Declares a script step with no fields of its own beyond ScriptBase. reset, copy and the field
 * reads and writes only call the base, while write and read still frame the data in an array with
 * a field count of 0.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Script_IsBot : ScriptBase, IMetaStruct {
	public Script_IsBot() { }
	public static uint STATIC_CLASS_ID = 0x8afadd3;
	public uint CLASS_ID() { return  0x8afadd3; }
	public string CLASS_NAME() { return "Script_IsBot"; }

	public void reset() {
		base.reset();
	}

	public override void copy(IMetaStruct other) { copyFrom((Script_IsBot)other); }
	public void copyFrom(Script_IsBot other) {
		reset();
		base.copyFrom(other);
	}

	/// <summary>
	/// clone builds a fresh instance and fills it through copy, which resets it before taking the
	/// base state from this one.
	/// </summary>
	public override IMetaStruct clone() {
		Script_IsBot dst = new Script_IsBot();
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
		if ((err = reader.BeginArray())!=0) return err == MetaIoError.ERROR_ELEMENT_MISMATCH ? MetaIoError.ERROR_ARRAY_SIZE_MISMATCH : err;
		if ((err = readFields(reader))!=0) return err;
		if ((err = reader.EndArray())!=0) return err;
		return err;
	}

	/// <summary>
	/// A failing base read is returned unchanged, and nothing is logged at this level.
	/// </summary>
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
