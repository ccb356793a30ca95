/*
 * Defines three script steps that each work on a ConfVarName named poi, layered over ScriptBase
 * and serialized as one array of the base fields followed by the step's own fields.
 * Script_POI_GetGoRot pairs poi with a second ConfVarName, var; Script_POI_SetOccupation pairs it
 * with a byte, set; Script_POI_ArrangeMeetPoint adds a path string and a second ConfVarName,
 * var_poi2. Each class follows the same cycle: reset restores defaults and recreates null nested
 * names, copyFrom and readFields begin with reset, and writeFields and readFields walk the fields
 * in one fixed order that getFieldsCount counts.
 */
using System;





using CodeStage.AntiCheat.ObscuredTypes;


namespace game
{
  /// <summary>
  /// Both own fields are ConfVarName values, so the encoding is the base fields plus the two nested
  /// structures, poi then var.
  /// </summary>
  public class Script_POI_GetGoRot: ScriptBase, IMetaStruct
  {
    
    public ConfVarName poi = new ConfVarName();
    /// <summary>
    /// var is a contextual keyword in C# and is allowed as an identifier, so uses such as var.read
    /// compile as member access.
    /// </summary>
    public ConfVarName var = new ConfVarName();
    public Script_POI_GetGoRot()
    {

    }

		public static uint STATIC_CLASS_ID = 180878747;
		public uint CLASS_ID()
		{
			return 180878747;
		}

		public string CLASS_NAME()
		{
			return "Script_POI_GetGoRot";
		}

    public void reset()
    {
      base.reset();
      // poi and var are each recreated when null before reset, leaving two usable instances for
      // copyFrom and read.
      if(poi == null)
      {
        poi = new ConfVarName();
      }
      poi.reset();
      if(var == null)
      {
        var = new ConfVarName();
      }
      var.reset();
    }

    public override void copy(IMetaStruct other)
    {
      copyFrom((Script_POI_GetGoRot)other);
    }

    public void copyFrom(Script_POI_GetGoRot other)
    {
      reset();
      base.copyFrom(other);
      poi.copyFrom(other.poi);
      var.copyFrom(other.var);
    }

    public override IMetaStruct clone()
    {
      Script_POI_GetGoRot result = new Script_POI_GetGoRot();
      result.copy(this);
      return result;
    }

    public override MetaIoError write(IDataWriter writer)
    {
      MetaIoError error;
      int fieldsCount = getFieldsCount();
      // The array size given to BeginArray is getFieldsCount, 2 here; the base fields written by
      // base.writeFields are not included in that number.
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

      error = poi.write(writer);
      if(error != MetaIoError.NO_ERROR)
      {
        return error;
      }

      error = var.write(writer);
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
				// Only ARRAY_EXPECTED is renamed to OBJECT_EXPECTED; other errors from the reader
				// pass through.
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
      // poi is read through its own read method on the shared reader, so the reader's position
      // afterwards is wherever that nested read stops.
      res0 = poi.read(reader);
      result = res0;
      if(res0 != MetaIoError.NO_ERROR)
      {
				MetaHelper.LogError("Failed read 'Script_POI_GetGoRot.poi', " + result);
        return result;
      }
      
			MetaIoError res1;
      res1 = var.read(reader);
      result = res1;
      if(res1 != MetaIoError.NO_ERROR)
      {
				MetaHelper.LogError("Failed read 'Script_POI_GetGoRot.var', " + result);
        return result;
      }
      
			return result;
    }

    public override int getFieldsCount()
    {
      // Counts poi and var only, matching the two writes after base.writeFields.
      return 2;
    }
  }
  
  /// <summary>
  /// Keeps a byte set next to poi; in the stream poi comes first and set last, the reverse of
  /// declaration order.
  /// </summary>
  public class Script_POI_SetOccupation: ScriptBase, IMetaStruct
  {

    public byte set;
    public ConfVarName poi = new ConfVarName();
    public Script_POI_SetOccupation()
    {

    }

		public static uint STATIC_CLASS_ID = 1076476;
		public uint CLASS_ID()
		{
			return 1076476;
		}

		public string CLASS_NAME()
		{
			return "Script_POI_SetOccupation";
		}

    public void reset()
    {
      base.reset();
      if(poi == null)
      {
        poi = new ConfVarName();
      }
      poi.reset();
      // set returns to 0, the same value a new instance has, since the field has no initializer.
      set = 0;
    }

    public override void copy(IMetaStruct other)
    {
      // The cast makes other's runtime type a requirement; passing another type such as
      // Script_POI_GetGoRot throws InvalidCastException.
      copyFrom((Script_POI_SetOccupation)other);
    }

    public void copyFrom(Script_POI_SetOccupation other)
    {
      reset();
      base.copyFrom(other);
      poi.copyFrom(other.poi);
      set = other.set;
    }

