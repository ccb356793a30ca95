/*
 * Pairs a ConfVarName named var with a ConfTarget whose type defaults to EnumTargetType.SELF,
 * stored alongside the ScriptBase fields. reset restores both defaults and runs first in copyFrom
 * and readFields. write opens an array sized by getFieldsCount, and writeFields puts in the base
 * fields, then var, then target. readFields takes them out in the same order, so the two sequences
 * must match. Each method returns the first error it meets, and failed reads of var or target are
 * logged with the field name.
 */
using game;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
	//---------------------------------------------------------------------
	//                             Script_GetUnitHPMax
	//---------------------------------------------------------------------

	public class Script_GetUnitHPMax : ScriptBase, IMetaStruct
	{

		public ConfVarName var = new ConfVarName();
		public ConfTarget target = new ConfTarget();
		//default value is type=EnumTargetType.SELF

		public Script_GetUnitHPMax () : base(){
		}

		//----

		public static uint STATIC_CLASS_ID = 93930602;

		public uint CLASS_ID()
		{
			return 93930602;
		}

		//----

		public string CLASS_NAME()
		{
			return "Script_GetUnitHPMax";
		}
		

		//----

		public void reset()
		{
			base.reset();
			// Recreates var if it is null, so every later call on it has an object.
			if(var==null)
			{
				var = new ConfVarName();
			}
			var.reset();
			target.reset();
			// Applied after target.reset so the SELF default wins over whatever that reset leaves.
			target.type = EnumTargetType.SELF;	//default value is type=EnumTargetType.SELF
		}

		public override void  copy(IMetaStruct other)
		{
			// The cast throws InvalidCastException when other has another type.
			copyFrom((Script_GetUnitHPMax)other);
		}

		//----

		public void copyFrom(Script_GetUnitHPMax other)
		{
			// The reset comes first, so the copy does not depend on this object's previous values;
			// var and target are filled in place.
			reset();
			base.copyFrom(other);
			var.copyFrom(other.var);
			target.copyFrom(other.target);
		}

		//----

		public override IMetaStruct  clone()
		{
			var SelfClone = new Script_GetUnitHPMax();
			SelfClone.copy(this);

			return SelfClone;
		}

		//----
		//---------------------------------------------------------------------

		public override MetaIoError write(IDataWriter writer)
		{
			var error = writer.BeginArray(getFieldsCount());
			if( error != MetaIoError.None ) return error;
			error = writeFields(writer);
			if( error != MetaIoError.None ) return error;
			return writer.EndArray();
		}
		

		//----

		public override MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError error;

			if( (error = base.writeFields(writer)) != MetaIoError.None ) return error;

			if( (error = var.write(writer)) != MetaIoError.None) return error;
			if( (error = target.write(writer)) != MetaIoError.None) return error;
			return error;
		}
		

		//----
		//---------------------------------------------------------------------

		public override MetaIoError read(IDataReader reader)
		{
			MetaIoError error;

			// EOF at the array start becomes FieldsNotMatch; other errors are returned directly.
			if ( (error = reader.BeginArray()) != MetaIoError.None)
				return (error==MetaIoError.EOF)?MetaIoError.FieldsNotMatch:error;

			if ((error = readFields(reader)) != MetaIoError.None) return error;

			if ( (error = reader.EndArray()) != MetaIoError.None) return error;

			return error;
		}

		//----

		public override MetaIoError readFields(IDataReader reader)
		{
			MetaIoError error;

			// Reset before reading, so an early error leaves defaults rather than stale data in
			// the fields not yet read.
			reset();

			if ( (error = base.readFields(reader)) != MetaIoError.None)
				return error;

			if( (error = var.read(reader)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'Script_GetUnitHPMax.var', "+error);
				return error;
			}
			if( (error = target.read(reader)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'Script_GetUnitHPMax.target', "+error);
				return error;
			}
			return error;
		}

		//----
		//---------------------------------------------------------------------

		public override int getFieldsCount()
		{
			// Two own fields, var and target; this is the size write passes to BeginArray.
			return 2;
		}

		//----
		//---------------------------------------------------------------------
	}
}
