/*
 * Holds a position and a subject for a script step, with copy, clone and array-framed
 * serialization. Data flows base fields first, then pos, then subject, in writeFields and
 * readFields alike, so the two must change together. reset gives subject the SELF type, and
 * copyFrom and readFields both start from that state.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
	public class Script_MoveToNow : ScriptBase, IMetaStruct {
		public ConfPosition pos = new ConfPosition();
		public ConfTarget subject = new ConfTarget();
		public static uint STATIC_CLASS_ID = 132207259;
		public uint CLASS_ID() {
			return 132207259;
		}
		public string CLASS_NAME() {
			return "Script_MoveToNow";
		}
		/// <summary>
		/// subject.type is set to SELF after its own reset, so a reset instance does not keep
		/// whatever type ConfTarget.reset chooses.
		/// </summary>
		public void reset() {
			base.reset();
			pos.reset();
			subject.reset();
			subject.type = EnumTargetType.SELF;
		}
		public override void copy(IMetaStruct other) {
			this.copyFrom((Script_MoveToNow)other);
		}
		/// <summary>
		/// Resetting first drops this object's old state before the base and nested fields are
		/// copied in.
		/// </summary>
		public void copyFrom(Script_MoveToNow other) {
			this.reset();
			base.copyFrom(other);
			this.pos.copyFrom(other.pos);
			this.subject.copyFrom(other.subject);
		}
		public override IMetaStruct clone() {
			Script_MoveToNow obj = new Script_MoveToNow();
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
			if ((err = subject.write( writer )) != MetaIoError.Ok ) {
				return err;
			}
			return err;
		}
	
		public override MetaIoError read( IDataReader reader ) {
			MetaIoError err = MetaIoError.Ok;
			err = reader.BeginArray();
			if (err != MetaIoError.Ok) {
				// Callers see BadArray when the data at this point is not an array at all
				// (InvalidType).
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
				MetaHelper.LogError( "Failed read 'Script_MoveToNow.pos', " + err );
				return err;
			}
			// subject is read last, matching its place in writeFields.
			if ((err = subject.read( reader )) != MetaIoError.Ok ) {
				MetaHelper.LogError( "Failed read 'Script_MoveToNow.subject', " + err );
				return err;
			}
			return err;
		}
	
		/// <summary>
		/// Two: pos and subject.
		/// </summary>
		public override int getFieldsCount() { return 2; }
	}
}
