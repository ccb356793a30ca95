/*
 * Holds three script parameters on top of what ScriptBase carries: a string type, an unsigned
 * proto_id and a string at_parent. It moves them to and from an IDataWriter or IDataReader as one
 * array. write opens the array, lets writeFields emit the base fields and then type, proto_id and
 * at_parent in that fixed order, and closes it; read and readFields walk the same order back.
 * copy, copyFrom and clone reset the target before taking the source's values.
 */
using System;





using CodeStage.AntiCheat.ObscuredTypes;


namespace game
{
  public class Script_FindLootIcon: ScriptBase, IMetaStruct
  {
    
    /// <summary>
    /// Declared before type but serialized second, between type and at_parent; the order in the
    /// stream follows writeFields, not declaration order.
    /// </summary>
    public uint proto_id;
    
    public string type = String.Empty;
    public string at_parent = String.Empty;
    public Script_FindLootIcon()
    {

    }

		public static uint STATIC_CLASS_ID = 221660060;
		/// <summary>
		/// Returns the same number as STATIC_CLASS_ID, but as a literal, so changing the static
		/// field does not change what this method reports.
		/// </summary>
		public uint CLASS_ID()
		{
			return 221660060;
		}

		public string CLASS_NAME()
		{
			return "Script_FindLootIcon";
		}

    public void reset()
    {
      base.reset();
      type = String.Empty;
      proto_id = 0;
      at_parent = String.Empty;
    }

    public override void copy(IMetaStruct other)
    {
      // The cast throws InvalidCastException when other is a different IMetaStruct type.
      copyFrom((Script_FindLootIcon)other);
    }

    public void copyFrom(Script_FindLootIcon other)
    {
      reset();
      base.copyFrom(other);
      type = other.type;
      proto_id = other.proto_id;
      at_parent = other.at_parent;
    }

    public override IMetaStruct clone()
    {
      Script_FindLootIcon result = new Script_FindLootIcon();
      result.copy(this);
      return result;
    }

    public override MetaIoError write(IDataWriter writer)
    {
      MetaIoError error;
      // getFieldsCount returns 3, counting only the fields this class adds; whatever
      // base.writeFields emits is not part of that number.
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

      error = writer.WriteString(type);
      if(error != MetaIoError.NO_ERROR)
      {
        return error;
      }

      error = writer.WriteU32(proto_id);
      if(error != MetaIoError.NO_ERROR)
      {
        return error;
      }

      error = writer.WriteString(at_parent);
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
				// A reader that finds no array reports ARRAY_EXPECTED, which is passed back to the
				// caller as OBJECT_EXPECTED; any other error code is returned unchanged.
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
			// Clearing first means a read that fails part-way leaves the fields not yet reached at
			// their reset defaults, while earlier fields keep the values already read.
			reset();

      MetaIoError res;
      res = base.readFields(reader);
      result = res;
      if(res != MetaIoError.NO_ERROR)
      {
        return result;
      }
		
			
      MetaIoError res0;
      res0 = reader.ReadString(ref type);
      ;
      result = res0;
      if(res0 != MetaIoError.NO_ERROR)
      {
				MetaHelper.LogError("Failed read 'Script_FindLootIcon.type', " + result);
        return result;
      }
			
      MetaIoError res1;
      res1 = reader.ReadU32(ref proto_id);
      result = res1;
      if(res1 != MetaIoError.NO_ERROR)
      {
				MetaHelper.LogError("Failed read 'Script_FindLootIcon.proto_id', " + result);
        return result;
      }



      MetaIoError res2;
      res2 = reader.ReadString(ref at_parent);
      ;
      result = res2;
      if(res2 != MetaIoError.NO_ERROR)
      {
				MetaHelper.LogError("Failed read 'Script_FindLootIcon.at_parent', " + result);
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