    public override IMetaStruct clone()
    {
      Script_POI_SetOccupation result = new Script_POI_SetOccupation();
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

      error = poi.write(writer);
      if(error != MetaIoError.NO_ERROR)
      {
        return error;
      }

      // set is written with WriteU8 after poi; readFields must read it with ReadU8 at the same
      // position.
      error = writer.WriteU8(this.set);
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
      // Base fields are read first, so the reader reaches poi only after whatever ScriptBase
      // stores; a base failure returns without logging here.
      res = base.readFields(reader);
      result = res;
      if(res != MetaIoError.NO_ERROR)
      {
        return result;
      }
			
			
      
			
      MetaIoError res0;
      res0 = poi.read(reader);
      result = res0;
      if(res0 != MetaIoError.NO_ERROR)
      {
				MetaHelper.LogError("Failed read 'Script_POI_SetOccupation.poi', " + result);
        return result;
      }
      
			MetaIoError res1;
      // The byte is read into a local that starts at 0 and is stored into set before the result is
      // checked.
      byte res2 = 0;
      res1 = reader.ReadU8(ref res2);
      set = res2;
      result = res1;
      if(res1 != MetaIoError.NO_ERROR)
      {
				MetaHelper.LogError("Failed read 'Script_POI_SetOccupation.set', " + result);
        return result;
      }
			
			return result;
    }

    public override int getFieldsCount()
    {
      return 2;
    }
  }
  
  /// <summary>
  /// Combines poi, a path string and a second ConfVarName, var_poi2, serialized as poi, path,
  /// var_poi2 even though path is declared first.
  /// </summary>
  public class Script_POI_ArrangeMeetPoint: ScriptBase, IMetaStruct
  {

    public string path = String.Empty;
    public ConfVarName poi = new ConfVarName();
    public ConfVarName var_poi2 = new ConfVarName();
    public Script_POI_ArrangeMeetPoint()
    {

    }

		public static uint STATIC_CLASS_ID = 68089687;
		public uint CLASS_ID()
		{
			return 68089687;
		}

		public string CLASS_NAME()
		{
			return "Script_POI_ArrangeMeetPoint";
		}

    public void reset()
    {
      base.reset();
      if(poi == null)
      {
        poi = new ConfVarName();
      }
      poi.reset();
      // path is cleared by plain assignment between the two nested names, so unlike them it needs
      // no null check.
      path = String.Empty;
      if(var_poi2 == null)
      {
        var_poi2 = new ConfVarName();
      }
      var_poi2.reset();
    }

    public override void copy(IMetaStruct other)
    {
      copyFrom((Script_POI_ArrangeMeetPoint)other);
    }

    public void copyFrom(Script_POI_ArrangeMeetPoint other)
    {
      reset();
      base.copyFrom(other);
      poi.copyFrom(other.poi);
      path = other.path;
      // var_poi2 keeps its own instance and is filled through its copyFrom, so this object never
      // takes the source's ConfVarName reference.
      var_poi2.copyFrom(other.var_poi2);
    }

    public override IMetaStruct clone()
    {
      // A fresh instance already has non-null nested names from the field initializers, so copy
      // can call copyFrom on them directly.
      Script_POI_ArrangeMeetPoint result = new Script_POI_ArrangeMeetPoint();
      result.copy(this);
      return result;
    }

    public override MetaIoError write(IDataWriter writer)
    {
      MetaIoError error;
      int fieldsCount = getFieldsCount();
      // If BeginArray fails, nothing from writeFields is written and the error goes straight back
      // to the caller.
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

      error = poi.write(writer);
      if(error != MetaIoError.NO_ERROR)
      {
        return error;
      }

      error = writer.WriteString(path);
      if(error != MetaIoError.NO_ERROR)
      {
        return error;
      }

      error = var_poi2.write(writer);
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
      res0 = poi.read(reader);
      result = res0;
      if(res0 != MetaIoError.NO_ERROR)
      {
				MetaHelper.LogError("Failed read 'Script_POI_ArrangeMeetPoint.poi', " + result);
        return result;
      }
      
			MetaIoError res1;
      // path sits between the two nested structures; a failure here is logged with its name, and
      // var_poi2 stays at its reset state.
      res1 = reader.ReadString(ref path);
      ;
      result = res1;
      if(res1 != MetaIoError.NO_ERROR)
      {
				MetaHelper.LogError("Failed read 'Script_POI_ArrangeMeetPoint.path', " + result);
        return result;
      }
      
			MetaIoError res2;
      res2 = var_poi2.read(reader);
      result = res2;
      if(res2 != MetaIoError.NO_ERROR)
      {
				MetaHelper.LogError("Failed read 'Script_POI_ArrangeMeetPoint.var_poi2', " + result);
        return result;
      }
      
			return result;
    }

    public override int getFieldsCount()
    {
      // Three own entries: poi, path and var_poi2.
      return 3;
    }
  }
}
