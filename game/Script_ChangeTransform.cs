/*
 * Holds a translate vector and a rotate vector for a script step, and moves them through copy,
 * clone and an array-framed format via IDataWriter and IDataReader. write and read wrap
 * writeFields and readFields in an array frame. The field methods handle the ScriptBase fields
 * first, then translate, then rotate, so writer and reader must keep that order. readFields and
 * copyFrom both start with reset, so any field a failed read did not reach stays zeroed.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
	public class Script_ChangeTransform : ScriptBase, IMetaStruct {
		public ConfVec3 translate = new ConfVec3();
		public ConfVec3 rotate = new ConfVec3();
		public static uint STATIC_CLASS_ID = 152305898;
		public uint CLASS_ID() {
			return 152305898;
		}
		public string CLASS_NAME() {
			return "Script_ChangeTransform";
		}
		/// <summary>
		/// Zeroes every component of both vectors after their own reset, so a fresh or reloaded
		/// instance starts with all six values at 0.
		/// </summary>
		public void reset() {
			base.reset();
			translate.reset();
			translate.x = 0.0f;
			translate.y = 0.0f;
			translate.z = 0.0f;
			rotate.reset();
			rotate.x = 0.0f;
			rotate.y = 0.0f;
			rotate.z = 0.0f;
		}
		public override void copy(IMetaStruct other) {
			this.copyFrom((Script_ChangeTransform)other);
		}
		public void copyFrom(Script_ChangeTransform other) {
			this.reset();
			base.copyFrom(other);
			this.translate.copyFrom(other.translate);
			this.rotate.copyFrom(other.rotate);
		}
		public override IMetaStruct clone() {
			Script_ChangeTransform obj = new Script_ChangeTransform();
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
			if ((err = translate.write( writer )) != MetaIoError.Ok ) {
				return err;
			}
			if ((err = rotate.write( writer )) != MetaIoError.Ok ) {
				return err;
			}
			return err;
		}
	
		public override MetaIoError read( IDataReader reader ) {
			MetaIoError err = MetaIoError.Ok;
			err = reader.BeginArray();
			if (err != MetaIoError.Ok) {
				// A header that is not an array, reported as InvalidType, reaches callers as
				// BadArray; other errors pass through unchanged.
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
			if ((err = translate.read( reader )) != MetaIoError.Ok ) {
				MetaHelper.LogError( "Failed read 'Script_ChangeTransform.translate', " + err );
				return err;
			}
			if ((err = rotate.read( reader )) != MetaIoError.Ok ) {
				MetaHelper.LogError( "Failed read 'Script_ChangeTransform.rotate', " + err );
				return err;
			}
			return err;
		}
	
		/// <summary>
		/// Counts only the two fields declared here; write passes this number to BeginArray.
		/// </summary>
		public override int getFieldsCount() { return 2; }
	}
}
