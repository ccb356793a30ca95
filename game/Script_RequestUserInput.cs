/*
 * Defines a script step with no fields beyond those of ScriptBase, and wires it into copy, clone
 * and array-framed serialization. Every method delegates to the base class, with write and read
 * wrapping the base fields in an array.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
	public class Script_RequestUserInput : ScriptBase, IMetaStruct {
		public static uint STATIC_CLASS_ID = 178512891;
		public uint CLASS_ID() {
			return 178512891;
		}
		public string CLASS_NAME() {
			return "Script_RequestUserInput";
		}
		/// <summary>
		/// Nothing of its own to clear; only base state is reset.
		/// </summary>
		public void reset() {
			base.reset();
		}
		public override void copy(IMetaStruct other) {
			this.copyFrom((Script_RequestUserInput)other);
		}
		public void copyFrom(Script_RequestUserInput other) {
			this.reset();
			base.copyFrom(other);
		}
		/// <summary>
		/// clone builds a new instance and fills it through copy, which casts the argument to this
		/// type.
		/// </summary>
		public override IMetaStruct clone() {
			Script_RequestUserInput obj = new Script_RequestUserInput();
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
	
		/// <summary>
		/// Only base fields are emitted, so the array holds just what ScriptBase writes.
		/// </summary>
		public override MetaIoError writeFields( IDataWriter writer ) {
			MetaIoError err = MetaIoError.Ok;

			if ((err = base.writeFields( writer )) != MetaIoError.Ok ) {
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
			return err;
		}
	
		/// <summary>
		/// Zero own fields; write still opens and closes an array around the base fields.
		/// </summary>
		public override int getFieldsCount() { return 0; }
	}
}
