/*
 * Holds one target setting on top of the fields inherited from ScriptBase and moves it between
 * instances and a data stream. reset gives the target type SELF, while copyFrom and clone rebuild
 * an instance from another one. write and read frame everything in one array, with the inherited
 * fields first and target after them, so the write and read orders must stay matched.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using obs = CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
	public class Script_ChargeRuneStone : ScriptBase, IMetaStruct
	{
		public ConfTarget target; 

		public Script_ChargeRuneStone() { } 
		
		public static UInt32 STATIC_CLASS_ID = 103494993; 
		
		/// <summary>
		/// Returns the same literal as STATIC_CLASS_ID, so changing one of the two numbers means
		/// changing the other as well.
		/// </summary>
		public UInt32 CLASS_ID() { return 103494993; } 
		
		public string CLASS_NAME() { return "Script_ChargeRuneStone"; } 
		
		public void reset()
		{ 
			base.reset(); 
			target.reset(); 
			target.type = EnumTargetType.SELF; 
		}
		
		public override void copy(IMetaStruct other) { copyFrom((Script_ChargeRuneStone)other); }
		
		public void copyFrom(Script_ChargeRuneStone other) 
		{ 
			reset(); 
			base.copyFrom(other); 
			target.copyFrom(other.target); 
		}
		
		public override IMetaStruct clone() { var tmp = new Script_ChargeRuneStone(); tmp.copy(this); return tmp; }
		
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
			if ((err = target.write(writer)) != MetaIoError.OK) 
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
			// Resetting first means that when base.readFields fails, target is left at its SELF
			// default rather than at an earlier value.
			reset(); 
			if ((err = base.readFields(reader)) != MetaIoError.OK) 
			{ return err; }
			if ((err = target.read(reader)) != MetaIoError.OK) 
			{
				MetaHelper.LogError("Failed read 'Script_ChargeRuneStone.target', " + err);
				return err;
			}
			return err; 
		}
		
		public override int getFieldsCount() { return 1; }
		
	}
}
