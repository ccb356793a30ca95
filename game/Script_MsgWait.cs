/*
 * Describes a script step built from a message string, two ConfVarName slots (var_payload and
 * var_sender), a ttl float and a discard_rest byte, layered over ScriptBase. The object serializes
 * as one array: the base fields, then msg, var_payload, var_sender, ttl and discard_rest, the
 * order writeFields and readFields share. reset restores ttl to -1 and discard_rest to 0, and both
 * copyFrom and readFields begin with reset.
 */
using System;





using CodeStage.AntiCheat.ObscuredTypes;


namespace game
{
  public class Script_MsgWait: ScriptBase, IMetaStruct
  {

    /// <summary>
    /// Declared first but serialized last, as a single unsigned byte after ttl.
    /// </summary>
    public byte discard_rest;
    public string msg = String.Empty;
    public ConfVarName var_payload = new ConfVarName();
    public ConfVarName var_sender = new ConfVarName();
    /// <summary>
    /// Defaults to -1 here and in reset, unlike the 0 default of the ttl in Script_MsgBroadcast; a
    /// read that fails before ttl leaves it at -1.
    /// </summary>
    public ObscuredFloat ttl = -1F;
    public Script_MsgWait()
    {

    }

		public static uint STATIC_CLASS_ID = 48255904;
		public uint CLASS_ID()
		{
			return 48255904;
		}

		public string CLASS_NAME()
		{
			return "Script_MsgWait";
		}

    public void reset()
    {
      base.reset();
      msg = String.Empty;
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
      ttl = -1F;
      discard_rest = 0;
    }

    public override void copy(IMetaStruct other)
    {
      copyFrom((Script_MsgWait)other);
    }

    public void copyFrom(Script_MsgWait other)
    {
      reset();
      base.copyFrom(other);
      msg = other.msg;
      var_payload.copyFrom(other.var_payload);
      var_sender.copyFrom(other.var_sender);
      ttl = other.ttl;
      discard_rest = other.discard_rest;
    }

    public override IMetaStruct clone()
    {
      Script_MsgWait result = new Script_MsgWait();
      result.copy(this);
      return result;
    }

    public override MetaIoError write(IDataWriter writer)
    {
      MetaIoError error;
      int fieldsCount = getFieldsCount();
      // BeginArray is told 5, the number of fields this class writes after whatever
      // base.writeFields emits.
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

      // ttl goes out through WriteFloat by implicit conversion from ObscuredFloat, fourth among
      // this class's own entries.
      error = writer.WriteFloat(ttl);
      if(error != MetaIoError.NO_ERROR)
      {
        return error;
      }

      error = writer.WriteU8(this.discard_rest);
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
				MetaHelper.LogError("Failed read 'Script_MsgWait.msg', " + result);
        return result;
      }
      
			MetaIoError res1;
      res1 = var_payload.read(reader);
      result = res1;
      if(res1 != MetaIoError.NO_ERROR)
      {
				MetaHelper.LogError("Failed read 'Script_MsgWait.var_payload', " + result);
        return result;
      }
      
			MetaIoError res2;
      res2 = var_sender.read(reader);
      result = res2;
      if(res2 != MetaIoError.NO_ERROR)
      {
				MetaHelper.LogError("Failed read 'Script_MsgWait.var_sender', " + result);
        return result;
      }
      
			MetaIoError res3;
      // Read into a float local because the field is ObscuredFloat. The local starts at 0 and is
      // stored before the error check, so a failed float read sets ttl to 0 unless the reader
      // wrote to it, not to the -1 default.
      float res4 = 0F;
      res3 = reader.ReadFloat(ref res4);
      ttl = res4;
      result = res3;
      if(res3 != MetaIoError.NO_ERROR)
      {
				MetaHelper.LogError("Failed read 'Script_MsgWait.ttl', " + result);
        return result;
      }
      
			MetaIoError res5;
      // discard_rest is a plain byte and could be passed by ref directly, but it goes through a
      // local the same way, so a failed read likewise stores the local's value.
      byte res6 = 0;
      res5 = reader.ReadU8(ref res6);
      discard_rest = res6;
      result = res5;
      if(res5 != MetaIoError.NO_ERROR)
      {
				MetaHelper.LogError("Failed read 'Script_MsgWait.discard_rest', " + result);
        return result;
      }
			
			return result;
    }

    public override int getFieldsCount()
    {
      // Five own fields: msg, var_payload, var_sender, ttl and discard_rest. This must match the
      // entries writeFields adds after the base fields.
      return 5;
    }
  }
}
