/*
 * Embeds a nested ConfScript alongside the ScriptBase data and supports reset, copy, clone and
 * framed array serialization. Each operation forwards to the matching ConfScript method: the
 * nested object is reset, filled through copyFrom, and written or read with its own write and
 * read, always after the base fields.
 */
#pragma warning disable 1591, 168, 162

using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{	
	public class Script_CustomAttackGuard : ScriptBase, IMetaStruct
	{
		public Script_CustomAttackGuard()
		{
		}
		
		/// <summary>
		/// An owned instance created once at construction; reset and copyFrom act on it in place
		/// rather than replacing it.
		/// </summary>
		public ConfScript script = new ConfScript();

		public static uint STATIC_CLASS_ID = 174680209;
		public uint CLASS_ID() {
			return 174680209;
		}

		public string CLASS_NAME() {
			return "Script_CustomAttackGuard";
		}
		
		public void reset() {
			base.reset();
			this.script.reset();
		}
		
		override public void copy(IMetaStruct other) {
			this.copyFrom((Script_CustomAttackGuard)other);
		}

		/// <summary>
		/// other.script is copied into this entry's own ConfScript via copyFrom instead of taking
		/// other's reference.
		/// </summary>
		public void copyFrom(Script_CustomAttackGuard other) {
			this.reset();
			base.copyFrom(other);
			this.script.copyFrom(other.script);
		}

		override public IMetaStruct clone() {
			Script_CustomAttackGuard ret = new Script_CustomAttackGuard ();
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
			
			// Calls the nested object's write rather than writeFields, and readFields
			// correspondingly calls its read.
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

			// A failure inside the nested read is logged here under this field's name and returned
			// unchanged.
			if ((err = this.script.read(reader)) != MetaIoError.OK) {
				MetaHelper.LogError("Failed read 'Script_CustomAttackGuard.script', "+err);
				return err;
			}
			
			return err;
		}
		
		/// <summary>
		/// The nested script counts as one field.
		/// </summary>
		override public int getFieldsCount() {
			return 1;
		}
	}
	
}
