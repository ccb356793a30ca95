/*
 * Holds a single ConfTarget on top of ScriptBase, defaulting to type PLAYER, and serializes it
 * after the base fields inside an array framed by write and read. copyFrom and readFields both
 * reset first, so the target starts as PLAYER before the values from other or from the stream are
 * applied.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Script_CopyCharacterEquipment : ScriptBase, IMetaStruct {
	public Script_CopyCharacterEquipment() { }
	public static uint STATIC_CLASS_ID = 0x4fd1363;
	public uint CLASS_ID() { return  0x4fd1363; }
	public string CLASS_NAME() { return "Script_CopyCharacterEquipment"; }
	public ConfTarget target = new ConfTarget();

	public void reset() {
		base.reset();
		target.reset();
		// The type is assigned after target.reset, so the default is PLAYER rather than whatever
		// ConfTarget.reset sets.
		target.type = EnumTargetType.PLAYER;
	}

	public override void copy(IMetaStruct other) { copyFrom((Script_CopyCharacterEquipment)other); }
	public void copyFrom(Script_CopyCharacterEquipment other) {
		reset();
		base.copyFrom(other);
		target.copyFrom(other.target);
	}

	public override IMetaStruct clone() {
		Script_CopyCharacterEquipment dst = new Script_CopyCharacterEquipment();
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
		// A base read failure returns without logging here, while a target failure is logged with
		// the field name before it is returned.
		MetaIoError tmp2 = target.read(reader);
		err = tmp2;
		if (tmp2 != MetaIoError.SUCCESS) {
			MetaHelper.LogError("Failed read 'Script_CopyCharacterEquipment.target', " + err);
	
			return err;
		}

		return err;
	}

	public override int getFieldsCount() {
		// Counts the one field this class adds. Keep it in step with writeFields and readFields.
		return 1;
	}
}
}
