/*
 * Adds a string id and a byte idle_mode to the ScriptBase data and handles reset, copy, clone and
 * framed array serialization. On the wire come the base fields, then id as a string, then
 * idle_mode as one unsigned byte, the reverse of the declaration order. readFields consumes them
 * in the same sequence as writeFields, so each value lands in its field.
 */
#pragma warning disable 1591, 168, 162

using System;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{	
	
	public class Script_ActivateArena : ScriptBase, IMetaStruct
	{
		public Script_ActivateArena()
		{
		}
		
		/// <summary>
		/// One unsigned byte on the wire, so values range from 0 to 255; reset returns it to 0.
		/// </summary>
		public Byte idle_mode;
		public string id = string.Empty;

		public static uint STATIC_CLASS_ID = 165941552;
		public uint CLASS_ID() {
			return 165941552;
		}

		public string CLASS_NAME() {
			return "Script_ActivateArena";
		}
		
		public void reset() {
			base.reset();
			this.id = string.Empty;
			this.idle_mode = 0;
		}
		
		override public void copy(IMetaStruct other) {
			this.copyFrom((Script_ActivateArena)other);
		}

		/// <summary>
		/// Resets, copies the base, then assigns both fields; id shares other's string reference,
		/// and idle_mode is copied by value.
		/// </summary>
		public void copyFrom(Script_ActivateArena other) {
			this.reset();
			base.copyFrom(other);
			this.id = other.id;
			this.idle_mode = other.idle_mode;
		}

		override public IMetaStruct clone() {
			Script_ActivateArena ret = new Script_ActivateArena ();
			ret.copy(this);
			return ret;
		}
		
		override public MetaIoError write(IDataWriter writer) {
			MetaIoError err = MetaIoError.OK;
			
			//
			// Write following fields:
			// (:script)
			// (:id)
			// (:idle_mode)
			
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
			if ((err = writer.WriteU8(idle_mode)) != MetaIoError.OK)
				return err;
			
			return err;
		}
		
		override public MetaIoError read(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			
			//
			// Read following fields:
			// (:script)
			// (:id)
			// (:idle_mode)
			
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

			// id is read before idle_mode to match writeFields; a failure in either logs the field
			// name and returns, leaving idle_mode at 0 if the id read failed.
			if ((err = reader.ReadString(ref id)) != MetaIoError.OK) {
				MetaHelper.LogError("Failed read 'Script_ActivateArena.id', "+err);
				return err;
			}
			if ((err = reader.ReadU8(ref idle_mode)) != MetaIoError.OK) {
				MetaHelper.LogError("Failed read 'Script_ActivateArena.idle_mode', "+err);
				return err;
			}
			
			return err;
		}
		
		/// <summary>
		/// Two fields of its own, id and idle_mode; write uses this as the BeginArray length.
		/// </summary>
		override public int getFieldsCount() {
			return 2;
		}
	}
	
}
