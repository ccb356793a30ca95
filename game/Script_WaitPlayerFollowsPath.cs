/*
 * Holds one unsigned value, hint_cam_on_first_run, for a script step, and copies, clones and
 * serializes it. The value is written as a U32 after the base fields and read back into the same
 * field from the same position. All of this happens inside the array frame that write and read
 * add.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;

namespace game {
	public class Script_WaitPlayerFollowsPath : ScriptBase, IMetaStruct {
		public UInt32 hint_cam_on_first_run;
		public static uint STATIC_CLASS_ID = 111633525;
		public uint CLASS_ID() {
			return 111633525;
		}
		public string CLASS_NAME() {
			return "Script_WaitPlayerFollowsPath";
		}
		/// <summary>
		/// 0 is the default, and it is the state readFields starts from.
		/// </summary>
		public void reset() {
			base.reset();
			hint_cam_on_first_run = 0;
		}
		public override void copy(IMetaStruct other) {
			this.copyFrom((Script_WaitPlayerFollowsPath)other);
		}
		public void copyFrom(Script_WaitPlayerFollowsPath other) {
			this.reset();
			base.copyFrom(other);
			this.hint_cam_on_first_run = other.hint_cam_on_first_run;
		}
		public override IMetaStruct clone() {
			Script_WaitPlayerFollowsPath obj = new Script_WaitPlayerFollowsPath();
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
			if( ( err = writer.WriteU32( hint_cam_on_first_run ) ) != MetaIoError.Ok ) {
				return err;
			}
			return err;
		}
	
		/// <summary>
		/// Errors from BeginArray other than InvalidType, and every error from readFields and
		/// EndArray, are returned unchanged.
		/// </summary>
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
			// Reads straight into the field by ref since it is a plain UInt32; the error is logged
			// before it is returned.
			if ((err = reader.ReadU32( ref hint_cam_on_first_run )) != MetaIoError.Ok ) {
				MetaHelper.LogError( "Failed read 'Script_WaitPlayerFollowsPath.hint_cam_on_first_run', " + err );
				return err;
			}
			return err;
		}
	
		/// <summary>
		/// One field; base fields are written by base.writeFields and are not part of this count.
		/// </summary>
		public override int getFieldsCount() { return 1; }
	}
}
