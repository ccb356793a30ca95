/*
 * Adds one ObscuredFloat radius to the ScriptBase data and supports reset, copy, clone and framed
 * array serialization. radius stays obscured in memory and crosses the serialization boundary as a
 * plain Single. It is cast down in writeFields and assigned back from a local in readFields.
 */
#pragma warning disable 1591, 168, 162

using System;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{	
	
	public class Script_SetAttackRadiusTemp : ScriptBase, IMetaStruct
	{
		public Script_SetAttackRadiusTemp()
		{
		}
		
		/// <summary>
		/// Starts at 0 and reset restores 0, so a failed read leaves radius at 0.
		/// </summary>
		public ObscuredFloat radius = (ObscuredFloat)0f;

		public static uint STATIC_CLASS_ID = 220673836;
		public uint CLASS_ID() {
			return 220673836;
		}

		public string CLASS_NAME() {
			return "Script_SetAttackRadiusTemp";
		}
		
		public void reset() {
			base.reset();
			this.radius = (ObscuredFloat)0f;
		}
		
		override public void copy(IMetaStruct other) {
			this.copyFrom((Script_SetAttackRadiusTemp)other);
		}

		/// <summary>
		/// ObscuredFloat is a struct, so the assignment copies the value rather than sharing it
		/// with other.
		/// </summary>
		public void copyFrom(Script_SetAttackRadiusTemp other) {
			this.reset();
			base.copyFrom(other);
			this.radius = other.radius;
		}

		override public IMetaStruct clone() {
			Script_SetAttackRadiusTemp ret = new Script_SetAttackRadiusTemp ();
			ret.copy(this);
			return ret;
		}
		
		/// <summary>
		/// Returns the first non-OK code from BeginArray, writeFields or EndArray; on success the
		/// array holds the base fields, then radius.
		/// </summary>
		override public MetaIoError write(IDataWriter writer) {
			MetaIoError err = MetaIoError.OK;
			
			//
			// Write following fields:
			// (:script)
			// (:radius)
			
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
			
			if ((err = writer.WriteFloat((Single)radius)) != MetaIoError.OK)
				return err;
			
			return err;
		}
		
		/// <summary>
		/// Mirrors write; an ARRAY_END from BeginArray is reported as FIELD_MISSING_ERROR, and
		/// other codes pass through.
		/// </summary>
		override public MetaIoError read(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			
			//
			// Read following fields:
			// (:script)
			// (:radius)
			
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

			// ReadFloat fills a plain Single by ref, which is then converted into the obscured
			// field; for example, a stored 3.0 gives radius 3.0.
			Single __radius = 0;
			if ((err = reader.ReadFloat(ref __radius)) != MetaIoError.OK) {
				MetaHelper.LogError("Failed read 'Script_SetAttackRadiusTemp.radius', "+err);
				return err;
			}
			radius = __radius;
			
			return err;
		}
		
		override public int getFieldsCount() {
			return 1;
		}
	}
	
}
