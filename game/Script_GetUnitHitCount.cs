/*
 * Holds a ConfTarget and a ConfVarName, in that order, on top of the ScriptBase fields, and
 * resets, copies, clones and serializes them. writeFields emits the base fields, then target, then
 * var, inside an array that write sizes with getFieldsCount. readFields resets and reads the same
 * sequence, so target comes first on both sides. reset gives target only ConfTarget's own reset
 * and sets no type on it. Each method returns the first reader or writer error, and failed reads
 * of target or var are logged with the field name.
 */
using game;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
	//---------------------------------------------------------------------
	//                             Script_GetUnitHitCount
	//---------------------------------------------------------------------

	public class Script_GetUnitHitCount : ScriptBase, IMetaStruct
	{

		public ConfTarget target = new ConfTarget();
		public ConfVarName var = new ConfVarName();

		public Script_GetUnitHitCount () : base(){
		}

		//----

		public static uint STATIC_CLASS_ID = 27970209;

		public uint CLASS_ID()
		{
			return 27970209;
		}

		//----

		public string CLASS_NAME()
		{
			return "Script_GetUnitHitCount";
		}
		

		//----

		public void reset()
		{
			base.reset();
			target.reset();
			// Only var is recreated when null before its reset.
			if(var==null)
			{
				var = new ConfVarName();
			}
			var.reset();
		}

		public override void  copy(IMetaStruct other)
		{
			// The cast throws InvalidCastException if other is not a Script_GetUnitHitCount.
			copyFrom((Script_GetUnitHitCount)other);
		}

		//----

		public void copyFrom(Script_GetUnitHitCount other)
		{
			// After the reset, the base fields, target and var are copied in the same order as
			// they are written.
			reset();
			base.copyFrom(other);
			target.copyFrom(other.target);
			var.copyFrom(other.var);
		}

		//----

		public override IMetaStruct  clone()
		{
			var SelfClone = new Script_GetUnitHitCount();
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

			if( (error = target.write(writer)) != MetaIoError.None) return error;
			if( (error = var.write(writer)) != MetaIoError.None) return error;
			return error;
		}
		

		//----
		//---------------------------------------------------------------------

		public override MetaIoError read(IDataReader reader)
		{
			MetaIoError error;

			// EOF at the array start is mapped to FieldsNotMatch; other errors are returned as
			// they are.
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

			// Resetting first leaves fields that were not read after an error at their reset
			// values.
			reset();

			if ( (error = base.readFields(reader)) != MetaIoError.None)
				return error;

			// target is read before var, matching writeFields; swapping one order without the
			// other would misread both fields.
			if( (error = target.read(reader)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'Script_GetUnitHitCount.target', "+error);
				return error;
			}
			if( (error = var.read(reader)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'Script_GetUnitHitCount.var', "+error);
				return error;
			}
			return error;
		}

		//----
		//---------------------------------------------------------------------

		public override int getFieldsCount()
		{
			// Two own fields, target and var.
			return 2;
		}

		//----
		//---------------------------------------------------------------------
	}
}
