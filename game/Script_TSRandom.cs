/*
 * Holds a single ConfVarName named var on top of the ScriptBase fields, and resets, copies, clones
 * and serializes it. write sizes an array with getFieldsCount, has writeFields put in the base
 * fields and then var, and closes the array. readFields resets and reads in that same order. Each
 * method returns the first error from the reader or writer, and a failed read of var is logged
 * with the field name.
 */
using game;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
	//---------------------------------------------------------------------
	//                             Script_TSRandom
	//---------------------------------------------------------------------

	public class Script_TSRandom : ScriptBase, IMetaStruct
	{

		public ConfVarName var = new ConfVarName();

		public Script_TSRandom () : base(){
		}

		//----

		public static uint STATIC_CLASS_ID = 146223592;

		public uint CLASS_ID()
		{
			return 146223592;
		}

		//----

		public string CLASS_NAME()
		{
			return "Script_TSRandom";
		}
		

		//----

		public void reset()
		{
			base.reset();
			// var is rebuilt if null, so the reset below and the later copy and read calls have an
			// instance.
			if(var==null)
			{
				var = new ConfVarName();
			}
			var.reset();
		}

		public override void  copy(IMetaStruct other)
		{
			// The cast throws InvalidCastException if other is not a Script_TSRandom.
			copyFrom((Script_TSRandom)other);
		}

		//----

		public void copyFrom(Script_TSRandom other)
		{
			// After the reset, var is filled through its own copyFrom, so this object keeps its
			// own instance instead of sharing other's.
			reset();
			base.copyFrom(other);
			var.copyFrom(other.var);
		}

		//----

		public override IMetaStruct  clone()
		{
			var SelfClone = new Script_TSRandom();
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
			return error;
		}
		

		//----
		//---------------------------------------------------------------------

		public override MetaIoError read(IDataReader reader)
		{
			MetaIoError error;

			// EOF at the array start becomes FieldsNotMatch; other errors are returned unchanged.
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

			// Reset before reading, so var stays at its reset state if the base read fails.
			reset();

			if ( (error = base.readFields(reader)) != MetaIoError.None)
				return error;

			// var comes after the base fields, in the same position writeFields uses.
			if( (error = var.read(reader)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'Script_TSRandom.var', "+error);
				return error;
			}
			return error;
		}

		//----
		//---------------------------------------------------------------------

		public override int getFieldsCount()
		{
			// One own field, var; write passes this to BeginArray.
			return 1;
		}

		//----
		//---------------------------------------------------------------------
	}
}
