/*
 * Carries a message string, a ttl float and a ConfVarName payload for a script step, layered over
 * ScriptBase. It serializes them as one array whose entries are the base fields followed by msg,
 * ttl and var_payload. writeFields and readFields must keep that order in step with each other.
 * copyFrom and readFields both start from reset, so no value from the previous state survives.
 */
using System;





using CodeStage.AntiCheat.ObscuredTypes;


namespace game
{
  public class Script_MsgBroadcast: ScriptBase, IMetaStruct
  {

    public string msg = String.Empty;
    /// <summary>
    /// Stored as ObscuredFloat, which the code converts implicitly to and from plain float when
    /// writing and reading; reset sets it back to 0.
    /// </summary>
    public ObscuredFloat ttl = 0F;
    public ConfVarName var_payload = new ConfVarName();
    public Script_MsgBroadcast()
    {

    }

		public static uint STATIC_CLASS_ID = 11543440;
		public uint CLASS_ID()
		{
			return 11543440;
		}

		public string CLASS_NAME()
		{
			return "Script_MsgBroadcast";
		}

    public void reset()
    {
      base.reset();
      msg = String.Empty;
      ttl = 0F;
      // Recreates var_payload if it was set to null, so the reset call below and later copyFrom
      // and read calls have an instance to work on.
      if(var_payload == null)
      {
        var_payload = new ConfVarName();
      }
      var_payload.reset();
    }

    public override void copy(IMetaStruct other)
    {
      copyFrom((Script_MsgBroadcast)other);
    }

    public void copyFrom(Script_MsgBroadcast other)
    {
      reset();
      base.copyFrom(other);
      msg = other.msg;
      ttl = other.ttl;
      // The payload is copied through ConfVarName.copyFrom into this object's own instance instead
      // of assigning the source's reference.
      var_payload.copyFrom(other.var_payload);
    }

    public override IMetaStruct clone()
    {
      Script_MsgBroadcast result = new Script_MsgBroadcast();
      result.copy(this);
      return result;
    }

    public override MetaIoError write(IDataWriter writer)
    {
      MetaIoError error;
      int fieldsCount = getFieldsCount();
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

      error = writer.WriteString(msg);
      if(error != MetaIoError.NO_ERROR)
      {
        return error;
      }

      error = writer.WriteFloat(ttl);
      if(error != MetaIoError.NO_ERROR)
      {
        return error;
      }

      // var_payload produces its entries through ConfVarName.write, and they follow ttl in the
      // stream as the last of this class's own fields.
      error = var_payload.write(writer);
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
			reset();

      MetaIoError res;
      res = base.readFields(reader);
      result = res;
      if(res != MetaIoError.NO_ERROR)
      {
        return result;
      }
		
			
      MetaIoError res0;
      res0 = reader.ReadString(ref msg);
      ;
      result = res0;
      if(res0 != MetaIoError.NO_ERROR)
      {
				MetaHelper.LogError("Failed read 'Script_MsgBroadcast.msg', " + result);
        return result;
      }
      
			MetaIoError res1;
      // An ObscuredFloat field cannot be passed by ref as a float, so the value is read into a
      // local first. It is assigned to ttl before the error check, so on failure ttl holds
      // whatever the local held: 0 unless the reader changed it.
      float res2 = 0F;
      res1 = reader.ReadFloat(ref res2);
      ttl = res2;
      result = res1;
      if(res1 != MetaIoError.NO_ERROR)
      {
				MetaHelper.LogError("Failed read 'Script_MsgBroadcast.ttl', " + result);
        return result;
      }
      
			MetaIoError res3;
      res3 = var_payload.read(reader);
      result = res3;
      if(res3 != MetaIoError.NO_ERROR)
      {
				MetaHelper.LogError("Failed read 'Script_MsgBroadcast.var_payload', " + result);
        return result;
      }
      
			return result;
    }

    public override int getFieldsCount()
    {
      return 3;
    }
  }
}
