/*
 * Holds a collider path, a target and a position variable name on top of the ScriptBase fields,
 * and copies or serialises them. reset restores the defaults: an empty path, target SELF and a
 * reset pos_var. copyFrom and clone build a full copy. writeFields and readFields handle the
 * inherited fields first and then collider_path, target and pos_var, an order both sides must
 * keep.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using obs = CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
	public class Script_CheckCollision : ScriptBase, IMetaStruct
	{
		public string collider_path = string.Empty; 
		public ConfTarget target; 
		public ConfVarName pos_var = new ConfVarName(); 

		public Script_CheckCollision() { } 
		
		public static UInt32 STATIC_CLASS_ID = 87015062; 
		
		public UInt32 CLASS_ID() { return 87015062; } 
		
		public string CLASS_NAME() { return "Script_CheckCollision"; } 
		
		public void reset()
		{ 
			base.reset(); 
			collider_path = string.Empty;
			target.reset(); 
			target.type = EnumTargetType.SELF; 
			// The null guard lets reset recover when pos_var was set to null, so copyFrom and
			// readFields, which both call reset first, have an object to fill.
			if (pos_var == null) 
			{ pos_var = new ConfVarName(); }
			pos_var.reset(); 
		}
		
		public override void copy(IMetaStruct other) { copyFrom((Script_CheckCollision)other); }
		
		public void copyFrom(Script_CheckCollision other) 
		{ 
			reset(); 
			base.copyFrom(other); 
			// Strings are immutable, so sharing the reference with other is enough for a copy.
			collider_path = other.collider_path; 
			target.copyFrom(other.target); 
			pos_var.copyFrom(other.pos_var); 
		}
		
		public override IMetaStruct clone() { var tmp = new Script_CheckCollision(); tmp.copy(this); return tmp; }
		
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
			if ((err = writer.WriteString(collider_path)) != MetaIoError.OK) 
			{ return err; }
			if ((err = target.write(writer)) != MetaIoError.OK) 
			{ return err; }
			if ((err = pos_var.write(writer)) != MetaIoError.OK) 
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
			// ReadString fills collider_path through ref; on failure the error is logged with the
			// field name and returned, leaving target and pos_var at their reset values.
			if ((err = reader.ReadString(ref collider_path)) != MetaIoError.OK) 
			{
				MetaHelper.LogError("Failed read 'Script_CheckCollision.collider_path', " + err);
				return err;
			}
			if ((err = target.read(reader)) != MetaIoError.OK) 
			{
				MetaHelper.LogError("Failed read 'Script_CheckCollision.target', " + err);
				return err;
			}
			if ((err = pos_var.read(reader)) != MetaIoError.OK) 
			{
				MetaHelper.LogError("Failed read 'Script_CheckCollision.pos_var', " + err);
				return err;
			}
			return err; 
		}
		
		/// <summary>
		/// Counts the three fields declared in this class: collider_path, target and pos_var.
		/// </summary>
		public override int getFieldsCount() { return 3; }
		
	}
}
