/*
 * Holds a position, a rotation, an angle threshold and a subject for a script step, with copy,
 * clone and array-framed serialization. Fields are written and read in the order base, pos, rot,
 * angle_threshold, subject, and each step returns the first non-Ok result. reset gives pos and rot
 * the NONE type, the threshold 10 and the subject SELF. copyFrom and readFields both start from
 * that state.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
	public class Script_TurnTo : ScriptBase, IMetaStruct {
		public ConfPosition pos = new ConfPosition();
		public ConfRotation rot = new ConfRotation();
		/// <summary>
		/// The default is 10, and reset sets the same value, so both places must match.
		/// </summary>
		public ObscuredFloat angle_threshold = 10.0f;
		public ConfTarget subject = new ConfTarget();
		public static uint STATIC_CLASS_ID = 82373974;
		public uint CLASS_ID() {
			return 82373974;
		}
		public string CLASS_NAME() {
			return "Script_TurnTo";
		}
		/// <summary>
		/// Replaces the types left by pos.reset and rot.reset with NONE, so a fresh instance
		/// carries NONE for both.
		/// </summary>
		public void reset() {
			base.reset();
			pos.reset();
			pos.type = EnumPositionType.NONE;
			rot.reset();
			rot.type = EnumRotationType.NONE;
			angle_threshold = 10.0f;
			subject.reset();
			subject.type = EnumTargetType.SELF;
		}
		public override void copy(IMetaStruct other) {
			this.copyFrom((Script_TurnTo)other);
		}
		/// <summary>
		/// Resets first, then copies the base state, then copies each nested object into this
		/// instance's own objects.
		/// </summary>
		public void copyFrom(Script_TurnTo other) {
			this.reset();
			base.copyFrom(other);
			this.pos.copyFrom(other.pos);
			this.rot.copyFrom(other.rot);
			this.angle_threshold = other.angle_threshold;
			this.subject.copyFrom(other.subject);
		}
		public override IMetaStruct clone() {
			Script_TurnTo obj = new Script_TurnTo();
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
			if ((err = rot.write( writer )) != MetaIoError.Ok ) {
				return err;
			}
			if( ( err = writer.WriteFloat( (float)angle_threshold ) ) != MetaIoError.Ok ) {
				return err;
			}
			if ((err = subject.write( writer )) != MetaIoError.Ok ) {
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
				MetaHelper.LogError( "Failed read 'Script_TurnTo.pos', " + err );
				return err;
			}
			// rot follows pos directly, as in writeFields; swapping the order on either side would
			// misread every later field.
			if ((err = rot.read( reader )) != MetaIoError.Ok ) {
				MetaHelper.LogError( "Failed read 'Script_TurnTo.rot', " + err );
				return err;
			}
			// A temporary float is used because ReadFloat needs a ref float; the ObscuredFloat is
			// set only when the read succeeds.
			float angle_threshold__ = 0.0f;
			if ((err = reader.ReadFloat( ref angle_threshold__ )) != MetaIoError.Ok ) {
				MetaHelper.LogError( "Failed read 'Script_TurnTo.angle_threshold', " + err );
				return err;
			}
			angle_threshold = (float)angle_threshold__;
			if ((err = subject.read( reader )) != MetaIoError.Ok ) {
				MetaHelper.LogError( "Failed read 'Script_TurnTo.subject', " + err );
				return err;
			}
			return err;
		}
	
		/// <summary>
		/// Four: pos, rot, angle_threshold, subject.
		/// </summary>
		public override int getFieldsCount() { return 4; }
	}
}
