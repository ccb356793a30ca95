/*
 * Carries a list of modifiers on top of the ScriptBase fields, with reset, copy, clone and
 * serialisation. Its stored layout is the inherited fields followed by one nested array of
 * modifiers. readFields begins with reset, so the list read back holds only the entries from the
 * stream.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using obs = CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
	public class Script_ModifiersUnApply : ScriptBase, IMetaStruct
	{
		public List<ConfModifier> modifiers = new List<ConfModifier>(); 

		public Script_ModifiersUnApply() { } 
		
		public static UInt32 STATIC_CLASS_ID = 92674064; 
		
		public UInt32 CLASS_ID() { return 92674064; } 
		
		public string CLASS_NAME() { return "Script_ModifiersUnApply"; } 
		
		public void reset()
		{ 
			base.reset(); 
			if (modifiers == null) 
			{ modifiers = new List<ConfModifier>(); }
			else 
			{ modifiers.Clear(); }
		}
		
		/// <summary>
		/// The cast throws InvalidCastException when other is not a Script_ModifiersUnApply, and
		/// copyFrom is not reached.
		/// </summary>
		public override void copy(IMetaStruct other) { copyFrom((Script_ModifiersUnApply)other); }
		
		public void copyFrom(Script_ModifiersUnApply other) 
		{ 
			reset(); 
			base.copyFrom(other); 
			for (int i0 = 0;
			other.modifiers != null && (i0 < other.modifiers.Count);
			++i0) 
			{ 
				var tmp0 = new ConfModifier();
				tmp0.copyFrom(other.modifiers[i0]); 
				modifiers.Add(tmp0); 
			}
		}
		
		/// <summary>
		/// clone goes through copy, so the new instance gets its own list with copies of every
		/// modifier.
		/// </summary>
		public override IMetaStruct clone() { var tmp = new Script_ModifiersUnApply(); tmp.copy(this); return tmp; }
		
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
			// BeginArray receives the entry count, zero for a null list, before any modifier is
			// written.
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
			// Maps the generic ERR from opening the outer array to ERR_FORMAT; any other code is
			// returned as is.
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
				MetaHelper.LogError("Failed read 'Script_ModifiersUnApply.modifiers.BeginArray', " + err);
				return err;
			}
			int tmpSize = 0;
			// GetArraySize gives the entry count of the array just opened; its failure is returned
			// without a log message.
			if ((err = reader.GetArraySize(ref tmpSize)) != MetaIoError.OK) 
			{ return err; }
			if (modifiers.Capacity < tmpSize) { modifiers.Capacity = tmpSize; }
			// The loop runs once per reported entry; a count of zero or a negative count reads
			// nothing and leaves the list empty.
			for (
			; tmpSize > 0;
			tmpSize--) 
			{ 
				var tmp0 = new ConfModifier();
				if ((err = tmp0.read(reader)) != MetaIoError.OK) 
				{
					MetaHelper.LogError("Failed read 'Script_ModifiersUnApply.modifiers.[]', " + err);
					return err;
				}
				modifiers.Add(tmp0); 
			}
			// EndArray must follow the last entry; a failure here is logged under the modifiers
			// field.
			if ((err = reader.EndArray()) != MetaIoError.OK) 
			{
				MetaHelper.LogError("Failed read 'Script_ModifiersUnApply.modifiers.EndArray', " + err);
				return err;
			}
			return err; 
		}
		
		public override int getFieldsCount() { return 1; }
		
	}
}
