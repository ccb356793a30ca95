/*
 * Gives a script entry with no fields of its own the ability to be reset, copied, cloned and
 * serialized, with every operation handing the inherited data to ScriptBase. write and read wrap
 * writeFields and readFields in an array frame, so the framed and unframed forms share one field
 * order.
 */
#pragma warning disable 1591, 168, 162

using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{	
	public class Script_APSResetLeftover : ScriptBase, IMetaStruct
	{
		public Script_APSResetLeftover()
		{
		}
		
		

		/// <summary>
		/// Static copy of the number CLASS_ID returns, readable without an instance.
		/// </summary>
		public static uint STATIC_CLASS_ID = 117844731;
		public uint CLASS_ID() {
			return 117844731;
		}

		public string CLASS_NAME() {
			return "Script_APSResetLeftover";
		}
		
		public void reset() {
			base.reset();
			
		}
		
		override public void copy(IMetaStruct other) {
			this.copyFrom((Script_APSResetLeftover)other);
		}

		/// <summary>
		/// Resets first so nothing from a prior state survives, then lets ScriptBase copy the
		/// inherited fields.
		/// </summary>
		public void copyFrom(Script_APSResetLeftover other) {
			this.reset();
			base.copyFrom(other);
			
		}

		/// <summary>
		/// Builds a new instance and fills it through copy, whose cast always succeeds here since
		/// the type matches.
		/// </summary>
		override public IMetaStruct clone() {
			Script_APSResetLeftover ret = new Script_APSResetLeftover ();
			ret.copy(this);
			return ret;
		}
		
		override public MetaIoError write(IDataWriter writer) {
			MetaIoError err = MetaIoError.OK;
			
			//
			// Write following fields:
			// (:script)
			
			if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.OK)
				return err;
			
			if ((err = writeFields(writer)) != MetaIoError.OK)
				return err;
			
			if ((err = writer.EndArray()) != MetaIoError.OK)
				return err;
			
			return MetaIoError.OK;
		}
		
		override public MetaIoError writeFields(IDataWriter writer) {
			MetaIoError err = MetaIoError.OK;
			
			if ((err = base.writeFields(writer)) != MetaIoError.OK)
				return err;
			
			return err;
		}
		
		/// <summary>
		/// Opens an array, reads the fields and closes the array; an ARRAY_END when opening is
		/// turned into FIELD_MISSING_ERROR, so an empty frame counts as a missing field.
		/// </summary>
		override public MetaIoError read(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			
			//
			// Read following fields:
			// (:script)
			
			if ((err = reader.BeginArray()) != MetaIoError.OK)
				return err==MetaIoError.ARRAY_END? MetaIoError.FIELD_MISSING_ERROR : err;
			
			if ((err = readFields(reader)) != MetaIoError.OK)
				return err;
			
			if ((err = reader.EndArray()) != MetaIoError.OK)
				return err;
			
			return err;
		}
		
		override public MetaIoError readFields(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			
			this.reset(); // Initialize to default values before
			
			if((err = base.readFields(reader)) != MetaIoError.OK)
				return err;

			return err;
		}
		
		/// <summary>
		/// Zero, because this class adds no fields; write passes this count to BeginArray.
		/// </summary>
		override public int getFieldsCount() {
			return 0;
		}
	}
	
}
