/*
 * Adds a float value and a byte persistent to the ScriptBase data and supports reset, copy, clone
 * and framed array serialization. The wire order is base fields, then value as a float, then
 * persistent as one unsigned byte, which differs from the declaration order. readFields mirrors
 * writeFields, so any reordering must change both.
 */
#pragma warning disable 1591, 168, 162

using System;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{	
	
	public class Script_APSTweakGuard : ScriptBase, IMetaStruct
	{
		public Script_APSTweakGuard()
		{
		}
		
		/// <summary>
		/// Stored and written as a single unsigned byte, so it ranges from 0 to 255; reset sets it
		/// to 0.
		/// </summary>
		public Byte persistent;
		/// <summary>
		/// Kept as an ObscuredFloat in memory and unwrapped to a Single when written.
		/// </summary>
		public ObscuredFloat value = (ObscuredFloat)0f;

		public static uint STATIC_CLASS_ID = 128410287;
		public uint CLASS_ID() {
			return 128410287;
		}

		public string CLASS_NAME() {
			return "Script_APSTweakGuard";
		}
		
		public void reset() {
			base.reset();
			this.value = (ObscuredFloat)0f;
			this.persistent = 0;
		}
		
		override public void copy(IMetaStruct other) {
			this.copyFrom((Script_APSTweakGuard)other);
		}

		/// <summary>
		/// Both values are assigned after reset and the base copy; both are value types, so the
		/// copy shares no state with other.
		/// </summary>
		public void copyFrom(Script_APSTweakGuard other) {
			this.reset();
			base.copyFrom(other);
			this.value = other.value;
			this.persistent = other.persistent;
		}

		override public IMetaStruct clone() {
			Script_APSTweakGuard ret = new Script_APSTweakGuard ();
			ret.copy(this);
			return ret;
		}
		
		override public MetaIoError write(IDataWriter writer) {
			MetaIoError err = MetaIoError.OK;
			
			//
			// Write following fields:
			// (:script)
			// (:value)
			// (:persistent)
			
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
			
			if ((err = writer.WriteFloat((Single)value)) != MetaIoError.OK)
				return err;
			if ((err = writer.WriteU8(persistent)) != MetaIoError.OK)
				return err;
			
			return err;
		}
		
		override public MetaIoError read(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			
			//
			// Read following fields:
			// (:script)
			// (:value)
			// (:persistent)
			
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

			// ReadFloat needs a ref Single, so the float lands in a local and is then converted
			// into the ObscuredFloat field.
			Single __value = 0;
			if ((err = reader.ReadFloat(ref __value)) != MetaIoError.OK) {
				MetaHelper.LogError("Failed read 'Script_APSTweakGuard.value', "+err);
				return err;
			}
			value = __value;
			// persistent is a plain Byte field and can be passed by ref directly; if this read
			// fails, value keeps what was just read while persistent stays 0 from reset.
			if ((err = reader.ReadU8(ref persistent)) != MetaIoError.OK) {
				MetaHelper.LogError("Failed read 'Script_APSTweakGuard.persistent', "+err);
				return err;
			}
			
			return err;
		}
		
		override public int getFieldsCount() {
			return 2;
		}
	}
	
}
