/*
 * Holds a dropped gem record as two unsigned 32-bit values and serializes it through IDataWriter
 * and IDataReader. write opens an array sized by getFieldsCount, lets writeFields emit proto_id
 * then player_id, and closes the array; read mirrors this with BeginArray, readFields and
 * EndArray. Both field methods must keep the same order, because values are read back by position,
 * not by name.
 */
using System;

namespace game
{
  [LiMetaStruct]
  public struct DataDroppedGem : IMetaStruct
  {
    public UInt32 proto_id;
    public UInt32 player_id;


    /// <summary>
    /// CLASS_ID returns the same literal as this static, so changing one without the other makes
    /// the two ids disagree.
    /// </summary>
    static public UInt32 STATIC_CLASS_ID = 9589722;
    public UInt32 CLASS_ID() {return 9589722;}
    public string CLASS_NAME() {return "DataDroppedGem";}
    public void reset()
    {
      proto_id = 0;
      player_id = 0;
    }
    [LiMetaMethod]
    public void copy(IMetaStruct other) {this.copyFrom((DataDroppedGem)other);}
    public void copyFrom(DataDroppedGem other)
    {
      reset();
      proto_id = other.proto_id;
      player_id = other.player_id;
    }
    /// <summary>
    /// Builds a zeroed struct, fills it through copy and returns it boxed as IMetaStruct, so the
    /// caller gets an independent value.
    /// </summary>
    [LiMetaMethod]
    public IMetaStruct clone() {var cloned = new DataDroppedGem(); cloned.copy(this); return cloned;}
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
      err = writer.WriteU32(proto_id);
      if(err != MetaIoError.OK) return err;
      err = writer.WriteU32(player_id);
      if(err != MetaIoError.OK) return err;
      return err;
    }
    [LiMetaMethod]
    public MetaIoError read(IDataReader reader) {
      MetaIoError err = MetaIoError.OK;
      err = reader.BeginArray();
      // An OUT_OF_RANGE from opening the outer array is reported as CANT_READ; any other error
      // passes through unchanged.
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
      // Zeroes both fields first, so a read that fails on player_id leaves proto_id set and
      // player_id at 0.
      reset();
      err = reader.ReadU32(ref proto_id);
      if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'DataDroppedGem.proto_id', " + err); return err;}
      err = reader.ReadU32(ref player_id);
      if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'DataDroppedGem.player_id', " + err); return err;}
      return err;
    }
    /// Add +1 to count fields for recursive call to parent
    /// Example: return base.getFieldsCount() + 5;
    /// This need for correct deserialize with optional fields and backward compatible with old client versions
    public int getFieldsCount()
    {
      return 2;
    }
    public UInt32 getPrimaryId() {return proto_id;}
  }
}
