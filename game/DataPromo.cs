/*
 * Stores a promo entry for a player as player_id, proto_id and status, each an unsigned 32-bit
 * value, and moves it to and from an array-based stream. write wraps writeFields in an array of
 * getFieldsCount entries, and read unwraps it around readFields; both field methods walk the three
 * values in the same order, so the stream layout is positional.
 */
using System;

namespace game
{
  [LiMetaStruct]
  public struct DataPromo : IMetaStruct
  {
    public UInt32 player_id;
    public UInt32 proto_id;
    public UInt32 status;


    static public UInt32 STATIC_CLASS_ID = 88706213;
    public UInt32 CLASS_ID() {return 88706213;}
    public string CLASS_NAME() {return "DataPromo";}
    public void reset()
    {
      player_id = 0;
      proto_id = 0;
      status = 0;
    }
    /// <summary>
    /// Unboxes other as DataPromo; passing a different IMetaStruct type throws
    /// InvalidCastException.
    /// </summary>
    [LiMetaMethod]
    public void copy(IMetaStruct other) {this.copyFrom((DataPromo)other);}
    public void copyFrom(DataPromo other)
    {
      reset();
      player_id = other.player_id;
      proto_id = other.proto_id;
      status = other.status;
    }
    [LiMetaMethod]
    public IMetaStruct clone() {var cloned = new DataPromo(); cloned.copy(this); return cloned;}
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
      err = writer.WriteU32(proto_id);
      if(err != MetaIoError.OK) return err;
      err = writer.WriteU32(status);
      if(err != MetaIoError.OK) return err;
      return err;
    }
    [LiMetaMethod]
    public MetaIoError read(IDataReader reader) {
      MetaIoError err = MetaIoError.OK;
      err = reader.BeginArray();
      // Only OUT_OF_RANGE is remapped, to CANT_READ; EndArray errors below are returned unchanged.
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
      // Resetting before reading means a failed read never keeps values from an earlier record:
      // e.g. failing on status leaves status at 0.
      reset();
      err = reader.ReadU32(ref player_id);
      if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'DataPromo.player_id', " + err); return err;}
      err = reader.ReadU32(ref proto_id);
      if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'DataPromo.proto_id', " + err); return err;}
      err = reader.ReadU32(ref status);
      if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'DataPromo.status', " + err); return err;}
      return err;
    }
    /// Add +1 to count fields for recursive call to parent
    /// Example: return base.getFieldsCount() + 5;
    /// This need for correct deserialize with optional fields and backward compatible with old client versions
    public int getFieldsCount()
    {
      return 3;
    }
    /// <summary>
    /// Keyed by proto_id, so two records for different players with the same proto_id share a
    /// primary id.
    /// </summary>
    public UInt32 getPrimaryId() {return proto_id;}
  }
}
