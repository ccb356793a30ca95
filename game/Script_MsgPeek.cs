/*
 * Describes a script step with a message string and two ConfVarName slots, var_payload and
 * var_sender, on top of ScriptBase. Serialization writes one array of the base fields followed by
 * msg, var_payload and var_sender. readFields reads them back in the same order, logging which
 * field failed. reset, copyFrom and clone give each instance its own ConfVarName objects, filled
 * through their copyFrom rather than by sharing references.
 */
using System;





using CodeStage.AntiCheat.ObscuredTypes;


namespace game
{
  public class Script_MsgPeek: ScriptBase, IMetaStruct
  {

    public string msg = String.Empty;
    public ConfVarName var_payload = new ConfVarName();
    public ConfVarName var_sender = new ConfVarName();
    public Script_MsgPeek()
    {

    }

		public static uint STATIC_CLASS_ID = 159613244;
		public uint CLASS_ID()
		{
			return 159613244;
		}

		public string CLASS_NAME()
		{
			return "Script_MsgPeek";
		}

    public void reset()
    {
      base.reset();
      msg = String.Empty;
      // Both ConfVarName fields are recreated when null before being reset, so copyFrom and
      // readFields, which call reset first, work on non-null instances.
      if(var_payload == null)
      {
        var_payload = new ConfVarName();
      }
      var_payload.reset();
      if(var_sender == null)
      {
        var_sender = new ConfVarName();
      }
      var_sender.reset();
    }

    public override void copy(IMetaStruct other)
    {
      // other must be a Script_MsgPeek; a different IMetaStruct type makes the cast throw, and
      // clone relies on this path with a fresh instance.
      copyFrom((Script_MsgPeek)other);
    }

    public void copyFrom(Script_MsgPeek other)
    {
      reset();
      base.copyFrom(other);
      msg = other.msg;
      var_payload.copyFrom(other.var_payload);
      var_sender.copyFrom(other.var_sender);
    }

    public override IMetaStruct clone()
    {
      // clone builds an empty instance and fills it through copy, so its result goes through the
      // same reset-then-copy steps as copyFrom.
      Script_MsgPeek result = new Script_MsgPeek();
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

      error = var_payload.write(writer);
      if(error != MetaIoError.NO_ERROR)
      {
        return error;
      }

      error = var_sender.write(writer);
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
				// Only ARRAY_EXPECTED from BeginArray becomes OBJECT_EXPECTED; every other error
				// code passes through unchanged.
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
      // A failure in the base fields returns without a log line here; only this class's own fields
      // log their name on failure.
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
				MetaHelper.LogError("Failed read 'Script_MsgPeek.msg', " + result);
        return result;
      }
      
			MetaIoError res1;
      res1 = var_payload.read(reader);
      result = res1;
      if(res1 != MetaIoError.NO_ERROR)
      {
				MetaHelper.LogError("Failed read 'Script_MsgPeek.var_payload', " + result);
        return result;
      }
      
			MetaIoError res2;
      // var_sender is the last own entry, so once it succeeds read expects EndArray next. Adding a
      // field means changing writeFields, readFields and getFieldsCount together.
      res2 = var_sender.read(reader);
      result = res2;
      if(res2 != MetaIoError.NO_ERROR)
      {
				MetaHelper.LogError("Failed read 'Script_MsgPeek.var_sender', " + result);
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
