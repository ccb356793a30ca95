/*
 * Holds a nested ConfScript beside the ScriptBase data and supports reset, copy, clone and framed
 * array serialization. Every operation forwards to ConfScript's own method for that field. The
 * nested object is reset, copied and serialized in place, always after the base fields.
 */
#pragma warning disable 1591, 168, 162

using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{	
	public class Script_SetCustomAttackTemp : ScriptBase, IMetaStruct
	{
		public Script_SetCustomAttackTemp()
		{
		}
		
		/// <summary>
		/// Created once here and never replaced by the methods below; reset and copyFrom only
		/// change its contents.
		/// </summary>
		public ConfScript script = new ConfScript();

		public static uint STATIC_CLASS_ID = 44273200;
		public uint CLASS_ID() {
			return 44273200;
		}

		public string CLASS_NAME() {
			return "Script_SetCustomAttackTemp";
		}
		
		public void reset() {
			base.reset();
			this.script.reset();
		}
		
		override public void copy(IMetaStruct other) {
			this.copyFrom((Script_SetCustomAttackTemp)other);
		}

		/// <summary>
		/// Resets first, which also resets script, then copies the base, and finally pulls
		/// other.script into this entry's own instance.
		/// </summary>
		public void copyFrom(Script_SetCustomAttackTemp other) {
			this.reset();
			base.copyFrom(other);
			this.script.copyFrom(other.script);
		}

		override public IMetaStruct clone() {
			Script_SetCustomAttackTemp ret = new Script_SetCustomAttackTemp ();
			ret.copy(this);
			return ret;
		}
		
		override public MetaIoError write(IDataWriter writer) {
			MetaIoError err = MetaIoError.OK;
			
			//
			// Write following fields:
			// (:script)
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
			
			// The nested object writes itself with write after the base fields; readFields reads
			// it back with read at the same position.
			if ((err = this.script.write(writer)) != MetaIoError.OK)
				return err;
			
			return err;
		}
		
		override public MetaIoError read(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			
			//
			// Read following fields:
			// (:script)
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

			// Errors from the nested read are logged with this field's name before being returned.
			if ((err = this.script.read(reader)) != MetaIoError.OK) {
				MetaHelper.LogError("Failed read 'Script_SetCustomAttackTemp.script', "+err);
				return err;
			}
			
			return err;
		}
		
		/// <summary>
		/// The nested script counts as a single field.
		/// </summary>
		override public int getFieldsCount() {
			return 1;
		}
	}
	
}
