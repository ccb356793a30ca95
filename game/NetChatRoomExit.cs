/*
 * Carries one chat room id in the same shape as NetChatRoomEnter: an outer one-slot array that
 * wraps the id's three-slot array. Only the outer array is handled here, and the id writes, reads,
 * resets and copies itself. Because the id is a value type, copy and clone give an equal id with
 * no shared state.
 */
using System;
namespace game
{
  public class NetChatRoomExit : IMetaStruct
  {
    public NetChatRoomId room = new NetChatRoomId();

    public static uint STATIC_CLASS_ID = 191515323u;
    public uint CLASS_ID() {  return 191515323u; } 
    public string CLASS_NAME() {  return "NetChatRoomExit";} 

    public void reset()
    {
      // Acts on the field in place, because room is a struct held directly in this class.
      room.reset();
    }

    public virtual void copy(IMetaStruct other)
    {
      // The cast throws if other is a different IMetaStruct type.
      copyFrom((NetChatRoomExit)other);
    }

    public void copyFrom(NetChatRoomExit other)
    {
      reset();
      room.copyFrom(other.room);
    }

    public virtual IMetaStruct clone()
    {
      var t =new NetChatRoomExit();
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
      // A missing outer array is returned as IO_PARSE_ERROR.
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
      // Resets before reading, so a partial failure cannot mix the previous id with newly read
      // values.
      reset();
      if ((err = room.read(reader)) != MetaIoError.Ok) 
      {
        MetaHelper.LogError(System.String.Concat("Failed read 'NetChatRoomExit.room', ",err));
        return err;
      }
      return err;
    }

    /// <summary>
    /// Matches the single room write in writeFields.
    /// </summary>
    public virtual int getFieldsCount(){return 1;}  
  }

};
