/*
 * Keeps a list of modifiers and an enable byte on top of the ScriptBase fields, with reset, deep
 * copy and array-framed serialisation. reset empties the list and sets enable to 1, and copyFrom
 * rebuilds each modifier as a new object. writeFields and readFields handle the inherited fields,
 * then the modifiers as a nested array, then enable as one byte.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using obs = CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
	public class Script_ModifiersApply : ScriptBase, IMetaStruct
	{
		public List<ConfModifier> modifiers = new List<ConfModifier>(); 
		/// <summary>
		/// Defaults to 1 both here and in reset; readFields accepts any byte value and stores it
		/// unchanged.
		/// </summary>
		public byte enable = (byte)(1); 

		public Script_ModifiersApply() { } 
		
		public static UInt32 STATIC_CLASS_ID = 71349485; 
		
		public UInt32 CLASS_ID() { return 71349485; } 
		
		public string CLASS_NAME() { return "Script_ModifiersApply"; } 
		
		public void reset()
		{ 
			base.reset(); 
			if (modifiers == null) 
			{ modifiers = new List<ConfModifier>(); }
			else 
			{ modifiers.Clear(); }
			enable = (byte)(1);
		}
		
		public override void copy(IMetaStruct other) { copyFrom((Script_ModifiersApply)other); }
		
		public void copyFrom(Script_ModifiersApply other) 
		{ 
			reset(); 
			base.copyFrom(other); 
			// Modifiers are copied into new ConfModifier objects, so the two instances do not
			// share list entries; enable is copied after the list.
			for (int i0 = 0;
			other.modifiers != null && (i0 < other.modifiers.Count);
			++i0) 
			{ 
				var tmp0 = new ConfModifier();
				tmp0.copyFrom(other.modifiers[i0]); 
				modifiers.Add(tmp0); 
			}
			enable = other.enable; 
		}
		
		public override IMetaStruct clone() { var tmp = new Script_ModifiersApply(); tmp.copy(this); return tmp; }
		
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
			// The nested array is announced with the list length, 0 for a null list, and each
			// modifier writes itself inside it before EndArray closes it.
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
			if ((err = writer.WriteU8(enable)) != MetaIoError.OK) 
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
			if ((err = reader.BeginArray()) != MetaIoError.OK) 
			{
				MetaHelper.LogError("Failed read 'Script_ModifiersApply.modifiers.BeginArray', " + err);
				return err;
			}
			int tmpSize = 0;
			if ((err = reader.GetArraySize(ref tmpSize)) != MetaIoError.OK) 
			{ return err; }
			// Setting capacity up front for the reported count avoids repeated resizing during the
			// Adds; with 4 reported, four modifiers are read in order and appended.
			if (modifiers.Capacity < tmpSize) { modifiers.Capacity = tmpSize; }
			for (
			; tmpSize > 0;
			tmpSize--) 
			{ 
				var tmp0 = new ConfModifier();
				if ((err = tmp0.read(reader)) != MetaIoError.OK) 
				{
					MetaHelper.LogError("Failed read 'Script_ModifiersApply.modifiers.[]', " + err);
					return err;
				}
				modifiers.Add(tmp0); 
			}
			if ((err = reader.EndArray()) != MetaIoError.OK) 
			{
				MetaHelper.LogError("Failed read 'Script_ModifiersApply.modifiers.EndArray', " + err);
				return err;
			}
			// enable is read only after the modifier array is closed; if anything before it fails,
			// enable stays at the value 1 set by reset.
			if ((err = reader.ReadU8(ref enable)) != MetaIoError.OK) 
			{
				MetaHelper.LogError("Failed read 'Script_ModifiersApply.enable', " + err);
				return err;
			}
			return err; 
		}
		
		/// <summary>
		/// Two, one for modifiers and one for enable.
		/// </summary>
		public override int getFieldsCount() { return 2; }
		
	}
}
