/*
 * Pairs a matcher with a variable name on top of the ScriptBase fields and provides reset, deep
 * copy and array-framed serialisation for them. Both copyFrom and readFields begin with reset. The
 * field order is the inherited fields, then matcher, then var, and it is the same in writeFields
 * and readFields.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using obs = CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
	public class Script_GetMostDamagedUnit : ScriptBase, IMetaStruct
	{
		public ConfMatcher matcher; 
		public ConfVarName var = new ConfVarName(); 

		public Script_GetMostDamagedUnit() { } 
		
		public static UInt32 STATIC_CLASS_ID = 162903505; 
		
		public UInt32 CLASS_ID() { return 162903505; } 
		
		public string CLASS_NAME() { return "Script_GetMostDamagedUnit"; } 
		
		public void reset()
		{ 
			base.reset(); 
			// matcher keeps whatever defaults its own reset sets; none of its fields is overridden
			// here.
			matcher.reset(); 
			if (var == null) 
			{ var = new ConfVarName(); }
			var.reset(); 
		}
		
		public override void copy(IMetaStruct other) { copyFrom((Script_GetMostDamagedUnit)other); }
		
		public void copyFrom(Script_GetMostDamagedUnit other) 
		{ 
			reset(); 
			base.copyFrom(other); 
			// var keeps its own object and only has its contents set from other.var, so the two
			// instances do not end up holding the same ConfVarName reference.
			matcher.copyFrom(other.matcher); 
			var.copyFrom(other.var); 
		}
		
		public override IMetaStruct clone() { var tmp = new Script_GetMostDamagedUnit(); tmp.copy(this); return tmp; }
		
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
			return err; 
		}
		
		public override MetaIoError read(IDataReader reader) 
		{ 
			MetaIoError err = MetaIoError.OK; 
			err = reader.BeginArray(); 
			// A generic ERR while opening the outer array becomes ERR_FORMAT; other codes are
			// returned unchanged and readFields is skipped.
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
				MetaHelper.LogError("Failed read 'Script_GetMostDamagedUnit.matcher', " + err);
				return err;
			}
			// var is read only after matcher succeeded; a failure on either logs the field name
			// and stops, so later fields stay as reset left them.
			if ((err = var.read(reader)) != MetaIoError.OK) 
			{
				MetaHelper.LogError("Failed read 'Script_GetMostDamagedUnit.var', " + err);
				return err;
			}
			return err; 
		}
		
		public override int getFieldsCount() { return 2; }
		
	}
}
