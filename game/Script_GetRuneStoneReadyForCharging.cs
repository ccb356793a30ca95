/*
 * Adds a single variable name to the ScriptBase fields and supplies reset, copy, clone and
 * serialisation for it. write opens an array with getFieldsCount() entries and writeFields puts
 * the inherited fields before var. read expects the same layout and closes with EndArray.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using obs = CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
	public class Script_GetRuneStoneReadyForCharging : ScriptBase, IMetaStruct
	{
		public ConfVarName var = new ConfVarName(); 

		public Script_GetRuneStoneReadyForCharging() { } 
		
		public static UInt32 STATIC_CLASS_ID = 222521444; 
		
		public UInt32 CLASS_ID() { return 222521444; } 
		
		public string CLASS_NAME() { return "Script_GetRuneStoneReadyForCharging"; } 
		
		public void reset()
		{ 
			base.reset(); 
			// A null var is replaced with a fresh ConfVarName before being reset, so reset always
			// ends with an object in var.
			if (var == null) 
			{ var = new ConfVarName(); }
			var.reset(); 
		}
		
		public override void copy(IMetaStruct other) { copyFrom((Script_GetRuneStoneReadyForCharging)other); }
		
		public void copyFrom(Script_GetRuneStoneReadyForCharging other) 
		{ 
			reset(); 
			base.copyFrom(other); 
			var.copyFrom(other.var); 
		}
		
		/// <summary>
		/// clone creates a blank instance and routes through copy, which resets it and then copies
		/// the base fields and var from this one.
		/// </summary>
		public override IMetaStruct clone() { var tmp = new Script_GetRuneStoneReadyForCharging(); tmp.copy(this); return tmp; }
		
		public override MetaIoError write(IDataWriter writer) 
		{ 
			MetaIoError err = writer.BeginArray(getFieldsCount()); 
			if (err != MetaIoError.OK) return err; 
			err = writeFields(writer); 
			if (err != MetaIoError.OK) return err; 
			return writer.EndArray(); 
		}
		
		public override MetaIoError writeFields(IDataWriter writer) 
		{ 
			MetaIoError err = MetaIoError.OK; 
			if ((err = base.writeFields(writer)) != MetaIoError.OK) 
			{ return err; }
			if ((err = var.write(writer)) != MetaIoError.OK) 
			{ return err; }
			return err; 
		}
		
		public override MetaIoError read(IDataReader reader) 
		{ 
			MetaIoError err = MetaIoError.OK; 
			err = reader.BeginArray(); 
			if (err != MetaIoError.OK) 
			{ return err == MetaIoError.ERR ? MetaIoError.ERR_FORMAT : err; }
			err = readFields(reader); 
			if (err != MetaIoError.OK) 
			{ return err; }
			err = reader.EndArray(); 
			if (err != MetaIoError.OK) 
			{ return err; }
			return err; 
		}
		
		public override MetaIoError readFields(IDataReader reader) 
		{ 
			MetaIoError err = MetaIoError.OK; 
			reset(); 
			if ((err = base.readFields(reader)) != MetaIoError.OK) 
			{ return err; }
			if ((err = var.read(reader)) != MetaIoError.OK) 
			{
				MetaHelper.LogError("Failed read 'Script_GetRuneStoneReadyForCharging.var', " + err);
				return err;
			}
			return err; 
		}
		
		public override int getFieldsCount() { return 1; }
		
	}
}
