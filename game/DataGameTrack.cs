/*
 * Carries one tracked game value as five unsigned 32-bit fields and serializes it positionally.
 * write opens an array declared with getFieldsCount entries, writeFields emits player_id, id,
 * context, value and ctime in that order, and EndArray closes it; read opens the array, readFields
 * consumes the same five values in the same order, then closes it. Adding, removing or reordering
 * a field means changing writeFields, readFields, reset, copyFrom and getFieldsCount together.
 */
using System;

namespace game
{
  [LiMetaStruct]
  public struct DataGameTrack : IMetaStruct
  {
    public UInt32 player_id;
    public UInt32 id;
    public UInt32 context;
    public UInt32 value;
    public UInt32 ctime;


    static public UInt32 STATIC_CLASS_ID = 75730559;
    public UInt32 CLASS_ID() {return 75730559;}
    public string CLASS_NAME() {return "DataGameTrack";}
    public void reset()
    {
      player_id = 0;
      id = 0;
      context = 0;
      value = 0;
      ctime = 0;
    }
    [LiMetaMethod]
    public void copy(IMetaStruct other) {this.copyFrom((DataGameTrack)other);}
    /// <summary>
    /// reset runs first and then every field is overwritten, so the struct ends as an exact copy of
    /// other.
    /// </summary>
    public void copyFrom(DataGameTrack other)
    {
      reset();
      player_id = other.player_id;
      id = other.id;
      context = other.context;
      value = other.value;
      ctime = other.ctime;
    }
    [LiMetaMethod]
    public IMetaStruct clone() {var cloned = new DataGameTrack(); cloned.copy(this); return cloned;}
    [LiMetaMethod]
    public MetaIoError write(IDataWriter writer) {
      MetaIoError err = MetaIoError.OK;
      err = writer.BeginArray(getFieldsCount());
      if(err != MetaIoError.OK) return err;
      err = writeFields(writer);
      if(err != MetaIoError.OK) return err;
      return writer.EndArray();
    }
    [LiMetaMethod]
    public MetaIoError writeFields(IDataWriter writer) {
      MetaIoError err = MetaIoError.OK;
      err = writer.WriteU32(player_id);
      if(err != MetaIoError.OK) return err;
      err = writer.WriteU32(id);
      if(err != MetaIoError.OK) return err;
      err = writer.WriteU32(context);
      if(err != MetaIoError.OK) return err;
      err = writer.WriteU32(value);
      if(err != MetaIoError.OK) return err;
      err = writer.WriteU32(ctime);
      if(err != MetaIoError.OK) return err;
      return err;
    }
    [LiMetaMethod]
    public MetaIoError read(IDataReader reader) {
      MetaIoError err = MetaIoError.OK;
      err = reader.BeginArray();
      // OUT_OF_RANGE from BeginArray is turned into CANT_READ so callers see a read failure; any
      // other error is returned as is.
      if(err != MetaIoError.OK) return err == MetaIoError.OUT_OF_RANGE ? MetaIoError.CANT_READ : err;
      err = readFields(reader);
      if(err != MetaIoError.OK) return err;
      err = reader.EndArray();
      if(err != MetaIoError.OK) return err;
      return err;
    }
    [LiMetaMethod]
    public MetaIoError readFields(IDataReader reader) {
      MetaIoError err = MetaIoError.OK;
      // Each failed ReadU32 logs the field name and stops; fields after it stay 0 from this reset,
      // e.g. a failure on value leaves value and ctime at 0.
      reset();
      err = reader.ReadU32(ref player_id);
      if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'DataGameTrack.player_id', " + err); return err;}
      err = reader.ReadU32(ref id);
      if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'DataGameTrack.id', " + err); return err;}
      err = reader.ReadU32(ref context);
      if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'DataGameTrack.context', " + err); return err;}
      err = reader.ReadU32(ref value);
      if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'DataGameTrack.value', " + err); return err;}
      err = reader.ReadU32(ref ctime);
      if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'DataGameTrack.ctime', " + err); return err;}
      return err;
    }
    /// Add +1 to count fields for recursive call to parent
    /// Example: return base.getFieldsCount() + 5;
    /// This need for correct deserialize with optional fields and backward compatible with old client versions
    public int getFieldsCount()
    {
      // Five, one per value written by writeFields; write passes it to BeginArray as the declared
      // length.
      return 5;
    }
    /// <summary>
    /// The primary id is id, not player_id.
    /// </summary>
    public UInt32 getPrimaryId() {return id;}
  }
}
