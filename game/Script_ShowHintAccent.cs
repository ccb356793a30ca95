/*
 * Holds the settings of a script step that shows a hint accent: a HUD path string, a ConfVec3
 * offset and three floats, mask_size, show_time and timescale, kept as ObscuredFloat. reset
 * restores the floats to 256, 4 and 0.05, with an empty path and a zero offset, and both copyFrom
 * and readFields start from that state. writeFields emits the base fields and then the five values
 * in declaration order, and readFields reads them back in the same order. getFieldsCount,
 * writeFields and readFields must therefore change together.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Script_ShowHintAccent : ScriptBase, IMetaStruct {
	public Script_ShowHintAccent() { }
	public static uint STATIC_CLASS_ID = 0x53d782;
	public uint CLASS_ID() { return  0x53d782; }
	public string CLASS_NAME() { return "Script_ShowHintAccent"; }
	public string hud_path = string.Empty;
	public ConfVec3 offset = new ConfVec3();
	public ObscuredFloat mask_size = 256f;
	public ObscuredFloat show_time = 4f;
	public ObscuredFloat timescale = 0.05f;

	public void reset() {
		base.reset();
		hud_path = string.Empty;
		// After offset.reset the components are forced to 0, so the default offset is zero
		// whatever ConfVec3.reset sets.
		offset.reset();
		offset.x = 0f;
		offset.y = 0f;
		offset.z = 0f;
		mask_size = 256f;
		show_time = 4f;
		timescale = 0.05f;
	}

	public override void copy(IMetaStruct other) { copyFrom((Script_ShowHintAccent)other); }
	public void copyFrom(Script_ShowHintAccent other) {
		reset();
		base.copyFrom(other);
		hud_path = other.hud_path;
		offset.copyFrom(other.offset);
		mask_size = other.mask_size;
		show_time = other.show_time;
		timescale = other.timescale;
	}

	public override IMetaStruct clone() {
		Script_ShowHintAccent dst = new Script_ShowHintAccent();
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
		if ((err = writer.WriteString(hud_path))!=0) return err;
		if ((err = offset.write(writer))!=0) return err;
		if ((err = writer.WriteFloat(mask_size))!=0) return err;
		if ((err = writer.WriteFloat(show_time))!=0) return err;
		if ((err = writer.WriteFloat(timescale))!=0) return err;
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
		if ((err = reader.ReadString(ref hud_path))!=0) {
			MetaHelper.LogError("Failed read 'Script_ShowHintAccent.hud_path', " + err);
	
			return err;
		}
		if ((err = offset.read(reader))!=0) {
			MetaHelper.LogError("Failed read 'Script_ShowHintAccent.offset', " + err);
	
			return err;
		}
		// Each float is read into a plain local and assigned only on success, because the fields
		// are ObscuredFloat. A failure stops reading; for example, a failed show_time read leaves
		// mask_size holding the value read, show_time at 4 and timescale at 0.05.
		float varmask_size = 0.0f;
		if ((err = reader.ReadFloat(ref varmask_size))!=0) {
			MetaHelper.LogError("Failed read 'Script_ShowHintAccent.mask_size', " + err);
	
			return err;
		}
		mask_size = varmask_size;
		float varshow_time = 0.0f;
		if ((err = reader.ReadFloat(ref varshow_time))!=0) {
			MetaHelper.LogError("Failed read 'Script_ShowHintAccent.show_time', " + err);
	
			return err;
		}
		show_time = varshow_time;
		float vartimescale = 0.0f;
		if ((err = reader.ReadFloat(ref vartimescale))!=0) {
			MetaHelper.LogError("Failed read 'Script_ShowHintAccent.timescale', " + err);
	
			return err;
		}
		timescale = vartimescale;
		return err;
	}

	public override int getFieldsCount() {
		// Counts the five fields this class adds: hud_path, offset and the three floats.
		return 5;
	}
}
}
