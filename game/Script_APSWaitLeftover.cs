/*
 * Wraps only the inherited ScriptBase data and adds no fields; its reset, copy, clone and
 * serialization each defer to the base class. Writing goes BeginArray, then writeFields, then
 * EndArray, and read mirrors it, so the framed and unframed forms stay in step.
 */
#pragma warning disable 1591, 168, 162

using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{	
	public class Script_APSWaitLeftover : ScriptBase, IMetaStruct
	{
		public Script_APSWaitLeftover()
		{
		}
		
		

		public static uint STATIC_CLASS_ID = 198144593;
		public uint CLASS_ID() {
			return 198144593;
		}

		public string CLASS_NAME() {
			return "Script_APSWaitLeftover";
		}
		
		public void reset() {
			base.reset();
			
		}
		
		/// <summary>
		/// Casts other to this type, so passing any other IMetaStruct throws an
		/// InvalidCastException before anything is copied.
		/// </summary>
		override public void copy(IMetaStruct other) {
			this.copyFrom((Script_APSWaitLeftover)other);
		}

		public void copyFrom(Script_APSWaitLeftover other) {
			this.reset();
			base.copyFrom(other);
			
		}

		override public IMetaStruct clone() {
			Script_APSWaitLeftover ret = new Script_APSWaitLeftover ();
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
		
		/// <summary>
		/// Only the base fields are emitted; any error from base.writeFields is returned unchanged.
		/// </summary>
		override public MetaIoError writeFields(IDataWriter writer) {
			MetaIoError err = MetaIoError.OK;
			
			if ((err = base.writeFields(writer)) != MetaIoError.OK)
				return err;
			
			return err;
		}
		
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
		
		/// <summary>
		/// Resets, then reads the base fields; with no fields of its own, the result is whatever
		/// base.readFields returns.
		/// </summary>
		override public MetaIoError readFields(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			
			this.reset(); // Initialize to default values before
			
			if((err = base.readFields(reader)) != MetaIoError.OK)
				return err;

			return err;
		}
		
		/// <summary>
		/// Zero fields of its own; write passes this as the array length to BeginArray.
		/// </summary>
		override public int getFieldsCount() {
			return 0;
		}
	}
	
}
