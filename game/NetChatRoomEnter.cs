/*
 * Carries a single chat room id. It is written as a one-slot array whose slot is the id's own
 * three-slot array, so the wire form nests two arrays. The read and write methods here handle only
 * the outer array and pass the slot to the id's own read and write. copy and clone copy the id by
 * value.
 */
using System;
namespace game
{
  public class NetChatRoomEnter : IMetaStruct
  {
    public NetChatRoomId room = new NetChatRoomId();

    public static uint STATIC_CLASS_ID = 45409443u;
    public uint CLASS_ID() {  return 45409443u; } 
    public string CLASS_NAME() {  return "NetChatRoomEnter";} 

    public void reset()
    {
      // room is a struct field, so reset and the calls below act on this instance's id in place.
      room.reset();
    }

    public virtual void copy(IMetaStruct other)
    {
      // The cast throws if other is not a NetChatRoomEnter.
      copyFrom((NetChatRoomEnter)other);
    }

    public void copyFrom(NetChatRoomEnter other)
    {
      reset();
      room.copyFrom(other.room);
    }

    public virtual IMetaStruct clone()
    {
      var t =new NetChatRoomEnter();
      t.copy(this);
      return t;
    }

    public virtual MetaIoError write(IDataWriter writer)
    {
      MetaIoError err = writer.BeginArray(getFieldsCount());
      if(err != MetaIoError.Ok) return err;
      err = writeFields(writer);
      if(err != MetaIoError.Ok) return err;
      return writer.EndArray();
    }

    public virtual MetaIoError writeFields(IDataWriter writer)
    {
      MetaIoError err = MetaIoError.Ok;
      if ((err = room.write(writer)) != MetaIoError.Ok) return err;
      return err;
    }

    public virtual MetaIoError read(IDataReader reader)
    {
      MetaIoError err = MetaIoError.Ok;
      err = reader.BeginArray();
      // A missing outer array is returned as IO_PARSE_ERROR rather than IO_CHILD_MISSING.
      if (err != MetaIoError.Ok) return err == MetaIoError.IO_CHILD_MISSING ? MetaIoError.IO_PARSE_ERROR : err;
      err = readFields(reader);
      if (err != MetaIoError.Ok) return err;
      err = reader.EndArray();
      if (err != MetaIoError.Ok) return err;
      return err;
    }

    public virtual MetaIoError readFields(IDataReader reader)
    {
      MetaIoError err = MetaIoError.Ok;
      // Clears the id first, so a failed read leaves any fields not yet read at zero.
      reset();
      if ((err = room.read(reader)) != MetaIoError.Ok) 
      {
        MetaHelper.LogError(System.String.Concat("Failed read 'NetChatRoomEnter.room', ",err));
        return err;
      }
      return err;
    }

    /// <summary>
    /// One slot, the room id.
    /// </summary>
    public virtual int getFieldsCount(){return 1;}  
  }

};
