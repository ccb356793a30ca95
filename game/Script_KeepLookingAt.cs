/*
 * Holds a position, a turn speed and an angle threshold for a script step, with copy, clone and
 * array-framed serialization. The two numbers are kept as ObscuredFloat and become plain floats
 * only where they meet the writer and reader. Fields go out and come back in the order base
 * fields, pos, turn_speed_per_sec, angle_threshold, each step stopping at the first non-Ok result.
 * copyFrom and readFields reset first, so unreached fields fall back to 30 and 10.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
	public class Script_KeepLookingAt : ScriptBase, IMetaStruct {
		public ConfPosition pos = new ConfPosition();
		/// <summary>
		/// The defaults are 30 and 10, and reset restores the same values, so change both places
		/// together.
		/// </summary>
		public ObscuredFloat turn_speed_per_sec = 30.0f;
		public ObscuredFloat angle_threshold = 10.0f;
		public static uint STATIC_CLASS_ID = 238556911;
		public uint CLASS_ID() {
			return 238556911;
		}
		public string CLASS_NAME() {
			return "Script_KeepLookingAt";
		}
		public void reset() {
			base.reset();
			pos.reset();
			turn_speed_per_sec = 30.0f;
			angle_threshold = 10.0f;
		}
		public override void copy(IMetaStruct other) {
			this.copyFrom((Script_KeepLookingAt)other);
		}
		public void copyFrom(Script_KeepLookingAt other) {
			this.reset();
			base.copyFrom(other);
			this.pos.copyFrom(other.pos);
			this.turn_speed_per_sec = other.turn_speed_per_sec;
			this.angle_threshold = other.angle_threshold;
		}
		public override IMetaStruct clone() {
			Script_KeepLookingAt obj = new Script_KeepLookingAt();
			obj.copy(this);
			return obj;
		}
	
		public override MetaIoError write( IDataWriter writer ) {
			MetaIoError err;
			err = writer.BeginArray( getFieldsCount() );
			if (err != MetaIoError.Ok) {
				return err;
			}
			err = writeFields( writer );
			if (err != MetaIoError.Ok) {
				return err;
			}
			return writer.EndArray();
		}
	
		public override MetaIoError writeFields( IDataWriter writer ) {
			MetaIoError err = MetaIoError.Ok;

			if ((err = base.writeFields( writer )) != MetaIoError.Ok ) {
				return err;
			}
			if ((err = pos.write( writer )) != MetaIoError.Ok ) {
				return err;
			}
			// The ObscuredFloat is cast to float here, so the stream carries the plain value.
			if( ( err = writer.WriteFloat( (float)turn_speed_per_sec ) ) != MetaIoError.Ok ) {
				return err;
			}
			if( ( err = writer.WriteFloat( (float)angle_threshold ) ) != MetaIoError.Ok ) {
				return err;
			}
			return err;
		}
	
		public override MetaIoError read( IDataReader reader ) {
			MetaIoError err = MetaIoError.Ok;
			err = reader.BeginArray();
			if (err != MetaIoError.Ok) {
				return (err == MetaIoError.InvalidType ? MetaIoError.BadArray : err);
			}
			err = readFields( reader );
			if (err != MetaIoError.Ok) {
				return err;
			}
			err = reader.EndArray();
			if (err != MetaIoError.Ok) {
				return err;
			}
			return err;
		}
	
		public override MetaIoError readFields( IDataReader reader ) {
			MetaIoError err = MetaIoError.Ok;

			reset();
			if ((err = base.readFields( reader )) != MetaIoError.Ok ) {
				return err;
			}
			if ((err = pos.read( reader )) != MetaIoError.Ok ) {
				MetaHelper.LogError( "Failed read 'Script_KeepLookingAt.pos', " + err );
				return err;
			}
			// The value is read into a plain float first because ReadFloat takes a ref float, and
			// an ObscuredFloat field cannot be passed as that type by ref.
			float turn_speed_per_sec__ = 0.0f;
			if ((err = reader.ReadFloat( ref turn_speed_per_sec__ )) != MetaIoError.Ok ) {
				MetaHelper.LogError( "Failed read 'Script_KeepLookingAt.turn_speed_per_sec', " + err );
				return err;
			}
			// The field is assigned only after a successful read; on failure it keeps the 30 that
			// reset gave it.
			turn_speed_per_sec = (float)turn_speed_per_sec__;
			float angle_threshold__ = 0.0f;
			if ((err = reader.ReadFloat( ref angle_threshold__ )) != MetaIoError.Ok ) {
				MetaHelper.LogError( "Failed read 'Script_KeepLookingAt.angle_threshold', " + err );
				return err;
			}
			angle_threshold = (float)angle_threshold__;
			return err;
		}
	
		/// <summary>
		/// Matches the three fields written after the base ones.
		/// </summary>
		public override int getFieldsCount() { return 3; }
	}
}
