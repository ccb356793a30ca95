/*
 * Holds a list of modifiers on top of the ScriptBase fields and supports reset, deep copy, cloning
 * and serialisation. The list is written as a nested array after the inherited fields. readFields
 * rebuilds it from that array after reset has emptied it.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using obs = CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
	public class Script_ModifiersApplyTemp : ScriptBase, IMetaStruct
	{
		public List<ConfModifier> modifiers = new List<ConfModifier>(); 

		public Script_ModifiersApplyTemp() { } 
		
		public static UInt32 STATIC_CLASS_ID = 126873057; 
		
		public UInt32 CLASS_ID() { return 126873057; } 
		
		public string CLASS_NAME() { return "Script_ModifiersApplyTemp"; } 
		
		public void reset()
		{ 
			base.reset(); 
			// Clearing rather than replacing keeps the existing list object; only a null list is
			// replaced with a new one.
			if (modifiers == null) 
			{ modifiers = new List<ConfModifier>(); }
			else 
			{ modifiers.Clear(); }
		}
		
		public override void copy(IMetaStruct other) { copyFrom((Script_ModifiersApplyTemp)other); }
		
		public void copyFrom(Script_ModifiersApplyTemp other) 
		{ 
			reset(); 
			base.copyFrom(other); 
			// Each entry is copied into its own new ConfModifier and appended to the list that
			// reset just emptied, so the result holds exactly other's entries in other's order.
			for (int i0 = 0;
			other.modifiers != null && (i0 < other.modifiers.Count);
			++i0) 
			{ 
				var tmp0 = new ConfModifier();
				tmp0.copyFrom(other.modifiers[i0]); 
				modifiers.Add(tmp0); 
			}
		}
		
		public override IMetaStruct clone() { var tmp = new Script_ModifiersApplyTemp(); tmp.copy(this); return tmp; }
		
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
			// A null list is written as a zero-length array; the loop condition repeats the null
			// test, so nothing is written inside it.
			if ((err = writer.BeginArray(modifiers != null ? modifiers.Count : 0)) != MetaIoError.OK) 
			{ return err; }
			for (int i0 = 0;
			modifiers != null && (i0 < modifiers.Count);
			++i0) 
			{ 
				if ((err = modifiers[i0].write(writer)) != MetaIoError.OK) 
				{ return err; }
			}
			if ((err = writer.EndArray()) != MetaIoError.OK) 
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
			// EndArray is checked after readFields, so a stream whose fields parse but whose outer
			// array does not close still fails.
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
			if ((err = reader.BeginArray()) != MetaIoError.OK) 
			{
				MetaHelper.LogError("Failed read 'Script_ModifiersApplyTemp.modifiers.BeginArray', " + err);
				return err;
			}
			int tmpSize = 0;
			if ((err = reader.GetArraySize(ref tmpSize)) != MetaIoError.OK) 
			{ return err; }
			// Capacity grows only when it is smaller than the reported count; for a count of 2 it
			// becomes at least 2, and two ConfModifier entries are read.
			if (modifiers.Capacity < tmpSize) { modifiers.Capacity = tmpSize; }
			for (
			; tmpSize > 0;
			tmpSize--) 
			{ 
				var tmp0 = new ConfModifier();
				// A failed entry is logged and returned at once, so entries read before it stay in
				// the list while the rest are missing.
				if ((err = tmp0.read(reader)) != MetaIoError.OK) 
				{
					MetaHelper.LogError("Failed read 'Script_ModifiersApplyTemp.modifiers.[]', " + err);
					return err;
				}
				modifiers.Add(tmp0); 
			}
			if ((err = reader.EndArray()) != MetaIoError.OK) 
			{
				MetaHelper.LogError("Failed read 'Script_ModifiersApplyTemp.modifiers.EndArray', " + err);
				return err;
			}
			return err; 
		}
		
		public override int getFieldsCount() { return 1; }
		
	}
}
