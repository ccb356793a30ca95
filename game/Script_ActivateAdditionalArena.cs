/*
 * Carries one string id alongside the ScriptBase data and supports reset, copy, clone and framed
 * array serialization. reset sets id to the literal "default" rather than the empty string the
 * field starts with. readFields and copyFrom both call reset first, so those paths start from
 * "default" before overwriting it.
 */
#pragma warning disable 1591, 168, 162

using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{	
	public class Script_ActivateAdditionalArena : ScriptBase, IMetaStruct
	{
		public Script_ActivateAdditionalArena()
		{
		}
		
		/// <summary>
		/// Holds the empty string after construction; only after reset does it hold "default".
		/// </summary>
		public string id = string.Empty;

		public static uint STATIC_CLASS_ID = 192087950;
		public uint CLASS_ID() {
			return 192087950;
		}

		public string CLASS_NAME() {
			return "Script_ActivateAdditionalArena";
		}
		
		public void reset() {
			base.reset();
			this.id = "default";
		}
		
		override public void copy(IMetaStruct other) {
			this.copyFrom((Script_ActivateAdditionalArena)other);
		}

		/// <summary>
		/// After reset, id briefly holds "default" and is then replaced by other.id; the string
		/// reference is shared with other.
		/// </summary>
		public void copyFrom(Script_ActivateAdditionalArena other) {
			this.reset();
			base.copyFrom(other);
			this.id = other.id;
		}

		override public IMetaStruct clone() {
			Script_ActivateAdditionalArena ret = new Script_ActivateAdditionalArena ();
			ret.copy(this);
			return ret;
		}
		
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
		/// Mirrors write; an empty array at BeginArray becomes FIELD_MISSING_ERROR, and other
		/// errors pass through unchanged.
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

			// If ReadString fails, the error is logged with the field name and returned to read,
			// which passes it on without calling EndArray.
			if ((err = reader.ReadString(ref id)) != MetaIoError.OK) {
				MetaHelper.LogError("Failed read 'Script_ActivateAdditionalArena.id', "+err);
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
