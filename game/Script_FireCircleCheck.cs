/*
 * Holds three float settings, cooldown, chance and min_distance, on top of ScriptBase, and copies
 * or serializes them in that fixed order. write wraps the base fields and the three floats in one
 * array. read opens that array, then readFields resets the object and reads the base fields
 * followed by the floats. copyFrom and clone go through reset, then the base copy, then the field
 * copy.
 */
using CodeStage.AntiCheat.ObscuredTypes;
namespace game {
	public class Script_FireCircleCheck : ScriptBase, IMetaStruct {
		/// <summary>
		/// All three settings are ObscuredFloat; each crosses the stream through an explicit float
		/// cast on write and a float local on read.
		/// </summary>
		public ObscuredFloat cooldown = (float) 0f;
		public ObscuredFloat chance = (float) 0f;
		public ObscuredFloat min_distance = (float) 0f;
		public static uint STATIC_CLASS_ID = 260291087;
		public uint CLASS_ID() {
			return 260291087;
		}
		public string CLASS_NAME() {
			return "Script_FireCircleCheck";
		}
		public void reset() {
			base.reset();; 
			this.cooldown = (float) 0f;
			this.chance = (float) 0f;
			this.min_distance = (float) 0f;
		}
		public override void copy(IMetaStruct other) {
			this.copyFrom((Script_FireCircleCheck) other);
		}
		public void copyFrom(Script_FireCircleCheck other) {
			this.reset();
			base.copyFrom(other);
			this.cooldown = other.cooldown;
			this.chance = other.chance;
			this.min_distance = other.min_distance;
		}
		public override IMetaStruct clone() {
			var clone = new Script_FireCircleCheck();
			clone.copy(this);
			return clone;
		}
		public override MetaIoError write(IDataWriter writer) {
			// Stops at the first error: a failed BeginArray or field write returns before EndArray
			// is called.
			MetaIoError err = writer.BeginArray(this.getFieldsCount());
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			err = this.writeFields(writer);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			return writer.EndArray();
		}
		public override MetaIoError writeFields(IDataWriter writer) {
			MetaIoError err = MetaIoError.NO_ERROR;
			err = base.writeFields(writer);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			err = writer.WriteFloat((float) this.cooldown);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			err = writer.WriteFloat((float) this.chance);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			err = writer.WriteFloat((float) this.min_distance);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			return err;
		}
		public override MetaIoError read(IDataReader reader) {
			MetaIoError err = MetaIoError.NO_ERROR;
			err = reader.BeginArray();
			if(err != MetaIoError.NO_ERROR) {
				// END_OF_ARRAY here is reported as TOO_FEW_FIELDS; other errors are returned
				// unchanged.
				return err != MetaIoError.END_OF_ARRAY ? err : MetaIoError.TOO_FEW_FIELDS;
			}
			err = this.readFields(reader);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			err = reader.EndArray();
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			return err;
		}
		public override MetaIoError readFields(IDataReader reader) {
			MetaIoError err = MetaIoError.NO_ERROR;
			// Resetting first means a read that fails part-way leaves cooldown, chance or
			// min_distance at 0 for every field not yet reached.
			this.reset();
			err = base.readFields(reader);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			float cooldown = 0;
			err = reader.ReadFloat(ref cooldown);
			if(err != MetaIoError.NO_ERROR) {
				MetaHelper.LogError("Failed read 'Script_FireCircleCheck.cooldown', " + err);
				return err;
			}
			this.cooldown = (float) cooldown;
			float chance = 0;
			err = reader.ReadFloat(ref chance);
			if(err != MetaIoError.NO_ERROR) {
				MetaHelper.LogError("Failed read 'Script_FireCircleCheck.chance', " + err);
				return err;
			}
			this.chance = (float) chance;
			float min_distance = 0;
			err = reader.ReadFloat(ref min_distance);
			if(err != MetaIoError.NO_ERROR) {
				MetaHelper.LogError("Failed read 'Script_FireCircleCheck.min_distance', " + err);
				return err;
			}
			this.min_distance = (float) min_distance;
			return err;
		}
		public override int getFieldsCount() {
			// 3 counts cooldown, chance and min_distance, the fields written after
			// base.writeFields; keep it equal to that number.
			return 3;
		}
	}
}
