/*
 * Identifies a chat room by a type byte and two unsigned 32-bit ids, held as a value type and
 * embedded in the message, room-enter, room-exit, room-info and room-entry types. It writes as a
 * three-slot array in the order type, id, id2 and reads the slots back in that order. Because it
 * is a struct, assigning or passing it copies all three fields. Its methods change only the copy
 * they are called on.
 */
using System;
namespace game
{
  public struct NetChatRoomId : IMetaStruct
  {
    public System.Byte type;
    public System.UInt32 id;
    public System.UInt32 id2;

    public static uint STATIC_CLASS_ID = 38768057u;
    public uint CLASS_ID() {  return 38768057u; } 
    public string CLASS_NAME() {  return "NetChatRoomId";} 

    public void reset()
    {
      type = 0;
      id = 0;
      id2 = 0;
    }

    public void copy(IMetaStruct other)
    {
      // An unboxing cast, which throws if other is null or not a boxed NetChatRoomId.
      copyFrom((NetChatRoomId)other);
    }

    public void copyFrom(NetChatRoomId other)
    {
      reset();
      type = other.type;
      id = other.id;
      id2 = other.id2;
    }

    public IMetaStruct clone()
    {
      var t =new NetChatRoomId();
      // this is boxed as a copy, and t is boxed again on return, so the result is independent of
      // the original.
      t.copy(this);
      return t;
    }

    public MetaIoError write(IDataWriter writer)
    {
      MetaIoError err = writer.BeginArray(getFieldsCount());
      if(err != MetaIoError.Ok) return err;
      err = writeFields(writer);
      if(err != MetaIoError.Ok) return err;
      return writer.EndArray();
    }

    public MetaIoError writeFields(IDataWriter writer)
    {
      MetaIoError err = MetaIoError.Ok;
      // Three slots. readFields reads them in this order and getFieldsCount reports three.
      if ((err = writer.WriteU8(type)) != MetaIoError.Ok) return err;
      if ((err = writer.WriteU32(id)) != MetaIoError.Ok) return err;
      if ((err = writer.WriteU32(id2)) != MetaIoError.Ok) return err;
      return err;
    }

    public MetaIoError read(IDataReader reader)
    {
      MetaIoError err = MetaIoError.Ok;
      err = reader.BeginArray();
      // An absent id array is returned as IO_PARSE_ERROR.
      if (err != MetaIoError.Ok) return err == MetaIoError.IO_CHILD_MISSING ? MetaIoError.IO_PARSE_ERROR : err;
      err = readFields(reader);
      if (err != MetaIoError.Ok) return err;
      err = reader.EndArray();
      if (err != MetaIoError.Ok) return err;
      return err;
    }

    public MetaIoError readFields(IDataReader reader)
    {
      MetaIoError err = MetaIoError.Ok;
      // Zeroes all three fields, so a failed read leaves only the earlier slots set. For example,
      // if id2 fails, type and id hold read values and id2 is 0.
      reset();
      if ((err = reader.ReadU8(ref type)) != MetaIoError.Ok) 
      {
        MetaHelper.LogError(System.String.Concat("Failed read 'NetChatRoomId.type', ",err));
        return err;
      }
      if ((err = reader.ReadU32(ref id)) != MetaIoError.Ok) 
      {
        MetaHelper.LogError(System.String.Concat("Failed read 'NetChatRoomId.id', ",err));
        return err;
      }
      if ((err = reader.ReadU32(ref id2)) != MetaIoError.Ok) 
      {
        MetaHelper.LogError(System.String.Concat("Failed read 'NetChatRoomId.id2', ",err));
        return err;
      }
      return err;
    }

    /// <summary>
    /// Must equal the three writes in writeFields.
    /// </summary>
    public int getFieldsCount(){return 3;}  
  }

};
