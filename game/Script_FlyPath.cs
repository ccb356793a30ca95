/*
 * Adds a string id, an ObscuredFloat time and a UInt32 invert to the ScriptBase data, with reset,
 * copy, clone and framed array serialization. The wire order is base fields, id, time as a plain
 * float, then invert as an unsigned 32-bit value, which differs from the declaration order.
 * readFields must follow writeFields exactly. An error at any field stops the read, and every
 * later field stays at its reset default.
 */
#pragma warning disable 1591, 168, 162

using System;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{	
	
	public class Script_FlyPath : ScriptBase, IMetaStruct
	{
		public Script_FlyPath()
		{
		}
		
		/// <summary>
		/// Stored as a full UInt32 and written with WriteU32, so any value from 0 to 4294967295
		/// survives a round trip; reset sets it to 0.
		/// </summary>
		public UInt32 invert;
		public string id = string.Empty;
		/// <summary>
		/// Obscured in memory; the writer and reader only ever see a plain Single.
		/// </summary>
		public ObscuredFloat time = (ObscuredFloat)0f;

		public static uint STATIC_CLASS_ID = 185439773;
		public uint CLASS_ID() {
			return 185439773;
		}

		public string CLASS_NAME() {
			return "Script_FlyPath";
		}
		
		public void reset() {
			base.reset();
			this.id = string.Empty;
			this.time = (ObscuredFloat)0f;
			this.invert = 0;
		}
		
		override public void copy(IMetaStruct other) {
			this.copyFrom((Script_FlyPath)other);
		}

		public void copyFrom(Script_FlyPath other) {
			this.reset();
			base.copyFrom(other);
			this.id = other.id;
			this.time = other.time;
			this.invert = other.invert;
		}

		override public IMetaStruct clone() {
			Script_FlyPath ret = new Script_FlyPath ();
			ret.copy(this);
			return ret;
		}
		
		override public MetaIoError write(IDataWriter writer) {
			MetaIoError err = MetaIoError.OK;
			
			//
			// Write following fields:
			// (:script)
			// (:id)
			// (:time)
			// (:invert)
			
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
			if ((err = writer.WriteFloat((Single)time)) != MetaIoError.OK)
				return err;
			if ((err = writer.WriteU32(invert)) != MetaIoError.OK)
				return err;
			
			return err;
		}
		
		override public MetaIoError read(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			
			//
			// Read following fields:
			// (:script)
			// (:id)
			// (:time)
			// (:invert)
			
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

			if ((err = reader.ReadString(ref id)) != MetaIoError.OK) {
				MetaHelper.LogError("Failed read 'Script_FlyPath.id', "+err);
				return err;
			}
			// Read into a local Single because ReadFloat needs a ref to a plain float; for
			// example, a stored 2.5 becomes time 2.5 only after the assignment below.
			Single __time = 0;
			if ((err = reader.ReadFloat(ref __time)) != MetaIoError.OK) {
				MetaHelper.LogError("Failed read 'Script_FlyPath.time', "+err);
				return err;
			}
			time = __time;
			// invert is read last, matching its position in writeFields.
			if ((err = reader.ReadU32(ref invert)) != MetaIoError.OK) {
				MetaHelper.LogError("Failed read 'Script_FlyPath.invert', "+err);
				return err;
			}
			
			return err;
		}
		
		/// <summary>
		/// Three fields of its own: id, time and invert.
		/// </summary>
		override public int getFieldsCount() {
			return 3;
		}
	}
	
}
