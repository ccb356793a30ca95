/*
 * Stores one EnumCameraTrackingMode for a script step, and copies, clones and serializes it. The
 * enum travels as a signed 32-bit integer after the base fields, inside the array frame that write
 * and read add.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;

namespace game {
	public class Script_SetCameraTrackingMode : ScriptBase, IMetaStruct {
		public EnumCameraTrackingMode mode;
		public static uint STATIC_CLASS_ID = 53289169;
		public uint CLASS_ID() {
			return 53289169;
		}
		public string CLASS_NAME() {
			return "Script_SetCameraTrackingMode";
		}
		/// <summary>
		/// Zero is the default mode, whichever enum member that is.
		/// </summary>
		public void reset() {
			base.reset();
			mode = (EnumCameraTrackingMode)0;
		}
		public override void copy(IMetaStruct other) {
			this.copyFrom((Script_SetCameraTrackingMode)other);
		}
		public void copyFrom(Script_SetCameraTrackingMode other) {
			this.reset();
			base.copyFrom(other);
			this.mode = other.mode;
		}
		public override IMetaStruct clone() {
			Script_SetCameraTrackingMode obj = new Script_SetCameraTrackingMode();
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
			// Written as its underlying int, so renumbering the enum members changes what saved
			// data means.
			if( ( err = writer.WriteI32( (int)mode ) ) != MetaIoError.Ok ) {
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
			// Any Int32 that is read is cast to the enum as is; C# does not check that it names a
			// defined member.
			Int32 mode__ = 0;
			if ((err = reader.ReadI32( ref mode__ )) != MetaIoError.Ok ) {
				MetaHelper.LogError( "Failed read 'Script_SetCameraTrackingMode.mode', " + err );
				return err;
			}
			// mode changes only after a successful read; otherwise it stays at the zero set by
			// reset.
			mode = (EnumCameraTrackingMode)mode__;
			return err;
		}
	
		/// <summary>
		/// Only mode is counted here.
		/// </summary>
		public override int getFieldsCount() { return 1; }
	}
}
