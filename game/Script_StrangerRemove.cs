



/*
 * Defines a script step with no fields of its own beyond ScriptBase. reset, copyFrom and
 * readFields just call the base versions, and write frames base.writeFields in an array declared
 * with zero entries.
 */
using CodeStage.AntiCheat.ObscuredTypes;


namespace game
{
  public class Script_StrangerRemove: ScriptBase, IMetaStruct
  {
    
    public Script_StrangerRemove()
    {

    }

		public static uint STATIC_CLASS_ID = 29385867;
		public uint CLASS_ID()
		{
			return 29385867;
		}

		public string CLASS_NAME()
		{
			return "Script_StrangerRemove";
		}

    public void reset()
    {
      base.reset();
    }

    public override void copy(IMetaStruct other)
    {
      // clone and copy both funnel into copyFrom, which resets and then lets ScriptBase copy its
      // state.
      copyFrom((Script_StrangerRemove)other);
    }

    public void copyFrom(Script_StrangerRemove other)
    {
      reset();
      base.copyFrom(other);
    }

    public override IMetaStruct clone()
    {
      Script_StrangerRemove result = new Script_StrangerRemove();
      result.copy(this);
      return result;
    }

    public override MetaIoError write(IDataWriter writer)
    {
      MetaIoError error;
      int fieldsCount = getFieldsCount();
      // BeginArray receives 0 from getFieldsCount even though base.writeFields still runs inside
      // the array.
      error = writer.BeginArray(fieldsCount);
      if(error != MetaIoError.NO_ERROR)
      {
        return error;
      }
      
      error = writeFields(writer);
      if(error != MetaIoError.NO_ERROR)
      {
        return error;
      }
      
      error = writer.EndArray();
      return error;
    }

    public override MetaIoError writeFields(IDataWriter writer)
    {
      MetaIoError error = MetaIoError.NO_ERROR;

      error = base.writeFields(writer);
      if(error != MetaIoError.NO_ERROR)
      {
        return error;
      }




      return error;
    }

    public override MetaIoError read(IDataReader reader)
    {
      MetaIoError result = MetaIoError.NO_ERROR;

			result = reader.BeginArray();
			if(result != MetaIoError.NO_ERROR)
			{
				// As in the other script steps, a missing array is reported as OBJECT_EXPECTED.
				return result == MetaIoError.ARRAY_EXPECTED ? MetaIoError.OBJECT_EXPECTED : result;
			}
			result = readFields(reader);
      if(result != MetaIoError.NO_ERROR)
      {
        return result;
      }
			result = reader.EndArray();
      if(result != MetaIoError.NO_ERROR)
      {
        return result;
      }

      return result;
    }

    public override MetaIoError readFields(IDataReader reader)
    {
      MetaIoError result = MetaIoError.NO_ERROR;
			// reset runs before the base read, so any state left from earlier use is cleared
			// before base.readFields fills it.
			reset();

      MetaIoError res;
      res = base.readFields(reader);
      result = res;
      if(res != MetaIoError.NO_ERROR)
      {
        return result;
      }
			


			return result;
    }

    public override int getFieldsCount()
    {
      // Zero, because this class writes nothing after the base fields.
      return 0;
    }
  }
}
