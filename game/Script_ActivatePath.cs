/*
 * Adds one string id to the ScriptBase data and supplies reset, copy, clone and serialization.
 * write frames writeFields in an array sized by getFieldsCount. read opens the same frame, fills
 * the fields through readFields and closes it, returning the first non-OK error from any step.
 */
#pragma warning disable 1591, 168, 162

using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{	
	public class Script_ActivatePath : ScriptBase, IMetaStruct
	{
		public Script_ActivatePath()
		{
		}
		
		/// <summary>
		/// reset sets it back to the empty string, the same value the initializer gives.
		/// </summary>
		public string id = string.Empty;

		public static uint STATIC_CLASS_ID = 77717175;
		public uint CLASS_ID() {
			return 77717175;
		}

		public string CLASS_NAME() {
			return "Script_ActivatePath";
		}
		
		public void reset() {
			base.reset();
			this.id = string.Empty;
		}
		
		override public void copy(IMetaStruct other) {
			this.copyFrom((Script_ActivatePath)other);
		}

		public void copyFrom(Script_ActivatePath other) {
			this.reset();
			base.copyFrom(other);
			this.id = other.id;
		}

		override public IMetaStruct clone() {
			Script_ActivatePath ret = new Script_ActivatePath ();
			ret.copy(this);
			return ret;
		}
		
		/// <summary>
		/// Each step returns on the first non-OK code, so a failed writeFields leaves EndArray
		/// uncalled.
		/// </summary>
		override public MetaIoError write(IDataWriter writer) {
			MetaIoError err = MetaIoError.OK;
			
			//
			// Write following fields:
			// (:script)
			// (:id)
			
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
			
			if ((err = writer.WriteString(id)) != MetaIoError.OK)
				return err;
			
			return err;
		}
		
		/// <summary>
		/// An ARRAY_END at BeginArray, which means no elements, is reported as FIELD_MISSING_ERROR.
		/// </summary>
		override public MetaIoError read(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			
			//
			// Read following fields:
			// (:script)
			// (:id)
			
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

			// Base fields are read before id, matching writeFields; a failed read logs
			// 'Script_ActivatePath.id' with the error code.
			if ((err = reader.ReadString(ref id)) != MetaIoError.OK) {
				MetaHelper.LogError("Failed read 'Script_ActivatePath.id', "+err);
				return err;
			}
			
			return err;
		}
		
		/// <summary>
		/// One field of its own, id.
		/// </summary>
		override public int getFieldsCount() {
			return 1;
		}
	}
	
}
