/*
 * Holds a string action and an ObscuredFloat aps on top of the ScriptBase data, and moves them
 * through reset, copy, clone and a framed array serialization. On the wire the base fields come
 * first, then action as a string, then aps as a plain float. readFields must consume them in that
 * same order, or every later value shifts.
 */
#pragma warning disable 1591, 168, 162

using System;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{	
	
	public class Script_APSTemp : ScriptBase, IMetaStruct
	{
		public Script_APSTemp()
		{
		}
		
		public string action = string.Empty;
		/// <summary>
		/// ObscuredFloat keeps the number obscured in memory; it is converted to a plain Single
		/// only when it is written or read.
		/// </summary>
		public ObscuredFloat aps = (ObscuredFloat)0f;

		public static uint STATIC_CLASS_ID = 107238949;
		public uint CLASS_ID() {
			return 107238949;
		}

		public string CLASS_NAME() {
			return "Script_APSTemp";
		}
		
		public void reset() {
			base.reset();
			this.action = string.Empty;
			this.aps = (ObscuredFloat)0f;
		}
		
		override public void copy(IMetaStruct other) {
			this.copyFrom((Script_APSTemp)other);
		}

		public void copyFrom(Script_APSTemp other) {
			this.reset();
			base.copyFrom(other);
			this.action = other.action;
			this.aps = other.aps;
		}

		override public IMetaStruct clone() {
			Script_APSTemp ret = new Script_APSTemp ();
			ret.copy(this);
			return ret;
		}
		
		override public MetaIoError write(IDataWriter writer) {
			MetaIoError err = MetaIoError.OK;
			
			//
			// Write following fields:
			// (:script)
			// (:action)
			// (:aps)
			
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
			
			if ((err = writer.WriteString(action)) != MetaIoError.OK)
				return err;
			// The cast unwraps the ObscuredFloat, so the writer sees an ordinary float; for
			// example, aps 1.5 is written as 1.5f.
			if ((err = writer.WriteFloat((Single)aps)) != MetaIoError.OK)
				return err;
			
			return err;
		}
		
		override public MetaIoError read(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			
			//
			// Read following fields:
			// (:script)
			// (:action)
			// (:aps)
			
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

			if ((err = reader.ReadString(ref action)) != MetaIoError.OK) {
				MetaHelper.LogError("Failed read 'Script_APSTemp.action', "+err);
				return err;
			}
			// Reads into a plain local first because ReadFloat takes a ref Single, which an
			// ObscuredFloat field cannot supply; on failure aps stays at the 0 set by reset.
			Single __aps = 0;
			if ((err = reader.ReadFloat(ref __aps)) != MetaIoError.OK) {
				MetaHelper.LogError("Failed read 'Script_APSTemp.aps', "+err);
				return err;
			}
			aps = __aps;
			
			return err;
		}
		
		/// <summary>
		/// Counts only action and aps, the two fields this class adds.
		/// </summary>
		override public int getFieldsCount() {
			return 2;
		}
	}
	
}
