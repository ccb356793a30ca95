/*
 * Resets, copies, clones and serializes a script entry that adds no fields to ScriptBase, so each
 * method just passes through to the base. write opens an array sized by getFieldsCount, which
 * returns 0, has the base write its fields, and closes the array. read opens the array, lets
 * readFields reset the object and read the base fields, then closes it. The first error from the
 * reader or writer ends each method and is returned.
 */
using game;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
	//---------------------------------------------------------------------
	//                             Script_KillUnits
	//---------------------------------------------------------------------

	public class Script_KillUnits : ScriptBase, IMetaStruct
	{

		public Script_KillUnits () : base(){
		}

		//----

		public static uint STATIC_CLASS_ID = 11575789;

		/// <summary>
		/// Matches STATIC_CLASS_ID; the two values must stay the same.
		/// </summary>
		public uint CLASS_ID()
		{
			return 11575789;
		}

		//----

		public string CLASS_NAME()
		{
			return "Script_KillUnits";
		}
		

		//----

		public void reset()
		{
			base.reset();
		}

		public override void  copy(IMetaStruct other)
		{
			// The cast throws InvalidCastException when other is another type.
			copyFrom((Script_KillUnits)other);
		}

		//----

		public void copyFrom(Script_KillUnits other)
		{
			// reset before the base copy, so the result does not depend on this object's earlier
			// state.
			reset();
			base.copyFrom(other);
		}

		//----

		public override IMetaStruct  clone()
		{
			var SelfClone = new Script_KillUnits();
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

			// Resetting first keeps a partly failed read from mixing new base values with old
			// ones.
			reset();

			if ( (error = base.readFields(reader)) != MetaIoError.None)
				return error;

			return error;
		}

		//----
		//---------------------------------------------------------------------

		public override int getFieldsCount()
		{
			// No fields are declared in this class.
			return 0;
		}

		//----
		//---------------------------------------------------------------------
	}
}
