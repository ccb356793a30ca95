/*
 * Stores one float setting, cooldown, on top of ScriptBase, and moves it between instances and a
 * data stream. write puts the base fields and then cooldown inside one array. read opens that
 * array and lets readFields reset the object and refill it. copyFrom and clone both go through
 * reset, so a copy starts from defaults before it takes the source's values.
 */
using CodeStage.AntiCheat.ObscuredTypes;
namespace game {
	public class Script_CheckCooldown : ScriptBase, IMetaStruct {
		/// <summary>
		/// Kept as an ObscuredFloat, so every write and every read goes through an explicit float
		/// cast.
		/// </summary>
		public ObscuredFloat cooldown = (float) 0f;
		public static uint STATIC_CLASS_ID = 149254721;
		public uint CLASS_ID() {
			return 149254721;
		}
		public string CLASS_NAME() {
			return "Script_CheckCooldown";
		}
		public void reset() {
			base.reset();; 
			this.cooldown = (float) 0f;
		}
		public override void copy(IMetaStruct other) {
			this.copyFrom((Script_CheckCooldown) other);
		}
		public void copyFrom(Script_CheckCooldown other) {
			this.reset();
			base.copyFrom(other);
			this.cooldown = other.cooldown;
		}
		public override IMetaStruct clone() {
			var clone = new Script_CheckCooldown();
			clone.copy(this);
			return clone;
		}
		public override MetaIoError write(IDataWriter writer) {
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
			return err;
		}
		public override MetaIoError read(IDataReader reader) {
			MetaIoError err = MetaIoError.NO_ERROR;
			err = reader.BeginArray();
			if(err != MetaIoError.NO_ERROR) {
				// An END_OF_ARRAY at the start is reported to the caller as TOO_FEW_FIELDS; any
				// other error passes through unchanged.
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
			this.reset();
			err = base.readFields(reader);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			// ReadFloat fills a ref float, and an ObscuredFloat field cannot be passed there, so
			// the value goes through this local first.
			float cooldown = 0;
			err = reader.ReadFloat(ref cooldown);
			if(err != MetaIoError.NO_ERROR) {
				MetaHelper.LogError("Failed read 'Script_CheckCooldown.cooldown', " + err);
				return err;
			}
			this.cooldown = (float) cooldown;
			return err;
		}
		public override int getFieldsCount() {
			return 1;
		}
	}
}
