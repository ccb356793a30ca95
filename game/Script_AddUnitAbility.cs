/*
 * Carries four values for a script step on top of ScriptBase: a proto_id, an index, a ConfTarget
 * and a level. writeFields emits them after the base fields in the order u32, i32, target, u32,
 * and readFields reads them back in exactly that order. The two lists must therefore change
 * together with getFieldsCount. reset gives zeros and a target of type SELF, and both copyFrom and
 * readFields start from that state.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Script_AddUnitAbility : ScriptBase, IMetaStruct {
	public Script_AddUnitAbility() { }
	public static uint STATIC_CLASS_ID = 0x359d04c;
	public uint CLASS_ID() { return  0x359d04c; }
	public string CLASS_NAME() { return "Script_AddUnitAbility"; }
	public uint proto_id = 0;
	public int index = 0;
	public ConfTarget target = new ConfTarget();
	public uint level = 0;

	public void reset() {
		base.reset();
		proto_id = 0;
		index = 0;
		target.reset();
		// The type is set after target.reset, so the default target is SELF whatever
		// ConfTarget.reset leaves there.
		target.type = EnumTargetType.SELF;
		level = 0;
	}

	public override void copy(IMetaStruct other) { copyFrom((Script_AddUnitAbility)other); }
	public void copyFrom(Script_AddUnitAbility other) {
		reset();
		base.copyFrom(other);
		proto_id = other.proto_id;
		index = other.index;
		target.copyFrom(other.target);
		level = other.level;
	}

	public override IMetaStruct clone() {
		Script_AddUnitAbility dst = new Script_AddUnitAbility();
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
		if ((err = writer.WriteU32(proto_id))!=0) return err;
		if ((err = writer.WriteI32(index))!=0) return err;
		if ((err = target.write(writer))!=0) return err;
		if ((err = writer.WriteU32(level))!=0) return err;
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
		// Reading stops at the first failing field after logging it. Fields before it keep the
		// values read, and later ones stay at the reset defaults. For example, a failed index read
		// leaves index 0, target SELF and level 0.
		reset();
		if ((err = base.readFields(reader))!=0) return err;
		if ((err = reader.ReadU32(ref proto_id))!=0) {
			MetaHelper.LogError("Failed read 'Script_AddUnitAbility.proto_id', " + err);
	
			return err;
		}
		if ((err = reader.ReadI32(ref index))!=0) {
			MetaHelper.LogError("Failed read 'Script_AddUnitAbility.index', " + err);
	
			return err;
		}
		if ((err = target.read(reader))!=0) {
			MetaHelper.LogError("Failed read 'Script_AddUnitAbility.target', " + err);
	
			return err;
		}
		if ((err = reader.ReadU32(ref level))!=0) {
			MetaHelper.LogError("Failed read 'Script_AddUnitAbility.level', " + err);
	
			return err;
		}
		return err;
	}

	public override int getFieldsCount() {
		return 4;
	}
}
}
