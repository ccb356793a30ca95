/*
 * Holds a ConfTarget whose type defaults to EnumTargetType.SELF, on top of the ScriptBase fields,
 * and resets, copies, clones and serializes it. write opens an array sized by getFieldsCount, has
 * writeFields emit the base fields and then target, and closes the array. readFields resets and
 * reads the same sequence. Each method returns the first error it meets, and a failed read of
 * target is logged with the field name.
 */
using game;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
	//---------------------------------------------------------------------
	//                             Script_WaitUnitHit
	//---------------------------------------------------------------------

	public class Script_WaitUnitHit : ScriptBase, IMetaStruct
	{

		public ConfTarget target = new ConfTarget();
		//default value is type=EnumTargetType.SELF

		public Script_WaitUnitHit () : base(){
		}

		//----

		public static uint STATIC_CLASS_ID = 37988867;

		public uint CLASS_ID()
		{
			return 37988867;
		}

		//----

		public string CLASS_NAME()
		{
			return "Script_WaitUnitHit";
		}
		

		//----

		public void reset()
		{
			base.reset();
			target.reset();
			// Assigned after target.reset, so SELF is the type left in place.
			target.type = EnumTargetType.SELF;	//default value is type=EnumTargetType.SELF
		}

		public override void  copy(IMetaStruct other)
		{
			// The cast throws InvalidCastException if other is not a Script_WaitUnitHit.
			copyFrom((Script_WaitUnitHit)other);
		}

		//----

		public void copyFrom(Script_WaitUnitHit other)
		{
			// Reset first, then the base and target are copied; target is filled in place rather
			// than replaced by other's instance.
			reset();
			base.copyFrom(other);
			target.copyFrom(other.target);
		}

		//----

		public override IMetaStruct  clone()
		{
			var SelfClone = new Script_WaitUnitHit();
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
			return error;
		}
		

		//----
		//---------------------------------------------------------------------

		public override MetaIoError read(IDataReader reader)
		{
			MetaIoError error;

			// EOF at the array start is turned into FieldsNotMatch; other errors are returned
			// unchanged.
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

			// With this reset, target.type is SELF if reading stops at the base fields.
			reset();

			if ( (error = base.readFields(reader)) != MetaIoError.None)
				return error;

			// target is read after the base fields, matching writeFields.
			if( (error = target.read(reader)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'Script_WaitUnitHit.target', "+error);
				return error;
			}
			return error;
		}

		//----
		//---------------------------------------------------------------------

		public override int getFieldsCount()
		{
			// One own field, target.
			return 1;
		}

		//----
		//---------------------------------------------------------------------
	}
}
