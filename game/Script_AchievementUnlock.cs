/*
 * Holds one string, achievement, on top of the ScriptBase fields, and carries it through reset,
 * copy, clone and an array-framed binary form. write opens an array sized by getFieldsCount, lets
 * writeFields emit the base fields and then the string, and closes the array. read mirrors this
 * through readFields, which resets first, so achievement stays empty unless it is read
 * successfully.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Script_AchievementUnlock : ScriptBase, IMetaStruct {
	public Script_AchievementUnlock() { }
	public static uint STATIC_CLASS_ID = 0xcbc65e1;
	public uint CLASS_ID() { return  0xcbc65e1; }
	public string CLASS_NAME() { return "Script_AchievementUnlock"; }
	public string achievement = string.Empty;

	public void reset() {
		base.reset();
		achievement = string.Empty;
	}

	public override void copy(IMetaStruct other) { copyFrom((Script_AchievementUnlock)other); }
	public void copyFrom(Script_AchievementUnlock other) {
		// Resetting before copying means no value from this instance's previous state survives
		// beyond what other supplies.
		reset();
		base.copyFrom(other);
		achievement = other.achievement;
	}

	public override IMetaStruct clone() {
		Script_AchievementUnlock dst = new Script_AchievementUnlock();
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
		if ((err = writer.WriteString(achievement))!=0) return err;
		return err;
	}

	public override MetaIoError read(IDataReader reader) {
		MetaIoError err =0;
		// An element mismatch when opening the array is reported as an array size mismatch; any
		// other error is returned unchanged.
		if ((err = reader.BeginArray())!=0) return err == MetaIoError.ERROR_ELEMENT_MISMATCH ? MetaIoError.ERROR_ARRAY_SIZE_MISMATCH : err;
		if ((err = readFields(reader))!=0) return err;
		if ((err = reader.EndArray())!=0) return err;
		return err;
	}

	public override MetaIoError readFields(IDataReader reader) {
		MetaIoError err =0;
		reset();
		if ((err = base.readFields(reader))!=0) return err;
		if ((err = reader.ReadString(ref achievement))!=0) {
			MetaHelper.LogError("Failed read 'Script_AchievementUnlock.achievement', " + err);
	
			return err;
		}
		return err;
	}

	public override int getFieldsCount() {
		return 1;
	}
}
}
