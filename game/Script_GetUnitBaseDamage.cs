/*
 * Carries two ConfVarName fields, min and max, and a ConfTarget defaulting to EnumTargetType.SELF,
 * on top of the ScriptBase fields. reset restores all three, and copyFrom and readFields call it
 * first so copies and reads start from defaults. Serialization writes an array sized by
 * getFieldsCount that holds the base fields, then min, max and target in that order, and
 * readFields reads them back in the same sequence. min and max are positional, so swapping either
 * order would exchange their values. The first error from the reader or writer ends the method and
 * is returned, and read failures on own fields are logged by name.
 */
using game;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
	//---------------------------------------------------------------------
	//                             Script_GetUnitBaseDamage
	//---------------------------------------------------------------------

	public class Script_GetUnitBaseDamage : ScriptBase, IMetaStruct
	{

		/// <summary>
		/// min and max share the ConfVarName type; only their position in the written array tells
		/// them apart.
		/// </summary>
		public ConfVarName min = new ConfVarName();
		public ConfVarName max = new ConfVarName();
		public ConfTarget target = new ConfTarget();
		//default value is type=EnumTargetType.SELF

		public Script_GetUnitBaseDamage () : base(){
		}

		//----

		public static uint STATIC_CLASS_ID = 1167432;

		public uint CLASS_ID()
		{
			return 1167432;
		}

		//----

		public string CLASS_NAME()
		{
			return "Script_GetUnitBaseDamage";
		}
		

		//----

		public void reset()
		{
			base.reset();
			// Each name field is recreated if null before its reset, so later copyFrom and read
			// calls have an instance to fill.
			if(min==null)
			{
				min = new ConfVarName();
			}
			min.reset();
			if(max==null)
			{
				max = new ConfVarName();
			}
			max.reset();
			target.reset();
			// Set after target.reset, so SELF is the default that survives.
			target.type = EnumTargetType.SELF;	//default value is type=EnumTargetType.SELF
		}

		public override void  copy(IMetaStruct other)
		{
			// The cast throws InvalidCastException if other is not a Script_GetUnitBaseDamage.
			copyFrom((Script_GetUnitBaseDamage)other);
		}

		//----

		public void copyFrom(Script_GetUnitBaseDamage other)
		{
			// Reset first, then the base fields, min, max and target are copied in the same order
			// they are written.
			reset();
			base.copyFrom(other);
			min.copyFrom(other.min);
			max.copyFrom(other.max);
			target.copyFrom(other.target);
		}

		//----

		public override IMetaStruct  clone()
		{
			var SelfClone = new Script_GetUnitBaseDamage();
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

			if( (error = min.write(writer)) != MetaIoError.None) return error;
			if( (error = max.write(writer)) != MetaIoError.None) return error;
			if( (error = target.write(writer)) != MetaIoError.None) return error;
			return error;
		}
		

		//----
		//---------------------------------------------------------------------

		public override MetaIoError read(IDataReader reader)
		{
			MetaIoError error;

			// EOF at the array start is turned into FieldsNotMatch; any other error is returned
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

			// Resetting before reading means fields left unread after an error hold defaults:
			// empty names and target type SELF.
			reset();

			if ( (error = base.readFields(reader)) != MetaIoError.None)
				return error;

			// min is read before max, matching writeFields; a failure on min returns before max or
			// target is touched.
			if( (error = min.read(reader)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'Script_GetUnitBaseDamage.min', "+error);
				return error;
			}
			if( (error = max.read(reader)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'Script_GetUnitBaseDamage.max', "+error);
				return error;
			}
			if( (error = target.read(reader)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'Script_GetUnitBaseDamage.target', "+error);
				return error;
			}
			return error;
		}

		//----
		//---------------------------------------------------------------------

		public override int getFieldsCount()
		{
			// Three own fields: min, max and target.
			return 3;
		}

		//----
		//---------------------------------------------------------------------
	}
}
