/*
 * Holds one unsigned value, val, defaulting to 1, in addition to the ScriptBase fields, and
 * resets, copies, clones and serializes it. write sizes an array with getFieldsCount, and
 * writeFields puts in the base fields and then val as a 32-bit unsigned integer. readFields resets
 * and reads the same two steps in order. The first error from the reader or writer is returned at
 * once, and a failed read of val is also logged with the field name.
 */
using game;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
	//---------------------------------------------------------------------
	//                             Script_StopAIUpdate
	//---------------------------------------------------------------------

	public class Script_StopAIUpdate : ScriptBase, IMetaStruct
	{

		public uint val = 1;
		//default value is 1

		public Script_StopAIUpdate () : base(){
		}

		//----

		public static uint STATIC_CLASS_ID = 170918428;

		public uint CLASS_ID()
		{
			return 170918428;
		}

		//----

		public string CLASS_NAME()
		{
			return "Script_StopAIUpdate";
		}
		

		//----

		public void reset()
		{
			base.reset();
			// Matches the field initializer, so reset and construction agree on 1.
			val = 1;	//default value is 1
		}

		public override void  copy(IMetaStruct other)
		{
			// Throws InvalidCastException when other is a different script type.
			copyFrom((Script_StopAIUpdate)other);
		}

		//----

		public void copyFrom(Script_StopAIUpdate other)
		{
			// Reset comes first, then the base copy, then val is assigned by value.
			reset();
			base.copyFrom(other);
			val = other.val;
		}

		//----

		public override IMetaStruct  clone()
		{
			var SelfClone = new Script_StopAIUpdate();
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

			if( (error = writer.WriteU32(val)) != MetaIoError.None) return error;
			return error;
		}
		

		//----
		//---------------------------------------------------------------------

		public override MetaIoError read(IDataReader reader)
		{
			MetaIoError error;

			// EOF at the array start is reported as FieldsNotMatch; any other error passes
			// through.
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

			// Because of this reset, val is 1 if reading stops at the base fields.
			reset();

			if ( (error = base.readFields(reader)) != MetaIoError.None)
				return error;

			// Reads directly into the uint field by ref, after the base fields, matching
			// writeFields.
			if( (error = reader.ReadU32(ref val)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'Script_StopAIUpdate.val', "+error);
				return error;
			}
			return error;
		}

		//----
		//---------------------------------------------------------------------

		public override int getFieldsCount()
		{
			// One own field, val.
			return 1;
		}

		//----
		//---------------------------------------------------------------------
	}
}
