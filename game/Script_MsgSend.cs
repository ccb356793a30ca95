/*
 * Describes a script step that names a message, a ConfTarget and a ConfVarName payload, added to
 * the fields of ScriptBase. write wraps writeFields in an array whose declared size comes from
 * getFieldsCount. writeFields emits the base fields, then msg, target and var_payload, and
 * readFields consumes them in that order after resetting the object.
 */
using System;





using CodeStage.AntiCheat.ObscuredTypes;


namespace game
{
  public class Script_MsgSend: ScriptBase, IMetaStruct
  {

    public string msg = String.Empty;
    /// <summary>
    /// target is a nested structure that writes and reads itself through its own write and read,
    /// placed between msg and var_payload in the stream.
    /// </summary>
    public ConfTarget target = new ConfTarget();
    public ConfVarName var_payload = new ConfVarName();
    public Script_MsgSend()
    {

    }

		public static uint STATIC_CLASS_ID = 142469768;
		public uint CLASS_ID()
		{
			return 142469768;
		}

		public string CLASS_NAME()
		{
			return "Script_MsgSend";
		}

    public void reset()
    {
      base.reset();
      msg = String.Empty;
      // target is reset in place without a null check, so it must be non-null when reset runs;
      // var_payload below is recreated if null.
      target.reset();
      if(var_payload == null)
      {
        var_payload = new ConfVarName();
      }
      var_payload.reset();
    }

    public override void copy(IMetaStruct other)
    {
      copyFrom((Script_MsgSend)other);
    }

    public void copyFrom(Script_MsgSend other)
    {
      // reset runs before base.copyFrom and the field copies, and every own field below is then
      // overwritten from other. A null other ends in an exception at the latest when other.msg is
      // read.
      reset();
      base.copyFrom(other);
      msg = other.msg;
      target.copyFrom(other.target);
      var_payload.copyFrom(other.var_payload);
    }

    public override IMetaStruct clone()
    {
      Script_MsgSend result = new Script_MsgSend();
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
      
      // If writeFields fails, EndArray is not called and the error is returned as is.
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

      error = target.write(writer);
      if(error != MetaIoError.NO_ERROR)
      {
        return error;
      }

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
				MetaHelper.LogError("Failed read 'Script_MsgSend.msg', " + result);
        return result;
      }


			
      MetaIoError res1;
      // target reads its own encoding from the shared reader. On failure the log names
      // Script_MsgSend.target and var_payload stays at its reset default.
      res1 = target.read(reader);
      result = res1;
      if(res1 != MetaIoError.NO_ERROR)
      {
				MetaHelper.LogError("Failed read 'Script_MsgSend.target', " + result);
        return result;
      }
      
			MetaIoError res2;
      res2 = var_payload.read(reader);
      result = res2;
      if(res2 != MetaIoError.NO_ERROR)
      {
				MetaHelper.LogError("Failed read 'Script_MsgSend.var_payload', " + result);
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
