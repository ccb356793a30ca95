/*
 * Holds settings on top of the ScriptBase fields: a matcher, an output variable name, the unsigned
 * values max and unique_targets, a list of excluded variable names, a radius, a target and a
 * position. reset sets numbers to zero and the list to empty, and it gives target type NONE and
 * pos type CURRENT. copyFrom deep-copies everything, including each exclude entry. writeFields and
 * readFields walk the inherited fields and then these eight in declaration order, with exclude as
 * a nested array.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using obs = CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
	public class Script_GetTargetsForMagicMissile : ScriptBase, IMetaStruct
	{
		public ConfMatcher matcher; 
		public ConfVarName var = new ConfVarName(); 
		public UInt32 max; 
		public UInt32 unique_targets; 
		public List<ConfVarName> exclude = new List<ConfVarName>(); 
		/// <summary>
		/// radius is an ObscuredFloat from the CodeStage Anti-Cheat library, so it is kept in
		/// obscured form and converted to and from float where it is written and read.
		/// </summary>
		public ObscuredFloat radius = (ObscuredFloat)(0); 
		public ConfTarget target; 
		public ConfPosition pos; 

		public Script_GetTargetsForMagicMissile() { } 
		
		public static UInt32 STATIC_CLASS_ID = 254463573; 
		
		public UInt32 CLASS_ID() { return 254463573; } 
		
		public string CLASS_NAME() { return "Script_GetTargetsForMagicMissile"; } 
		
		public void reset()
		{ 
			base.reset(); 
			matcher.reset(); 
			if (var == null) 
			{ var = new ConfVarName(); }
			var.reset(); 
			max = (UInt32)0; 
			unique_targets = (UInt32)0; 
			// A null exclude list is recreated and an existing one is cleared in place, so
			// copyFrom and readFields never append after stale entries.
			if (exclude == null) 
			{ exclude = new List<ConfVarName>(); }
			else 
			{ exclude.Clear(); }
			radius = 0;
			target.reset(); 
			target.type = EnumTargetType.NONE; 
			pos.reset(); 
			pos.type = EnumPositionType.CURRENT; 
		}
		
		public override void copy(IMetaStruct other) { copyFrom((Script_GetTargetsForMagicMissile)other); }
		
		public void copyFrom(Script_GetTargetsForMagicMissile other) 
		{ 
			reset(); 
			base.copyFrom(other); 
			matcher.copyFrom(other.matcher); 
			var.copyFrom(other.var); 
			max = other.max; 
			unique_targets = other.unique_targets; 
			// Each source entry is copied into a new ConfVarName, so later edits to other.exclude
			// entries do not reach this list; a null source list leaves exclude empty.
			for (int i0 = 0;
			other.exclude != null && (i0 < other.exclude.Count);
			++i0) 
			{ 
				var tmp0 = new ConfVarName();
				tmp0.copyFrom(other.exclude[i0]); 
				exclude.Add(tmp0); 
			}
			radius = other.radius; 
			target.copyFrom(other.target); 
			pos.copyFrom(other.pos); 
		}
		
		public override IMetaStruct clone() { var tmp = new Script_GetTargetsForMagicMissile(); tmp.copy(this); return tmp; }
		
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
			if ((err = matcher.write(writer)) != MetaIoError.OK) 
			{ return err; }
			if ((err = var.write(writer)) != MetaIoError.OK) 
			{ return err; }
			if ((err = writer.WriteU32(max)) != MetaIoError.OK) 
			{ return err; }
			if ((err = writer.WriteU32(unique_targets)) != MetaIoError.OK) 
			{ return err; }
			// A null exclude is written as an empty array, so readFields gives back an empty list
			// rather than null.
			if ((err = writer.BeginArray(exclude != null ? exclude.Count : 0)) != MetaIoError.OK) 
			{ return err; }
			for (int i0 = 0;
			exclude != null && (i0 < exclude.Count);
			++i0) 
			{ 
				if ((err = exclude[i0].write(writer)) != MetaIoError.OK) 
				{ return err; }
			}
			if ((err = writer.EndArray()) != MetaIoError.OK) 
			{ return err; }
			if ((err = writer.WriteFloat(radius)) != MetaIoError.OK) 
			{ return err; }
			if ((err = target.write(writer)) != MetaIoError.OK) 
			{ return err; }
			if ((err = pos.write(writer)) != MetaIoError.OK) 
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
			if ((err = matcher.read(reader)) != MetaIoError.OK) 
			{
				MetaHelper.LogError("Failed read 'Script_GetTargetsForMagicMissile.matcher', " + err);
				return err;
			}
			if ((err = var.read(reader)) != MetaIoError.OK) 
			{
				MetaHelper.LogError("Failed read 'Script_GetTargetsForMagicMissile.var', " + err);
				return err;
			}
			if ((err = reader.ReadU32(ref max)) != MetaIoError.OK) 
			{
				MetaHelper.LogError("Failed read 'Script_GetTargetsForMagicMissile.max', " + err);
				return err;
			}
			if ((err = reader.ReadU32(ref unique_targets)) != MetaIoError.OK) 
			{
				MetaHelper.LogError("Failed read 'Script_GetTargetsForMagicMissile.unique_targets', " + err);
				return err;
			}
			if ((err = reader.BeginArray()) != MetaIoError.OK) 
			{
				MetaHelper.LogError("Failed read 'Script_GetTargetsForMagicMissile.exclude.BeginArray', " + err);
				return err;
			}
			int tmpSize = 0;
			if ((err = reader.GetArraySize(ref tmpSize)) != MetaIoError.OK) 
			{ return err; }
			// Capacity is only raised, never lowered. For a size of 3 it grows to at least 3, so
			// the three Add calls below need no further resizing. A size of zero or less skips
			// both this step and the loop.
			if (exclude.Capacity < tmpSize) { exclude.Capacity = tmpSize; }
			// tmpSize counts down from the reported size; with 3, the loop reads three entries in
			// stream order and appends each, stopping at the first failed entry.
			for (
			; tmpSize > 0;
			tmpSize--) 
			{ 
				var tmp0 = new ConfVarName();
				if ((err = tmp0.read(reader)) != MetaIoError.OK) 
				{
					MetaHelper.LogError("Failed read 'Script_GetTargetsForMagicMissile.exclude.[]', " + err);
					return err;
				}
				exclude.Add(tmp0); 
			}
			if ((err = reader.EndArray()) != MetaIoError.OK) 
			{
				MetaHelper.LogError("Failed read 'Script_GetTargetsForMagicMissile.exclude.EndArray', " + err);
				return err;
			}
			// The value is read into a plain float first because ReadFloat takes a float by ref.
			// It is assigned to radius only after a successful read, so a failure leaves radius at
			// zero.
			float tmp3 = 0;
			if ((err = reader.ReadFloat(ref tmp3)) != MetaIoError.OK) 
			{
				MetaHelper.LogError("Failed read 'Script_GetTargetsForMagicMissile.radius', " + err);
				return err;
			}
			radius = tmp3;
			if ((err = target.read(reader)) != MetaIoError.OK) 
			{
				MetaHelper.LogError("Failed read 'Script_GetTargetsForMagicMissile.target', " + err);
				return err;
			}
			if ((err = pos.read(reader)) != MetaIoError.OK) 
			{
				MetaHelper.LogError("Failed read 'Script_GetTargetsForMagicMissile.pos', " + err);
				return err;
			}
			return err; 
		}
		
		/// <summary>
		/// Eight matches the fields declared here, from matcher through pos.
		/// </summary>
		public override int getFieldsCount() { return 8; }
		
	}
}
