/*
 * Holds a target position, a speed, an unsigned ignore_obstacles value and a subject for a script
 * step, with copy, clone and array-framed serialization. writeFields and readFields walk base
 * fields, pos, speed, ignore_obstacles and subject in the same order. Each step stops at the first
 * non-Ok result. copyFrom and readFields both reset first, so whatever is not overwritten falls
 * back to the defaults: subject type SELF, speed 5 and ignore_obstacles 0.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;

namespace game {
	public class Script_MoveTo : ScriptBase, IMetaStruct {
		public ConfPosition pos = new ConfPosition();
		public ObscuredFloat speed = 5.0f;
		public UInt32 ignore_obstacles;
		public ConfTarget subject = new ConfTarget();
		public static uint STATIC_CLASS_ID = 156649872;
		public uint CLASS_ID() {
			return 156649872;
		}
		public string CLASS_NAME() {
			return "Script_MoveTo";
		}
		/// <summary>
		/// Sets subject.type to SELF after subject.reset, so the default subject type is SELF
		/// whatever ConfTarget.reset leaves there.
		/// </summary>
		public void reset() {
			base.reset();
			pos.reset();
			speed = 5.0f;
			ignore_obstacles = 0;
			subject.reset();
			subject.type = EnumTargetType.SELF;
		}
		public override void copy(IMetaStruct other) {
			this.copyFrom((Script_MoveTo)other);
		}
		/// <summary>
		/// pos and subject are copied into this instance's existing objects rather than shared;
		/// speed and ignore_obstacles are plain value assignments.
		/// </summary>
		public void copyFrom(Script_MoveTo other) {
			this.reset();
			base.copyFrom(other);
			this.pos.copyFrom(other.pos);
			this.speed = other.speed;
			this.ignore_obstacles = other.ignore_obstacles;
			this.subject.copyFrom(other.subject);
		}
		public override IMetaStruct clone() {
			Script_MoveTo obj = new Script_MoveTo();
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
			if( ( err = writer.WriteFloat( (float)speed ) ) != MetaIoError.Ok ) {
				return err;
			}
			if( ( err = writer.WriteU32( ignore_obstacles ) ) != MetaIoError.Ok ) {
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
				MetaHelper.LogError( "Failed read 'Script_MoveTo.pos', " + err );
				return err;
			}
			// A temporary float receives the value because the field is an ObscuredFloat, so speed
			// changes only if the read succeeds.
			float speed__ = 0.0f;
			if ((err = reader.ReadFloat( ref speed__ )) != MetaIoError.Ok ) {
				MetaHelper.LogError( "Failed read 'Script_MoveTo.speed', " + err );
				return err;
			}
			speed = (float)speed__;
			// Unlike speed, this UInt32 field is read straight into place by ref, so no temporary
			// is needed.
			if ((err = reader.ReadU32( ref ignore_obstacles )) != MetaIoError.Ok ) {
				MetaHelper.LogError( "Failed read 'Script_MoveTo.ignore_obstacles', " + err );
				return err;
			}
			if ((err = subject.read( reader )) != MetaIoError.Ok ) {
				MetaHelper.LogError( "Failed read 'Script_MoveTo.subject', " + err );
				return err;
			}
			return err;
		}
	
		public override int getFieldsCount() { return 4; }
	}
}
