/*
 * Stores a ConfVarName named var and a float bound_offset with default 1 alongside the ScriptBase
 * fields, and resets, copies, clones and serializes them. write wraps writeFields in an array
 * whose size comes from getFieldsCount. writeFields emits the base fields, then var, then
 * bound_offset, and readFields resets and consumes them in that same order, so the two must change
 * together. Every method returns the first error from the reader or writer, and failed reads of
 * var or bound_offset are logged with the field name.
 */
using game;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
	//---------------------------------------------------------------------
	//                             Script_GetNearestPosInView
	//---------------------------------------------------------------------

	public class Script_GetNearestPosInView : ScriptBase, IMetaStruct
	{

		public ConfVarName var = new ConfVarName();
		/// <summary>
		/// An ObscuredFloat from the CodeStage AntiCheat library, turned into a plain float only
		/// when it is written or read.
		/// </summary>
		public ObscuredFloat bound_offset = (ObscuredFloat)1f;
		//default value is 1f

		public Script_GetNearestPosInView () : base(){
		}

		//----

		public static uint STATIC_CLASS_ID = 251787347;

		public uint CLASS_ID()
		{
			return 251787347;
		}

		//----

		public string CLASS_NAME()
		{
			return "Script_GetNearestPosInView";
		}
		

		//----

		public void reset()
		{
			base.reset();
			// var is recreated when null, so the reset here and the later copyFrom and read calls
			// on it have an instance to act on.
			if(var==null)
			{
				var = new ConfVarName();
			}
			var.reset();
			// Restores 1, the same value as the field initializer, so a reset object matches a new
			// one.
			bound_offset = (ObscuredFloat)1f;	//default value is 1f
		}

		public override void  copy(IMetaStruct other)
		{
			copyFrom((Script_GetNearestPosInView)other);
		}

		//----

		public void copyFrom(Script_GetNearestPosInView other)
		{
			// Reset first so the copy starts from defaults; var is then filled through its own
			// copyFrom, keeping this object's instance rather than taking other's.
			reset();
			base.copyFrom(other);
			var.copyFrom(other.var);
			bound_offset = other.bound_offset;
		}

		//----

		public override IMetaStruct  clone()
		{
			var SelfClone = new Script_GetNearestPosInView();
			// Cloning reuses copy, so it follows the same reset-then-copy path.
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
			if( (error = writer.WriteFloat((float)bound_offset)) != MetaIoError.None) return error;
			return error;
		}
		

		//----
		//---------------------------------------------------------------------

		public override MetaIoError read(IDataReader reader)
		{
			MetaIoError error;

			// EOF at the array start becomes FieldsNotMatch; other errors are returned as they
			// are.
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

			// Clears var and sets bound_offset to 1 before reading, so anything not read after an
			// error keeps its default.
			reset();

			if ( (error = base.readFields(reader)) != MetaIoError.None)
				return error;

			if( (error = var.read(reader)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'Script_GetNearestPosInView.var', "+error);
				return error;
			}
			// ReadFloat fills a plain float by ref, and an ObscuredFloat field cannot be passed
			// that way, so the value lands in this local and is cast afterwards; on failure
			// bound_offset keeps the 1 from reset.
			float tmp_bound_offset = 0f;
			if( (error = reader.ReadFloat(ref tmp_bound_offset)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'Script_GetNearestPosInView.bound_offset', "+error);
				return error;
			}
			bound_offset = (ObscuredFloat)tmp_bound_offset;
			return error;
		}

		//----
		//---------------------------------------------------------------------

		public override int getFieldsCount()
		{
			// Counts var and bound_offset, the two fields declared here; write passes this number
			// to BeginArray.
			return 2;
		}

		//----
		//---------------------------------------------------------------------
	}
}
