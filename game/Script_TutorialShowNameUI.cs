/*
 * Wraps ScriptBase without adding fields, so reset, copy, clone, write and read only pass through
 * to the base. write opens an array sized by getFieldsCount, which is 0, lets the base write its
 * fields, and closes the array. read does the same in reverse, with readFields resetting the
 * object before the base reads. Each method returns the first error from the reader or writer.
 */
using game;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
	//---------------------------------------------------------------------
	//                             Script_TutorialShowNameUI
	//---------------------------------------------------------------------

	public class Script_TutorialShowNameUI : ScriptBase, IMetaStruct
	{

		public Script_TutorialShowNameUI () : base(){
		}

		//----

		public static uint STATIC_CLASS_ID = 241808158;

		/// <summary>
		/// Same number as STATIC_CLASS_ID; both must change together.
		/// </summary>
		public uint CLASS_ID()
		{
			return 241808158;
		}

		//----

		public string CLASS_NAME()
		{
			return "Script_TutorialShowNameUI";
		}
		

		//----

		public void reset()
		{
			base.reset();
		}

		public override void  copy(IMetaStruct other)
		{
			// The cast throws InvalidCastException when other is another IMetaStruct type.
			copyFrom((Script_TutorialShowNameUI)other);
		}

		//----

		public void copyFrom(Script_TutorialShowNameUI other)
		{
			// The reset runs before the base copy, giving the same start as a new object.
			reset();
			base.copyFrom(other);
		}

		//----

		public override IMetaStruct  clone()
		{
			var SelfClone = new Script_TutorialShowNameUI();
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

			// EOF at the array start is reported as FieldsNotMatch; other errors pass through.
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

			// Resetting first means a failed base read leaves defaults rather than earlier values.
			reset();

			if ( (error = base.readFields(reader)) != MetaIoError.None)
				return error;

			return error;
		}

		//----
		//---------------------------------------------------------------------

		public override int getFieldsCount()
		{
			// No fields are declared in this class, so the count is 0.
			return 0;
		}

		//----
		//---------------------------------------------------------------------
	}
}
